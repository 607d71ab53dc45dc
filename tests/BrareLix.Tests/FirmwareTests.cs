/*
 * Runs an image transfer of 1000 bytes (0..255 repeating, since the cast to byte wraps) tagged
 * with the ASCII text "2.0.1". It then reads attribute 2 of the device-id object and expects that
 * same text back.
 */
using System.Text;
using Xunit;

namespace BrareLix.Tests
{
    public class FirmwareTests
    {
        [Fact]
        public void AnImageTransferChangesTheSoftwareVersionTheMeterReports()
        {
            using var meter = new TestMeter();
            var reader = meter.Connect();
            var image = Enumerable.Range(0, 1000).Select(i => (byte)i).ToArray();

            reader.RunImageTransfer(image, Encoding.ASCII.GetBytes("2.0.1"));

            var version = new SPODESObjects().deviceId;
            reader.ReadOneObject(version, 2, 1);
            Assert.Equal("2.0.1", Encoding.ASCII.GetString((byte[])version.Value));
        }
    }
}
