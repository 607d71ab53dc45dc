/*
 * Reads a one-hour energy profile from a meter over a date range that is set through a period
 * combo box or two date pickers. The constructor fills both combo boxes from Data, picks a default
 * period, sets the range from the start of today to its last millisecond and registers the read
 * and write tasks. readData builds a range-bound read task from the pickers and queues it. On
 * success the controller moves data from Gx into the work model and then into the backup, and the
 * callback reports the outcome. The reset and capture buttons each queue a controller method task
 * and then queue a fresh read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using BrareLix.Engine;
using BrareLix.Engine.Model.OneHourProfileModel;
using BrareLix.HelperClasses;
using BrareLix.Tasks;
using Gurux.DLMS.Objects;
using BrareLix.Engine.Model;

namespace BrareLix.Windows.Energy.EnergyProfiles
{
   public partial class OneHourNewPage : ExtendedPage
   {
      // глобализация
      private static GuiModel guiModel = Collection.GuiModel as GuiModel;
      /// <summary>
      /// Evaluated once for the type from the shared Collection; an `as` mismatch leaves it null.
      /// </summary>
      private static MeterModel meterModel = Collection.MeterModel as MeterModel;

      public override BaseController Controller { get; set; } = new Controller();

      public OneHourNewPage()
      {
         InitializeComponent();

         CommonGridPROF2.DataContext = Collection.GuiModel as GuiModel;

         //---заполнение "диапазонов" значениями---
         foreach (string temp in Data.ComboBoxPeriodProfileDayProfile.Values)
            ComboBoxPeriods.Items.Add(temp);

         // Picks the fourth entry; which period that is depends on the order of
         // Data.ComboBoxPeriodProfileDayProfile.Values.
         ComboBoxPeriods.SelectedIndex = 3; //4-е значение

         foreach (string temp in Data.ComboBoxPeriodCapture.Values)
            ComboBoxInterval.Items.Add(temp);

         //---установка начальных значений---
         dateTimePickerStart.Value = DateTime.Today;
         DateTime today = DateTime.Now;
         // The last millisecond of today, so every record from today falls inside the range.
         dateTimePickerEnd.Value = new DateTime(today.Year, today.Month, today.Day, 23, 59, 59, 999);

         readTasks.Add(new ReadListObjects(Controller.Collection));
         writeTasks.Add(new WriteListObjects(Controller.Collection));
      }

      public override void ReadData()
      {
         // The success flag is discarded here through an empty callback.
         readData((result) => { });
      }

      public override void WriteData()
      {
         writeData((result) => { });
      }

      private void readData(Action<bool> callback)
      {
         Controller controller = Controller as Controller;

         // A new task is built on each call from the current picker values, so a changed range
         // takes effect on the next read; the readTasks list from the constructor is not used
         // here.
         ReadListObjects taskRead = new ReadListObjects(controller.Collection,
            Convert.ToDateTime(dateTimePickerStart.Value), Convert.ToDateTime(dateTimePickerEnd.Value));
         TaskManager.AddTask(taskRead, delegate (object err)
         {
            // An empty error list also passes this check.
            if ((err as List<DlmsTaskError>).Where(e => e != DlmsTaskError.NoError).ToList().Count == 0)
            {
               controller.FlowFromGxToWorkModel();
               controller.FlowFromWorkToBackup();

               // Reports true only after both data flows have run.
               callback(true);
            }
            else
               callback(false);
         });
      }

      private void writeData(Action<bool> callback)
      {
         Controller controller = Controller as Controller;

         // Queues the WriteTasks list from the constructor; after an error-free result, data flows
         // from Gx into the work model and the backup, as it does after a read.
         TaskManager.AddTask(WriteTasks, delegate (object err)
         {
            if ((err as List<DlmsTaskError>).Where(e => e != DlmsTaskError.NoError).ToList().Count == 0)
            {
               controller.FlowFromGxToWorkModel();
               controller.FlowFromWorkToBackup();
            }
         });
      }


      private void ComboBoxPeriods_SelectionChanged(object sender, SelectionChangedEventArgs e)
      {
         // Shown again first, because the "Все записи" case hides them and any other choice must
         // bring them back.
         dateTimePickerStart.Visibility = Visibility.Visible;
         dateTimePickerEnd.Visibility = Visibility.Visible;

         // в любом случае DateTimePickerEnd - должно стать равно концу текущих суток
         // поэтому поставлю сразу
         DateTime today = DateTime.Now;
         // Set before the switch because only the previous-day case overrides it.
         dateTimePickerEnd.Value = new DateTime(today.Year, today.Month, today.Day, 23, 59, 59, 999);

         switch (ComboBoxPeriods.SelectedItem.ToString())
         {
            // Covers all of yesterday, for example 14th 00:00:00 to 14th 23:59:59 when today is
            // the 15th, with no milliseconds on the end.
            case "Предыдущие сутки":
               DateTime yesterday = DateTime.Now.AddDays(-1);
               dateTimePickerStart.Value = new DateTime(yesterday.Year, yesterday.Month, yesterday.Day, 0, 0, 0);
               dateTimePickerEnd.Value = new DateTime(yesterday.Year, yesterday.Month, yesterday.Day, 23, 59, 59);
               break;

            case "Текущие сутки":
               DateTime curDat = DateTime.Now;
               dateTimePickerStart.Value = new DateTime(curDat.Year, curDat.Month, curDat.Day, 0, 0, 0);
               break;

            // For example, on the 10th the range runs from the 7th 00:00 to the 10th 23:59:59.999,
            // four calendar days including today.
            case "Последние 3 суток":
               DateTime beforeDateTimePickerStart3 = DateTime.Now.AddDays(-3);
               dateTimePickerStart.Value = new DateTime(
                  beforeDateTimePickerStart3.Year,
                  beforeDateTimePickerStart3.Month,
                  beforeDateTimePickerStart3.Day,
                  0, 0, 0);
               break;

            case "Последние 7 суток":
               DateTime beforeDateTimePickerStart7 = DateTime.Now.AddDays(-7);
               dateTimePickerStart.Value = new DateTime(
                  beforeDateTimePickerStart7.Year,
                  beforeDateTimePickerStart7.Month,
                  beforeDateTimePickerStart7.Day,
                  0, 0, 0);
               break;

            case "Последние 30 суток":
               DateTime before30Days = DateTime.Now.AddDays(-30);
               dateTimePickerStart.Value = new DateTime(
                  before30Days.Year,
                  before30Days.Month,
                  before30Days.Day,
                  0, 0, 0);
               break;

            // Starts on the first day of the month three months back, for example 20 May becomes 1
            // February 00:00.
            case "Последние 3 месяца":
               DateTime before3month = DateTime.Now.AddMonths(-3);
               dateTimePickerStart.Value = new DateTime(
                  before3month.Year,
                  before3month.Month,
                  1,
                  0, 0, 0);
               break;

            // The MinValue to MaxValue range takes every record, and the pickers are hidden
            // because their dates have no meaning here.
            case "Все записи":
               dateTimePickerStart.Visibility = Visibility.Hidden;
               dateTimePickerEnd.Visibility = Visibility.Hidden;
               dateTimePickerEnd.Value = DateTime.MaxValue;
               dateTimePickerStart.Value = DateTime.MinValue;
               break;

            // Presets a start five days before today at midnight, with the end at the end of
            // today, as a starting point for the user's own range.
            case "Пользовательский":
               // фиксированное начало
               dateTimePickerStart.Value = DateTime.Today.AddDays(-5);

               break;

            default:
               break;
         }
      }

      private void BtnResetProfile_Click(object sender, RoutedEventArgs e)
      {
         // Nothing is queued if the user declines the confirmation.
         if (MsgHelper.OpenContinueResetWindow() == false)
            return;

         // readData is queued right after the reset without waiting for its callback.
         Reset((result) => { });
         // после сброса буферов, сразу заново нужно считать профиль

         readData((result) => { });
      }

      private void BtnCaptureProfile_Click(object sender, RoutedEventArgs e)
      {
         // нажатие на кнопку запускает сразу задачи
         Capture((result) => { });

         // необходимо считать данные, после того, как захватили
         readData((result) => { });
      }

      private void Reset(Action<bool> callback)
      {
         // Wraps the controller's ResetMethod in a method-execute task; success means no error
         // entry other than NoError.
         MethodExecute task = new MethodExecute((Controller as Controller).ResetMethod);
         TaskManager.AddTask(task, delegate (object err)
         {
            if ((err as List<DlmsTaskError>).Where(e => e != DlmsTaskError.NoError).ToList().Count == 0)
            {
               callback(true);
            }
            else
               callback(false);
         });
      }
      /// <summary>
      /// Same pattern as Reset, but runs the controller's CaptureMethod.
      /// </summary>
      private void Capture(Action<bool> callback)
      {
         MethodExecute task = new MethodExecute((Controller as Controller).CaptureMethod);
         TaskManager.AddTask(task, delegate (object err)
         {
            if ((err as List<DlmsTaskError>).Where(e => e != DlmsTaskError.NoError).ToList().Count == 0)
            {
               callback(true);
            }
            else
               callback(false);
         });
      }

      //--------------ЭКСПОРТ В ЭКСЕЛЬ--------------
      private void ExportExcel(object sender, RoutedEventArgs e)
      {
         // Passes the page's dataGrid and the title prefix to the Excel helper.
         ExcelHelper.ExportToExcelFile(dataGrid, "Профиль энергии 2 ");
      }
   }
}
