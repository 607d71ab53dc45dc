extern alias meter;

using System.Text;
using BrareLix.Engine;
using BrareLix.Tasks;
using Gurux.DLMS.Objects;
using Xunit;

// The pages' models and the catalogue objects are static and shared, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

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

        /// <summary>
        /// What ReadListObjects.Execute does, without its messages to the main window (they need
        /// WPF): each entry read, a profile's buffer by range.
        /// </summary>
        public static void Read(DLMSReader reader, IEnumerable<ModelExchange> list, DateTime start = default, DateTime end = default)
        {
            foreach (var record in list.Where(it => it != null))
            {
                if (record.GuruxValue.guruxObject is GXDLMSProfileGeneric pg && record.GuruxValue.attribute == 2)
                {
                    reader.GetProfileGenericColumns(pg);
                    reader.ReadRowsByRange(pg, start, end);
                }
                else
                {
                    reader.ReadOneObject(record.GuruxValue.guruxObject, record.GuruxValue.attribute, 1);
                }
            }
        }

        /// <summary>
        /// What WriteListObjects.Execute does, without its messages: each writable entry whose work
        /// and backup values differ is passed through the models and written.
        /// </summary>
        public static void Write(DLMSReader reader, IEnumerable<ModelExchange> list)
        {
            foreach (var record in list.Where(it => it != null && it.GuruxValue.accessMode != Gurux.Common.GxValueAccessMode.Read))
            {
                object previousValue = record.GetValueWorkModel();
                object valueBackup = record.GetValueBackupModel();
                if (previousValue.Equals(valueBackup))
                {
                    continue;
                }
                record.SetValueWorkModel(valueBackup);
                record.GetValueWorkModel();
                record.SetValueWorkModel(previousValue);
                record.GetValueWorkModel();
                record.SetValueBackupModel(previousValue);
                try
                {
                    reader.WriteOneObject(record.GuruxValue.guruxObject, record.GuruxValue.attribute, record.GetValueBackupModel());
                }
                finally
                {
                    record.SetValueBackupModel(valueBackup);
                }
            }
        }

        public void Dispose() => Server.Stop();
    }
}
