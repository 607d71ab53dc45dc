/*
 * Controller for load profile 2. It shares the profile's static exchange list and exposes two
 * meter methods of the profile object, reset and capture.
 */
using BrareLix.Models.SpodesObjects;
using System.Collections.Generic;

namespace BrareLix.Engine.Model.OneHourProfileModel
{
    public class Controller : BaseController
    {
        /// <summary>
        /// The initializer makes every controller point at the same static list, so no controller
        /// keeps its own bindings.
        /// </summary>
        public override List<ModelExchange> Collection { get; set; } = OneHourProfileModel.Collection.collection;
        /// <summary>
        /// The reset and capture entries name only the Gurux object and attribute.
        /// </summary>
        public MethodExecuteInstance ResetMethod = new MethodExecuteInstance()
        {
            GuruxValue = new GuruxValue()
            {
                guruxObject = Objects.LoadProfile2_Reset.obj,
                attribute = Objects.LoadProfile2_Reset.attribute
            }
        };
        public MethodExecuteInstance CaptureMethod = new MethodExecuteInstance()
        {
            GuruxValue = new GuruxValue()
            {
                guruxObject = Objects.LoadProfile2_Capture.obj,
                attribute = Objects.LoadProfile2_Capture.attribute
            }
        };
    }
}
