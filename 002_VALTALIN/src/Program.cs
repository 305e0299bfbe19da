/*
 * Starts the Windows Forms message loop with acilisForm as main window.
 */
using System;
using System.Windows.Forms;

namespace VALTALIN
{
    internal static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new acilisForm());
        }
    }
}
