/*
 * Holds one driver's settings and running figures; the times that Config fills in are in
 * milliseconds. Clone makes a shallow copy, so the copy and the original share the same InHours
 * and OutHours lists.
 */
using System;
using System.Collections.Generic;

namespace Spa24H_Evo
{
    [Serializable()]
    public class Driver : ICloneable
    {
        public String driverName;
        public int bestLap;
        public double driverCons;
        public Boolean drivStart;
        public int drivConsStints;
        public int drivAvgLaptimeDry;
        public int drivAvgLaptimeWet;
        public int maxStintTime;
        public int minStintTime;
        public int maxDrivingTime;
        public int minDrivingTime;
        public int minRestTime;
        public int actualDrivTime;
        public String drivRank;
        public double driverCoeff;

        public List<int> InHours;
        public List<int> OutHours;

        public int colore;

        public object Clone()
        {
            return this.MemberwiseClone();
        }


    }
}
