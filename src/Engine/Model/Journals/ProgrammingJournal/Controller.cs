/*
 * Links the programming journal controller to the shared exchange list, and defines a Reset method
 * descriptor from the Reset object and attribute in Objects.
 */
using BrareLix.Models.SpodesObjects;

namespace BrareLix.Engine.Model.Journals.ProgrammingJournal
{
    public class Controller : BaseController
    {
        public override List<ModelExchange> Collection { get; set; } = ProgrammingJournal.Collection.collection;

        public MethodExecuteInstance ResetMethod = new MethodExecuteInstance()
        {
            GuruxValue = new GuruxValue()
            {
                guruxObject = Objects.ProgrammingJournal_Reset.obj,
                attribute = Objects.ProgrammingJournal_Reset.attribute
            }
        };

    }
}
