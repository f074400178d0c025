/*
 * Opens the splash, fuel rig history and track windows and checks what each one shows. The fuel
 * rig test writes and saves Settings.Default, so its finally block empties the two history strings
 * and saves before the reload checks. The track test writes a map file to the temp folder and
 * points TrackFileName at it. It then clears that setting and saves.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Spa24H_Evo.Properties;
using Telerik.WinControls.UI;
using Xunit;

namespace Spa24H_Evo.Tests
{
    public class WindowsTests : WithConfig
    {
        [Fact]
        public void TheSplashOpensTheMainWindow()
        {
            splash start = new splash();
            start.Show();
            // The splash opens the main window on its own timing, so messages are pumped for up to
            // 10 seconds until a Form1 appears.
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!Application.OpenForms.OfType<Form1>().Any() && DateTime.Now < end)
                Application.DoEvents();

            Form1 main = Application.OpenForms.OfType<Form1>().Single();
            // The splash has hidden itself rather than closed, so both forms are disposed here.
            Assert.False(start.Visible);
            main.Dispose();
            start.Dispose();
        }

        [Fact]
        public void TheFuelRigFitsItsHistory()
        {
            // Three points, each list ending in ';'.
            Settings.Default.amounts = "60;40;20;";
            Settings.Default.refillTimes = "24;16;8;";
            FuelRigHistory window = FuelRigHistory.Instance();
            try
            {
                window.Show();
                // 60/24, 40/16 and 20/8 are all 2.5 per second, so the line through them is 0.4
                // per unit with no offset.
                Assert.Equal(0.4, Settings.Default.linSlope);
                Assert.Equal("0.4*x 0", Find<RadTextBoxControl>(window, "radTextBoxControl1").Text);
                RadGridView grid = Find<RadGridView>(window, "fuelGridView");
                Assert.Equal(2.5m, grid.Rows[2].Cells[2].Value);

                // Typed as a user types them, into the row for a new one.
                DataGridView cells = grid;
                // Filling row 3, the new row, brings row 4 as the next new row, which gets an
                // amount but no time.
                foreach (var (row, column, text) in new[] { (3, 0, "80"), (3, 1, "40"), (4, 0, "100") })
                {
                    cells.CurrentCell = cells.Rows[row].Cells[column];
                    cells.BeginEdit(false);
                    cells.EditingControl.Text = text;
                    cells.EndEdit();
                }

                // 80 over 40 gives 2 per second, and only the complete row 3 joins the saved
                // lists.
                Assert.Equal("60;40;20;80;", Settings.Default.amounts);
                Assert.Equal(2m, grid.Rows[3].Cells[2].Value);
                // The fourth point lies off the 0.4 line, so polySquared is nonzero.
                Assert.NotEqual(0, Settings.Default.polySquared);

                // A row with no time yet, or a time of 0, is no point.
                Find<RadButton>(window, "radButton3").PerformClick();
                // Clicking radButton3 while row 4 lacks a time saves nothing new.
                Assert.Equal("60;40;20;80;", Settings.Default.amounts);
                // A time of 0 for row 4 leaves the refill times unchanged as well.
                grid.Rows[4].Cells[1].Value = 0m;
                Assert.Equal("24;16;8;40;", Settings.Default.refillTimes);
            }
            finally
            {
                window.Close();
                // Empty history strings are saved so later runs do not start from these points.
                Settings.Default.amounts = Settings.Default.refillTimes = "";
                Settings.Default.Save();
            }
            // What was saved reads back at the next start, the settings never set included.
            Settings.Default.Reload();
            // linSlope reads 0.52 after the reload, not the 0.4 fitted above.
            Assert.Equal(0.52, Settings.Default.linSlope);
            Assert.Equal(4, Settings.Default.TrackCoords.Split(';').Length);
            Assert.Equal(System.Drawing.Color.Black, Settings.Default.colorePista);
        }

        [Fact]
        public void TheTrackMapIsDrawnFromItsFile()
        {
            // The file holds 511 x floats, then 511 y floats, on a circle of radius 1000; the last
            // 11 points go past the start again.
            string file = Path.Combine(Path.GetTempPath(), "circle.crt");
            using (BinaryWriter writer = new BinaryWriter(File.Create(file)))
            {
                foreach (Func<double, double> axis in new Func<double, double>[] { Math.Cos, Math.Sin })
                    for (int i = 0; i < 511; i++)
                        writer.Write((float)(1000 * axis(2 * Math.PI * i / 500)));
            }
            Settings.Default.TrackFileName = file;
            Form1 main = new Form1();
            Track window = Track.Instance(file, main, true, LoadConfig(), 138500, DateTime.Now);
            try
            {
                window.Show();
                // Loading the file draws the map into picGraph and sets mappaCaricata.
                Assert.NotNull(Find<PictureBox>(window, "picGraph").Image);
                Assert.True(Field<bool>(window, "mappaCaricata"));

                // A map file moved away leaves the resized window without a map.
                File.Delete(file);
                // Resizing loads the map again from the deleted file, and mappaCaricata falls to
                // false.
                window.Width += 20;
                Assert.False(Field<bool>(window, "mappaCaricata"));
            }
            finally
            {
                // TrackFileName is saved empty so later starts do not look for the deleted file.
                Settings.Default.TrackFileName = "";
                Settings.Default.Save();
                window.Close();
                main.Dispose();
            }
        }
    }
}
