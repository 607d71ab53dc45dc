/*
 * Points the relay blocker controller at the shared exchange list, and adds a Reset method
 * descriptor holding the Reset object and attribute from Objects.
 */
using BrareLix.Models.SpodesObjects;

namespace BrareLix.Engine.Model.Journals.LoadRelayBlockerLog
{
    public class Controller : BaseController
    {
        public override List<ModelExchange> Collection { get; set; } = LoadRelayBlockerLog.Collection.collection;

        public MethodExecuteInstance ResetMethod = new MethodExecuteInstance()
        {
            GuruxValue = new GuruxValue()
            {
                guruxObject = Objects.LoadRelayBlockerLog_Reset.obj,
                attribute = Objects.LoadRelayBlockerLog_Reset.attribute
            }
        };

    }
}
