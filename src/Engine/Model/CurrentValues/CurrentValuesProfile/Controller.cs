/*
 * Gives the current-values profile controller the shared exchange list plus two method
 * descriptors, one for the profile's reset and one for its capture action, each naming the object
 * and attribute to execute.
 */
using static BrareLix.Models.SpodesObjects.Objects;

namespace BrareLix.Engine.Model.CurrentValues.CurrentValuesProfile
{
    public class Controller : BaseController
    {
        /// <summary>
        /// Shared static list; all instances see the same entries.
        /// </summary>
        public override List<ModelExchange> Collection { get; set; } = BrareLix.Engine.Model.CurrentValues.CurrentValuesProfile.Collection.collection;

        public MethodExecuteInstance ResetMethod = new MethodExecuteInstance
        {
            GuruxValue = new GuruxValue
            {
                guruxObject = CurrentValueProfile_Reset.obj,
                attribute = CurrentValueProfile_Reset.attribute,
            }
        };

        public MethodExecuteInstance CaptureMethod = new MethodExecuteInstance
        {
            GuruxValue = new GuruxValue
            {
                guruxObject = CurrentValueProfile_Capture.obj,
                attribute = CurrentValueProfile_Capture.attribute,
            }
        };
    }
}
