/*
 * Shows a meter's instantaneous three-phase readings and draws a vector diagram of its phase
 * voltages and currents. A read task is queued from the constructor. When every task succeeds, its
 * results move into the work model and then the backup model. The diagram is then redrawn on the
 * UI thread from the angle strings in the shared GUI model. GetCreatedDatagrid copies the current
 * text box contents into a three-column table, and a text input handler lets only digits into the
 * boxes wired to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Text.RegularExpressions;

using BrareLix.Tasks;
using BrareLix.Engine;
using Gurux.DLMS;
using BrareLix.Grafica;
using BrareLix.Engine.Model._3Ph.CurrentValuesThreePhase;
using static BrareLix.Grafica.UIF;
using static BrareLix.HelperClasses.MsgHelper;
using static BrareLix.Models.InfoType;

namespace BrareLix.Windows.ThreePhaseWindow
{
    public partial class CurrentValuesThreePhaseNew : ExtendedPage
    {
        /// <summary>
        /// The read and write tasks are built over this controller's Collection. readData and
        /// writeData cast it to this page's own Controller type, so assigning any other
        /// BaseController subtype would make those casts throw.
        /// </summary>
        public override BaseController Controller { get; set; } = new Engine.Model._3Ph.CurrentValuesThreePhase.Controller();

        /// <summary>
        /// Initial empty diagram; AngleCalculation replaces this instance with a fresh one on every
        /// redraw.
        /// </summary>
        GVectorsVA gVectorsVA = new GVectorsVA(true, 500, 500);

        /// <summary>
        /// Static, so it is cast once from the global collection when the type is first used and is
        /// shared by every instance of the page.
        /// </summary>
        static GuiModel guiModel = (GuiModel)Collection.GuiModel;

        static MeterModel meterModel = (MeterModel)Collection.MeterModel;      

        public CurrentValuesThreePhaseNew()
        {
            InitializeComponent();

            CommonGrid.DataContext = (GuiModel)Collection.GuiModel;

            // The task lists are filled here, before the read below queues ReadTasks.
            readTasks.Add(new ReadListObjects(Controller.Collection));
            writeTasks.Add(new WriteListObjects(Controller.Collection));

            // Every new page starts a read from the meter immediately.
            ReadData();
        }

        public override void ReadData()
        {
            // The success flag is ignored, so the diagram is redrawn even after a failed read,
            // using whatever angles the GUI model already holds.
            readData(result =>
            {
                // The task callback may arrive off the UI thread, and AngleCalculation creates a
                // canvas and sets leftVB.Child, so it is marshalled to the dispatcher.
                Application.Current.Dispatcher.Invoke(() =>
                {
                    AngleCalculation();                    
                });
            });
        }

        public override void WriteData()
        {
            // Nothing is done after a write, so success or failure is not shown on this page.
            writeData(result =>
            {
            });
        }

        public override DataGrid GetCreatedDatagrid()
        {
            DataGrid newDatagrid = new DataGrid();

            newDatagrid.Columns.Add(new DataGridTextColumn() { Header = "Группа", Binding = new System.Windows.Data.Binding("Group") });
            newDatagrid.Columns.Add(new DataGridTextColumn() { Header = "Наименование", Binding = new System.Windows.Data.Binding("Name") });
            newDatagrid.Columns.Add(new DataGridTextColumn() { Header = "Значение", Binding = new System.Windows.Data.Binding("Value") });

            // Values are copied from the text boxes at call time, so the table is a snapshot and
            // does not follow later reads.
            List<object[]> items = new List<object[]>
            {
                new object[] {"Фаза А", "Напряжение Ua, В", TextBoxVoltage.Text },
                new object[] {"Фаза А", "Сила тока, А", TextBoxCurrentA.Text },
                new object[] {"Фаза А", "Коэффициент мощности фазы А (cos ф)", TextBoxPowerFactorA.Text },
                new object[] {"Фаза А", "Коэффициент реактивной мощности фазы А", TextBoxReactivePowerFactorA.Text },
                new object[] {"Фаза А", "Активная мощность фазы А, Вт", TextBoxActivePowerA.Text },
                new object[] {"Фаза А", "Реактивная мощность фазы А, ВАр", TextBoxReactivePowerA.Text },
                new object[] {"Фаза А", "Полная мощность фазы А, ВА", TextBoxApparentPowerA.Text },
                new object[] {"Фаза А", "Угол UI фазы А, °", angleUIPhaseABox.Text },
                new object[] {"Фаза B", "Напряжение Ub, В", TextBoxVoltageB.Text },
                new object[] {"Фаза B", "Сила тока, А", TextBoxCurrentB.Text },
                new object[] {"Фаза B", "Коэффициент мощности фазы B (cos ф)", TextBoxPowerFactorB.Text },
                new object[] {"Фаза B", "Коэффициент реактивной мощности фазы B", TextBoxReactivePowerFactorB.Text },
                new object[] {"Фаза B", "Активная мощность фазы B, Вт", TextBoxActivePowerB.Text },
                new object[] {"Фаза B", "Реактивная мощность фазы B, ВАр", TextBoxReactivePowerB.Text },
                new object[] {"Фаза B", "Полная мощность фазы B, ВА", TextBoxApparentPowerB.Text },
                new object[] {"Фаза B", "Угол UI фазы B, °", angleUIPhaseB.Text },
                new object[] {"Фаза С", "Напряжение Uc, В", TextBoxVoltageC.Text },
                new object[] {"Фаза С", "Сила тока, А", TextBoxCurrentC.Text },
                new object[] {"Фаза С", "Коэффициент мощности фазы С (cos ф)", TextBoxPowerFactorC.Text },
                new object[] {"Фаза С", "Коэффициент реактивной мощности фазы С", TextBoxReactivePowerFactorC.Text },
                new object[] {"Фаза С", "Активная мощность фазы С, Вт", TextBoxActivePowerC.Text },
                new object[] {"Фаза С", "Реактивная мощность фазы С, ВАр", TextBoxReactivePowerC.Text },
                new object[] {"Фаза С", "Полная мощность фазы С, ВА", TextBoxApparentPowerC.Text },
                new object[] {"Фаза С", "Угол UI фазы С, °", angleUIPhaseC.Text },
                new object[] {"Общие показания мгновенных значений", "Угол Uab, °", angleUabText.Text },
                new object[] {"Общие показания мгновенных значений", "Угол Ubc, °", angleUbcText.Text },
                new object[] {"Общие показания мгновенных значений", "Угол Uca, °", angleUcaText.Text },
                new object[] {"Общие показания мгновенных значений", "Сум. активная мощность, Вт", sumActivePowerBox.Text },
                new object[] {"Общие показания мгновенных значений", "Частота, Гц", TextBoxFrequency.Text },
                new object[] {"Общие показания мгновенных значений", "Напряжение Uab, В", uabVoltText.Text },
                new object[] {"Общие показания мгновенных значений", "Напряжение Ubc, В", ubcVoltText.Text },
                new object[] {"Общие показания мгновенных значений", "Напряжение Uca, В", voltUcaText.Text },
                new object[] {"Общие показания мгновенных значений", "Сум. реактивная мощность, ВАр", sumreactivePowerText.Text },
                new object[] {"Общие показания мгновенных значений", "Сум. полная мощность, ВА", sumFullPowerText.Text },

            };

            foreach (object[] item in items)
            {
                // Anonymous objects expose Group, Name and Value as properties, which is what the
                // column bindings look up by name.
                newDatagrid.Items.Add(new
                {
                    Group = item[0],
                    Name = item[1],
                    Value = item[2],
                });
            }
            return newDatagrid;
        }

        #region Functions

        private void readData(Action<bool> callback)
        {
            var controller = (Controller)Controller;

            TaskManager.AddTask(ReadTasks, err =>            
            {
                // Success means no entry differs from NoError, so an empty error list also counts
                // as success; the cast assumes the task manager passes a List<DlmsTaskError>.
                if (((List<DlmsTaskError>)err).Where(e => e != DlmsTaskError.NoError).ToList().Count == 0)
                {
                    // Order matters: device objects are first copied into the work model, and the
                    // backup is then taken from that freshly updated work model.
                    controller.FlowFromGxToWorkModel();
                    controller.FlowFromWorkToBackup();                  
                    callback(true);
                }
                else
                {
                    callback(false);
                }

            });
        }

        private void writeData(Action<bool> callback)
        {
            var controller = (Controller)Controller;

            TaskManager.AddTask(WriteTasks, err =>
            {
                if (((List<DlmsTaskError>)err).Where(e => e != DlmsTaskError.NoError).ToList().Count == 0)
                {
                    controller.FlowFromGxToWorkModel();
                    controller.FlowFromWorkToBackup();
                }

            });
        }

        private void AngleCalculation()
        {
            try
            {
                // Fractions are truncated toward zero by the int cast, so "119.7" becomes 119; an
                // unparsable or culture-mismatched string throws into the catch below.
                int UAbAngle = (int)Convert.ToDouble(guiModel.AngleUab);
                // Angles accumulate around the circle: with Uab = 120 and Ubc = 120, UB is drawn
                // at 120 and UC at 240.
                int UBcAngle = UAbAngle + ((int)Convert.ToDouble(guiModel.AngleUbc));

                int PhaseA = (int)Convert.ToDouble(guiModel.AngleUI_PhaseA);
                // Each current is placed relative to its own phase voltage, so with UB at 120 and
                // a phase B UI angle of 30, IB is drawn at 150.
                int PhaseB = UAbAngle + (int)Convert.ToDouble(guiModel.AngleUI_PhaseB);
                int PhaseC = UBcAngle + (int)Convert.ToDouble(guiModel.AngleUI_PhaseC);

                gVectorsVA = new GVectorsVA(true, 500, 500);
                // UA is the 0° reference; voltages have length 250 and currents 150 on the 500 by
                // 500 canvas.
                gVectorsVA.Set(UA, 250, 0);
                gVectorsVA.Set(IA, 150, PhaseA); 
                gVectorsVA.Set(UB, 250, UAbAngle);
                gVectorsVA.Set(IB, 150, PhaseB);
                gVectorsVA.Set(UC, 250, UBcAngle);
                gVectorsVA.Set(IC, 150, PhaseC);


                // Swapping the child replaces the previous diagram in the view.
                this.leftVB.Child = gVectorsVA.can;
            }
            catch (Exception)
            {
                // On any parse or drawing exception the old diagram stays in place and only a
                // message is posted to the main window.
                AddMsgToMainWindowInfoListView("Ошибка: Возникла ошибка при создании крговой диаграммы", Models.InfoType.Error);
            }
        }

        #endregion

        private void TextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Each typed chunk must consist solely of ASCII digits, so minus signs and decimal
            // separators are blocked in the boxes that use this handler.
            if (!Regex.IsMatch(e.Text, @"^[0-9]+$"))
                e.Handled = true;
        }
    }
}
