/*
 * Empties a folder but keeps it: each file is deleted, then each subfolder with all its contents,
 * and a missing folder makes GetFiles throw.
 */
using System.IO;

namespace LaunchPiPClient
{
    public static class ClassSystem
    {
        //Удаление всего содержимого каталога, сам каталог остаётся
        public static void ClearDirectory(string path)
        {
            DirectoryInfo directory = new DirectoryInfo(path);
            foreach (FileInfo file in directory.GetFiles()) file.Delete();
            foreach (DirectoryInfo subdirectory in directory.GetDirectories()) subdirectory.Delete(true);
        }
    }
}
