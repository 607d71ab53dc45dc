/*
 * Attaches the reactive power journal controller to the Collection list of its namespace, and adds
 * a Reset method descriptor built from the Reset object and attribute in Objects.
 */
using BrareLix.Models.SpodesObjects;

namespace BrareLix.Engine.Model.Journals.ReactivePowerJournal
{
    public class Controller : BaseController
    {
        public override List<ModelExchange> Collection { get; set; } = ReactivePowerJournal.Collection.collection;

        public MethodExecuteInstance ResetMethod = new MethodExecuteInstance()
        {
            GuruxValue = new GuruxValue()
            {
                guruxObject = Objects.ReactivePowerJournal_Reset.obj,
                attribute = Objects.ReactivePowerJournal_Reset.attribute
            }
        };

    }
}
