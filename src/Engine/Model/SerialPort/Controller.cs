using System.Collections.Generic;

namespace BrareLix.Engine.Model.SerialPort
{
    #region Класс контроллера

    /// <summary>
    /// Класс контроллера
    /// </summary>
    public class Controller : BaseController
    {
        /// <summary>
        /// Коллекция пересвязей
        /// </summary>

        public override List<ModelExchange> Collection { get; set; } = BrareLix.Engine.Model.SerialPort.Collection.collection;

    }

    #endregion
}
