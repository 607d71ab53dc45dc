/*
 * Tracks whether a magnetic-field value is available to the GUI. A null value disables the control
 * and keeps the previous stored value, while any other value is stored and re-enables the control.
 */
using System.Diagnostics.Contracts;

namespace BrareLix.Engine.Model.ControlConfigs.MagneticFieldControl
{ 
    public class GuiModel : Model
    {

        /// <summary>
        /// Starts as true, so the control is enabled before any value arrives.
        /// </summary>
        private bool _IsEnableMagneticField = true;
        public bool IsEnableMagneticField
        {
            get
            {
                return _IsEnableMagneticField;
            }
            set
            {
                _IsEnableMagneticField = value;
                OnPropertyChanged("IsEnableMagneticField");
            }
        }

        public override object MagneticField
        {
            get
            {
                return base.MagneticField;
            }
            set
            {
                if (value == null)
                {
                    IsEnableMagneticField = false;
                    return;
                }
                base.MagneticField = value;
                this.IsEnableMagneticField = true;
            }
        }
    }
}
