/*
 * Runs the CALRONOR sign-in window as the application's main form.
 */
using System;
using System.Windows.Forms;

namespace HF_Download
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new CALRONOR());
        }
    }
}
