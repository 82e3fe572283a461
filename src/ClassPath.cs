/*
 * Builds a fixed layout of Setting, Temp, Data and Log paths under one root, creates the Setting,
 * Temp and Data directories, and passes Temp to ClassSystem.ClearDirectory. The static helpers
 * then pick names that do not exist yet: random ".dat" or chosen-extension files in a temp
 * directory, timestamped result files in a data directory, and random subdirectory names under
 * Temp. None of the helpers creates the file or directory it names. The parameterless GetTempFile
 * and GetTempPath read Program.cSetting.Paths, so an instance must be stored there before they are
 * called.
 */
using System;
using System.IO;

namespace LaunchPiPClient
{
    public class ClassPath
    {
        public string PathMain; // основной каталог программы
        public string PathSetting; // каталог настроек программы
        public string PathData; // каталог данных программы
        public string PathTemp; //временный каталог программы
        public string FileSetting; // файл настроек
        public string PathLog; // путь к логу
        public ClassPath(string path)
        {
            PathMain = path;
            PathSetting = Path.Combine(PathMain, "Setting");
            PathTemp = Path.Combine(PathMain, "Temp");
            PathData = Path.Combine(PathMain, "Data");
            PathLog = Path.Combine(PathMain, "Log");
            FileSetting = Path.Combine(PathSetting, "setting.ini");
            // CreateDirectory also creates missing parents, so PathMain need not exist beforehand;
            // PathLog is only computed here.
            if (!Directory.Exists(PathSetting)) Directory.CreateDirectory(PathSetting);
            if (!Directory.Exists(PathTemp)) Directory.CreateDirectory(PathTemp);
            if (!Directory.Exists(PathData)) Directory.CreateDirectory(PathData);
            // Runs on every construction, after Temp is known to exist.
            ClassSystem.ClearDirectory(PathTemp);
        }
        internal static string GetTempFile()
        {
            string rez = "";
            do
            {
                // GetRandomFileName gives a random 8.3 name; ChangeExtension swaps its random
                // extension for ".dat", and the loop retries while that name already exists.
                rez = Path.ChangeExtension(Path.GetRandomFileName(), ".dat");
                rez = Path.Combine(Program.cSetting.Paths.PathTemp, rez);

            } while (File.Exists(rez));
            return rez;
        }
        internal static string GetTempFile(string pathtemp)
        {
            string rez = "";
            do
            {
                rez = Path.ChangeExtension(Path.GetRandomFileName(), ".dat");
                rez = Path.Combine(pathtemp, rez);

            } while (File.Exists(rez));
            return rez;
        }
        /// <summary>
        /// Passing ".csv" or "csv" both give one dot; a null extension yields a name with no
        /// extension.
        /// </summary>
        internal static string GetTempFile(string pathtemp, string extension)
        {
            string rez = "";
            do
            {
                rez = Path.ChangeExtension(Path.GetRandomFileName(), extension);
                rez = Path.Combine(pathtemp, rez);

            } while (File.Exists(rez));
            return rez;
        }
        /// <summary>
        /// The extension is appended as given, so it must carry its dot.
        /// </summary>
        internal static string GetResultFile(string pathdata, string extension)
        {
            int i = 1;

            // At 13:05:09 on 16.10.2020 with ".csv" this is "2020_10_16_13_05_09.csv"; if that
            // exists, " 1", then " 2" and so on are inserted before the extension.
            string rez = Path.Combine(pathdata, DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss") + extension);
            while (File.Exists(rez))
            {
                rez = Path.Combine(pathdata, DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss") + " " + i.ToString() + extension);
                i++;
            }
            return rez;

        }

        internal static string GetTempPath()
        {
            string rez;
            do
            {
                // Joins two random names with their extensions dropped, giving a 16-character
                // directory name.
                rez = Path.Combine(Program.cSetting.Paths.PathTemp, Path.GetFileNameWithoutExtension(Path.GetRandomFileName()) + Path.GetFileNameWithoutExtension(Path.GetRandomFileName()));
            } while (Directory.Exists(rez));
            return rez;

        }
    }
}
