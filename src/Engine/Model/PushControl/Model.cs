using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace BrareLix.Engine.Model.PushControl
{
    /// <summary>
    /// Настройки инициативного выхода (push setup), фильтр, состояние и сброс событий.
    /// Values are kept as the objects the meter gives; null is ignored, so a value once read is
    /// never cleared.
    /// </summary>
    public class Model : INotifyPropertyChanged
    {
        /// <summary>
        /// Every value is held as object, so a setter accepts whatever the reader passes without
        /// any conversion.
        /// </summary>
        protected object repetitionDelay;//Задержка повтора, с
        protected object numberOfRetries;//Количество повторов (Read only)
        protected object randomisationStartInterval;//Случайная задержка начала, с
        protected object communicationWindow;//Окно связи {начало, конец}
        protected object destination;//"Сервис Адрес Сообщение"
        protected object objectList;//Список передаваемых объектов
        protected object pushFilter;//Фильтр событий, 32 бита
        protected object pushStatus;//Состояние инициативного выхода, 32 бита
        protected object pushReset;//Сброс событий, 32 бита

        public virtual object RepetitionDelay { get => repetitionDelay; set => Set(ref repetitionDelay, value); }
        public virtual object NumberOfRetries { get => numberOfRetries; set => Set(ref numberOfRetries, value); }
        public virtual object RandomisationStartInterval { get => randomisationStartInterval; set => Set(ref randomisationStartInterval, value); }
        public virtual object CommunicationWindow { get => communicationWindow; set => Set(ref communicationWindow, value); }
        public virtual object Destination { get => destination; set => Set(ref destination, value); }
        public virtual object ObjectList { get => objectList; set => Set(ref objectList, value); }
        public virtual object PushFilter { get => pushFilter; set => Set(ref pushFilter, value); }
        public virtual object PushStatus { get => pushStatus; set => Set(ref pushStatus, value); }
        public virtual object PushReset { get => pushReset; set => Set(ref pushReset, value); }

        /// <summary>
        /// Set by the page once a read has been queued.
        /// </summary>
        public bool IsEnabled { get; set; }

        /// <summary>
        /// A null value returns before the field or any notification is touched, so a failed read
        /// keeps the previous value on screen. There is no equality check: setting the same value
        /// again still raises PropertyChanged. CallerMemberName makes each property setter report
        /// its own name.
        /// </summary>
        protected void Set(ref object field, object value, [CallerMemberName] string propertyName = "")
        {
            if (value == null) { return; }
            field = value;
            OnPropertyChanged(propertyName);
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            // With no subscribers the event is null and nothing is raised.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
