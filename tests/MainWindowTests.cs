/*
 * Drives the main window through its buttons, menu and lap dialog, then checks the lap list, the
 * laps grid and the other windows that result. Each test gets a new, shown Form1, and Dispose
 * closes whatever windows the test opened. The WithConfig helpers Field and Find reach private
 * fields and controls by name. EnterLap builds NewLapForm with the same arguments Form1.OpenLap
 * uses but shows it without blocking, so a test can fill its controls and confirm; no UpdateLaps
 * follows it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LMClient2013;
using Telerik.WinControls.UI;
using Xunit;

namespace Spa24H_Evo.Tests
{
    public class MainWindowTests : WithConfig, IDisposable
    {
        private readonly Form1 form;

        public MainWindowTests()
        {
            form = new Form1();
            form.Show();
        }

        public void Dispose()
        {
            // Closes the windows the menu opened before the main window goes, so the next test
            // cannot find one test's map or competitors window.
            CloseOtherForms(form);
            form.Dispose();
        }

        private RadMenuItem MenuItem(string name)
        {
            // Looks one level down, among the items of each top menu; Single fails if the name is
            // missing or appears twice.
            return form.MainMenuStrip.Items.OfType<RadMenuItem>().SelectMany(m => m.Items.OfType<RadMenuItem>()).Single(m => m.Name == name);
        }

        /// <summary>
        /// The dialog as the main window opens it, shown without waiting, and confirmed.
        /// </summary>
        private void EnterLap(bool edit, bool editingPredicted, int index, Action<NewLapForm> fill)
        {
            List<Lap> laps = Field<List<Lap>>(form, "listaGiri");
            using (NewLapForm dialog = new NewLapForm(laps, Field<Config>(form, "configurazione"), Field<LapManager>(form, "lapManager"), form, edit, editingPredicted, index))
            {
                // Show rather than ShowDialog, so the test keeps running while the dialog is open.
                dialog.Show();
                fill(dialog);
                // Confirms the entry; an accepting dialog must hide itself.
                Find<RadButton>(dialog, "radButton1").PerformClick();
                Assert.False(dialog.Visible);
            }
        }

        [Fact]
        public void StartRaceShowsThePredictedRace()
        {
            Find<RadButton>(form, "startRaceButton").PerformClick();

            DataGridView grid = Find<DataGridView>(form, "lapsGridView");
            Assert.InRange(grid.RowCount, 600, 640);
            Assert.Equal(1, grid.Rows[0].Cells[0].Value);
            Assert.Equal("ROSSI", grid.Rows[0].Cells[1].Value);
            // The first predicted laptime, 138500 ms, as the grid formats it.
            Assert.Equal("00:02:18.500", grid.Rows[0].Cells[2].Value);
            // At least one predicted lap is a pit stop.
            Assert.Contains(Enumerable.Range(0, grid.RowCount), i => "Pit".Equals(grid.Rows[i].Cells[7].Value));
            Assert.True(Find<RadButton>(form, "newLapButton").Enabled);
        }

        [Fact]
        public void LapsAreEnteredEditedAndUnpittedThroughTheDialog()
        {
            Find<RadButton>(form, "startRaceButton").PerformClick();
            List<Lap> laps = Field<List<Lap>>(form, "listaGiri");

            // Entering the first predicted lap as a real 2:20 also makes the next predicted lap
            // 140000 ms.
            EnterLap(false, false, laps.FindIndex(o => o.predicted), d => Find<RadMaskedEditBox>(d, "laptimeMaskedTextBox1").Text = "00:02:20.000");
            Assert.False(laps[0].predicted);
            Assert.Equal(140000, laps[0].laptime);
            Assert.True(laps[1].predicted);
            Assert.Equal(140000, laps[1].laptime);

            // Editing lap 0 to 2:25 re-predicts lap 1 as well: its total becomes 145000 + 145000 =
            // 290000.
            EnterLap(true, false, 0, d => Find<RadMaskedEditBox>(d, "laptimeMaskedTextBox1").Text = "00:02:25.000");
            Assert.Equal(145000, laps[0].laptime);
            Assert.Equal(290000, laps[1].totTime);

            int pit = laps.FindIndex(o => (o.status & 1) == 1);
            // Unchecking pit on a predicted pit lap keeps the lap predicted but marked as edited,
            // and the stop moves to the following lap.
            EnterLap(true, true, pit, d => Find<RadCheckBox>(d, "pitCheckBox").Checked = false);
            Assert.Equal(0, laps[pit].status & 1);
            Assert.True(laps[pit].predictedEdit);
            Assert.Equal(1, laps[pit + 1].status & 1);

            // A slower lap shortens the race while the grid still shows its last rows.
            DataGridView grid = Find<DataGridView>(form, "lapsGridView");
            // EnterLap does not call UpdateLaps, so this row count stays while the list shrinks.
            grid.RowCount = laps.Count;
            // Puts the current cell on the last row, which the shorter list no longer has.
            grid.CurrentCell = grid.Rows[grid.RowCount - 1].Cells[0];
            EnterLap(false, false, 1, d => Find<RadMaskedEditBox>(d, "laptimeMaskedTextBox1").Text = "00:02:59.000");
            Assert.True(laps.Count < grid.RowCount);
            // The repaint asks for rows past the end of the list, and the window must survive it.
            grid.Refresh();
            Assert.False(form.IsDisposed);
        }

        [Fact]
        public void TheMenuOpensAndClosesTheOtherWindows()
        {
            Find<RadButton>(form, "startRaceButton").PerformClick();

            MenuItem("trackMapMenuItem").PerformClick();
            Assert.Single(Application.OpenForms.OfType<Track>());
            MenuItem("trackMapMenuItem").PerformClick();
            Assert.Empty(Application.OpenForms.OfType<Track>());
            // The third click opens the map again; closing it from the map itself must uncheck the
            // menu item.
            MenuItem("trackMapMenuItem").PerformClick();
            Application.OpenForms.OfType<Track>().Single().Close();
            Assert.False(MenuItem("trackMapMenuItem").IsChecked);

            MenuItem("competitorsMenuItem").PerformClick();
            Assert.Single(Application.OpenForms.OfType<RadForm2>());
            MenuItem("fuelRigMenuItem").PerformClick();
            Assert.Single(Application.OpenForms.OfType<FuelRigHistory>());

            // Both toggles run after the race started, so they reach the LapManager directly.
            MenuItem("wetRaceMenuItem").PerformClick();
            MenuItem("safetyCarMenuItem").PerformClick();
            LapManager manager = Field<LapManager>(form, "lapManager");
            Assert.False(manager.condizioneGaraDry);
            Assert.False(manager.condizioneGreen);
        }

        [Fact]
        public void PitHoursTypedBeforeMidnightCountForLapsEndingAfterIt()
        {
            List<Lap> laps = Field<List<Lap>>(form, "listaGiri");
            // One pit lap of 3:30 that came in at 23:59:50.
            Action<NewLapForm> pitLap = d =>
            {
                Find<RadCheckBox>(d, "pitCheckBox").Checked = true;
                Find<RadMaskedEditBox>(d, "laptimeMaskedTextBox1").Text = "00:03:30.000";
                Find<RadTextBox>(d, "inHourTextBox").Text = "23:59:50";
            };
            // Lap 1 ends at 23:57:20, the pit lap 2 at 00:00:50, 60 s after it came in.
            Find<RadButton>(form, "startRaceButton").PerformClick();
            // Set after the start, so the lap ends below fall on both sides of midnight.
            Field<Config>(form, "configurazione").oraStart = new DateTime(2026, 12, 13, 23, 55, 0);
            EnterLap(false, false, 0, d => Find<RadMaskedEditBox>(d, "laptimeMaskedTextBox1").Text = "00:02:20.000");
            EnterLap(false, false, 1, pitLap);
            // The stint runs to the pit entry: lap 1 plus the pit lap, less the 60 s after coming
            // in, gives 350000 - 60000 = 290000.
            Assert.Equal(140000 + 210000 - 60000, laps[1].stintTime);
            // Entering the same data as an edit must give the same stint time.
            EnterLap(true, false, 1, pitLap);
            Assert.Equal(140000 + 210000 - 60000, laps[1].stintTime);

            // The pit lap 1 ends at 23:57:20, the out lap 2 at 00:00:50, 60 s after it left.
            Find<RadButton>(form, "startRaceButton").PerformClick();
            Field<Config>(form, "configurazione").oraStart = new DateTime(2026, 12, 13, 23, 55, 0);
            EnterLap(false, false, 0, d =>
            {
                Find<RadCheckBox>(d, "pitCheckBox").Checked = true;
                Find<RadMaskedEditBox>(d, "laptimeMaskedTextBox1").Text = "00:02:20.000";
                // Comes in 20 s before lap 1 ends.
                Find<RadTextBox>(d, "inHourTextBox").Text = "23:57:00";
            });
            EnterLap(false, false, 1, d =>
            {
                Find<RadMaskedEditBox>(d, "laptimeMaskedTextBox1").Text = "00:03:30.000";
                Find<RadTextBox>(d, "outHourTextBox").Text = "23:59:50";
            });
            // After a stop the stint counts from the pit exit, so only the 60 s between 23:59:50
            // and 00:00:50.
            Assert.Equal(60000, laps[1].stintTime);
        }

        [Fact]
        public void SavedLapsOpenAgainWithTheirStartAndPredictions()
        {
            Find<RadButton>(form, "startRaceButton").PerformClick();
            EnterLap(false, false, 0, d => Find<RadMaskedEditBox>(d, "laptimeMaskedTextBox1").Text = "00:02:20.000");
            DateTime start = Field<Config>(form, "configurazione").oraStart;
            int count = Field<List<Lap>>(form, "listaGiri").Count;
            string file = Path.GetTempFileName();
            // The file holds the real lap and the predicted rest of the race.
            form.SaveLaps(file);

            // A second window, never shown, opens the file.
            using (Form1 other = new Form1())
            {
                other.OpenLaps(file);

                List<Lap> laps = Field<List<Lap>>(other, "listaGiri");
                Assert.Equal(count, laps.Count);
                Assert.False(laps[0].predicted);
                Assert.Equal(140000, laps[0].laptime);
                Assert.True(laps[1].predicted);
                // The start is rebuilt as the first lap's ToD less its totTime, so it equals the
                // first window's start exactly.
                Assert.Equal(start, Field<Config>(other, "configurazione").oraStart);
                // OpenLaps ends in UpdateLaps, so the grid's row count follows the opened list.
                Assert.Equal(count, Find<DataGridView>(other, "lapsGridView").RowCount);
            }
        }
    }
}
