/*
 * Gives BaseController the power on/off journal bindings, plus a method descriptor tagged with the
 * TurnOnOffJournal_Reset object and attribute.
 */
using System.Collections.Generic;
using static BrareLix.Models.SpodesObjects.Objects;

namespace BrareLix.Engine.Model.Journals.TurnOnOffJournal
{
    public class Controller : BaseController
    {
        /// <summary>
        /// Collection here names the property, so the class is reached by its full name. All
        /// instances share that static list.
        /// </summary>
        public override List<ModelExchange> Collection { get; set; } = BrareLix.Engine.Model.Journals.TurnOnOffJournal.Collection.collection;
        public MethodExecuteInstance ResetMethod = new()
        {
            GuruxValue = new GuruxValue()
            {
                guruxObject = TurnOnOffJournal_Reset.obj,
                attribute = TurnOnOffJournal_Reset.attribute,
            }
        };

    }
}
