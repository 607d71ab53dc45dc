/*
 * Declares a push-control meter model that adds no members to Model.
 */
using GalaSoft.MvvmLight;
using Gurux.DLMS.Objects.Enums;

namespace BrareLix.Engine.Model.PushControl
{
    public class MeterModel : Model
    {
        public MeterModel() : base()
        {
        }
    }
}
