/*
 * Checks ClassPath's name helpers in a fresh folder set up by Start.Main: temporary files and
 * folders go under its Temp subfolder and do not exist yet, and result files are named by a time
 * stamp to the second.
 */
using System;
using System.IO;
using Xunit;

namespace LaunchPiPClient.Tests
{
    public class ClassPathTests
    {
        [Fact]
        public void TempFilesAndFoldersAreFreeNamesUnderTemp()
        {
            string path = Start.NewFolder();
            Start.Main(path);
            string temp = Path.Combine(path, "Temp");

            string file = ClassPath.GetTempFile();
            Assert.Equal(temp, Path.GetDirectoryName(file));
            Assert.Equal(".dat", Path.GetExtension(file));
            Assert.False(File.Exists(file));

            // With a folder and an extension given, the file goes to that folder with that
            // extension, not to Temp.
            string csv = ClassPath.GetTempFile(path, ".csv");
            Assert.Equal(path, Path.GetDirectoryName(csv));
            Assert.Equal(".csv", Path.GetExtension(csv));

            string folder = ClassPath.GetTempPath();
            Assert.Equal(temp, Path.GetDirectoryName(folder));
            Assert.False(Directory.Exists(folder));
        }

        [Fact]
        public void ResultFileIsTimeStampedAndCountedWhenTaken()
        {
            string path = Start.NewFolder();
            DateTime now = DateTime.Now;
            // The stamp of this second and the next two are taken, so the name has to get a counter.
            for (int i = 0; i < 3; i++)
                File.WriteAllText(Path.Combine(path, now.AddSeconds(i).ToString("yyyy_MM_dd_HH_mm_ss") + ".txt"), "");

            string result = ClassPath.GetResultFile(path, ".txt");

            Assert.Equal(path, Path.GetDirectoryName(result));
            // The pattern accepts any stamp, so the test does not hang on the second in which
            // GetResultFile runs; only the counter 1 before the extension is fixed.
            Assert.Matches(@"^\d{4}_\d\d_\d\d_\d\d_\d\d_\d\d 1\.txt$", Path.GetFileName(result));
            Assert.False(File.Exists(result));
        }
    }
}
