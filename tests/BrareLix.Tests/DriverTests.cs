/*
 * Checks how Driver.Connection rejects missing addresses and ports, and what a read does after the
 * meter refuses it or after the link is closed. Each test builds a fresh Driver from a Settings
 * object. The last two tests connect to a TestMeter and set SObjects before calling Connection.
 */
using Xunit;

namespace BrareLix.Tests
{
    public class DriverTests
    {
        /// <summary>
        /// The driver and its DLMSReader are given the same Settings instance.
        /// </summary>
        private static Driver Driver(Back.Settings settings) =>
            new Driver { settings = settings, reader = new Tasks.DLMSReader(settings) };

        [Fact]
        public async Task NoServerAddressIsReported()
        {
            // Default Settings carry no server address, so that check is expected to fail, and no
            // model comes back.
            var (error, model) = await Driver(new Back.Settings()).Connection();

            Assert.Equal(BrareLix.Driver.ErrorEnum.SRV_ADDRESS_INCORRECT, error);
            Assert.Null(model);
        }

        [Fact]
        public async Task NoPortIsReportedForEachConnectionType()
        {
            var settings = new Back.Settings { ServerAddress = TestMeter.ServerAddress };
            // Once an address is set, the default connection type is expected to fail on its
            // serial port.
            Assert.Equal(BrareLix.Driver.ErrorEnum.SERIAL_PORT_INCORRECT, (await Driver(settings).Connection()).Item1);

            // The same settings object is reused with TCP and port 0, on a new driver, and the TCP
            // address error is expected.
            settings.connectionType = Back.Settings.ConnectionType.TCP;
            settings.net.Port = 0;
            Assert.Equal(BrareLix.Driver.ErrorEnum.TCP_ADDRESS_INCORRECT, (await Driver(settings).Connection()).Item1);
        }

        [Fact]
        public async Task AfterARefusedReadConnectionDisconnects()
        {
            using var meter = new TestMeter();
            var driver = Driver(meter.Settings());
            driver.SObjects = new SPODESObjects();
            Assert.Equal(BrareLix.Driver.ErrorEnum.NONE, (await driver.Connection()).Item1);

            // The meter is expected to refuse a read of this OBIS code with a GXDLMSException.
            await Assert.ThrowsAsync<Gurux.DLMS.GXDLMSException>(() => driver.ReadOneObject(new Gurux.DLMS.Objects.GXDLMSData("0.0.96.99.99.255")));

            // The disconnect closes the port, then tells the main window, which can't load here.
            await Assert.ThrowsAnyAsync<Exception>(driver.Connection);
            // Although the second Connection call throws, the port is expected to be closed by
            // then.
            Assert.False(driver.reader.Media.IsOpen);
        }

        [Fact]
        public async Task AReadOnALinkThatIsGoneReachesTheCaller()
        {
            using var meter = new TestMeter();
            var driver = Driver(meter.Settings());
            driver.SObjects = new SPODESObjects();
            await driver.Connection();
            // Closing the media directly simulates a link that has gone away.
            driver.reader.Media.Close();

            await Assert.ThrowsAsync<InvalidOperationException>(() => driver.ReadOneObject(driver.SObjects.serialNumberPU));
            // After this failure, Status stays CONNECTED; only the refused read is expected to
            // disconnect.
            Assert.Equal(BrareLix.Driver.EnumStatus.CONNECTED, driver.Status);
        }
    }
}
