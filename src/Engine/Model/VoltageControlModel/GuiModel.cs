/*
 * Shows the raw matched voltage divided by 1000 and keeps both values in step: setting
 * MatchedVoltage refreshes MatchedVoltageView, and setting the view stores the value times 1000,
 * so 230000 pairs with 230.
 */
using System;

namespace BrareLix.Engine.Model.VoltageControlModel
{
    public class GuiModel : Model
    {
        double _matchedVoltageView;

        //временное значение, пока не подтверждено в СПОДЕС
        public double MatchedVoltageView
        {
            get
            {
                return _matchedVoltageView;
            }
            set
            {
                _matchedVoltageView = value;
                // Convert.ToUInt32 rounds to the nearest integer first, so 230.6 gives 231000;
                // negative input throws.
                matchedVoltage = Convert.ToUInt32(value) * 1000;
                OnPropertyChanged("MatchedVoltageView");
            }
        }

        public override object MatchedVoltage
        {
            set
            {
                base.MatchedVoltage = value;
                _matchedVoltageView = Convert.ToDouble(value)/1000;
                OnPropertyChanged("MatchedVoltageView");
            }
            get
            {
                return base.MatchedVoltage;
            }
        }
    }
}
