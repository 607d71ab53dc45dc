using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace BrareLix.Engine.Model.GsmGprs
{
    /// <summary>
    /// Класс "Параметры настройки модема"
    /// GsmGprs (1.0.0.2)
    /// </summary>
    public class Model : INotifyPropertyChanged
    {
        /// <summary>
        /// Values are held as object so both typed meter data and text from the screen can be
        /// stored. Every setter ignores null, so a null never clears a value that was already read.
        /// </summary>
        protected object apn;//Название точки доступа (не обязательно, APN)
        protected object user;//Имя пользователя (не обязательно, APN)
        protected object password;//Пароль пользователя (не обязательно, APN)
        protected object mode;// значение enum: Режим работы модема
        protected object serverPort;//Порт сервера, к которому работает модем
        protected object destinationAutoConnect = new string[4]; //Назначенный сервер модема {IP адрес сервера, порт клиента, порт сервера, день месяца}
        protected object retryCountAutoConnect;//Назначенное количество попыток модема coединения
        protected object delayRetryAutoConnect;//Назначенная задержка повтора модема (устанавливать в секундах) minutes
        protected object callingWindow;
        public object CallingWindow { get; set; }//Calling window {bool (Read only)}
        protected object qualitySignal;//Взвешен-ный Rx-level {double A/m} (Read only)
        protected object iccid;//ICCID (Read only)
        protected object ipaddress;//IP адрес {string (Read only)}
        public virtual object Apn
        {
            // Null reads as empty text so a bound text box shows blank before anything is read.
            get { if (apn != null) { return apn.ToString(); } else { return string.Empty; } }
            set
            {
                if (value == null) { return; }
                // The repeat check skips the event only when the stored value is a string with the
                // same text. If any other type is stored, the assignment and the event still go
                // through.
                if (value.ToString().Equals(apn)) { return; }
                apn = value;
                OnPropertyChanged($"Apn");
            }
        }
        public virtual object User
        {
            get { if (user != null) { return user.ToString(); } else { return string.Empty; } }
            set
            {
                if (value == null) { return; }
                if (value.ToString().Equals(user)) { return; }
                user = value;
                OnPropertyChanged($"User");
            }
        }
        public virtual object Password
        {
            get { if (password != null) { return password.ToString(); } else { return string.Empty; } }
            set
            {
                if (value == null) { return; }
                if (value.ToString().Equals(password)) { return; }
                password = value;
                OnPropertyChanged($"Password");
            }
        }
        public virtual object Mode
        {
            get { return mode; }
            set
            {
                if (value == null) { return; }
                if (value.ToString().Equals(mode)) { return; }
                mode = value;
            }
        }
        public object ServerPort
        {
            get { if (serverPort != null) { return serverPort.ToString(); } else { return string.Empty; } }
            set
            {
                if (value == null) { return; }
                if (value.ToString().Equals(serverPort)) { return; }
                try
                {
                    // Out-of-range ports are clamped rather than refused: 0 or -5 becomes 1 and
                    // 70000 becomes 65535. Text that is not a number also becomes 1 through the
                    // catch. Ports in range are stored as given.
                    if (Convert.ToInt32(value) <= 0) { serverPort = 1; }
                    else if (Convert.ToInt32(value) > 65535) { serverPort = (ushort)0xFFFF; }//UInt16
                    else { serverPort = value; }
                }
                catch{ serverPort = 1; }
                OnPropertyChanged($"ServerPort");
            }
        }
        public virtual object DestinationAutoConnect
        {
            get
            {
                if ((destinationAutoConnect == null) || (!(destinationAutoConnect is string[]))) { return destinationAutoConnect; }
                // A copy is handed out so a caller editing the returned array cannot change the
                // model behind the setter.
                return (destinationAutoConnect as string[]).Clone();//получается копия объекта, т.к. там массив
            }
            set
            {
                if (value == null) { return; }
                // Anything but a four-element string array is ignored silently, and the old
                // destination stays.
                if (!(value is string[])) { return; }
                if ((value as string[]).Length != 4) { return; }
                // Elements are copied into the model's own array, so later edits to the caller's
                // array do not reach the model.
                string[] c = value as string[];//{IpAddress, PortClient, PortServer, DayOfMonth}
                (destinationAutoConnect as string[])[0] = c[0];
                (destinationAutoConnect as string[])[1] = c[1];
                (destinationAutoConnect as string[])[2] = c[2];
                (destinationAutoConnect as string[])[3] = c[3];
            }
        }
        public object RetryCountAutoConnect
        {
            get { return retryCountAutoConnect; }
            set
            {
                if (value == null) { return; }
                if (value.ToString().Equals(retryCountAutoConnect)) { return; }
                retryCountAutoConnect = value;
                OnPropertyChanged($"RetryCountAutoConnect");
            }
        }
        public object DelayRetryAutoConnect
        {
            get { return delayRetryAutoConnect; }
            set
            {
                if (value == null) { return; }
                if (value.ToString().Equals(delayRetryAutoConnect)) { return; }
                delayRetryAutoConnect = value;
                OnPropertyChanged($"DelayRetryAutoConnect");
            }
        }
        public object QualitySignal
        {
            // The value is kept in thousandths and scaled back for display, so a stored 0.25 is
            // shown as "250".
            get { if (qualitySignal != null) { return Math.Round(Convert.ToDouble(qualitySignal) * 1000, 3).ToString(); } else { return string.Empty; } }
            set
            {
                if (value == null) { return; }
                if (value.ToString().Equals(qualitySignal)) { return; }//A/M
                double? a = null;
                // Values beyond ±1 are taken to be on the display scale and divided by 1000, so 250
                // is stored as 0.25 and -65 dBm as -0.065. Values within ±1 (a read through the
                // register's 0.001 scaler) are stored as they are, so -0.065 reads back as "-65".
                // Unparsable input stores null, which reads as empty text.
                try { a = Convert.ToDouble(value); if ((a != null) && (Math.Abs(a.Value) > 1)) { a = a / 1000; } } catch { }
                qualitySignal = a;
                OnPropertyChanged($"QualitySignal");
            }
        }
        public object ICCID
        {
            get { if (iccid != null) { return iccid.ToString(); } else { return string.Empty; } }
            set
            {
                if (value == null) { return; }
                if (value.ToString().Equals(iccid)) { return; }
                iccid = value;
                OnPropertyChanged($"ICCID");
            }
        }
        public object IpAddress
        {
            get { if (ipaddress != null) { return ipaddress.ToString(); } else { return string.Empty; } }
            set
            {
                if (value == null) { return; }
                if (value.ToString().Equals(ipaddress)) { return; }
                ipaddress = value;
                OnPropertyChanged($"IpAddress");
            }
        }
        /// <summary>
        /// Событие для отлова изменения полей на форме UI
        /// </summary>
        public event PropertyChangedEventHandler? PropertyChanged;
        /// <summary>
        /// The setters pass the property name explicitly. It must match the property exactly for
        /// the bound field to refresh.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
