/*
 * Declares a power-control meter model that adds no members to Model.
 */
using GalaSoft.MvvmLight;
using Gurux.DLMS.Objects;

namespace BrareLix.Engine.Model.PowerControlModel
{
    public class MeterModel : Model
    {
        public MeterModel() : base()
        {          
        }
    }
}
