/*
 * Shows a borderless logo window centred on screen. Two seconds after it first appears, a one-shot
 * timer opens the main window Form1 and hides the splash. Pressing Shift within those two seconds
 * clears saved per-user configuration folders first.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Telerik.WinControls.UI;
using Telerik.WinControls;


namespace Spa24H_Evo
{
    public partial class splash : ShapedForm
    {
        private Timer tmr;
        bool safeMode = true;

        public splash()
        {
            this.InitializeComponent();
            this.CenterToScreen();
        }

        private void SplashScreen_Shown(object sender, System.EventArgs e)
        {
            // Starts a one-shot 2000 ms timer when the splash first appears. Attaching the handler
            // after Start still works, because Windows Forms timers raise Tick later on the UI
            // thread.
            tmr = new Timer();
            tmr.Interval = 2000;
            tmr.Start();
            tmr.Tick += new EventHandler(tmr_Tick);
        }

        void tmr_Tick(object sender, System.EventArgs e)
        {
            // Stopped and disposed before anything else so the main window opens only once.
            tmr.Stop();
            tmr.Dispose();

            Form1 form1 = new Form1();
            form1.Show();
            Hide();
        }

        /// <summary>
        /// Holding Shift while the splash is up deletes every folder starting with Spa24H_Evo under
        /// the CalvaLor folder in local application data. The main window then starts without the
        /// saved settings. Any failure is shown and startup goes on.
        /// </summary>
        private void splash_KeyDown(object sender, KeyEventArgs e)
        {
            Console.WriteLine(e.KeyCode.ToString() +"-"+e.KeyData.ToString());
            if(safeMode && e.KeyCode == Keys.ShiftKey)
            {
                
                try
                {
                    // Target is the CalvaLor folder under the user's local application data.
                    string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"CalvaLor\");

                    // Only top-level folders whose names begin with Spa24H_Evo match.
                    // GetDirectories throws if CalvaLor does not exist, and that ends in the catch
                    // below.
                    string[] directories = Directory.GetDirectories(folder, "Spa24H_Evo*.*");
                    
                    Console.WriteLine(folder);
                    foreach (string x in directories)
                    {
                        // Passing true deletes each folder with all its contents. A held Shift
                        // repeats KeyDown, and later passes find nothing left to delete.
                        Directory.Delete(x, true);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Can't remove previous config " + ex.Message, "Error");
                }

                
            }
        }

        private void splash_KeyPress(object sender, KeyPressEventArgs e)
        {
            

            // Compares the typed character with the Shift key code, 16.
            if (e.KeyChar == (char)Keys.ShiftKey)
            {
                Console.WriteLine("Starting in safe mode");
            }
        }
    }
}
