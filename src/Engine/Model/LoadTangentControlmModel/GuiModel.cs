/*
 * Keeps PorogTang, the raw integer, in step with PorogTangDouble, which is that value divided by
 * 100 and rounded to three decimals. Each setter writes a field rather than the other property, so
 * neither re-enters the other.
 */
using System;

namespace BrareLix.Engine.Model.LoadTangentControlmModel
{
    public class GuiModel : Model
    {
        private double _porogTangDouble;

        public double PorogTangDouble
        {
            set
            {
                _porogTangDouble = value;
                // Convert.ToUInt16 rounds, so 1.234 gives 123; values out of the ushort range
                // throw OverflowException.
                porogTang = Convert.ToUInt16(_porogTangDouble * 100);
                OnPropertyChanged("");
            }
            get => _porogTangDouble;
        }

        public override object PorogTang
        {
            set
            {
                base.PorogTang = value;
                _porogTangDouble = Math.Round(Convert.ToDouble(value) * 0.01, 3);
                OnPropertyChanged(nameof(PorogTangDouble));
            }
            get => base.PorogTang;
        }
    }
}
