using Gurux.Common;

namespace BrareLix.Engine.Model.Tariffs.ActiveCalendarGX
{
    #region Класс модели мультисвязи

    /// <summary>
    /// Класс модели счётчика
    /// </summary>
    
    public class MeterModel :  Model
    {
        #region Конструктор модели счётчика

        /// <summary>
        /// Конструктор
        /// </summary>
        public MeterModel()
        {
        }
        #endregion
    }

    #endregion
}
