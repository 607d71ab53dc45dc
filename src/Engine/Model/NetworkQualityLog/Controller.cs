using static BrareLix.Models.SpodesObjects.Objects;

namespace BrareLix.Engine.Model.NetworkQualityLog
{
    /// <summary>
    /// Binds this log's shared exchange list to the controller and exposes the meter method that
    /// clears the log.
    /// </summary>
    public class Controller : BaseController
    {
        public override List<ModelExchange> Collection { get; set; } = NetworkQualityLog.Collection.collection;

        /// <summary>
        /// Method 1 (reset) of the log object; the Gurux attribute here is the method index.
        /// </summary>
        public MethodExecuteInstance ResetMethod = new MethodExecuteInstance()
        {
            GuruxValue = new GuruxValue()
            {
                guruxObject = NetworkQualityLog_Reset.obj,
                attribute = NetworkQualityLog_Reset.attribute
            }
        };
    }
}
