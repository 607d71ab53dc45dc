/*
 * Gives BaseController the time change journal bindings, plus a method descriptor tagged with the
 * TimeChangeJournal_Reset object and attribute.
 */
using System.Collections.Generic;
using static BrareLix.Models.SpodesObjects.Objects;

namespace BrareLix.Engine.Model.Journals.TimeChangeJournal
{
    public class Controller : BaseController
    {
        /// <summary>
        /// Collection here means the property, so the class needs its full name. Every instance
        /// starts with the same static list.
        /// </summary>
        public override List<ModelExchange> Collection { get; set; } = BrareLix.Engine.Model.Journals.TimeChangeJournal.Collection.collection;
        public MethodExecuteInstance ResetMethod = new()
        {
            GuruxValue = new GuruxValue()
            {
                guruxObject = TimeChangeJournal_Reset.obj,
                attribute = TimeChangeJournal_Reset.attribute,
            }
        };

    }
}
