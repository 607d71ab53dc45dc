using static BrareLix.Models.SpodesObjects.Objects;
using System.Collections.Generic;

namespace BrareLix.Engine.Model.MonthProfile
{
    /// <summary>
    /// Controller for the monthly energy profile: the exchange collection plus the reset and
    /// capture methods.
    /// </summary>
    public class Controller : BaseController
    {
        public override List<ModelExchange> Collection { get; set; } = BrareLix.Engine.Model.MonthProfile.Collection.collection;

        //Начать новый сеанс сбора месячной истории
        public MethodExecuteInstance ResetMethod = new MethodExecuteInstance()
        {
            GuruxValue = new GuruxValue()
            {
                guruxObject = MounthProfile_Reset.obj,
                attribute = MounthProfile_Reset.attribute
            }
        };

        //Захватить текущее показание энергии на часах реального времени
        public MethodExecuteInstance CaptureMethod = new MethodExecuteInstance()
        {
            GuruxValue = new GuruxValue()
            {
                guruxObject = MounthProfile_Capture.obj,
                attribute = MounthProfile_Capture.attribute
            }
        };
    }
}
