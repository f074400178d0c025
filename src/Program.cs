using System;
using System.Windows.Forms;

namespace Spa24H_Evo
{
    static class Program
    {
        /// <summary>
        /// Runs the licence key check, then the splash, which opens the main window. Without the
        /// hardware key the program tells the user and ends.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            key chiave = new key();
            if (!chiave.isKeyAvailable || chiave.ReadInMyXLight(chiave.device) != 0)
            {
                MessageBox.Show("The hardware key was not found.", "Spa24H Evo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Application.Run(new splash());
        }
    }
}
