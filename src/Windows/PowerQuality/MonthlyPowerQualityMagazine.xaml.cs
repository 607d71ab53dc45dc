/*
 * Lists the power-quality journal records of a meter that fall between two picked dates, and runs
 * the device's reset and capture methods. Choosing a period in the combo box sets the two date
 * pickers. The private readData queues a ReadListObjects task for that range on the shared
 * TaskManager. When the task ends with no error, the controller copies the device data into its
 * work model and then into its backup. Reset and Capture each queue a MethodExecute task, and both
 * button handlers then queue a fresh read.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using BrareLix.Engine;
using Xceed.Wpf.Toolkit;
using Gurux.DLMS.Objects;
using Gurux.DLMS.Enums;
using Gurux.DLMS;
using BrareLix.Engine.Model.MonthlyPowerQualityMagazine;
using BrareLix.Tasks;
using System.Collections.Generic;

namespace BrareLix.Windows.PowerQuality
{
    public partial class MonthlyPowerQualityMagazineNEW : ExtendedPage
    {
        /// <summary>
        /// Static, so every instance of the page shares it. The reset and capture callbacks set its
        /// enable flags back to true after a successful device method.
        /// </summary>
        private static BrareLix.Engine.Model.MonthlyPowerQualityMagazine.GuiModel guiModel =
            (BrareLix.Engine.Model.MonthlyPowerQualityMagazine.GuiModel)BrareLix.Engine.Model.MonthlyPowerQualityMagazine.Collection.GuiModel;

        private static MeterModel meterModel = (MeterModel)BrareLix.Engine.Model.MonthlyPowerQualityMagazine.Collection.MeterModel;

        /// <summary>
        /// Each page creates its own controller. Every method below casts it back to the magazine
        /// Controller type to reach Collection, the flow methods and the reset and capture methods.
        /// </summary>
        public override BaseController Controller { get; set; } = new Engine.Model.MonthlyPowerQualityMagazine.Controller();

		public MonthlyPowerQualityMagazineNEW()
        {
            this.InitializeComponent();
			
			// Инициализация GUIModel 
			this.mainGrid.DataContext = BrareLix.Engine.Model.MonthlyPowerQualityMagazine.Collection.GuiModel;

			// The items are the dictionary's display values, added in the order the dictionary
			// enumerates them. SelectedIndex 7 below therefore depends on that order.
			foreach (var item in BrareLix.Engine.Model.MonthlyPowerQualityMagazine.Data.ComboBoxPeriodProfileDayProfile.Values) 
            {
                this.ComboBoxPeriods.Items.Add(item);
            }

            this.ComboBoxPeriods.SelectedIndex = 7;

            // These assignments come after the selection, so the three-month start and the end of
            // today win over any values set in response to it.
            this.dateTimePickerStart.Value = DateTime.Today.AddMonths(-3);
           

            var today = DateTime.Now;
            // Sets the end to 23:59:59.999 of today, so records written later today still fall
            // inside the range.
            this.dateTimePickerEnd.Value = new DateTime(today.Year, today.Month, today.Day, 23, 59, 59, 999);
        }

        public override void ReadData()
        {
            // The outcome is discarded here. ReadData only needs the read queued, and the button
            // handlers use the same helper.
            this.readData((bool result) => { });
        }


        private void readData(Action<bool> callback)
        {
            var controller = ((BrareLix.Engine.Model.MonthlyPowerQualityMagazine.Controller)Controller);

            // The picker values are nullable. Convert.ToDateTime turns a null value into
            // DateTime.MinValue, so an empty picker becomes an open lower or upper bound.
            var task = new ReadListObjects(controller.Collection, 
                Convert.ToDateTime(this.dateTimePickerStart.Value), 
                Convert.ToDateTime(this.dateTimePickerEnd.Value));

			ExtendedPage.TaskManager.AddTask(task,
				tasksError => 
                {
                    // The task reports one status per step. The read counts as successful only
                    // when every status is NoError.
                    var errors = ((List<DlmsTaskError>)tasksError).Where(e => e != DlmsTaskError.NoError).ToList();
                    if (errors.Count == 0)
                    {
                        // The work model must be filled from the device objects first, so that the
                        // backup copy taken next holds the freshly read values.
                        controller.FlowFromGxToWorkModel();
                        controller.FlowFromWorkToBackup();

                        callback(true);
                    }
                    else
                    {
                        // On failure nothing is copied, and the work model and backup keep their
                        // previous contents.
                        callback(false);
                    }
                } 
            );
        }

        private void ComboBoxPeriods_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Every choice first shows both pickers again and resets the end to 23:59:59.999 of
            // today. Only "Все записи" hides them again, and only "Предыдущие сутки" moves the
            // end.
            this.dateTimePickerStart.Visibility = Visibility.Visible;
            this.dateTimePickerEnd.Visibility = Visibility.Visible;

            var today = DateTime.Now;
            this.dateTimePickerEnd.Value = new DateTime(today.Year, today.Month, today.Day, 23, 59, 59, 999);

			// Matches on the item's display text. Text not listed below leaves the start picker as
			// it was.
			switch (this.ComboBoxPeriods.SelectedItem.ToString())
            {
                case "Предыдущие сутки":
                    var previousDay = DateTime.Now.AddDays(-1);
					// The previous day is bounded from midnight to 23:59:59 with zero
					// milliseconds, which replaces the end set above.
					this.dateTimePickerStart.Value = new DateTime(previousDay.Year, previousDay.Month, previousDay.Day, 0, 0, 0);
					this.dateTimePickerEnd.Value = new DateTime(previousDay.Year, previousDay.Month, previousDay.Day, 23, 59, 59);
					break;
                case "Текущие сутки":
                    var currentDay = DateTime.Now;
					this.dateTimePickerStart.Value = new DateTime(currentDay.Year, currentDay.Month, currentDay.Day, 0, 0, 0);
					break;
                case "Последние 3 суток":
                    var lastThreeDay = DateTime.Now.AddDays(-3);
					this.dateTimePickerStart.Value = new DateTime(lastThreeDay.Year, lastThreeDay.Month, lastThreeDay.Day, 0, 0, 0);
					break;
                case "Последние 7 суток":
                    var lastWeek = DateTime.Now.AddDays(-7);
					this.dateTimePickerStart.Value = new DateTime(lastWeek.Year, lastWeek.Month, lastWeek.Day, 0, 0, 0);
					break;
                case "Последние 30 суток":
                    var lastMonth = DateTime.Now.AddDays(-30);
					this.dateTimePickerStart.Value = new DateTime(lastMonth.Year, lastMonth.Month, lastMonth.Day, 0, 0, 0);
					break;
                case "Последние 3 месяца":
                    var lastThreeMonth = DateTime.Now.AddMonths(-3);
					// The start is snapped to the first of the month. Called on the 15th of month
					// M, AddMonths(-3) lands on the 15th of M−3, so the start becomes day 1 of M−3
					// at 00:00.
					this.dateTimePickerStart.Value = new DateTime(lastThreeMonth.Year, lastThreeMonth.Month, 1, 0, 0, 0);
					break;
                case "Последние 6 месяцев":
                    var lastSixMonth = DateTime.Now.AddMonths(-6);
					this.dateTimePickerStart.Value = new DateTime(lastSixMonth.Year, lastSixMonth.Month, 1, 0, 0, 0);
					break;
                case "Все записи":
                    this.dateTimePickerStart.Visibility = Visibility.Collapsed;
                    this.dateTimePickerEnd.Visibility = Visibility.Collapsed;
                    // The widest possible range. readData then passes these extremes straight to
                    // the read task.
                    this.dateTimePickerEnd.Value = DateTime.MaxValue;
                    this.dateTimePickerStart.Value = DateTime.MinValue;
                    break;
                case "Пользовательский":
                    // The custom period starts five days before midnight today and keeps the end
                    // of today, and the user can then edit both pickers.
                    this.dateTimePickerStart.Value = DateTime.Today.AddDays(-5);
                    break;
            }
        }

        private void BtnResetMounthPower_Click(object sender, RoutedEventArgs e)
        {
            // Nothing runs unless the user confirms in the dialog.
            if (!HelperClasses.MsgHelper.OpenContinueResetWindow())
            {
                return;
            }

            // The enable flags are set only when the reset task reports no errors.
            this.Reset((bool result) => {
                if (result)
                {
                    guiModel.IsEnableResetPower = true;
                    guiModel.IsEnableCaptureProfile = true;
                }
            });

            // This read is queued without waiting for the reset's callback.
            this.readData((bool result) => { });
        }

        private void BtnCaptureMounthPower_Click(object sender, RoutedEventArgs e)
        {
            // Unlike reset, capture runs without a confirmation dialog.
            this.Capture((bool result) => {
                if (result)
                {
                    guiModel.IsEnableResetPower = true;
                    guiModel.IsEnableCaptureProfile = true;
                }
            });

            this.readData((bool result) => { });
        }

        private void Reset(Action<bool> callback)
		{
			var controller = ((BrareLix.Engine.Model.MonthlyPowerQualityMagazine.Controller)Controller);

            var task = new MethodExecute(controller.ResetMethod);
			ExtendedPage.TaskManager.AddTask(task,
				tasksError =>
				{
					// Success follows the same rule as the read: every step status must be
					// NoError.
					var errors = ((List<DlmsTaskError>)tasksError).Where(e => e != DlmsTaskError.NoError).ToList();
					if (errors.Count == 0)
					{
						callback(true);
					}
					else
					{
						callback(false);
					}
				}
			);
		}

		private void Capture(Action<bool> callback)
		{
			var controller = ((BrareLix.Engine.Model.MonthlyPowerQualityMagazine.Controller)Controller);

			var task = new MethodExecute(controller.CaptureMethod);
			ExtendedPage.TaskManager.AddTask(task,
				tasksError =>
				{
					var errors = ((List<DlmsTaskError>)tasksError).Where(e => e != DlmsTaskError.NoError).ToList();
					if (errors.Count == 0)
					{
						callback(true);
					}
					else
					{
						callback(false);
					}
				}
			);
		}

		private void ExportExcel(object sender, RoutedEventArgs e)
		{
			// Exports the rows of dataGrid under the fixed title string.
			ExcelHelper.ExportToExcelFile(this.dataGrid, "Месячный журнал качества сети");
		}
	}
}
