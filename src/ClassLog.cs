using System;
using System.IO;
using System.Text;

namespace LaunchPiPClient
{
    public class ClassLog
    {
        public string PathLog; // каталог лога
        public string FileLog; // файл лога
        public ClassLog()
        {
            // The same Log folder that ClassPath names, known before the settings exist.
            PathLog = Path.Combine(Program.PathMain, "Log");
            FileLog = Path.Combine(PathLog, "log.txt");
        }
        //Запись строки в лог
        public void WriteLog(string text)
        {
            // Errors call this on their own error paths, so a failed write is swallowed.
            try
            {
                if (!Directory.Exists(PathLog)) Directory.CreateDirectory(PathLog);
                File.AppendAllText(FileLog, DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss") + " " + text + Environment.NewLine, Encoding.UTF8);
            }
            catch
            {
            }
        }
    }
}
