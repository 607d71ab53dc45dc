/*
 * Links drop-down selections to the integer LED settings. Choosing an Indicator writes its number
 * to the base LED property, and a value arriving from the meter is parsed back into a selection.
 */
using System.Collections.Generic;
using static BrareLix.Engine.Model._3Ph.PulseOutput.Data;

namespace BrareLix.Engine.Model._3Ph.PulseOutput
{
    public class GuiModel : Model
    {
        Indicator _rightSelectedItem;

        public Indicator RightSelectedItem
        {
            get { return _rightSelectedItem; }
            // Writes base.RightLED, not the override, so the override does not parse the value
            // again and re-enter this setter.
            set { _rightSelectedItem = value; base.RightLED = (int)_rightSelectedItem; OnPropertyChanged(nameof(RightSelectedItem)); }
        }

        Indicator _leftSelectedItem;

        public Indicator LeftSelectedItem
        {
            get { return _leftSelectedItem; }
            set { _leftSelectedItem = value; base.LeftLED = (int)_leftSelectedItem; OnPropertyChanged(nameof(LeftSelectedItem)); }
        }

        public Dictionary<Indicator, string> RightLEDcmbBox { get => rightLEDcmbBox; }
        public Dictionary<Indicator, string> LeftLEDcmbBox { get => leftLEDcmbBox; }
        /// <summary>
        /// Accepts any value whose ToString is an integer; for example, 108 or "108" selects
        /// OutputOfPulses8Hz. Non-numeric text makes int.Parse throw.
        /// </summary>
        public override object RightLED { get => base.RightLED; set { base.RightLED = value; RightSelectedItem = (Indicator)int.Parse(value.ToString()); } }
        public override object LeftLED { get => base.LeftLED; set { base.LeftLED = value; LeftSelectedItem = (Indicator)int.Parse(value.ToString()); } }
    }
}
