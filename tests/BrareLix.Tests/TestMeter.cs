extern alias meter;

using System.Text;
using BrareLix.Tasks;

namespace BrareLix.Tests
{
    /// <summary>
    /// The meter stand-in on a free loopback port with the data of stubs/Meter/meter.json, and a
    /// reader associated with it the way Driver.Connection does.
    /// </summary>
    public sealed class TestMeter : IDisposable
    {
        public const int ServerAddress = 145;
        public const string ReaderPassword = "123456", ConfiguratorPassword = "12345678";

        public meter::Meter.MeterServer Server { get; } = new(Path.Combine(AppContext.BaseDirectory, "meter.json"));

        public TestMeter() => Server.Start();

        public object Get(string ln, int attribute) => Server.Get(ln, attribute);

        /// <summary>Settings of a TCP connection to this meter as configurator (client 48).</summary>
        public Back.Settings Settings(int client = 48, string password = ConfiguratorPassword)
        {
            var settings = new Back.Settings();
            settings.connectionType = Back.Settings.ConnectionType.TCP;
            settings.net.HostName = "127.0.0.1";
            settings.net.Port = Server.Port;
            settings.ServerAddress = ServerAddress;
            settings.ClientAddress = client;
            settings.Password = Encoding.ASCII.GetBytes(password);
            return settings;
        }

        /// <summary>A reader set up as Driver.Connection sets it, connected.</summary>
        public DLMSReader Connect()
        {
            var settings = Settings();
            var reader = new DLMSReader(settings) { Media = settings.net, Timeouts = settings.TcpTimeouts };
            settings.CreateClient();
            reader.Client = settings.client;
            if (!reader.Connection())
            {
                throw new InvalidOperationException("The meter refused the connection.");
            }
            return reader;
        }

        public void Dispose() => Server.Stop();
    }
}
