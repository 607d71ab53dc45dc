/*
 * Gives BaseController the shared clock exchange list, and also exposes the same two static model
 * instances that the list targets.
 */
using System.Collections.Generic;

namespace BrareLix.Engine.Model.DateTimeCheck
{
    public class Controller : BaseController
    {
        public override List<ModelExchange> Collection { get; set; } = Engine.Model.DateTimeCheck.Collection.collection;
        /// <summary>
        /// Typed as Model, so reaching ClockDT or TimeZoneStr needs a cast to
        /// DateTimeCheck.GuiModel.
        /// </summary>
        public Model GuiModel = Engine.Model.DateTimeCheck.Collection.GuiModel;
        public Model MeterModel = Engine.Model.DateTimeCheck.Collection.MeterModel;
    }
}
