/*
 * Drives the competitors window, a grid of laps with fuel-stop check boxes for each car, and reads
 * the stops back from config.ListaStintComp. Ticking a box moves that car's planned stops so they
 * start at the ticked lap and repeat at the car's stint length. The second test adds a car through
 * the private AddCompetitor and grows the grid to 60 laps. It then checks that Instance builds a
 * fresh window once the old one is closed.
 */
using System.Collections.Generic;
using System.Reflection;
using Telerik.WinControls.UI;
using Xunit;

namespace Spa24H_Evo.Tests
{
    public class CompetitorsTests : WithConfig
    {
        [Fact]
        public void TickingAFuelBoxReschedulesTheCarsStops()
        {
            Config config = LoadConfig();
            RadForm2 window = RadForm2.Instance(100, null, config);
            window.Show();
            RadGridView grid = Find<RadGridView>(window, "dataGridView1");
            // The first car starts with stops every 30 laps, at laps 30, 60 and 90.
            Assert.Equal(new List<int> { 30, 60, 90 }, config.ListaStintComp[0]);

            // Row 9 is lap 10. Ticking it restarts the stops there, 30 laps apart up to the
            // 100-lap window, and clears the old lap-30 box.
            grid.Rows[9].Cells[0].Value = true;

            Assert.Equal(new List<int> { 10, 40, 70, 100 }, config.ListaStintComp[0]);
            Assert.Equal(false, grid.Rows[29].Cells[0].Value);
            window.Close();
        }

        [Fact]
        public void AnAddedCarIsRescheduledAndTheWindowStillCloses()
        {
            Config config = LoadConfig();
            RadForm2 window = RadForm2.Instance(40, null, config);
            window.Show();
            RadGridView grid = Find<RadGridView>(window, "dataGridView1");

            // What Add competitor does once its two questions are answered.
            typeof(RadForm2).GetMethod("AddCompetitor", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(short), typeof(int) }, null)
                .Invoke(window, new object[] { (short)44, 20 });
            // The added car gets its own columns, making 12, and index 3 in config.Competitors.
            Assert.Equal(12, grid.ColumnCount);
            Assert.Equal(false, grid.Rows[5].Cells["competFuel9"].Value);
            Assert.Equal((short)44, config.Competitors[3]);

            grid.Rows[4].Cells["competFuel9"].Value = true;
            // Lap 5 plus the 20-lap stint gives 25. The next stop, 45, is past the 40-lap window.
            Assert.Equal(new List<int> { 5, 25 }, config.ListaStintComp[3]);

            // The rows added up to lap 60 start unticked in the last column.
            window.UpdateLaps(60, 10);
            Assert.Equal(false, grid.Rows[59].Cells[11].Value);
            window.Close();
            // A closed window is not handed back again: Instance builds a new one.
            RadForm2 again = RadForm2.Instance(1, null, LoadConfig());
            Assert.NotSame(window, again);
            again.Show();
            again.Close();
        }
    }
}
