/*
 * Tests the display, current unbalance, emergency tariff and pulse output pages. Meter-backed
 * tests read the page's objects, fill the work and backup models, check what the GUI model shows,
 * edit it, and check the values the meter holds after the write. Model-only tests check three
 * mappings. These are the display mode byte to four checkboxes, the display list commands moving
 * titles between the catalogue and the shown list, and the pulse output codes to a mode and its
 * caption.
 */
using BrareLix.Engine;
using BrareLix.Models.SpodesObjects;
using Gurux.DLMS;
using Gurux.DLMS.Objects;
using Xunit;
using Display = BrareLix.Engine.Model.Display;
using Display3Ph = BrareLix.Engine.Model._3Ph.Display3Ph;
using Unbalance = BrareLix.Engine.Model.CurrentUnbalanceControlModell;
using Emergency = BrareLix.Engine.Model.EmergencyTariffPageModel;
using Pulse = BrareLix.Engine.Model._3Ph.PulseOutput;
using Indicator = BrareLix.Engine.Model._3Ph.PulseOutput.Data.Indicator;

namespace BrareLix.Tests
{
    /// <summary>
    /// The pages DisplayNew, Display3PhPage, CurrentUnbalanceControl, EmergencyTariffPage and
    /// PulseOutput, through their controllers against the meter stand-in.
    /// </summary>
    public class ControlPagesTests
    {
        /// <summary>
        /// The read callback (FlowFromGxToWorkModel, FlowFromWorkToBackup) without the display list
        /// entry: its GuiModel setter fills the two lists on the WPF dispatcher.
        /// </summary>
        private static void ShowAllButTheDisplayList(BaseController controller)
        {
            // Compares by reference with the shared display object, so every entry on that object
            // is skipped, whatever attribute it maps.
            foreach (var entry in controller.Collection.Where(e => e.GuruxValue.guruxObject != Objects.displayObject.obj))
            {
                // Attributes are numbered from 1 while GetValues returns a 0-based array, hence
                // the -1.
                entry.SetValueWorkModel(entry.GuruxValue.guruxObject.GetValues()[entry.GuruxValue.attribute - 1]);
                // Copies from the work model just set, keeping the read callback's order of work
                // first, backup second.
                entry.SetValueBackupModel(entry.GetValueWorkModel());
            }
        }

        [Fact]
        public void SinglePhaseDisplayShowsTheModeAndPeriodAndWritesTheEditedOnes()
        {
            using var meter = new TestMeter();
            var reader = meter.Connect();
            var controller = new Display.Controller();
            var gui = (Display.GuiModel)Display.Collection.GuiModel;

            TestMeter.Read(reader, controller.Collection);
            ShowAllButTheDisplayList(controller);

            Assert.Equal((false, true, true, true), (gui.IsCheckedNoCan, gui.IsCheckedStartScreen, gui.IsCheckedjkiLight, gui.IsCheckedAutoScroll));
            Assert.True(gui.IsEnabledAutoProkrut);
            Assert.Equal(10, gui.PeriodAutoProkrut);
            // The display list is checked on the Gurux object's third value, because the GUI lists
            // are left unfilled here.
            var shown = (List<GXKeyValuePair<GXDLMSObject, GXDLMSCaptureObject>>)Objects.displayObject.obj.GetValues()[2];
            Assert.Equal("0.0.0.9.1.255", shown[0].Key.LogicalName);

            // Clearing auto scroll should also disable the period field, which the assertion after
            // the write checks.
            gui.IsCheckedAutoScroll = false;
            gui.PeriodAutoProkrut = "15";
            TestMeter.Write(reader, controller.Collection);

            Assert.False(gui.IsEnabledAutoProkrut);
            // The read state matches mode byte 6 in the table below (start screen, light, auto
            // scroll). Clearing auto scroll gives the row for 5, which is what the meter must now
            // hold; the period of 15 lands on attribute 4 as a uint.
            Assert.Equal((byte)5, meter.Get("0.0.96.4.1.255", 2));
            Assert.Equal(15u, meter.Get("0.0.21.0.1.255", 4));
        }

        [Fact]
        public void ThreePhaseDisplayShowsTheModeAndWritesTheEditedOne()
        {
            using var meter = new TestMeter();
            var reader = meter.Connect();
            var controller = new Display3Ph.Controller();
            var gui = (Display3Ph.GuiModel)Display3Ph.Collection.GuiModel;

            TestMeter.Read(reader, controller.Collection);
            ShowAllButTheDisplayList(controller);
            Assert.Equal((false, true, true, true), (gui.IsCheckedNoCan, gui.IsCheckedStartScreen, gui.IsCheckedjkiLight, gui.IsCheckedAutoScroll));

            // From the read state, checking NoCan and clearing StartScreen must store mode byte 4
            // on the three-phase page.
            gui.IsCheckedNoCan = true;
            gui.IsCheckedStartScreen = false;
            TestMeter.Write(reader, controller.Collection);

            Assert.Equal((byte)4, meter.Get("0.0.96.4.1.255", 2));
        }

        [Fact]
        public void CurrentUnbalanceShowsThresholdAndDurationAndWritesTheThreshold()
        {
            using var meter = new TestMeter();
            var reader = meter.Connect();
            var controller = new Unbalance.Controller();
            var gui = Unbalance.Collection.GuiModel;

            TestMeter.Read(reader, controller.Collection);
            controller.FlowFromGxToWorkModel();
            controller.FlowFromWorkToBackup();
            // Only the threshold is edited, but both values are checked after the write; the
            // duration must stay 60.
            Assert.Equal("300", gui.Porog);
            Assert.Equal("60", gui.PorogTime);

            gui.Porog = "250";
            TestMeter.Write(reader, controller.Collection);

            // Both limits are expected on the meter as ushort, so the boxed types must match
            // exactly.
            Assert.Equal((ushort)250, meter.Get("1.0.91.35.132.255", 2));
            Assert.Equal((ushort)60, meter.Get("1.0.91.44.132.255", 2));
        }

        [Fact]
        public void EmergencyTariffShowsAndWritesTheTariffNumber()
        {
            using var meter = new TestMeter();
            var reader = meter.Connect();
            var controller = new Emergency.Controller();
            var gui = Emergency.Collection.GuiModel;

            TestMeter.Read(reader, controller.Collection);
            controller.FlowFromGxToWorkModel();
            controller.FlowFromWorkToBackup();
            Assert.Equal("1", gui.EmergencyTariffNumber);

            gui.EmergencyTariffNumber = "2";
            TestMeter.Write(reader, controller.Collection);

            // ToString keeps the check independent of the numeric type the meter stores.
            Assert.Equal("2", meter.Get("0.0.96.5.131.255", 2).ToString());
        }

        [Fact]
        public void PulseOutputShowsBothModesAndWritesTheChosenOne()
        {
            using var meter = new TestMeter();
            var reader = meter.Connect();
            var controller = new Pulse.Controller();
            var gui = (Pulse.GuiModel)Pulse.Collection.GuiModel;

            TestMeter.Read(reader, controller.Collection);
            controller.FlowFromGxToWorkModel();
            controller.FlowFromWorkToBackup();
            // The right and left LEDs read as two different modes from two separate objects.
            Assert.Equal((Indicator.ActiveEnergyConsumption, Indicator.ReactiveEnergyConsumption), (gui.RightSelectedItem, gui.LeftSelectedItem));

            gui.RightSelectedItem = Indicator.TotalActiveEnergy;
            TestMeter.Write(reader, controller.Collection);

            // Only the right LED was changed: its object now holds 4 for TotalActiveEnergy, while
            // the left LED's object keeps 5.
            Assert.Equal((byte)4, meter.Get("0.0.96.4.2.255", 2));
            Assert.Equal((byte)5, meter.Get("0.1.96.4.2.255", 2));
        }

        /// <summary>
        /// Each row is a mode byte and the four checkbox states it reads as. The same states, set
        /// on a fresh model, must give back the same byte, so the mapping is checked both ways. For
        /// example, byte 2 reads as StartScreen and AutoScroll checked, and those two boxes alone
        /// write 2.
        /// </summary>
        [Theory]
        [InlineData(0, true, false, false, false)]
        [InlineData(1, false, true, false, false)]
        [InlineData(2, false, true, false, true)]
        [InlineData(4, true, false, true, false)]
        [InlineData(5, false, true, true, false)]
        [InlineData(6, false, true, true, true)]
        public void DisplayModeByteAndCheckboxesMatch(byte mode, bool noCan, bool startScreen, bool light, bool autoScroll)
        {
            var read = new Display.GuiModel { Jki = mode };
            Assert.Equal((noCan, startScreen, light, autoScroll), (read.IsCheckedNoCan, read.IsCheckedStartScreen, read.IsCheckedjkiLight, read.IsCheckedAutoScroll));

            var edited = new Display.GuiModel
            {
                IsCheckedNoCan = noCan,
                IsCheckedStartScreen = startScreen,
                IsCheckedjkiLight = light,
                IsCheckedAutoScroll = autoScroll
            };
            // Convert.ToByte lets the comparison hold whatever numeric type the Jki getter
            // returns.
            Assert.Equal(mode, Convert.ToByte(edited.Jki));
        }

        [Fact]
        public void DisplayListMovesAndResetLeaveTheCatalogueWhole()
        {
            var gui = new Display.GuiModel();
            string[] Shown() => gui.DisplayOutPutCollection.Select(it => it.Title).ToArray();

            // Item 0 is taken twice. Each move removes the item from the catalogue, so the first
            // two titles arrive in order and the count drops from 56 to 54.
            gui.SelectedObjToDisplayItem = gui.AllObjectDisplayCollection[0];
            gui.ObjToDisplayCommand.Execute(null);
            gui.SelectedObjToDisplayItem = gui.AllObjectDisplayCollection[0];
            gui.ObjToDisplayCommand.Execute(null);
            Assert.Equal(["Время", "Дата"], Shown());
            Assert.Equal(54, gui.AllObjectDisplayCollection.Count);

            // Selecting the second shown title and moving it up swaps the pair; moving down again
            // restores the order, so the selection stays on the moved item.
            gui.SelectedDispToObjItem = gui.DisplayOutPutCollection[1];
            gui.DisplayObjUpCommand.Execute(null);
            Assert.Equal(["Дата", "Время"], Shown());
            gui.DisplayObjDownCommand.Execute(null);
            Assert.Equal(["Время", "Дата"], Shown());

            // Sending the selected title back removes it from the shown list; it is expected at
            // index 1 of the catalogue.
            gui.DisplayToObjCommand.Execute(null);
            Assert.Equal(["Время"], Shown());
            Assert.Equal("Дата", gui.AllObjectDisplayCollection[1].Title);

            // Reset empties the shown list and brings the catalogue back to all 56 titles. The
            // static Collection_1Ph must also still count 56, so the moves must not have altered
            // the shared source.
            gui.ResetDisplayListCommand.Execute(null);
            Assert.Empty(gui.DisplayOutPutCollection);
            Assert.Equal(56, gui.AllObjectDisplayCollection.Count);
            Assert.Equal(56, Display.Data.Collection_1Ph.Count);
        }

        [Fact]
        public void ThreePhaseResetGivesBackTheWholeCatalogue()
        {
            var gui = new Display3Ph.GuiModel();
            // Counted before any move, so both the reset catalogue and the static list can be
            // compared with the untouched size.
            int all = Display3Ph.Data.Collection_3Ph.Count;

            gui.SelectedObjToDisplayItem = gui.AllObjectDisplayCollection[0];
            gui.ObjToDisplayCommand.Execute(null);
            gui.ResetDisplayListCommand.Execute(null);

            Assert.Empty(gui.DisplayOutPutCollection);
            Assert.Equal(all, gui.AllObjectDisplayCollection.Count);
            Assert.Equal(all, Display3Ph.Data.Collection_3Ph.Count);
        }

        /// <summary>
        /// Each row gives the raw right LED code as a different type (byte, string, int), so the
        /// setter is checked for each. The caption is looked up in the right combobox dictionary.
        /// leftOffersIt says whether the left box lists the mode: only the energy-consumption row
        /// is offered there.
        /// </summary>
        [Theory]
        [InlineData((byte)2, Indicator.ActiveEnergyConsumption, "Потребление активной энергии", true)]
        [InlineData("108", Indicator.OutputOfPulses8Hz, "Вывод импульсов частотой 8 Гц, тактируемых от часового кварца", false)]
        [InlineData(116, Indicator.OutputOfPulses16Hz, "Вывод импульсов частотой 16 Гц, тактируемых от часового кварца", false)]
        public void PulseOutputCodesSelectTheirMode(object raw, Indicator mode, string caption, bool leftOffersIt)
        {
            // Only RightLED is set; RightSelectedItem must follow from it.
            var gui = new Pulse.GuiModel { RightLED = raw };

            Assert.Equal(mode, gui.RightSelectedItem);
            Assert.Equal(caption, gui.RightLEDcmbBox[gui.RightSelectedItem]);
            Assert.Equal(leftOffersIt, gui.LeftLEDcmbBox.ContainsKey(mode));
        }
    }
}
