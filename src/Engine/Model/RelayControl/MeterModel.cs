using Gurux.DLMS.Objects.Enums;

namespace BrareLix.Engine.Model.RelayControl
{
    /// <summary>
    /// Meter-side model. Setters turn display text back into meter values. Typed states are
    /// ignored, so a raw meter value never overwrites them here; a typed mode is stored as is.
    /// </summary>
    public class MeterModel : Model
    {
        public override object PhysicalState
        {
            get
            {
                return physicalState;
            }

            set
            {
                // A bool coming from the meter is dropped, so physicalState is changed only by
                // display text.
                if (value is bool)
                {
                    return;
                }

                // First() throws InvalidOperationException for text that is not in
                // AssociationOutputState.
                physicalState = RelayControl.Data.AssociationOutputState.Where(m => m.Value.Equals(value)).Select(m => m.Key).First();
            }
        }

        public override object ProgramState
        {
            get
            {
                return programState;
            }

            set
            {
                // A ControlState value is ignored. Only display text is mapped back, and unknown
                // text throws from First().
                if (value is not ControlState)
                {
                    programState = RelayControl.Data.AssociationControlState.Where(m => m.Value.Equals(value)).Select(m => m.Key).First();
                }
            }
        }

        public override object ModeControl
        {
            get
            {
                return modeControl;
            }

            set
            {
                if (value is ControlMode)
                {
                    modeControl = value;
                }
                else
                {
                    // Unknown combo text, such as the empty text of an unset mode, is kept as it
                    // is. GuiModel instead falls back to None.
                    modeControl = RelayControl.Data.ComboBoxRelayControlMode.Where(m => m.Value.Equals(value)).Select(m => m.Key).FirstOrDefault() ?? value;
                }
            }
        }
    }
}
