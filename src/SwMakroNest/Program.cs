/*
 * Starts the Windows Forms message loop with a MakroBox01 window as its main form.
 */
using System;
using System.Windows.Forms;

namespace SwMakroNest
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new MakroBox01());
        }
    }
}
