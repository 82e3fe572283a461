using System.IO;
using Xunit;

// Program's fields are static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LaunchPiPClient.Tests
{
    static class Start
    {
        // A new empty folder to stand in for the exe's folder.
        public static string NewFolder()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(path);
            return path;
        }

        // Sets Program's fields as Program.Main does, and checks whether loading the settings fails.
        public static void Main(string path, bool yesError = false)
        {
            Program.PathMain = path;
            Program.cLog = new ClassLog();
            Program.cSetting = new ClassSetting();
            Assert.Equal(yesError, Program.cSetting.LoadSetting().YesError);
        }
    }
}
