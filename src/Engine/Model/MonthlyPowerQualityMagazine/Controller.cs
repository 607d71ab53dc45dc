/*
 * Gives BaseController the shared static exchange list and declares two method-execute
 * descriptors, for reset and for capture of the monthly log, each naming a Gurux object and
 * attribute. The list is shared by every instance, while the descriptors are created per instance.
 */
using System.Collections.Generic;
using static BrareLix.Models.SpodesObjects.Objects;

namespace BrareLix.Engine.Model.MonthlyPowerQualityMagazine
{
    public class Controller : BaseController
    {
        public override List<ModelExchange> Collection { get; set; } =
            MonthlyPowerQualityMagazine.Collection.collection;

        public MethodExecuteInstance ResetMethod = new MethodExecuteInstance()
        {
            GuruxValue = new GuruxValue
            {
                guruxObject = MonthlyPowerQualityMagazine_Reset.obj, 
                attribute = MonthlyPowerQualityMagazine_Reset.attribute
            }
        };
        
        public MethodExecuteInstance CaptureMethod = new MethodExecuteInstance()
        {
            GuruxValue = new GuruxValue
            {
                guruxObject = MonthlyPowerQualityMagazine_Capture.obj, 
                attribute = MonthlyPowerQualityMagazine_Capture.attribute
            }
        };
    }
}
