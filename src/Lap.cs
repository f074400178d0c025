/*
 * Holds the data for one lap: the driver and the driver after a pit stop, lap and running times,
 * tyre and stint counts, fuel level and consumption, refuelling amount and time, times of day,
 * comments and status flags. With [Serializable] the binary formatter can store it, and the
 * referenced Driver type must be serializable too.
 */
using System;


namespace Spa24H_Evo
{
    [Serializable]
    public class Lap
    {
        public Driver pilota;
        public Driver pilotaDopoPit;
        public string driverName;
        public int lapNumber;
        public int laptime;
        public int totTime;
        public int lapsOnTyres;
        public int stintsOnTyres;
        public int driverStints;
        public double fuelNow;
        public double magicPred;
        public double magicReal;
        public bool magicRealConfirmed;
        public double refuelingAmount;
        public double refuelingTime;        
        public double consLap;
        public short mix;
        public DateTime ToD;
        public int inLap;
        public string comments;
        public int status;
        public bool predicted;
        public bool predictedEdit;
        public bool tyreChange;
        public bool fuelReset;
        public bool edited;
        public bool fullService;
        public int stintTime;
        public int TotDrivTimeNow;
        public DateTime outHour;
        public DateTime inHour;
        public bool fuelValLinked;
        public bool outlap;
    }    
}
