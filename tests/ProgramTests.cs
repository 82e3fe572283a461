/*
 * Checks start-up through Start.Main, which repeats Program.Main's setup in a fresh folder: the
 * folders laid out, how the settings file is read and written back, and how Error and
 * ErrorDataTable record failures.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using Xunit;

namespace LaunchPiPClient.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void StartLaysOutFoldersEmptiesTempAndCreatesSetting()
        {
            string path = Start.NewFolder();
            // A file and a non-empty subfolder in Temp show that start-up empties Temp fully,
            // nested entries included.
            Directory.CreateDirectory(Path.Combine(path, "Temp", "old"));
            File.WriteAllText(Path.Combine(path, "Temp", "old.dat"), "x");
            File.WriteAllText(Path.Combine(path, "Temp", "old", "inner.dat"), "x");

            Start.Main(path);

            Assert.True(Directory.Exists(Path.Combine(path, "Setting")));
            Assert.True(Directory.Exists(Path.Combine(path, "Data")));
            Assert.Empty(Directory.GetFileSystemEntries(Path.Combine(path, "Temp")));
            Assert.True(File.Exists(Path.Combine(path, "Setting", "setting.ini")));
        }

        [Fact]
        public void StartReadsCyrillicSettingAndWritesItBackAsUtf8()
        {
            string path = Start.NewFolder();
            string file = Path.Combine(path, "Setting", "setting.ini");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            // Written without a byte order mark, so the Cyrillic section and key must be read as
            // UTF-8 from the content alone.
            File.WriteAllText(file, "[Общие]\r\nИмя=Значение\r\n", new UTF8Encoding(false));

            Start.Main(path);

            Assert.Equal("Значение", Program.cSetting.Setting["Общие"]["Имя"]);
            // This decoder throws on any invalid byte, so the rewritten file must be UTF-8; the
            // rewrite also puts spaces around the equals sign.
            string text = new UTF8Encoding(false, true).GetString(File.ReadAllBytes(file));
            Assert.Contains("Имя = Значение", text);
        }

        [Fact]
        public void StartReportsUnreadableSettingAndKeepsIt()
        {
            string path = Start.NewFolder();
            string file = Path.Combine(path, "Setting", "setting.ini");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            // The last line has no equals sign, so loading fails; the file must then keep its
            // exact bytes and the failure must reach the log.
            File.WriteAllText(file, "[Общие]\r\nИмя=Значение\r\nстрока без знака\r\n");
            byte[] before = File.ReadAllBytes(file);

            Start.Main(path, true);

            Assert.Equal(before, File.ReadAllBytes(file));
            Assert.True(File.Exists(Path.Combine(path, "Log", "log.txt")));
        }

        [Fact]
        public void ErrorWithTextIsSetAndLogged()
        {
            string path = Start.NewFolder();
            Start.Main(path);

            Assert.False(new Error("").YesError);
            // An empty text is no error and writes nothing, so the Log folder is not even created.
            Assert.False(Directory.Exists(Path.Combine(path, "Log")));

            Assert.True(new Error("диск не найден").YesError);
            Assert.True(new Error(new InvalidOperationException("сбой чтения")).YesError);
            // Both errors go to one log file: the text follows LaunchPiPClient and a comma, the
            // exception shows its type name and message.
            string log = File.ReadAllText(Directory.GetFiles(Path.Combine(path, "Log"))[0]);
            Assert.Contains("LaunchPiPClient, диск не найден", log);
            Assert.Contains("InvalidOperationException: сбой чтения", log);
        }

        [Fact]
        public void ErrorDataTableHoldsTableOrError()
        {
            Start.Main(Start.NewFolder());
            DataTable table = new DataTable();

            // Only a table leaves error unset; a text or an exception sets it and leaves table
            // null.
            ErrorDataTable result = new ErrorDataTable(table);
            Assert.False(result.error.YesError);
            Assert.Same(table, result.table);

            result = new ErrorDataTable("нет данных");
            Assert.True(result.error.YesError);
            Assert.Null(result.table);

            result = new ErrorDataTable(new Exception("сбой"));
            Assert.True(result.error.YesError);
            Assert.Null(result.table);
        }
    }
}
