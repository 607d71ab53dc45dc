/*
 * Exposes the voltage journal exchange table through BaseController and describes a reset method
 * call tied to VoltageJournal_Reset.
 */
using static BrareLix.Models.SpodesObjects.Objects;
using System.Collections.Generic;

namespace BrareLix.Engine.Model.Journals.VoltageJournal
{
    public class Controller : BaseController
    {
        /// <summary>
        /// Every Controller instance starts with a reference to the one static list, so all of them
        /// see any change to its contents.
        /// </summary>
        public override List<ModelExchange> Collection { get; set; } = BrareLix.Engine.Model.Journals.VoltageJournal.Collection.collection;

        public MethodExecuteInstance ResetMethod = new MethodExecuteInstance
        {
            GuruxValue = new GuruxValue
            {
                guruxObject = VoltageJournal_Reset.obj,
                attribute = VoltageJournal_Reset.attribute
            }
        };
    }
}
