using System.Collections.Generic;

namespace BrareLix.Engine.Model.Tariffs.ActiveCalendarGX
{
    #region Класс контролера

    /// <summary>
    /// Класс контролера
    /// </summary>
    public class Controller : BaseController
    {
        /// <summary>
        /// Коллекция пересвязей
        /// </summary>

        public override List<ModelExchange> Collection { get; set; } = BrareLix.Engine.Model.Tariffs.ActiveCalendarGX.Collection.collection;
    }

    #endregion
}
