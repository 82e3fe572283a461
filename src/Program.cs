using System;
using System.Windows.Forms;

namespace LaunchPiPClient
{
    static class Program
    {
        public static string PathMain; // основной каталог программы
        public static ClassSetting cSetting; // настройки программы
        public static ClassLog cLog; // лог программы
        [STAThread]
        static void Main()
        {
            try
            {
                PathMain = Application.StartupPath;
                // The log comes first, since every Error writes to it.
                cLog = new ClassLog();
                cSetting = new ClassSetting();
                Error error = cSetting.LoadSetting();
                if (error.YesError) error.ShowExit();
            }
            catch (Exception ex)
            {
                Error.ShowExit(ex);
            }
        }
    }
}
