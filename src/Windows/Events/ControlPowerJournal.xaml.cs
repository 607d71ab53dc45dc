/*
 * Shows one meter journal in a grid for a chosen time range, and lets the user re-read, reset or
 * export it. A period combo box fills the start and end pickers. ReadData queues a ReadListObjects
 * task over that range on TaskManager, and its callback moves the read data through the controller
 * only when no step reported an error. The reset button first asks for confirmation, then queues
 * the controller's ResetMethod and a fresh read one after the other. Every read and reset goes
 * through the Controller property cast to this namespace's Controller.
 */
using BrareLix.Engine;
using BrareLix.Engine.Model.ControlPowerJournal;
using BrareLix.HelperClasses;
using BrareLix.Tasks;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Xceed.Wpf.Toolkit;

namespace BrareLix.Windows.Events
{
    /// <summary>
    /// Логика взаимодействия для ControlPowerJournalNEW.xaml
    /// </summary>
    public partial class ControlPowerJournalNEW : ExtendedPage
    {
        /// <summary>
        /// Each page instance gets its own controller; readData and Reset cast this property to
        /// Engine.Model.ControlPowerJournal.Controller, so assigning any other BaseController type
        /// makes those casts throw InvalidCastException.
        /// </summary>
        public override BaseController Controller { get; set; }
        = new Engine.Model.ControlPowerJournal.Controller();

        /// <summary>
        /// These are static, so all instances of this page share one cast of each model, taken once
        /// when the type is initialized.
        /// </summary>
        static GuiModel guiModel = (GuiModel)Collection.GuiModel;
        static MeterModel meterModel = (MeterModel)Collection.MeterModel;


        public ControlPowerJournalNEW()
        {
            InitializeComponent();

            // Bindings inside mainGrid resolve against the shared GUI model, not against the page.
            mainGrid.DataContext = Collection.GuiModel;

            //combobox периоды
            foreach (var el in Data.ComboBoxPeriodProfileDayProfile.Values)
            {
                // Items are added in the order the dictionary's Values enumerate, so the index set
                // below picks the fifth value in that order.
                ComboBoxPeriods.Items.Add(el);
            }
            //Задать выбраный элемент
            ComboBoxPeriods.SelectedIndex = 4;
            
            //DateTimePickers
            dateTimePickerStart.Value = DateTime.Today.AddDays(-3);
            // These picker values are set after the selected index, so they are what the pickers
            // hold when the constructor returns: midnight three days back to the last millisecond
            // of today.
            var date = DateTime.Now;
            dateTimePickerEnd.Value = new DateTime(date.Year, date.Month, date.Day, 23, 59, 59, 999);
        }

        /// <summary>
        /// Public entry point for a read; the success flag is discarded.
        /// </summary>
        public override void ReadData()
            => readData((result) => { });

        private void readData(Action<bool> callback)
        {
            var controller = (Controller)Controller;

            //считать данные
            var taskOfRead = new ReadListObjects(controller.Collection, Convert.ToDateTime(dateTimePickerStart.Value), Convert.ToDateTime(dateTimePickerEnd.Value));
            // Convert.ToDateTime of a null picker value yields DateTime.MinValue, so an empty
            // picker widens that end of the range rather than failing.
            TaskManager.AddTask(taskOfRead, (err) =>
            {
                // Success means every entry in the returned error list equals DlmsTaskError.None;
                // an empty list also counts as success.
                if (((List<DlmsTaskError>)err).Where((e) => e != DlmsTaskError.None).ToList().Count == 0)
                {
                    // These two controller calls run only on success, in this order.
                    controller.FlowFromGxToWorkModel();
                    controller.FlowFromWorkToBackup();
                    //завершает выполнение общего задания
                    callback(true);
                }
                else
                {
                    //завершает выполнение общего задания с ошибкой 
                    callback(false);
                }
            });
        }

        private void BtnResetMounthPower_Click(object sender, RoutedEventArgs e)
        {
            // If the user declines the confirmation, nothing is queued.
            if (!MsgHelper.OpenContinueResetWindow())
            {
                return;
            }
            
            // Reset and the re-read are handed to TaskManager one after the other, and neither
            // result is acted on here.
            Reset((result) => { });
            readData((result) => { });
        }

        /// <summary>
        ///Тригер изменения выбранного элемента комбобокса 
        /// </summary>
        private void ComboBoxPeriods_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
           
            // Pickers are made visible and the end set to the end of today first, so every case
            // below starts from that state; a label that matches no case leaves the start value
            // unchanged.
            dateTimePickerStart.Visibility = Visibility.Visible;
            dateTimePickerEnd.Visibility = Visibility.Visible;
            var date = DateTime.Now;
            dateTimePickerEnd.Value = new DateTime(date.Year, date.Month, date.Day, 23, 59, 59, 999);

            switch (ComboBoxPeriods.SelectedItem.ToString())
            {
                case "Текущие сутки":
                    dateTimePickerStart.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
                    break;

                case "Предыдущие сутки":
                    var yesterday = DateTime.Now.AddDays(-1);
                    dateTimePickerStart.Value = new DateTime(yesterday.Year, yesterday.Month, yesterday.Day, 0, 0, 0);
                    dateTimePickerEnd.Value = new DateTime(yesterday.Year, yesterday.Month, yesterday.Day, 23, 59, 59);
                    break;

                case "Последние 3 суток":
                    // The start is cut to midnight, so with the end at the end of today this
                    // covers four calendar days: the three before today plus today.
                    var last3Days = DateTime.Now.AddDays(-3);
                    dateTimePickerStart.Value = new DateTime(last3Days.Year, last3Days.Month, last3Days.Day, 0, 0, 0);
                    break;

                case "Последние 7 суток":
                    var last7Days = DateTime.Now.AddDays(-7);
                    dateTimePickerStart.Value = new DateTime(last7Days.Year, last7Days.Month, last7Days.Day, 0, 0, 0);
                    break;

                case "Последние 30 суток":
                    var last30Days = DateTime.Now.AddDays(-30);
                    dateTimePickerStart.Value = new DateTime(last30Days.Year, last30Days.Month, last30Days.Day, 0, 0, 0);
                    break;

                case "Последние 3 месяца":
                    // The start goes to the first of the month: on day 20 of month 7 it becomes
                    // day 1 of month 4 at midnight, so the range can exceed three full months.
                    var last3Months = DateTime.Now.AddMonths(-3);
                    dateTimePickerStart.Value = new DateTime(last3Months.Year, last3Months.Month, 1, 0, 0, 0);
                    break;

                case "Последние 6 месяцев":
                    var last6Months = DateTime.Now.AddMonths(-6);
                    dateTimePickerStart.Value = new DateTime(last6Months.Year, last6Months.Month, 1, 0, 0, 0);
                    break;

                case "Все записи":
                    // The range spans DateTime.MinValue to MaxValue, so the next read is not
                    // limited by date, and the hidden pickers cannot be edited.
                    dateTimePickerStart.Visibility = Visibility.Hidden;
                    dateTimePickerEnd.Visibility = Visibility.Hidden;
                    dateTimePickerEnd.Value = DateTime.MaxValue;
                    dateTimePickerStart.Value = DateTime.MinValue;
                    break;

                case "Пользовательский":
                    // Only the start gets a default here; the end keeps the end of today set
                    // above.
                    dateTimePickerStart.Value = DateTime.Today.AddDays(-5);
                    break;
            }
        }

        private void Reset(Action<bool> callback)
        {
            //Упарться со всякими фабриками и фабриками фабрик, проще в таком случае функцию закинуть в Task
            var task = new MethodExecute(((Controller)Controller).ResetMethod);
            // The controller's ResetMethod runs as a queued task, and its error list is judged the
            // same way as in readData.
            TaskManager.AddTask(task, (err) =>
            {
                if (((List<DlmsTaskError>)err).Where((e) => e != DlmsTaskError.None).ToList().Count == 0)
                {
                    //завершает выполнение общего задания
                    callback(true);
                }
                else
                {
                    //завершает выполнение общего задания с ошибкой 
                    callback(false);
                }
            });
        }

        private void ExportExcel(object sender, RoutedEventArgs e)
        {
            // Passes the grid and a fixed title string to ExcelHelper for the export.
            ExcelHelper.ExportToExcelFile(dataGrid, "Журнал контроля мощности");
        }

      

      
    }
}
