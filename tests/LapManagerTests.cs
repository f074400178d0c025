/*
 * Exercises LapManager, which fills a shared List<Lap> with a predicted race from the config and
 * reworks it as real laps arrive. Each test uses the list given to the constructor and a fixed
 * start time, so times of day can be checked exactly. The assertions trace the fuel, pit, tyre and
 * driver rules through the shipped config.ini. That file gives a best lap of 138500 ms and a tank
 * refilled to 2 below 120 at 2.5 per second, and stops carry fixed extra seconds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LMClient2013;
using Xunit;

namespace Spa24H_Evo.Tests
{
    public class LapManagerTests : WithConfig
    {
        private readonly Config config = LoadConfig();
        private readonly List<Lap> laps = new List<Lap>();
        private readonly LapManager manager;

        public LapManagerTests()
        {
            config.oraStart = new DateTime(2026, 7, 25, 16, 30, 0);
            manager = new LapManager(laps, config);
        }

        [Fact]
        public void TimeIsWrittenInThePattern()
        {
            // 112345 ms is 1 min 52.345 s, and 3600001 ms is one hour and 1 ms: fields are
            // zero-padded, with three places of milliseconds.
            Assert.Equal("00:01:52.345", Commons.ToTimeStringComm(112345, "hh:mm:ss.000"));
            Assert.Equal("01:00:00.001", Commons.ToTimeStringComm(3600001, "hh:mm:ss.000"));
        }

        [Fact]
        public void TheRaceIsPredictedToItsEndWithPitsWhenTheFuelRunsLow()
        {
            manager.PredictRace();

            // Laps are numbered from 1 with no gaps, and each one is marked predicted.
            Assert.Equal(Enumerable.Range(1, laps.Count), laps.Select(o => o.lapNumber));
            Assert.All(laps, o => Assert.True(o.predicted));
            // The prediction stops at the first lap whose total reaches 24 hours; the lap before
            // it still ends short.
            Assert.True(laps[laps.Count - 1].totTime >= 24 * 3600 * 1000);
            Assert.True(laps[laps.Count - 2].totTime < 24 * 3600 * 1000);
            Lap first = laps[0];
            Assert.Equal("ROSSI", first.pilota.driverName);
            // The first lap runs at the starting driver's best lap. Its fuel drops by 1.5 and 3.8
            // from the full 120, and magicPred holds that 5.3.
            Assert.Equal(138500, first.laptime);
            Assert.Equal(120 - 1.5 - 3.8, first.fuelNow, 6);
            Assert.Equal(1.5 + 3.8, first.magicPred, 6);
            Assert.Equal(config.oraStart.AddMilliseconds(138500), first.ToD);

            // The pit is the first lap after which one more 3.8 lap would take the fuel below
            // FuelSafety.
            int pit = laps.FindIndex(o => (o.status & 1) == 1);
            Lap pitLap = laps[pit];
            Assert.True(pitLap.fuelNow - 3.8 < config.FuelSafety);
            Assert.True(laps[pit - 1].fuelNow - 3.8 >= config.FuelSafety);
            // The in-lap gains 20 s. The refill brings the tank to 2 below 120, with refuelingTime
            // at 2.5 per second.
            Assert.Equal(138500 + 20000, pitLap.laptime);
            Assert.Equal(120 - 2 - pitLap.fuelNow, pitLap.refuelingAmount, 6);
            Assert.Equal(pitLap.refuelingAmount / 2.5, pitLap.refuelingTime, 6);
            Lap outlap = laps[pit + 1];
            Assert.True(outlap.outlap);
            // The out-lap adds 30 s plus the refuelling seconds, truncated to ms, and starts from
            // the refilled tank less one lap.
            Assert.Equal(138500 + (int)((30 + pitLap.refuelingTime) * 1000), outlap.laptime);
            Assert.Equal(120 - 2 - 3.8, outlap.fuelNow, 6);
            Assert.Equal(pitLap.totTime + outlap.laptime, outlap.totTime);
            // The race never ends on a pit lap.
            Assert.Equal(0, (laps[laps.Count - 1].status & 1));
        }

        [Fact]
        public void TyresAndDriversChangeAfterTheirStints()
        {
            manager.PredictRace();

            List<Lap> pits = laps.Where(o => (o.status & 1) == 1).ToList();
            // The first stop keeps its tyres, which then count two stints. The second stop changes
            // tyres and resets the count to one stint and zero laps.
            Assert.False(pits[0].tyreChange);
            Assert.Equal(2, pits[0].stintsOnTyres);
            Assert.Equal("ROSSI", pits[0].pilotaDopoPit.driverName);
            Assert.True(pits[1].tyreChange);
            Assert.Equal(1, pits[1].stintsOnTyres);
            Assert.Equal(0, pits[1].lapsOnTyres);
            Assert.Equal("BIANCHI", pits[1].pilotaDopoPit.driverName);
            // lapNumber is 1-based, so indexing by it gives the lap after the stop. That lap is
            // driven by the new driver at 139200 ms plus 30 s, the refuelling and 12 s more.
            Lap next = laps[pits[1].lapNumber];
            Assert.Equal("BIANCHI", next.pilota.driverName);
            Assert.Equal(139200 + (int)((30 + pits[1].refuelingTime + 12) * 1000), next.laptime);
            // The changes at the second, fourth and sixth stops run through the drivers and come
            // back to ROSSI.
            Assert.Equal("VERDI", pits[3].pilotaDopoPit.driverName);
            Assert.Equal("ROSSI", pits[5].pilotaDopoPit.driverName);

            // With ChangeDriver off, predicting again rebuilds every lap with the starting driver.
            config.ChangeDriver = false;
            manager.PredictRace();
            Assert.All(laps, o => Assert.Equal("ROSSI", o.pilota.driverName));
        }

        [Fact]
        public void ARealLapSetsTheAverageAndAnEditedPredictedLapKeepsItsChoices()
        {
            manager.PredictRace();
            Lap edited = laps[9];
            // Lap 10 becomes a user-edited predicted lap with a stop, a refill of 10 in 4 s, a
            // tyre change and the third driver after it.
            edited.predictedEdit = true;
            edited.status = 1;
            edited.refuelingAmount = 10;
            edited.refuelingTime = 4;
            edited.tyreChange = true;
            edited.fuelReset = true;
            edited.pilotaDopoPit = config.listaPiloti[2];

            Lap real = new Lap { lapNumber = 1, laptime = 140000, totTime = 140000, pilota = config.listaPiloti[0], pilotaDopoPit = config.listaPiloti[0], fuelNow = 114, magicPred = 5 };
            // The real lap takes the place of lap 1, and later laps are predicted at its 140000
            // ms, so lap 2 ends at 280000.
            manager.Update(real, laps);

            Assert.Same(real, laps[0]);
            Assert.Equal(140000, laps[1].laptime);
            Assert.Equal(280000, laps[1].totTime);
            // The edited lap stays the same object, with its choices kept rather than predicted
            // afresh.
            Assert.Same(edited, laps[9]);
            Assert.Equal(1, edited.status & 1);
            Assert.Equal(10, edited.refuelingAmount);
            Assert.Equal("VERDI", edited.pilotaDopoPit.driverName);
            Lap after = laps[10];
            Assert.Equal("VERDI", after.pilota.driverName);
            // The lap after the edited stop goes to VERDI at 139800 ms plus 30 s, the edited 4 s
            // and 12 s. Its fuel gets the 10 added, less 3.9 used.
            Assert.Equal(139800 + (30 + 4 + 12) * 1000, after.laptime);
            Assert.Equal(edited.fuelNow + 10 - 3.9, after.fuelNow, 6);
            Assert.Equal(3.9, after.magicPred, 6);

            // A lap with a status flag does not count towards the average.
            manager.Update(new Lap { lapNumber = 2, status = 16, laptime = 200000, totTime = 340000, fuelNow = 100, pilota = config.listaPiloti[0], pilotaDopoPit = config.listaPiloti[0] }, laps);
            // Lap 3 stays at 140000, so the 200000 ms lap was left out of the average.
            Assert.Equal(140000, laps[2].laptime);
        }

        [Fact]
        public void AnEditedRealLapMovesTheLapsAfterIt()
        {
            // Two real laps not flagged predicted; PredictRace keeps them ahead of the laps it
            // adds.
            for (int i = 1; i <= 2; i++)
                laps.Add(new Lap { lapNumber = i, laptime = 140000, totTime = 140000 * i, fuelNow = 100, pilota = config.listaPiloti[0], pilotaDopoPit = config.listaPiloti[0] });
            manager.PredictRace();
            laps[0].laptime = 150000;
            laps[0].totTime = 150000;

            // UpdateFrom re-adds the totals after the changed lap: 150000 + 140000 gives 290000
            // and its time of day. Predicted laps then use 145000, the average of both real laps.
            manager.UpdateFrom(laps[0], config);

            Assert.Equal(290000, laps[1].totTime);
            Assert.Equal(config.oraStart.AddMilliseconds(290000), laps[1].ToD);
            Assert.Equal(290000 + laps[2].laptime, laps[2].totTime);
            Assert.Equal(145000, laps[2].laptime);
        }

        [Fact]
        public void ARaceOfLapsEndsOnItsLastLapAndNoLaptimeStopsThePrediction()
        {
            // With a length in laps, 50 laps end the race long before 24 hours.
            config.RaceLengthLaps = 50;
            manager.PredictRace();
            Assert.Equal(50, laps.Count);

            // With no best lap for any driver there is no time to predict from, and the list is
            // left empty.
            config.listaPiloti.ForEach(d => d.bestLap = 0);
            manager.PredictRace();
            Assert.Empty(laps);
        }
    }
}
