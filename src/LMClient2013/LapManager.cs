using System.Collections.Generic;
using System.Linq;
using Spa24H_Evo;

namespace LMClient2013
{
    /// <summary>
    /// Keeps the list of laps: the real laps, then the predicted laps (predicted = true) up to the
    /// end of the race, which is RaceLengthLaps laps where that is above 0, else the lap on which
    /// totTime reaches RaceLengthTime. A predicted lap follows the rules that NewLapForm applies
    /// to a real one.
    /// </summary>
    public class LapManager
    {
        /// <summary>
        /// The race-wide conditions, which NewLapForm takes as a new lap's defaults.
        /// </summary>
        public bool condizioneGaraDry = true;
        public bool condizioneGreen = true;

        private List<Lap> listaGiri;
        private Config configurazione;

        public LapManager(List<Lap> lista, Config c)
        {
            listaGiri = lista;
            configurazione = c;
        }

        /// <summary>
        /// Predicts the race after the last real lap, or from the start when there is none.
        /// </summary>
        public void PredictRace()
        {
            Rebuild(listaGiri.FindLastIndex(o => !o.predicted));
        }

        /// <summary>
        /// For a new real lap, or an edited predicted lap that keeps its pit: the lap takes the
        /// place of its lapNumber, and the predicted laps after it are rebuilt.
        /// </summary>
        public void Update(Lap giro, List<Lap> lista)
        {
            listaGiri = lista;
            if (giro.lapNumber - 1 < listaGiri.Count)
                listaGiri[giro.lapNumber - 1] = giro;
            else
                listaGiri.Add(giro);
            Rebuild(listaGiri.IndexOf(giro));
        }

        /// <summary>
        /// For an edited real lap: the real laps after it get their totTime and ToD again, then
        /// the predictions are rebuilt.
        /// </summary>
        public void UpdateFrom(Lap giro, Config c)
        {
            configurazione = c;
            for (int i = listaGiri.IndexOf(giro) + 1; i < listaGiri.Count && !listaGiri[i].predicted; i++)
            {
                listaGiri[i].totTime = listaGiri[i - 1].totTime + listaGiri[i].laptime;
                listaGiri[i].ToD = c.oraStart.AddMilliseconds(listaGiri[i].totTime);
            }
            PredictRace();
        }

        /// <summary>
        /// For a predicted lap whose pit was taken away: the predictions after it are rebuilt.
        /// </summary>
        public void SimpleUpdate(Lap giro, Config c)
        {
            configurazione = c;
            Rebuild(listaGiri.IndexOf(giro));
        }

        /// <summary>
        /// Replaces the laps after index with predicted ones. A predicted lap that the user edited
        /// keeps its pit, refuel, tyre and driver choices. Prediction stops when a driver has no
        /// lap time.
        /// </summary>
        private void Rebuild(int index)
        {
            List<Lap> edited = listaGiri.Skip(index + 1).Where(o => o.predicted && o.predictedEdit).ToList();
            listaGiri.RemoveRange(index + 1, listaGiri.Count - index - 1);
            Lap previous = index >= 0 ? listaGiri[index] : null;
            while (previous == null || !RaceOver(previous))
            {
                int number = previous == null ? 1 : previous.lapNumber + 1;
                Lap giro = PredictLap(previous, edited.Find(o => o.lapNumber == number));
                if (giro == null)
                    break;
                listaGiri.Add(giro);
                previous = giro;
            }
        }

        private Lap PredictLap(Lap previous, Lap edited)
        {
            Config c = configurazione;
            Driver pilota = previous == null ? c.listaPiloti.LastOrDefault(p => p.drivStart) : ConfigDriver(previous.pilotaDopoPit);
            int laptime = pilota == null ? 0 : AverageLaptime(pilota);
            if (laptime <= 0)
                return null;

            Lap giro = edited ?? new Lap { fuelValLinked = true };
            giro.predicted = true;
            giro.lapNumber = previous == null ? 1 : previous.lapNumber + 1;
            giro.pilota = pilota;
            giro.driverName = pilota.driverName;
            giro.outlap = previous != null && (previous.status & 1) == 1;
            if (giro.outlap)
                laptime += (int)((c.PitCost + previous.refuelingTime + (previous.tyreChange ? c.TyresChangeTime : 0)) * 1000);
            giro.fuelNow = (previous == null ? c.StartTank - c.InGridLaunch : previous.fuelNow + previous.refuelingAmount) - pilota.driverCons;
            giro.magicPred = (previous == null ? c.InGridLaunch : previous.fuelReset ? 0 : previous.magicPred) + pilota.driverCons;

            int start = previous == null ? 0 : previous.totTime;
            giro.totTime = start + laptime;
            // Pit when the next lap would leave less than FuelSafety, unless the race ends first.
            if (edited == null)
                giro.status = giro.fuelNow - pilota.driverCons < c.FuelSafety && !RaceOver(giro) ? 1 : 0;
            bool pit = (giro.status & 1) == 1;
            if (pit)
                laptime += c.PitEntryCost * 1000;
            giro.laptime = laptime;
            giro.totTime = start + laptime;
            giro.ToD = c.oraStart.AddMilliseconds(giro.totTime);

            int tyreStints = previous == null ? 1 : previous.stintsOnTyres;
            int tyreLaps = previous == null ? 0 : previous.lapsOnTyres;
            if (edited == null)
            {
                giro.refuelingAmount = pit ? c.FullTank - c.deltaTank - giro.fuelNow : 0;
                giro.refuelingTime = giro.refuelingAmount / c.FuelRigPerformance;
                giro.tyreChange = pit && tyreStints >= c.StintsOnTyres;
                giro.pilotaDopoPit = pit && c.ChangeDriver && StintsInARow(pilota) >= pilota.drivConsStints ? NextDriver(pilota) : pilota;
            }
            giro.stintsOnTyres = !pit ? tyreStints : giro.tyreChange ? 1 : tyreStints + 1;
            giro.lapsOnTyres = !pit ? tyreLaps + 1 : giro.tyreChange ? 0 : tyreLaps + 1;
            giro.driverStints = previous == null || previous.pilota?.driverName != pilota.driverName ? 1 : previous.driverStints;
            return giro;
        }

        /// <summary>
        /// The race ends with this lap.
        /// </summary>
        private bool RaceOver(Lap giro)
        {
            if (configurazione.RaceLengthLaps > 0)
                return giro.lapNumber >= configurazione.RaceLengthLaps;
            // hh:mm:ss, where the hours may reach 24 and more.
            string[] parts = configurazione.RaceLengthTime.Split(':');
            return giro.totTime >= ((int.Parse(parts[0]) * 60 + int.Parse(parts[1])) * 60 + int.Parse(parts[2])) * 1000;
        }

        /// <summary>
        /// The driver's average over their real laps with no status flag that are not outlaps,
        /// else their bestLap.
        /// </summary>
        private int AverageLaptime(Driver pilota)
        {
            List<int> laptimes = listaGiri.Where(o => !o.predicted && o.status == 0 && !o.outlap && o.pilota?.driverName == pilota.driverName).Select(o => o.laptime).ToList();
            return laptimes.Count > 0 ? (int)laptimes.Average() : pilota.bestLap;
        }

        /// <summary>
        /// The stints that the driver has run in a row, the one that this pit ends included.
        /// </summary>
        private int StintsInARow(Driver pilota)
        {
            int stints = 1;
            for (int i = listaGiri.Count - 1; i >= 0 && listaGiri[i].pilota?.driverName == pilota.driverName; i--)
            {
                if ((listaGiri[i].status & 1) == 1)
                    stints++;
            }
            return stints;
        }

        private Driver NextDriver(Driver pilota)
        {
            int index = configurazione.listaPiloti.FindIndex(p => p.driverName == pilota.driverName);
            return configurazione.listaPiloti[(index + 1) % configurazione.listaPiloti.Count];
        }

        /// <summary>
        /// The setup's driver of that name, so that edited settings count; laps opened from a
        /// file hold copies.
        /// </summary>
        private Driver ConfigDriver(Driver pilota)
        {
            return configurazione.listaPiloti.Find(p => p.driverName == pilota?.driverName) ?? pilota;
        }
    }
}
