using System.IO;
using TORDERIO;
using TORDERIO.Database;
using Xunit;

namespace TORDERIO.Tests
{
    public class DatabaseFileTests
    {
        [Fact]
        public void New_database_from_the_template_opens_at_version_12()
        {
            string path = TestProgram.NewPath("new");
            TestProgram.Start(CToolControl.ToolName.MFAD, path);

            Assert.True(File.Exists(path));
            Assert.NotNull(CDatabase.dbConnTORDERIO);
            Assert.Contains(path, CSettings.Get.RecentDatabases);
            int version, minCompatible;
            Assert.False(DBUpdater.IsNecessary(CDatabase.dbConnTORDERIO, out version, out minCompatible));
            Assert.Equal(12, version);
        }
    }
}
