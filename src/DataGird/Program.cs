/*
 * Runs a Form1 window on an STA thread until it closes.
 */
using System;
using System.Windows.Forms;

namespace DataGird
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Form1());
        }
    }
}
