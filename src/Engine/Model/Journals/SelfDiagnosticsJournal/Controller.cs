/*
 * Gives BaseController the self-diagnostics journal bindings, plus a method descriptor tagged with
 * the SelfDiagnosticsJournal_Reset object and attribute.
 */
using System.Collections.Generic;
using static BrareLix.Models.SpodesObjects.Objects;

namespace BrareLix.Engine.Model.Journals.SelfDiagnosticsJournal
{
    public class Controller : BaseController
    {
        /// <summary>
        /// Inside this class, Collection names the property, so the class is reached by its full
        /// name. All instances start with the same static list.
        /// </summary>
        public override List<ModelExchange> Collection { get; set; } = BrareLix.Engine.Model.Journals.SelfDiagnosticsJournal.Collection.collection;
        public MethodExecuteInstance ResetMethod = new()
        {
            GuruxValue = new GuruxValue()
            {
                guruxObject = SelfDiagnosticsJournal_Reset.obj,
                attribute = SelfDiagnosticsJournal_Reset.attribute,
            }
        };

    }
}
