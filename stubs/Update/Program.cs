// Stand-in for Update.exe, the separate updater that ItemSaleAnalysis starts beside itself after
// the user accepts a new version. The real one downloads and installs that version; this one only
// says that it was started, and exits.
using System;

namespace Update
{
    internal static class Program
    {
        private static void Main()
        {
            Console.WriteLine("Update.exe (stand-in) was started from " + AppDomain.CurrentDomain.BaseDirectory);
        }
    }
}
