/*
 * Creates the settings folder through IO, then runs OptionenForm as the application's main window.
 */
namespace SpielzeitManager_2
{
    using System;
    using System.Windows.Forms;

    static class Program
    {
        [STAThread]
        static void Main()
        {
            new IO().OrderFuerSettingsErstellen();
            Application.Run(new OptionenForm());
        }
    }
}
