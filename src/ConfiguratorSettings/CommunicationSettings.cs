/*
 * Holds the settings for one connection to the meter. Access data is the level, password and
 * server address. Serial-port and TCP parameters each carry their own timeout and retry count, and
 * ConnectionType chooses which of the two is used. Static lookups convert between a client address
 * and the text of its access level.
 */
namespace BrareLix.ConfiguratorSettings
{
    /// <summary>
    /// Настройки связи, которые сохраняются в CommSettings.xml после удачного подключения.
    /// </summary>
    public class CommunicationSettings
    {
        public class AccessControl
        {
            public int level;
            public string Password;
            public int ServerAddress;
        }

        public class SerialConnection
        {
            public string serialPort;
            public int BaudRate;
            public int WaitingTimeout;
            public int RetryCount;
        }

        public class TcpConnection
        {
            public string IpAddress;
            public int port;
            public int WaitingTimeout;
            public int RetryCount;
        }

        /// <summary>0 — COM-порт, иначе TCP.</summary>
        public int ConnectionType;
        /// <summary>
        /// The three sections are created with the object, so a new settings instance never has a
        /// null section to fill in.
        /// </summary>
        public AccessControl accessControl = new AccessControl();
        public SerialConnection serialConnection = new SerialConnection();
        public TcpConnection tcpConnection = new TcpConnection();

        /// <summary>Уровни доступа по адресу клиента: 16, 32 и 48.</summary>
        private static readonly Dictionary<int, string> clients = new Dictionary<int, string>
        {
            { 16, "Публичный" },
            { 32, "Считыватель" },
            { 48, "Конфигуратор" }
        };

        public static string GetClientString(int clientAddress)
        {
            // The address is looked up directly. For example, 32 gives "Считыватель", while an
            // address not in the table, such as 20, gives an empty string rather than throwing.
            return clients.TryGetValue(clientAddress, out var text) ? text : "";
        }

        /// <summary>0 — неизвестный уровень доступа.</summary>
        public static int GetClientAddress(string accessLevelText)
        {
            // The entries are scanned by text, so "Конфигуратор" gives 48. With no match,
            // FirstOrDefault returns the default pair, whose Key is 0.
            return clients.FirstOrDefault(it => it.Value == accessLevelText).Key;
        }
    }
}
