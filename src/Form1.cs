/*
 * Keeps the race setup read from config.ini in two editable grids, and keeps the race's laps,
 * driven and predicted, in one list shown through a virtual-mode grid. The constructor fills the
 * grids from the ini file. The save button writes them back through Config and passes the new
 * setup to an open Track window. Starting a race or opening a laps file refills the lap list in
 * place and builds a LapManager over that same list, which predicts the remaining laps. NewLapForm
 * dialogs change the list, and every change ends in UpdateLaps, which refreshes the grid and any
 * open competitors or map window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using LMClient2013;
using Spa24H_Evo.Properties;

namespace Spa24H_Evo
{
    /// <summary>
    /// The main window: the race setup from config.ini, the laps, real and predicted, and the
    /// menu that opens the other windows. Closing it ends the program.
    /// </summary>
    public partial class Form1 : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Read once by the constructor and written by the save button; it always sits beside the
        /// executable.
        /// </summary>
        private readonly string fileConfig = Application.StartupPath + "\\config.ini";
        private Config configurazione = new Config();
        /// <summary>
        /// The same list object for the whole life of the window: it is cleared and refilled, never
        /// replaced, so the LapManager, the NewLapForm dialogs and the save and open code all work
        /// on the laps this window shows.
        /// </summary>
        private List<Lap> listaGiri = new List<Lap>();
        /// <summary>
        /// Null until a race is started or a laps file is opened; the new-lap button, lap editing
        /// and the wet and safety-car toggles all depend on it.
        /// </summary>
        private LapManager lapManager;

        public Form1()
        {
            InitializeComponent();
            configurazione.LoadConfFile(fileConfig);

            // The tables hold the file's own text, in the form SaveConfFile reads them.
            IniFile ini = new IniFile();
            ini.Load(fileConfig);
            for (int i = 0; i < configurazione.labels.Count; i++)
            {
                // Rows.Add gets the key's text as a single value, so all of it lands in the row's
                // first cell; the row header takes the label at the same index in Config.
                int row = raceGridView.Rows.Add(ini.GetKeyValue("RaceTableData", "Row" + i));
                raceGridView.Rows[row].HeaderCell.Value = configurazione.labels[i];
            }
            // Key prefixes in the order of the drivers grid's columns; each gets the driver's
            // index appended, so the first driver reads Driv0, DrivBest0 and so on.
            string[] keys = { "Driv", "DrivBest", "DrivRank", "DrivCons", "DrivStart", "DrivConsStints", "DrivMaxStintTime", "DrivMinStintTime", "DrivMaxDrivingTime", "DrivMinDrivingTime" };
            for (int i = 0; i < configurazione.listaPiloti.Count; i++)
            {
                object[] values = keys.Select(k => (object)ini.GetKeyValue("DriversTableData", k + i)).ToArray();
                // The ini holds text but the start cell needs a bool, so this one value is
                // converted; text other than true or false throws a FormatException here.
                values[startColumn.Index] = Convert.ToBoolean(values[startColumn.Index]);
                AddDriverRow(values);
            }
        }

        private Track OpenTrack
        {
            // Null when no map window is open, which is why every caller reaches it with ?.
            get { return Application.OpenForms.OfType<Track>().FirstOrDefault(); }
        }

        private int NextLaptime()
        {
            // The first predicted lap is the next one to be driven; the result is 0 when no lap is
            // predicted, as before any race.
            return listaGiri.Find(o => o.predicted)?.laptime ?? 0;
        }

        private DateTime LastToD()
        {
            // Falls back to the race start time when no lap has been driven yet.
            return listaGiri.FindLast(o => !o.predicted)?.ToD ?? configurazione.oraStart;
        }

        private void AddDriverRow(object[] values)
        {
            int row = driversGridView.Rows.Add(values);
            // Runs after the row exists, so the new start cell paints the value just added.
            UpdateStartCell(row);
            UpdateDriverButtons();
        }

        /// <summary>
        /// The last driver stays.
        /// </summary>
        private void UpdateDriverButtons()
        {
            // With one row left the button is disabled, so removeDriverButton_Click never empties
            // the grid.
            removeDriverButton.Enabled = driversGridView.Rows.Count > 1;
        }

        /// <summary>
        /// The start cell paints its own Value, which follows the grid's.
        /// </summary>
        private void UpdateStartCell(int row)
        {
            DataGridViewCheckAndTextCell cell = (DataGridViewCheckAndTextCell)driversGridView.Rows[row].Cells[startColumn.Index];
            // The base Value holds what the grid stored, which may be null or text;
            // Convert.ToBoolean turns null into false before the result is copied to the cell's
            // own Value.
            cell.Value = Convert.ToBoolean(((DataGridViewCell)cell).Value);
        }

        private void driversGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the header row, which has no start cell.
            if (e.RowIndex >= 0 && e.ColumnIndex == startColumn.Index)
                UpdateStartCell(e.RowIndex);
        }

        private void driversGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // A check box only changes its value when the edit is committed, so committing on the
            // first dirty state raises CellValueChanged at once rather than when the cell loses
            // focus.
            if (driversGridView.CurrentCell is DataGridViewCheckBoxCell)
                driversGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// A new driver starts as a copy of the last one, so that no cell is empty.
        /// </summary>
        private void addDriverButton_Click(object sender, EventArgs e)
        {
            object[] values = driversGridView.Rows[driversGridView.Rows.Count - 1].Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray();
            // The name counts the new row: with 3 rows the copy is called DRIVER4. The copy is
            // never marked as the starting driver.
            values[0] = "DRIVER" + (driversGridView.Rows.Count + 1);
            values[startColumn.Index] = false;
            AddDriverRow(values);
        }

        private void removeDriverButton_Click(object sender, EventArgs e)
        {
            // Always removes the last row; UpdateDriverButtons keeps at least one.
            driversGridView.Rows.RemoveAt(driversGridView.Rows.Count - 1);
            UpdateDriverButtons();
        }

        private void saveSetupButton_Click(object sender, EventArgs e)
        {
            // Commits edits still open in either grid, so the check and the save see what was
            // typed.
            driversGridView.EndEdit();
            raceGridView.EndEdit();
            // A rank may be empty: it is saved and read back as it is.
            if (raceGridView.Rows.Cast<DataGridViewRow>().Concat(driversGridView.Rows.Cast<DataGridViewRow>())
                .SelectMany(r => r.Cells.Cast<DataGridViewCell>()).Any(c => c.OwningColumn != rankColumn && string.IsNullOrEmpty(c.Value?.ToString())))
            {
                // Any empty cell outside the rank column stops the save before Config sees it, and
                // nothing is written.
                MessageBox.Show("Every cell of the setup needs a value.", "Setup", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                // SaveConfFile reports values it cannot parse with a FormatException. Its message
                // is shown, and the map window keeps the old setup.
                configurazione.SaveConfFile(raceGridView, driversGridView, fileConfig);
            }
            catch (FormatException ex)
            {
                MessageBox.Show(ex.Message, "Setup", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // An open map window receives the new setup only after a successful save.
            OpenTrack?.UpdateConf(configurazione, true);
        }

        private void startRaceButton_Click(object sender, EventArgs e)
        {
            // The race starts now; predictions and LastToD count from this time.
            configurazione.oraStart = DateTime.Now;
            // Cleared in place, so the list the new LapManager gets is still the one this window
            // shows.
            listaGiri.Clear();
            StartLapManager();
        }

        /// <summary>
        /// Makes the LapManager over the laps and has it predict the rest of the race.
        /// </summary>
        private void StartLapManager()
        {
            lapManager = new LapManager(listaGiri, configurazione);
            // The menu check states are read here as well as in their click handlers, because a
            // toggle clicked before any race has no LapManager to reach.
            lapManager.condizioneGaraDry = !wetRaceMenuItem.IsChecked;
            lapManager.condizioneGreen = !safetyCarMenuItem.IsChecked;
            // Predicting before the map is told about the start means NextLaptime already finds a
            // predicted lap.
            lapManager.PredictRace();
            OpenTrack?.RaceStart(true, LastToD(), NextLaptime());
            UpdateLaps();
        }

        /// <summary>
        /// Brings the laps grid, and an open competitors or map window, up to date.
        /// </summary>
        private void UpdateLaps()
        {
            // In virtual mode the grid holds only a row count and asks
            // lapsGridView_CellValueNeeded for each cell it paints; Invalidate makes it ask again
            // even when the count did not change.
            lapsGridView.RowCount = listaGiri.Count;
            lapsGridView.Invalidate();
            // Entering a lap needs a LapManager, so the button stays off until a race is started
            // or laps are opened.
            newLapButton.Enabled = lapManager != null;
            // The competitors window gets the total number of laps and the number actually driven.
            Application.OpenForms.OfType<RadForm2>().FirstOrDefault()?.UpdateLaps(listaGiri.Count, listaGiri.Count(o => !o.predicted));
            OpenTrack?.Update(LastToD(), NextLaptime());
        }

        private void lapsGridView_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // The grid can still hold more rows than the list, for example when it repaints after
            // the race got shorter but before its row count is set again; those rows stay empty.
            if (e.RowIndex >= listaGiri.Count)
                return;
            Lap giro = listaGiri[e.RowIndex];
            switch (e.ColumnIndex)
            {
                case 0: e.Value = giro.lapNumber; break;
                case 1: e.Value = giro.pilota?.driverName; break;
                // Laptimes are whole milliseconds: 138500 shows as 00:02:18.500.
                case 2: e.Value = Commons.ToTimeStringComm(giro.laptime, "hh:mm:ss.000"); break;
                case 3: e.Value = giro.ToD.ToString("HH:mm:ss"); break;
                case 4: e.Value = giro.fuelNow.ToString("0.00"); break;
                case 5: e.Value = giro.magicPred.ToString("0.00"); break;
                case 6: e.Value = giro.magicReal.ToString("0.00"); break;
                // Bit 1 of status marks a pit lap; no other bit is shown.
                case 7: e.Value = (giro.status & 1) == 1 ? "Pit" : ""; break;
                case 8: e.Value = giro.refuelingAmount.ToString("0.00"); break;
                case 9: e.Value = giro.tyreChange ? "Yes" : ""; break;
                default: e.Value = giro.comments; break;
            }
        }

        private void lapsGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Uses the same bound as CellValueNeeded; predicted laps are greyed out.
            if (e.RowIndex < listaGiri.Count && listaGiri[e.RowIndex].predicted)
            {
                e.CellStyle.BackColor = Color.Gainsboro;
                e.CellStyle.ForeColor = Color.DimGray;
            }
        }

        private void newLapButton_Click(object sender, EventArgs e)
        {
            // The next lap to enter is the first predicted one. With none left, FindIndex gives
            // -1, which is passed on unchanged.
            OpenLap(false, false, listaGiri.FindIndex(o => o.predicted));
        }

        private void lapsGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Skips the header row (-1) and does nothing before a race exists.
            if (e.RowIndex >= 0 && lapManager != null)
                OpenLap(true, listaGiri[e.RowIndex].predicted, e.RowIndex);
        }

        private void OpenLap(bool edit, bool editingPredicted, int index)
        {
            // The dialog is modal and changes listaGiri directly, so the UpdateLaps that follows
            // shows the result whether or not a lap was saved.
            using (NewLapForm form = new NewLapForm(listaGiri, configurazione, lapManager, this, edit, editingPredicted, index))
            {
                form.ShowDialog(this);
            }
            UpdateLaps();
        }

        private void trackMapMenuItem_Click(object sender, EventArgs e)
        {
            // The item toggles its check on each click. When checked, it opens the map with the
            // current next laptime and last time of day; when unchecked, it closes the map.
            if (trackMapMenuItem.IsChecked)
                Track.Instance(Settings.Default.TrackFileName, this, lapManager != null, configurazione, NextLaptime(), LastToD()).Show();
            else
                OpenTrack?.Close();
        }

        private void competitorsMenuItem_Click(object sender, EventArgs e)
        {
            RadForm2.Instance(listaGiri.Count, this, configurazione).Show();
        }

        private void fuelRigMenuItem_Click(object sender, EventArgs e)
        {
            FuelRigHistory.Instance().Show();
        }

        private void wetRaceMenuItem_Click(object sender, EventArgs e)
        {
            // Before a race there is no LapManager; StartLapManager reads the menu state when one
            // is made.
            if (lapManager != null)
                lapManager.condizioneGaraDry = !wetRaceMenuItem.IsChecked;
        }

        private void safetyCarMenuItem_Click(object sender, EventArgs e)
        {
            if (lapManager != null)
                lapManager.condizioneGreen = !safetyCarMenuItem.IsChecked;
        }

        private void saveLapsMenuItem_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "Laps (*.laps)|*.laps" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    SaveLaps(dialog.FileName);
            }
        }

        private void openLapsMenuItem_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "Laps (*.laps)|*.laps" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    OpenLaps(dialog.FileName);
            }
        }

        internal void SaveLaps(string fileName)
        {
            using (FileStream stream = File.Create(fileName))
            {
                // Writes the whole list, predicted laps included.
                new BinaryFormatter().Serialize(stream, listaGiri);
            }
        }

        /// <summary>
        /// The race started at the first lap's ToD less its totTime.
        /// </summary>
        internal void OpenLaps(string fileName)
        {
            using (FileStream stream = File.OpenRead(fileName))
            {
                List<Lap> laps = (List<Lap>)new BinaryFormatter().Deserialize(stream);
                // Refilled in place, so the list stays the one shared with the grid and the next
                // LapManager.
                listaGiri.Clear();
                listaGiri.AddRange(laps);
            }
            if (listaGiri.Count > 0)
                configurazione.oraStart = listaGiri[0].ToD.AddMilliseconds(-listaGiri[0].totTime);
            // The new LapManager predicts the race afresh from the laps read, and every view is
            // refreshed.
            StartLapManager();
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the main window ends the message loop, and the map, competitors and other
            // windows close with it.
            Application.Exit();
        }
    }
}
