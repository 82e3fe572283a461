using System;
using System.Text;
using IniParser;
using System.IO;
using System.Windows.Forms;

namespace LaunchPiPClient
{
    /// <summary>
    /// Holds the program's folder layout and the parsed INI settings; RobotSetting and Setting stay
    /// null until loaded.
    /// </summary>
    public class ClassSetting
    {
        public ClassPath Paths;
        public IniParser.Model.IniData RobotSetting = null;
        public IniParser.Model.IniData Setting = null;
        public ClassSetting()
        {
            Paths = new ClassPath(Program.PathMain);
        }
        //Загрузка Ini файла
        public Error LoadSetting()
        {
            IniParser.FileIniDataParser fileIniData = new IniParser.FileIniDataParser();
            try
            {
                // An empty file is created first so the read below always has a file to open.
                if (!File.Exists(Program.cSetting.Paths.FileSetting))
                {
                    File.Create(Program.cSetting.Paths.FileSetting).Close();
                }
                try
                {
                    Setting = fileIniData.ReadFile(Program.cSetting.Paths.FileSetting, new UTF8Encoding(false, true));
                }
                catch
                {
                    // If reading as UTF-8 throws, for example on bytes that are not UTF-8, the same
                    // file is read again with the system ANSI code page.
                    Setting = fileIniData.ReadFile(Program.cSetting.Paths.FileSetting, Encoding.Default);
                }
            }
            catch (Exception ex)
            {
                // A failure to create or read the file falls back to empty settings and is
                // reported, and the file is left as it is.
                Setting = new IniParser.Model.IniData();
                return new Error(ex);
            }
            // Applying immediately writes the settings back as UTF-8, so a file read with the
            // fallback encoding is rewritten in UTF-8.
            return ApplySetting();
        }
        //Сохранение Ini файла в файловую систему
        public Error SaveSetting()
        {
            // A save failure is returned as an error.
            try
            {
                IniParser.FileIniDataParser fileIniData = new IniParser.FileIniDataParser();
                fileIniData.WriteFile(Program.cSetting.Paths.FileSetting, Setting, Encoding.UTF8);
            }
            catch (Exception ex)
            {
                return new Error(ex);
            }
            return new Error(false);
        }
        internal Error ApplySetting()
        {
            return SaveSetting();
        }
    }
}
