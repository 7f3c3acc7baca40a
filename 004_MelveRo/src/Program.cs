using System;
using System.Windows.Forms;
using MelveRo.NonUI_Classes;

namespace MelveRo
{
    internal static class Program
    {
        /// <summary>
        /// Signs the user in and runs the start sequence in the login dialog, finishes the start on
        /// the window thread, then opens the main window. Closing the login dialog ends the
        /// program.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            using (var loginForm = new LoginForm())
            {
                if (loginForm.ShowDialog() != DialogResult.OK)
                    return;

                StartupSequence.Finish(loginForm.Login!);
            }

            Application.Run(new MainForm());
        }
    }
}
