/*
 * Entry point: runs the main form's message loop until it closes.
 */
using System;
using System.Windows.Forms;


namespace Program
{
    static class Program
    {
        [MTAThread]
        static void Main()
        {
            Application.Run(new MainForm());
        }
    }
}
