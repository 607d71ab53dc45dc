/*
 * Edits a meter's push settings on two tabs: a 32-bit push filter mask and the push setup object.
 * The constructor fills the service and message combo boxes and registers list read and write
 * tasks for the controller's collection. It also takes the filter and setup objects from the main
 * window's driver. ReadData queues those reads and, on success, copies the results into the work
 * model and then the backup. WriteData first rereads the filter, status and reset values. It then
 * writes either the reset mask, the filter mask or selected push setup attributes, depending on
 * the selected tab.
 */
using System;
using System.Windows.Controls;
using System.Windows.Input;
using BrareLix.Tasks;
using Gurux.DLMS.Enums;
using Gurux.DLMS.Objects;
using BrareLix.Engine.Model.PushControl;
using Gurux.DLMS;
using System.Text.RegularExpressions;
using System.Linq;
using Gurux.DLMS.Objects.Enums;
using System.Collections.Generic;
using System.Net.Sockets;

namespace BrareLix.Windows.PushNotifications
{
    public partial class PushNew : ExtendedPage
    {
        /// <summary>
        /// Static, so every PushNew instance binds to the same model.
        /// </summary>
        private static BrareLix.Engine.Model.PushControl.GuiModel guiModel = 
            (BrareLix.Engine.Model.PushControl.GuiModel)BrareLix.Engine.Model.PushControl.Collection.GuiModel;

        public override Engine.BaseController Controller { get; set; } = new Engine.Model.PushControl.Controller();

        private readonly GXDLMSData pushFilter; //filter
        private readonly GXDLMSPushSetup setup;

        /// <summary>
        /// This field initializer runs before the constructor body, so the main window and its
        /// driver must already exist when the page is created.
        /// </summary>
        private Driver driver = ((MainWindow)System.Windows.Application.Current.MainWindow).driver;

        public PushNew()
        {
            this.InitializeComponent();
            this.main.DataContext = guiModel;

            foreach (var item in BrareLix.Engine.Model.PushControl.Data.ComboBoxServices.Values) // заполнение сервисов
            {
                this.ComboboxServicePush.Items.Add(item);
            }

            foreach (var item in BrareLix.Engine.Model.PushControl.Data.ComboBoxMessages.Values) // заполнение сообщений
            {
                this.ComboboxProtocolPush.Items.Add(item);
            }

            // ReadData queues these tasks through ReadTasks. The write task is registered here,
            // but WriteData writes through the driver directly.
            this.readTasks.Add(new ReadListObjects(Controller.Collection));
            this.writeTasks.Add(new WriteListObjects(Controller.Collection));

            setup = driver.SObjects.PushSetup;
            pushFilter = driver.SObjects.PushFilter;
        }

        public override void ReadData()
        {
            var controller = ((BrareLix.Engine.Model.PushControl.Controller)Controller);

            // On failure nothing is copied, and the work and backup models keep their earlier
            // values.
            ExtendedPage.TaskManager.AddTask(this.ReadTasks, 
                tasksError => 
                {
                    var errors = ((List<DlmsTaskError>)tasksError).Where(e => e != DlmsTaskError.NoError).ToList();
					if (errors.Count == 0)
					{
						controller.FlowFromGxToWorkModel();
						controller.FlowFromWorkToBackup();
					}
				});

			// This runs as soon as the read is queued, so the model is enabled whether or not the
			// read later succeeds.
			BrareLix.Engine.Model.PushControl.Collection.GuiModel.IsEnabled = true;
		}

        public async override void WriteData()
        {
            // Reads attribute 2 (the value) of the filter, status and reset objects before
            // anything is written.
            var list = new List<KeyValuePair<GXDLMSObject, int>>
            {
                new KeyValuePair<GXDLMSObject, int>(driver.SObjects.PushFilter, 2),
                new KeyValuePair<GXDLMSObject, int>(driver.SObjects.PushStatus, 2),
                new KeyValuePair<GXDLMSObject, int>(driver.SObjects.PushReset, 2)
            };

            await driver.ReadObjects(list);

            if (this.main.SelectedIndex == 0)           //  if Push Control selected
            {
                // Writes all 32 bits set to the reset object, rereads the page and skips the
                // filter write.
                if (guiModel.ResetAll)
                {
                    GXDLMSData register = driver.SObjects.PushReset;
                    register.Value = "11111111111111111111111111111111";
                    await driver.Write(register, 2, 1);
                    ReadData();
                    return;
                }
                // Bits with no matching item stay '0'.
                char[] chars = new char[32];
                for (int i = 0; i < 32; i++)
                {
                    chars[i] = '0';
                }

                // Each item's Bit is an index into the 32-character mask, so it must lie in 0–31
                // or the assignment throws.
                foreach (var obj in guiModel.Items)
                {
                    chars[obj.Bit] = obj.Filter ? '1' : '0';
                }


                // For example, filtered items with Bit 0 and Bit 5 give "1000010" followed by 25
                // zeros.
                pushFilter.Value = new string(chars);

                await driver.Write(pushFilter, 2, 1);
            }
            else                                        //  if PUSH Settings selected
            {
                var mylist = new List<KeyValuePair<GXDLMSObject, int>>();

                var communicationWindow = new List<KeyValuePair<GXDateTime, GXDateTime>>(); //window
                //window
                // 65535 for the year and 255 for month and day leave the date unspecified, so only
                // hour and minute bound the window. For example, 08:30 to 17:00 gives the pair (hh
                // 8, mm 30) and (hh 17, mm 0), with seconds zeroed.
                GXDateTime windowStart = new GXDateTime(65535, 255, 255, guiModel.PushStart.Hour, guiModel.PushStart.Minute, 0, 0);
                GXDateTime windowEnd = new GXDateTime(65535, 255, 255, guiModel.PushEnd.Hour, guiModel.PushEnd.Minute, 0, 0);
                var window = new KeyValuePair<GXDateTime, GXDateTime>(windowStart, windowEnd);
                communicationWindow.Add(window);

                // Expects at least three space-separated parts: the service name, the destination
                // and the message name. With fewer parts, indexing destArr[2] throws.
                string[] destArr = (guiModel.Destination as string).Split(' ');

                // The parts hold the enum names (e.g. "Udp", "ManufacturerSpecific"), so the keys are
                // matched by name; if none matches, FirstOrDefault gives the key type's default.
                var service = BrareLix.Engine.Model.PushControl.Data.ComboBoxServices.Keys.Where(x => x.ToString().Equals(destArr[0])).FirstOrDefault(); 
                // The message is matched against the third part in the same way as the service.
                var message = BrareLix.Engine.Model.PushControl.Data.ComboBoxMessages.Keys.Where(x => x.ToString().Equals(destArr[2])).FirstOrDefault(); 


                 // These assignments change only the local object. Nothing reaches the meter until
                 // WriteObjects below.
                 setup.CommunicationWindow = communicationWindow;
				// Convert.ToUInt16 throws for negative values or values above 65535.
				setup.RandomisationStartInterval = Convert.ToUInt16(guiModel.RandomisationStartInterval);
				setup.RepetitionDelay = Convert.ToUInt16(guiModel.RepetitionDelay);
                setup.Destination = destArr[1];
                setup.Service = service;
                setup.Message = message;
                //пока некорректно работает поэтомуне записываем параметр NumberOfRetries

                mylist.Add(new KeyValuePair<GXDLMSObject, int>(setup, 3));
                mylist.Add(new KeyValuePair<GXDLMSObject, int>(setup, 4));
                mylist.Add(new KeyValuePair<GXDLMSObject, int>(setup, 5));
                mylist.Add(new KeyValuePair<GXDLMSObject, int>(setup, 7));
                // In the DLMS push setup class, attributes 3, 4, 5 and 7 hold the send destination
                // and method, the communication window, the randomisation start interval and the
                // repetition delay.
                await driver.WriteObjects(mylist);
            }


        }

        private void TextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Marking the input as handled stops it reaching the box, so only digit characters are
            // accepted.
            if (!Regex.IsMatch(e.Text, @"^[0-9]+$"))
            {
                e.Handled = true;
            }
        }


        private void TextBox_PreviewTextInput_1(object sender, TextCompositionEventArgs e)
        {
            // Accepts a single character that is a digit, a colon or a dot. Any other input is
            // discarded.
            if (!Regex.IsMatch(e.Text, @"^[0-9:.]$"))
            {
                e.Handled = true;
            }
        }
    }
}
