/*
 * Drives DLMSReader directly against a TestMeter. It covers connecting over TCP and through a
 * serial pseudo-terminal, refused associations, reads, writes, method calls, profile reads by date
 * range, a method task run through TaskManager, keep-alive, and a relay that delays a reply. Most
 * tests take a connected reader from meter.Connect(). The others take settings from
 * meter.Settings, call CreateClient, build the reader from the settings' media, timeouts and
 * client, then call Connection.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using BrareLix.Engine;
using BrareLix.Tasks;
using Gurux.DLMS;
using Gurux.DLMS.Enums;
using Gurux.DLMS.Objects;
using Xunit;

namespace BrareLix.Tests
{
    public class DLMSReaderTests
    {
        [Fact]
        public void ConnectsOverTcpAndReadsTheMeterType()
        {
            using var meter = new TestMeter();
            var reader = meter.Connect();
            var type = new SPODESObjects().typePU;

            // Attribute 2 holds the value as a byte array, which is decoded as ASCII below.
            reader.ReadOneObject(type, 2, 1);

            Assert.Equal("BX-101", Encoding.ASCII.GetString((byte[])type.Value));
        }

        [Theory]
        [InlineData(48, "wrong")]
        [InlineData(32, TestMeter.ConfiguratorPassword)]
        public void AWrongPasswordIsRefused(int client, string password)
        {
            using var meter = new TestMeter();
            var settings = meter.Settings(client, password);
            // CreateClient has to run before the reader is built, because the initializer reads
            // settings.client at that moment.
            settings.CreateClient();
            var reader = new DLMSReader(settings) { Media = settings.net, Timeouts = settings.TcpTimeouts, Client = settings.client };

            Assert.False(reader.Connection());
            // A refused association must also leave the media closed.
            Assert.False(reader.Media.IsOpen);
        }

        [Fact]
        public void ConnectsOverASerialPort()
        {
            using var meter = new TestMeter();
            string path = Path.Combine(Path.GetTempPath(), "meter-" + Guid.NewGuid().ToString("N")[..8]);
            // The socat program must be installed. It links a pseudo-terminal at path to the
            // meter's TCP port, so the reader's serial media talks to the same meter.
            using var socat = Process.Start("socat", $"pty,raw,echo=0,link={path} tcp:127.0.0.1:{meter.Server.Port}");
            try
            {
                // The loop waits up to 50 × 100 ms, that is 5 s, for socat to create the link, and
                // the test goes on either way.
                for (int i = 0; i != 50 && !File.Exists(path); ++i) Thread.Sleep(100);
                var settings = meter.Settings();
                settings.connectionType = Back.Settings.ConnectionType.SERIAL;
                settings.serial.PortName = path;
                settings.serial.BaudRate = 9600;
                settings.CreateClient();
                var reader = new DLMSReader(settings) { Media = settings.serial, Timeouts = settings.SerialTimeouts, Client = settings.client };

                Assert.True(reader.Connection());
                var type = new SPODESObjects().typePU;
                reader.ReadOneObject(type, 2, 1);
                Assert.Equal("BX-101", Encoding.ASCII.GetString((byte[])type.Value));
                reader.Disconnect(true);
            }
            finally
            {
                // Kill runs in finally, so socat is stopped even when an assertion fails.
                socat.Kill();
            }
        }

        [Fact]
        public void AWrittenValueIsHeldByTheMeterAndReadBack()
        {
            using var meter = new TestMeter();
            var reader = meter.Connect();
            var clock = new SPODESObjects().Clock;
            // Attribute 3 of a DLMS clock is its time zone, a signed 16-bit value in minutes,
            // which is set to -120 here.
            reader.Read(clock, 3);

            reader.WriteOneObject(clock, 3, (short)-120);

            Assert.Equal((short)-120, meter.Get("0.0.1.0.0.255", 3));
            // A fresh object read over the same connection shows the value came back from the
            // meter, not from the object that was written.
            var other = new SPODESObjects().Clock;
            reader.Read(other, 3);
            Assert.Equal(-120, other.GetValues()[2]);
        }

        [Fact]
        public void AReadOnlyAttributeIsNotWritten()
        {
            using var meter = new TestMeter();
            var reader = meter.Connect();
            var relay = new SPODESObjects().disconnectControl;
            reader.Read(relay, 2);

            // Attribute 2 of the disconnect control, its output state, is read-only, so the meter
            // refuses the write with an exception and keeps true.
            Assert.Throws<GXDLMSException>(() => reader.WriteOneObject(relay, 2, false));
            Assert.Equal(true, meter.Get("0.0.96.3.10.255", 2));
        }

        [Fact]
        public void AMethodChangesTheMeter()
        {
            using var meter = new TestMeter();
            var reader = meter.Connect();

            // Method 1 of a DLMS disconnect control, remote disconnect, sets the output state to
            // false.
            Assert.True(reader.Method(new SPODESObjects().disconnectControl, 1, 0, DataType.None));

            Assert.Equal(false, meter.Get("0.0.96.3.10.255", 2));
        }

        [Fact]
        public void ProfileRowsAreReadByRangeOfTheirDateTime()
        {
            using var meter = new TestMeter();
            var reader = meter.Connect();
            var journal = new GXDLMSProfileGeneric { LogicalName = "0.0.99.98.0.255" };

            reader.GetProfileGenericColumns(journal);
            // The capture objects are read first so the range read knows the columns. The first
            // column, the clock, holds each row's date.
            reader.ReadRowsByRange(journal, DateTime.Now.AddHours(-36), DateTime.Now);

            Assert.Equal("0.0.1.0.0.255", journal.CaptureObjects[0].Key.LogicalName);
            var rows = (object[][])journal.GetValues()[1];
            // The last 36 hours hold 2 of the 3 rows, with 2 and 3 in their second column.
            Assert.Equal(2, rows.Length);
            Assert.IsType<GXDateTime>(rows[0][0]);
            Assert.Equal(new object[] { (byte)2, (byte)3 }, rows.Select(it => it[1]));

            reader.ReadRowsByRange(journal, DateTime.MinValue, DateTime.MaxValue);
            Assert.Equal(3, ((object[][])journal.GetValues()[1]).Length);
        }

        [Fact]
        public async Task AMethodTaskRunsThroughTheTaskManager()
        {
            using var meter = new TestMeter();
            var manager = new TaskManager(meter.Connect());
            // With attribute 1, the task calls the profile's method 1, reset, which leaves 0
            // entries in use.
            var reset = new MethodExecuteInstance { GuruxValue = new GuruxValue { guruxObject = new GXDLMSProfileGeneric { LogicalName = "0.0.99.98.0.255" }, attribute = 1 } };
            var done = new TaskCompletionSource<object>();

            // The callback receives the task's result, here a list holding one error code.
            manager.AddTask(new MethodExecute(reset), result => done.SetResult(result));

            // WaitAsync limits the wait to 10 s, so a callback that never fires fails the test
            // instead of hanging it.
            var result = await done.Task.WaitAsync(TimeSpan.FromSeconds(10));
            Assert.Equal(new[] { DlmsTaskError.NONE }, (List<DlmsTaskError>)result);
            Assert.Equal(0u, meter.Get("0.0.99.98.0.255", 7));
        }

        [Fact]
        public void KeepAliveIsAnsweredOnlyWhileConnected()
        {
            using var meter = new TestMeter();
            var reader = meter.Connect();
            int finished = 0;
            // This counts the transactions the reader reports as finished; a successful keep-alive
            // reports exactly one.
            reader.OnFinifshTransaction += result => finished++;

            Assert.True(reader.KeepAlive());
            Assert.Equal(1, finished);

            reader.Disconnect(true);
            Assert.False(reader.KeepAlive());
        }

        [Fact]
        public void AReplyThatComesLateIsNotTakenForTheNextRequest()
        {
            using var meter = new TestMeter();
            // A relay between the reader and the meter that holds the second reply (the first
            // after the association) back for 700 ms.
            var relay = new TcpListener(IPAddress.Loopback, 0);
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint into
            // the settings.
            relay.Start();
            Task.Factory.StartNew(() =>
            {
                var program = relay.AcceptTcpClient().GetStream();
                var device = new TcpClient("127.0.0.1", meter.Server.Port).GetStream();
                // The listener stops after the single accept, so only one connection is relayed.
                relay.Stop();
                // Traffic from the program to the meter is copied unchanged on its own task, while
                // the loop below copies the meter's replies back.
                Task.Factory.StartNew(() => { program.CopyTo(device); device.Close(); }, TaskCreationOptions.LongRunning);
                var buffer = new byte[4096];
                for (int n, count = 0; (n = device.Read(buffer)) > 0; program.Write(buffer, 0, n))
                {
                    // count counts reads from the meter's socket, and the sleep holds the second
                    // one for 700 ms before it is forwarded.
                    if (++count == 2) Thread.Sleep(700);
                }
            }, TaskCreationOptions.LongRunning);
            var settings = meter.Settings();
            settings.net.Port = ((IPEndPoint)relay.LocalEndpoint).Port;
            // The 400 ms wait is shorter than the 700 ms hold, so the reader stops waiting before
            // the held reply arrives.
            settings.TcpTimeouts.WaitingTimeout = 400;
            settings.CreateClient();
            var reader = new DLMSReader(settings) { Media = settings.net, Timeouts = settings.TcpTimeouts, Client = settings.client };
            Assert.True(reader.Connection());
            var objects = new SPODESObjects();

            reader.Read(objects.serialNumberPU, 2);
            reader.Read(objects.deviceId, 2);
            reader.Read(objects.typePU, 2);

            // Each object must end with its own value, showing the late reply was not taken as the
            // answer to the next read.
            Assert.Equal("20260012345", Encoding.ASCII.GetString((byte[])objects.serialNumberPU.Value));
            Assert.Equal("2.4.1", Encoding.ASCII.GetString((byte[])objects.deviceId.Value));
            Assert.Equal("BX-101", Encoding.ASCII.GetString((byte[])objects.typePU.Value));
            reader.Disconnect(true);
        }
    }
}
