/*
 * Keeps the raw unbalance threshold and a display copy divided by 100 in step. Setting either
 * property updates the other and raises a change notice for the display one.
 */
using System;
using System.Windows;

namespace BrareLix.Engine.Model._3Ph.CheckSemmetry
{
    public class GuiModel : Model
    {
        public GuiModel()
        {
        }
        private object _ThresholdFixingVoltageUnbalanceUPD;
        public object ThresholdFixingVoltageUnbalanceUPD
        {
            get => _ThresholdFixingVoltageUnbalanceUPD;
            set
            {
                _ThresholdFixingVoltageUnbalanceUPD = value;
                ushort valueInt= Convert.ToUInt16(value);
                // Example: entering 5 stores 500; Convert.ToUInt16 throws for values outside 0 to
                // 65535.
                base.ThresholdFixingVoltageUnbalance = valueInt*100;
                OnPropertyChanged("ThresholdFixingVoltageUnbalanceUPD");
            }
        }
        public override object ThresholdFixingVoltageUnbalance
        {
            get => base.ThresholdFixingVoltageUnbalance;
            set
            {
                base.ThresholdFixingVoltageUnbalance = value;
                // Integer division drops the remainder, so a raw 250 shows as 2.
                _ThresholdFixingVoltageUnbalanceUPD= Convert.ToUInt16(value)/100;
                OnPropertyChanged("ThresholdFixingVoltageUnbalanceUPD");
            }
        }
    }
}
