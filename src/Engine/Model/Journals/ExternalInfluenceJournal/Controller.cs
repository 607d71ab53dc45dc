/*
 * Binds the journal controller to the shared exchange list in Collection, and adds a Reset method
 * descriptor built from the Reset object and attribute in Objects.
 */
using BrareLix.Models.SpodesObjects;

namespace BrareLix.Engine.Model.Journals.ExternalInfluenceJournal
{
    public class Controller : BaseController
    {
        public override List<ModelExchange> Collection { get; set; } = ExternalInfluenceJournal.Collection.collection;

        public MethodExecuteInstance ResetMethod = new MethodExecuteInstance()
        {
            GuruxValue = new GuruxValue()
            {
                guruxObject = Objects.ExternalInfluenceJournal_Reset.obj,
                attribute = Objects.ExternalInfluenceJournal_Reset.attribute
            }
        };

    }
}
