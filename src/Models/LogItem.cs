/*
 * A log line with its creation time and a brush chosen from its LogType.
 */
using System;
using System.Windows.Media;

namespace BrareLix.Models
{
    public class LogItem
    {
        public string Msg { get; set; }
        private LogType _logType;
        public LogType LogType
        {
            get => _logType;
            set
            {
                _logType = value;
                // The grey default is set first so that every type except KeepAlive ends up grey,
                // and only KeepAlive switches to green afterwards.
                color = (Brush)new BrushConverter().ConvertFrom("#e1e1e1");
                if (value == LogType.KeepAlive)
                    color = (Brush)new BrushConverter().ConvertFrom("#9FE1C1");
            }
        }
        public Brush color { get; set; }
        public DateTime DateTime { get; set; } = DateTime.Now;

        public LogItem(string msg) => Msg = msg;

        public LogItem(string msg, LogType infoType)
        {
            Msg = msg;
            LogType = infoType;
        }

        public override string ToString()
        {
            // DateTime is formatted with the current culture's default pattern.
            return $"{DateTime} {Msg}";
        }
    }
}
