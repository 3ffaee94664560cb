/*
 * Runs Form_Main's message loop on an STA thread until that window closes.
 */
using System;
using System.Windows.Forms;

namespace ItemSaleAnalysis
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Form_Main());
        }
    }
}
