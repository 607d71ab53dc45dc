/*
 * Lets the user change two device passwords and keeps the page's models in step with the meter.
 * The constructor binds the grid to a static GUI model, registers one read task and one write task
 * over the controller's collection, and starts a read straight away. The reader password is stored
 * in that model and written through the write task list. The configurator password is instead sent
 * as a method call built from the password box. Whenever a task list finishes with nothing but
 * Success results, the controller copies values from the Gx objects into the work model and then
 * into the backup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using GuiAccessSetting = BrareLix.Engine.Model.AccessSetting.GuiModel;
using ModelAccessSetting = BrareLix.Engine.Model.AccessSetting;
using BrareLix.HelperClasses;
using BrareLix.Models;
using BrareLix.Tasks;
using System.Runtime;
using Gurux.DLMS.Enums;

namespace BrareLix.Windows
{
    /// <summary>
    /// Interaction logic for AccessSettings.xaml
    /// </summary>
    public partial class AccessSettings : ExtendedPage
    {
        /// <summary>
        /// Контроллер для работы с сетевыми параметрами.
        /// </summary>
        public override Engine.BaseController Controller { get; set; } = new ModelAccessSetting.Controller();

        /// <summary>
        /// Model для работы.
        /// </summary>
        private static GuiAccessSetting guiModel = (GuiAccessSetting)ModelAccessSetting.Collection.GuiModel;

        /// <summary>
        /// Конструктор класса.
        /// </summary>
        public AccessSettings()
        {
            // Инициализируем отображение страницы.
            InitializeComponent();
            // guiModel is static, so every instance of this page binds to the same model object.
            CommonGrid.DataContext = guiModel;

            // Записываем все комманды
            readTasks.Add(new ReadListObjects(Controller.Collection));
            // Each list holds a single task covering the whole controller collection, so one read
            // or write covers every object in it.
            writeTasks.Add(new WriteListObjects(Controller.Collection));

            // Запрашиваем данные с контроллера.
            ReadData();
        }
        /// <summary>
        /// Метод чтения данных
        /// </summary>
        public override void ReadData()
        {
            // The result of this read is ignored; a failed read leaves the models untouched and
            // reports nothing here.
            readData((result) => { });
        }
        /// <summary>
        /// Метод записи данных
        /// </summary>
        public override void WriteData()
        {
        }

        /// <summary>
        /// Выводит сообщение в список главного окна.
        /// </summary>
        /// <param name="msg">Сообщение.</param>
        /// <param name="infoType">Тип сообщения, определяет цвет.</param>
        private void MessageOnErroBox(string msg, InfoType infoType = InfoType.Info)
        {
            MsgHelper.AddMsgToMainWindowInfoListView(msg, infoType);
        }

        /// <summary>
        /// Метод чтения данных.
        /// </summary>
        /// <param name="callback">Метод выполненный после запроса. true если все ок, false - с ошибками.</param>
        private void readData(Action<bool> callback)
        {
            // The cast relies on Controller still holding the ModelAccessSetting.Controller set by
            // the initializer; any other type throws InvalidCastException.
            ModelAccessSetting.Controller controller = (ModelAccessSetting.Controller)Controller;

            TaskManager.AddTask(ReadTasks, delegate (object err)
            {
                // Success means no entry differs from Success, so an empty list also counts; for
                // example [Success, Success] gives a count of 0 and the data is copied, while one
                // failing entry gives a count of 1 and callback(false).
                if (((List<DlmsTaskError>)err).Where(e => e != DlmsTaskError.Success).ToList().Count == 0)
                {
                    // Order matters: the work model is filled from the Gx objects first, so the
                    // backup then receives the freshly read values.
                    controller.FlowFromGxToWorkModel();
                    controller.FlowFromWorkToBackup();
                    callback(true);
                }
                else
                {
                    // Unlike writeData, the callback here is called directly rather than through
                    // the Dispatcher.
                    callback(false);
                }
            });
        }
        /// <summary>
        /// Метод записи данных.
        /// </summary>
        /// <param name="callback">Метод который выполняется после записи. true если все ок, false - с ошибками.</param>
        private void writeData(Action<bool> callback)
        {
            ModelAccessSetting.Controller controller = (ModelAccessSetting.Controller)Controller;

            // The completion argument is cast to List<DlmsTaskError> and judged by the same
            // all-Success rule as readData.
            TaskManager.AddTask(WriteTasks, delegate (object err)
            {
                bool result = ((List<DlmsTaskError>)err).Where(e => e != DlmsTaskError.Success).ToList().Count == 0;
                if (result)
                {
                    controller.FlowFromGxToWorkModel();
                    controller.FlowFromWorkToBackup();
                }
                // The caller's message follows the task's result; it touches the password boxes,
                // so it runs on the page's dispatcher.
                Dispatcher.Invoke(() => callback(result));
            });
        }

        /// <summary>
        /// Reads Password2 on the dispatcher, encodes it, and queues a MethodExecute task for the
        /// controller's ChangeConfiguratorPasswordMethod with those bytes.
        /// </summary>
        private void WriteConfiguratorMethod(Action<bool> callback)
        {
                // Dispatcher.Invoke rethrows exceptions from its delegate, so the catch covers
                // encoding and queuing, but not failures inside the later completion delegate.
                try
                {
                    Dispatcher.Invoke(() =>
                    {
                        // Encoding.ASCII replaces every non-ASCII character with '?', so Cyrillic
                        // letters are all sent as the same byte; "abcdefgh" becomes 8 bytes.
                        byte[] newVal = System.Text.Encoding.ASCII.GetBytes(Password2.Password);
                        MethodExecute changePasswordTask = new MethodExecute(((ModelAccessSetting.Controller)Controller).ChangeConfiguratorPasswordMethod, newVal);
                        // The result is reported once the meter has answered the method call.
                        TaskManager.AddTask(changePasswordTask, delegate (object err) { bool result = ((List<DlmsTaskError>)err).Where(e => e != DlmsTaskError.Success).ToList().Count == 0; Dispatcher.Invoke(() => callback(result)); });
                    });
                }
                catch
                {
                    callback(false);
                }
        }
        /// <summary>
        /// Применение пароля 1
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConfirmPassword1_Click(object sender, RoutedEventArgs e)
        {
            // The empty-string test is already covered by Length < 6; accepted lengths are 6 to 16
            // inclusive, so 5 or 17 characters are rejected and 16 is accepted.
            if (Password1.Password == "" || Password1.Password.Length < 6 || Password1.Password.Length > 16 || 
                Password1Confirm.Password == "" || Password1Confirm.Password.Length < 6 || Password1Confirm.Password.Length > 16)
            {
                MessageOnErroBox("Пароли у cчитывателя показаний должны иметь длину от 6 до 16 символов включительно", InfoType.Warning);
                return;
            }

            // The strings are compared ordinally, so the check is case-sensitive.
            if (Password1.Password != Password1Confirm.Password)
            {
                MessageOnErroBox("Пароли у cчитывателя показаний не совпадают!", InfoType.Warning);
                return;
            }

            // Declining the dialog leaves the model and both boxes unchanged.
            if (!MsgHelper.OpenDialogYesNoWindow("Вы уверены что хотите сменить пароль у cчитывателя показаний?"))
            {
                return;
            }

            // The new password is stored in the shared model before the write is queued, and it
            // stays there even if the write fails.
            guiModel.ReaderAccessText = Password1.Password;

            writeData((result) =>
            {
                if(result == true)
                {
                    MessageOnErroBox("Новый пароль у cчитывателя показаний успешно записан!", InfoType.Info);
                    // The boxes are cleared only on success, so after a failure the user can retry
                    // with the same input.
                    Password1.Password = "";
                    Password1Confirm.Password = "";
                } else
                {
                    MessageOnErroBox("Не удалсь записать новый пароль у cчитывателя показаний!", InfoType.Warning);
                }
            });
        }
        /// <summary>
        /// Применение пароля 2
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConfirmPassword2_Click(object sender, RoutedEventArgs e)
        {
            // The configurator password needs 8 to 16 characters, while the reader password needs
            // 6 to 16.
            if (Password2.Password == "" || Password2.Password.Length < 8 || Password2.Password.Length > 16 ||
                Password2Confirm.Password == "" || Password2Confirm.Password.Length < 8 || Password2Confirm.Password.Length > 16)
            {
                MessageOnErroBox("Пароли у конфигуратора должны иметь длину от 8 до 16 символов включительно", InfoType.Warning);
                return;
            }

            if (Password2.Password != Password2Confirm.Password)
            {
                MessageOnErroBox("Пароли у конфигуратора не совпадают!", InfoType.Warning);
                return;
            }

            if (!MsgHelper.OpenDialogYesNoWindow("Вы уверены что хотите сменить пароль у конфигуратора?"))
            {
                return;
            }

            // This password is never stored in guiModel; it is read from Password2 when
            // WriteConfiguratorMethod runs.
            WriteConfiguratorMethod((result) =>
            {
                if(result == true)
                {
                    MessageOnErroBox("Новый пароль у конфигуратора успешно записан!", InfoType.Info);
                    Password2.Password = "";
                    Password2Confirm.Password = "";
                } else
                {
                    MessageOnErroBox("Не удалсь записать новый пароль у конфигуратора!", InfoType.Warning);
                }
            });
        }
    }
}
