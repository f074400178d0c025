/*
 * Checks the setup files. IniFile keeps sections and keys in the order first met, and Config reads
 * the shipped config.ini. The last test edits the main window's grids, adds two drivers and saves.
 * It checks that every key survives the save and that the edits reach both the form's Config and a
 * fresh load. The finally block writes the shipped file back even when an assertion fails.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;

namespace Spa24H_Evo.Tests
{
    public class SetupTests : WithConfig
    {
        [Fact]
        public void IniFileKeepsTheOrderAndReadsWhatIsMissingAsEmpty()
        {
            string file = Path.GetTempFileName();
            // Section B comes before A, with '\n' line ends.
            File.WriteAllText(file, "[B]\nx=1\n[A]\ny=2\n");
            IniFile ini = new IniFile();
            ini.Load(file);
            ini.SetKeyValue("B", "z", "3");
            ini.SetKeyValue("C", "w", "4");
            ini.SetKeyValue("A", "y", "5");
            ini.Save(file);

            // New keys go to the end of their section and new sections to the end of the file. An
            // existing key is overwritten in place, and each section is followed by a blank line.
            Assert.Equal(new[] { "[B]", "x=1", "z=3", "", "[A]", "y=5", "", "[C]", "w=4", "" }, File.ReadAllLines(file));
            // A missing key or section reads as an empty string.
            Assert.Equal("", ini.GetKeyValue("A", "missing"));
            Assert.Equal("", ini.GetKeyValue("Missing", "x"));
        }

        [Fact]
        public void TheShippedSetupLoads()
        {
            Config config = LoadConfig();

            Assert.Equal("24:00:00", config.RaceLengthTime);
            Assert.Equal(27, config.labels.Count);
            Assert.DoesNotContain("", config.labels);
            // Exactly one driver starts the race, and the first has the 138500 ms best lap the lap
            // tests predict with.
            Assert.Single(config.listaPiloti, d => d.drivStart);
            Assert.Equal(138500, config.listaPiloti[0].bestLap);
            // FullTank over the first driver's consumption is the laps on one tank, which must be
            // between 20 and 60.
            Assert.InRange(config.FullTank / config.listaPiloti[0].driverCons, 20, 60);
            Assert.True(config.Competitors.Count >= 2);
            // Every competitor has an entry in CompetitorsStints.
            Assert.Equal(config.Competitors.Count, config.CompetitorsStints.Count);
        }

        [Fact]
        public void SavingTheSetupWritesTheEditsAndKeepsEveryKey()
        {
            string shipped = File.ReadAllText(ConfigFile);
            // A rank that SaveConfFile never wrote, as after a driver was added and saved.
            string setup = shipped.Replace("DrivRank2=B\n", "");
            // Makes sure the line was there to remove. With '\r\n' endings the Replace would miss
            // it.
            Assert.NotEqual(shipped, setup);
            File.WriteAllText(ConfigFile, setup);
            using (Form1 form = new Form1())
            {
                try
                {
                    DataGridView race = Find<DataGridView>(form, "raceGridView");
                    DataGridView drivers = Find<DataGridView>(form, "driversGridView");
                    // Row 10 of the race grid reloads as FullTank, and cell 3 of driver row 1 is
                    // saved as DrivCons1.
                    race.Rows[10].Cells[0].Value = "110";
                    drivers.Rows[1].Cells[3].Value = "3.6";
                    // The full day that the setup reads as 24 hours.
                    drivers.Rows[2].Cells[8].Value = "24:00:00";
                    // Two clicks take three drivers to five, as DriversNum=5 and Driv4=DRIVER5
                    // show below.
                    Find<RadButton>(form, "addDriverButton").PerformClick();
                    Find<RadButton>(form, "addDriverButton").PerformClick();
                    // Were the save refused, its message box would wait for a click: close it.
                    using (Timer closer = new Timer { Interval = 1000 })
                    {
                        // The timer closes every form but the main one after a second. A modal box
                        // pumps messages, so the tick still runs while the box waits.
                        closer.Tick += (sender, e) => CloseOtherForms(form);
                        closer.Start();
                        Find<RadButton>(form, "saveSetupButton").PerformClick();
                    }

                    string[] saved = File.ReadAllLines(ConfigFile);
                    // Every key of the setup must begin some saved line, whatever its value,
                    // including the removed DrivRank2.
                    foreach (string line in setup.Split('\n').Where(l => l.Contains("=")))
                        Assert.Contains(saved, l => l.StartsWith(line.Substring(0, line.IndexOf('=') + 1)));
                    Assert.Contains("Row10=110", saved);
                    Assert.Contains("DrivCons1=3.6", saved);
                    Assert.Contains("DriversNum=5", saved);
                    Assert.Contains("Driv4=DRIVER5", saved);
                    // The added driver is saved with an empty rank.
                    Assert.Contains("DrivRank4=", saved);
                    // 24:00:00 is read as 86 400 000 ms, both in the form's Config and after a
                    // reload.
                    Assert.Equal(24 * 3600 * 1000, Field<Config>(form, "configurazione").listaPiloti[2].maxDrivingTime);
                    Config config = LoadConfig();
                    Assert.Equal(110, config.FullTank);
                    Assert.Equal(5, config.listaPiloti.Count);
                    Assert.Equal(24 * 3600 * 1000, config.listaPiloti[2].maxDrivingTime);
                    // With five drivers the remove button is enabled.
                    Assert.True(Find<RadButton>(form, "removeDriverButton").Enabled);
                }
                finally
                {
                    // Restores the shipped file for the other tests that load it.
                    File.WriteAllText(ConfigFile, shipped);
                }
            }
        }
    }
}
