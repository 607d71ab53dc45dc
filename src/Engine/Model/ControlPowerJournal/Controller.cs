/*
 * Gives a journal controller the shared exchange list from Collection and a method descriptor for
 * the journal's reset action.
 */
using static BrareLix.Models.SpodesObjects.Objects;


namespace BrareLix.Engine.Model.ControlPowerJournal
{
    public class Controller : BaseController
    {
        /// <summary>
        /// Every Controller instance starts with the same static list object, not a copy.
        /// </summary>
        public override List<ModelExchange> Collection { get; set; } = BrareLix.Engine.Model.ControlPowerJournal.Collection.collection;

        public MethodExecuteInstance ResetMethod = new MethodExecuteInstance
        {
            GuruxValue = new GuruxValue
            {
                guruxObject = ControlPowerJournal_Reset.obj,
                attribute = ControlPowerJournal_Reset.attribute,
            }
        };
    }
}
