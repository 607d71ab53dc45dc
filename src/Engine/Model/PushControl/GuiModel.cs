using System;
using System.Collections.Generic;
using System.Linq;
using Gurux.DLMS;

namespace BrareLix.Engine.Model.PushControl
{
    /// <summary>
    /// Одно событие фильтра: номер бита (позиция символа в строке фильтра) и признак отправки.
    /// </summary>
    public class FilterItem
    {
        public int Bit { get; set; }
        public bool Filter { get; set; }
    }

    /// <summary>
    /// GUI side of the push settings: the filter as check boxes, the first communication window as
    /// start and end times, and the destination text split into service, address and message.
    /// </summary>
    public class GuiModel : Model
    {
        /// <summary>
        /// Сбросить все события (пишется в PushReset вместо фильтра).
        /// </summary>
        public bool ResetAll { get; set; }

        private List<FilterItem> items = new List<FilterItem>();
        public List<FilterItem> Items { get => items; set { items = value; OnPropertyChanged(nameof(Items)); } }

        private DateTime pushStart;
        public DateTime PushStart { get => pushStart; set { pushStart = value; OnPropertyChanged(nameof(PushStart)); } }

        private DateTime pushEnd;
        public DateTime PushEnd { get => pushEnd; set { pushEnd = value; OnPropertyChanged(nameof(PushEnd)); } }

        /// <summary>
        /// The filter comes as '0'/'1' text, first character first: character i is Bit i, the
        /// same index the page writes back.
        /// </summary>
        public override object PushFilter
        {
            get => base.PushFilter;
            set
            {
                base.PushFilter = value;
                if (value != null)
                {
                    Items = value.ToString().Select((c, i) => new FilterItem { Bit = i, Filter = c == '1' }).ToList();
                }
            }
        }

        /// <summary>
        /// Only the first window is shown; its hour and minute are what the page writes back.
        /// </summary>
        public override object CommunicationWindow
        {
            get => base.CommunicationWindow;
            set
            {
                base.CommunicationWindow = value;
                if (value is IEnumerable<KeyValuePair<GXDateTime, GXDateTime>> windows && windows.Any())
                {
                    PushStart = windows.First().Key;
                    PushEnd = windows.First().Value;
                }
            }
        }

        /// <summary>
        /// "Сервис Адрес Сообщение", service and message by their enum names, e.g.
        /// "Tcp 10.0.0.1:4059 CosemApdu". The three properties below edit its parts.
        /// </summary>
        public override object Destination
        {
            get => base.Destination;
            set
            {
                base.Destination = value;
                OnPropertyChanged(nameof(Service));
                OnPropertyChanged(nameof(Address));
                OnPropertyChanged(nameof(Message));
            }
        }

        /// <summary>
        /// Текст сервиса из Data.ComboBoxServices.
        /// </summary>
        public string Service
        {
            get => Data.ComboBoxServices.FirstOrDefault(x => x.Key.ToString() == Part(0)).Value;
            set => SetPart(0, value == null ? null : Data.ComboBoxServices.FirstOrDefault(x => x.Value == value).Key.ToString());
        }

        public string Address
        {
            get => Part(1);
            set => SetPart(1, value);
        }

        /// <summary>
        /// Текст сообщения из Data.ComboBoxMessages.
        /// </summary>
        public string Message
        {
            get => Data.ComboBoxMessages.FirstOrDefault(x => x.Key.ToString() == Part(2)).Value;
            set => SetPart(2, value == null ? null : Data.ComboBoxMessages.FirstOrDefault(x => x.Value == value).Key.ToString());
        }

        private string[] Parts() => ((Destination as string) ?? "  ").Split(' ');

        private string Part(int index) => Parts().ElementAtOrDefault(index);

        /// <summary>
        /// Null (a combo box with nothing selected) leaves the destination as it is.
        /// </summary>
        private void SetPart(int index, string text)
        {
            if (text == null) { return; }
            var parts = Parts();
            parts[index] = text;
            Destination = string.Join(" ", parts);
        }
    }
}
