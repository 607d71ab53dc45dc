/*
 * Round-trips a two-field object through FileWork.saveXML and FileWork.loadXML on a temporary
 * file. It also checks that loading from a directory that does not exist yields (false, null)
 * rather than throwing.
 */
using BrareLix;
using Xunit;

namespace BrareLix.Tests
{
    public class FileWorkTests
    {
        public class Sample
        {
            public string Name;
            public int Port;
        }

        [Fact]
        public void SaveThenLoadGivesTheSameValues()
        {
            string path = Path.GetTempFileName();
            Assert.True(FileWork.saveXML(new Sample { Name = "meter", Port = 4500 }, path));

            // loadXML returns a success flag and the loaded object typed as object, so the checks
            // below cast it back to Sample.
            var (ok, loaded) = FileWork.loadXML(new Sample(), path);

            Assert.True(ok);
            Assert.Equal("meter", ((Sample)loaded).Name);
            Assert.Equal(4500, ((Sample)loaded).Port);
        }

        [Fact]
        public void LoadOfAMissingFileFails()
        {
            Assert.Equal((false, null), FileWork.loadXML(new Sample(), "/nonexistent/CommSettings.xml"));
        }
    }
}
