/*
 * Shows a meter's instantaneous electrical values (voltage, currents, powers, power factor,
 * frequency) and can turn them into a two-column table. The constructor binds the grid to the
 * shared GUI model, registers read and write tasks over the controller's collection and starts a
 * read at once. ReadData queues those read tasks through TaskManager, and on an error-free result
 * the controller copies data from the Gx layer into the work model and then into the backup.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using BrareLix.Engine;
using BrareLix.Engine.Model;
using BrareLix.Engine.Model.InstanceValues;
using BrareLix.HelperClasses;
using BrareLix.Tasks;

namespace BrareLix.Windows.CurrentValues
{
   public partial class CurrentValuesPage : ExtendedPage
   {
      #region Fields

      /// <summary>
      /// ReadData casts this back to the concrete Controller to reach its flow methods.
      /// </summary>
      public override BaseController Controller { get; set; } = new Controller();

      #endregion

      #region Ctor

      public CurrentValuesPage()
      {
         InitializeComponent();

         // The `as` cast yields null if the shared model is of another type, and the bindings then
         // show nothing.
         CommonGrid.DataContext = Collection.GuiModel as Engine.Model.InstanceValues.GuiModel;

         // Both task lists work on the same controller collection, so reads and writes touch the
         // same objects.
         readTasks.Add(new ReadListObjects(Controller.Collection));
         writeTasks.Add(new WriteListObjects(Controller.Collection));

         ReadData();
      }

      #endregion

      #region Public Methods

      public override void WriteData()
      {
	      base.WriteData();
      }

      public override void ReadData()
      {
         Controller controller = Controller as Controller;
         TaskManager.AddTask(ReadTasks, delegate (object err)
         {
            // Success means no entry other than NoError, so an empty error list also counts as
            // success.
            if ((err as List<DlmsTaskError>).Where(e => e != DlmsTaskError.NoError).ToList().Count == 0)
            {
               // Gx-to-work runs first so the backup copy receives the freshly read values.
               controller.FlowFromGxToWorkModel();
               controller.FlowFromWorkToBackup();
            }
         });
      }

      public override DataGrid GetCreatedDatagrid()
      {
         DataGrid dataGrid = new DataGrid();

         dataGrid.Columns.Add(new DataGridTextColumn() { Header = "Наименование", Binding = new System.Windows.Data.Binding("Name") });
         dataGrid.Columns.Add(new DataGridTextColumn() { Header = "Значение", Binding = new System.Windows.Data.Binding("Value") });

          // Each row pairs a label with the textbox text as it stands at this call, so later edits
          // don't update a grid that has already been built.
          List<object[]> DataObjects = new List<object[]>
          {
              new object[] { "Напряжение, В:", TextBoxVoltage.Text },
              new object[] { "Ток фазы, А:", TextBoxCurrentA.Text },
              new object[] { "Ток нейтрали, А:", TextBoxCurrentN.Text },
              new object[] { "Активная мощность, Вт:", TextBoxActivePower.Text },
              new object[] { "Реактивная мощность, ВАр:", TextBoxReactivePower.Text },
              new object[] { "Полная мощность, ВА:", TextBoxApparentPower.Text },
              new object[] { "Коэффициент мощности (cos ф):", TextBoxPowerFactor.Text },
              new object[] { "Частота, Гц:", TextBoxFrequency.Text },
              new object[] { "Дифференциальный ток, А:", TextBoxDiffCurrentValue.Text },
              new object[] { "Небаланс токов, %:", TextBoxDiffCurrentPercent.Text },
              new object[] { "Коэффициент реактивной мощности, (tg ф):", cfReactBox.Text }
          };

          foreach (var item in DataObjects)
             dataGrid.Items.Add(new { Name = item[0], Value = item[1] });

         return dataGrid;
      }

      #endregion
   }
}
