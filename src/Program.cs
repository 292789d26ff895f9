/*
 * Starts the program by running MainForm on a single-threaded apartment thread.
 */
using System;
using System.Windows.Forms;

public static class Program
{
    [STAThread]
    public static void Main()
    {
        Application.Run(new MainForm());
    }
}
