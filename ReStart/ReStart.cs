using System;
using System.IO;

namespace ReStart
{
    internal static class Program
    {
        // Muukebox を起動し直す。新しい Muukebox が起動時に前の Muukebox を閉じる
        private static void Main()
        {
            System.Diagnostics.Process.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Muukebox.exe"));
        }
    }
}
