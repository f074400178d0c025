/*
 * Holds the race, driver, pit-window, fuel and competitor settings read from an INI file, and
 * writes edited grids back to it. LoadConfFile builds new lists and sets the fields. Race rows
 * RowN map by index to the scalar fields, drivers come from numbered keys such as Driv0 or
 * DrivBest0, and the fuel and competitor values are ';'-separated lists. SaveConfFile loads the
 * same file, writes the race grid and the drivers grid into it, and updates the matching fields
 * and Driver objects in place. It needs listaPiloti to exist, and only LoadConfFile creates it
 * here. Driver times are kept in milliseconds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;

namespace Spa24H_Evo
{
    public class Config
    {
        /// <summary>
        /// Race parameters, each set from one race-table row by the index switch in LoadConfFile
        /// and SaveConfFile, for example row 12 to FuelSafety and row 0 to RaceLengthTime, with
        /// numbers read in invariant culture.
        /// </summary>
        public double FuelSafety;
        public double FullTank;
        public String RaceLengthTime;
        public int RaceLengthLaps;
        public int DrivingLimitKm;
        public int TrackLength;
        public double StartTank;
        public int TyresChangeTime;
        public double FuelAlarm;
        public int TrackLengthInPitlane;
        public int PitlaneLength;
        public double PitSpeed;
        public double FCYSpeed;
        public double WeightEffect;
        public int PitEntryCost;
        public bool ChangeDriver;
        public double FuelRigPerformance;
        public int RaceLengthKM;
        public String DrivingMinTime;
        public int StintsOnTyres;
        public double SafetyCarFuelCons;
        public double InGridLaunch;
        public double EndFuelSafety;
        public double refuelCost;
        public int PitCost;


        private string decSep = CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator;
        /// <summary>
        /// The invariant time separator is ':'; it joins a zero-hour prefix to the best-lap text so
        /// the text parses as hours, minutes and seconds.
        /// </summary>
        private string timeSep = CultureInfo.InvariantCulture.DateTimeFormat.TimeSeparator;

        /// <summary>
        /// deltaTank and TyreDrop are race rows 26 and 5, set by the same switches as the fields
        /// above.
        /// </summary>
        public double deltaTank;
        public double TyreDrop;
        public DateTime oraStart;

        /// <summary>
        /// Drivers in key order Driv0, Driv1 and so on, and on save in drivers-grid row order;
        /// SaveConfFile resizes the list to the row count.
        /// </summary>
        public List<Driver> listaPiloti;

        /// <summary>
        /// One label and one tag per race row, taken from RowN in RaceTableLabels and
        /// RaceTableTags; only LoadConfFile fills them.
        /// </summary>
        public List<string> labels;
        public List<string> tags;

        public int pitStart;
        public int pitClose;
        public bool pitWindowEnabled;

        /// <summary>
        /// Fuel mix values and their lap times, filled in order from the ';'-separated Mix and Perf
        /// keys of the Fuel section; slots past the last listed item keep 0 and TimeSpan.Zero.
        /// </summary>
        public double[] Mix = new double[10];
        public TimeSpan[] perf = new TimeSpan[10];

        /// <summary>
        /// Competitor numbers from Competitors/Nums; ListaStintComp gets one empty list per number,
        /// so the two lists share indexes, while CompetitorsStints is parsed separately.
        /// </summary>
        public List<short> Competitors;
        public List<int> CompetitorsStints;
        public List<List<int>> ListaStintComp;
        public List<List<byte>> ListaLavoriComp;

        /// <summary>
        /// Reads every section used below and replaces the lists on each call. A Convert call on
        /// unreadable text throws and stops the load. The exception is competitor stints, where a
        /// bad entry is reported in a message box and skipped.
        /// </summary>
        public void LoadConfFile(string FileName)
        {
            IniFile MyIni = new IniFile();
            MyIni.Load(FileName);

            // RaceTable/RaceData gives how many RowN keys to read; with 0, every scalar race field
            // keeps the value it had before the call.
            int RowsNum = Convert.ToInt32(MyIni.GetKeyValue("RaceTable", "RaceData"), CultureInfo.InvariantCulture);

            labels = new List<string>(RowsNum);
            tags = new List<string>(RowsNum);
            ListaStintComp = new List<List<int>>();


            string s;
            for (int i = 0; i < RowsNum; i++)
            {
                // The same key, such as Row3, names the value, the label and the tag of one row.
                string row = "Row" + i.ToString();
                s = MyIni.GetKeyValue("RaceTableData", row);

                labels.Insert(i, MyIni.GetKeyValue("RaceTableLabels", row));
                tags.Insert(i, MyIni.GetKeyValue("RaceTableTags", row));

                // The row index picks the field; rows 0 to 26 are mapped and any later row only
                // adds a label and a tag. This mapping must match the switch in SaveConfFile,
                // which writes rows back by grid index.
                switch (i)
                {
                    case 12:
                        FuelSafety = Convert.ToDouble(s, CultureInfo.InvariantCulture);
                        break;
                    case 10:
                        FullTank = Convert.ToDouble(s, CultureInfo.InvariantCulture);
                        break;
                    case 0:
                        // Rows 0 and 9 are kept as the raw row text, without conversion.
                        RaceLengthTime = s;
                        break;
                    case 1:
                        RaceLengthLaps = Convert.ToInt32(s, CultureInfo.InvariantCulture);
                        break;
                    case 8:
                        DrivingLimitKm = Convert.ToInt32(s, CultureInfo.InvariantCulture);
                        break;
                    case 7:
                        TrackLength = Convert.ToInt32(s, CultureInfo.InvariantCulture);
                        break;
                    case 11:
                        StartTank = Convert.ToDouble(s, CultureInfo.InvariantCulture);
                        break;
                    case 19:
                        TyresChangeTime = Convert.ToInt32(s, CultureInfo.InvariantCulture);
                        break;
                    case 20:
                        FuelAlarm = Convert.ToDouble(s, CultureInfo.InvariantCulture);
                        break;
                    case 6:
                        WeightEffect = Convert.ToDouble(s, CultureInfo.InvariantCulture);
                        break;
                    case 4:
                        PitEntryCost = Convert.ToInt32(s, CultureInfo.InvariantCulture);
                        break;
                    case 18:
                        // Convert.ToBoolean accepts 'True' or 'False' in any letter case and
                        // throws on other text.
                        ChangeDriver = Convert.ToBoolean(s);
                        break;
                    case 16:
                        FuelRigPerformance = Convert.ToDouble(s, CultureInfo.InvariantCulture);
                        break;
                    case 2:
                        RaceLengthKM = Convert.ToInt32(s, CultureInfo.InvariantCulture);
                        break;
                    case 9:
                        DrivingMinTime = s;
                        break;
                    case 17:
                        StintsOnTyres = Convert.ToInt32(s, CultureInfo.InvariantCulture);
                        break;
                    case 15:
                        SafetyCarFuelCons = Convert.ToDouble(s, CultureInfo.InvariantCulture);
                        break;
                    case 14:
                        InGridLaunch = Convert.ToDouble(s, CultureInfo.InvariantCulture);
                        break;
                    case 13:
                        EndFuelSafety = Convert.ToDouble(s, CultureInfo.InvariantCulture);
                        break;
                    case 3:
                        PitCost = Convert.ToInt32(s, CultureInfo.InvariantCulture);
                        break;
                    case 5:
                        TyreDrop = Convert.ToDouble(s, CultureInfo.InvariantCulture);
                        break;
                    case 21:
                        PitSpeed = Convert.ToDouble(s, CultureInfo.InvariantCulture);
                        break;
                    case 22:
                        FCYSpeed = Convert.ToDouble(s, CultureInfo.InvariantCulture);
                        break;
                    case 23:
                        TrackLengthInPitlane = Convert.ToInt32(s, CultureInfo.InvariantCulture);
                        break;
                    case 24:
                        PitlaneLength = Convert.ToInt32(s, CultureInfo.InvariantCulture);
                        break;
                    case 25:
                        refuelCost = Convert.ToDouble(s, CultureInfo.InvariantCulture);
                        break;
                    case 26:
                        deltaTank = Convert.ToDouble(s, CultureInfo.InvariantCulture);
                        break;
                    default:
                        break;
                }
            }

            //Drivers
            listaPiloti = new List<Driver>();

            {
                // DriversNum is written by SaveConfFile as the drivers-grid row count and sets how
                // many numbered key groups are read.
                int PilNum = Convert.ToInt32(MyIni.GetKeyValue("DriversTable", "DriversNum"));

                for (int i = 0; i < PilNum; i++)
                {
                    Driver pil = new Driver();
                    string myStr = "Driv" + i.ToString();
                    // Names are stored upper-case, as SaveConfFile also writes them.
                    pil.driverName = MyIni.GetKeyValue("DriversTableData", myStr).ToUpper();
                    myStr = "DrivRank" + i.ToString();
                    pil.drivRank = MyIni.GetKeyValue("DriversTableData", myStr);
                    myStr = "DrivBest" + i.ToString();
                    string bb = MyIni.GetKeyValue("DriversTableData", myStr);
                    TimeSpan b = new TimeSpan();
                    // The best lap is given as minutes and seconds, so zero hours go in front:
                    // '2:17.345' becomes '00:2:17.345', which is 137345 ms. If parsing fails,
                    // TryParse sets b to zero and bestLap becomes 0.
                    s = "00" + timeSep + bb;
                    TimeSpan.TryParse(s, CultureInfo.InvariantCulture, out b);
                    pil.bestLap = (int)b.TotalMilliseconds;
                    myStr = "DrivCons" + i.ToString();
                    pil.driverCons = Convert.ToDouble(MyIni.GetKeyValue("DriversTableData", myStr), CultureInfo.InvariantCulture);
                    myStr = "DrivStart" + i.ToString();
                    pil.drivStart = Convert.ToBoolean(MyIni.GetKeyValue("DriversTableData", myStr));
                    myStr = "DrivConsStints" + i.ToString();
                    pil.drivConsStints = Convert.ToInt32(MyIni.GetKeyValue("DriversTableData", myStr), CultureInfo.InvariantCulture);
                    myStr = "DrivMaxStintTime" + i.ToString();
                    s = MyIni.GetKeyValue("DriversTableData", myStr);
                    // The literal '24:00:00' becomes one day, 86400000 ms; other text that
                    // TryParse rejects gives 0. The same rule holds for the four limits below.
                    if (s.Equals("24:00:00"))
                    {
                        pil.maxStintTime = 24 * 3600 * 1000;
                    }
                    else
                    {
                        TimeSpan.TryParse(s, CultureInfo.InvariantCulture, out b);
                        pil.maxStintTime = (int)b.TotalMilliseconds;

                    }
                    myStr = "DrivMinStintTime" + i.ToString();
                    s = MyIni.GetKeyValue("DriversTableData", myStr);
                    if (s.Equals("24:00:00"))
                    {
                        pil.minStintTime = 24 * 3600 * 1000;
                    }
                    else
                    {
                        TimeSpan.TryParse(s, CultureInfo.InvariantCulture, out b);
                        pil.minStintTime = (int)b.TotalMilliseconds;

                    }
                    myStr = "DrivMaxDrivingTime" + i.ToString();
                    s = MyIni.GetKeyValue("DriversTableData", myStr);
                    if (s.Equals("24:00:00"))
                    {
                        pil.maxDrivingTime = 24 * 3600 * 1000;
                    }
                    else
                    {
                        TimeSpan.TryParse(s, CultureInfo.InvariantCulture, out b);
                        pil.maxDrivingTime = (int)b.TotalMilliseconds;

                    }
                    myStr = "DrivMinDrivingTime" + i.ToString();
                    s = MyIni.GetKeyValue("DriversTableData", myStr);
                    if (s.Equals("24:00:00"))
                    {
                        pil.minDrivingTime = 24 * 3600 * 1000;
                    }
                    else
                    {
                        TimeSpan.TryParse(s, CultureInfo.InvariantCulture, out b);
                        pil.minDrivingTime = (int)b.TotalMilliseconds;

                    }
                    myStr = "DrivMinRestTime" + i.ToString();
                    s = MyIni.GetKeyValue("DriversTableData", myStr);
                    if (s.Equals("24:00:00"))
                    {
                        pil.minRestTime = 24 * 3600 * 1000;
                    }
                    else
                    {
                        TimeSpan.TryParse(s, CultureInfo.InvariantCulture, out b);
                        pil.minRestTime = (int)b.TotalMilliseconds;

                    }



                    // Drivers are added in key order, so listaPiloti[i] comes from the keys
                    // numbered i.
                    listaPiloti.Add(pil);
                }
            }

            // PitStart and PitClose are read as integers in invariant culture, next to the Enable
            // flag.
            pitWindowEnabled=Convert.ToBoolean(MyIni.GetKeyValue("PitWindow", "Enable"));
            pitStart = Convert.ToInt32(MyIni.GetKeyValue("PitWindow", "PitStart"), CultureInfo.InvariantCulture);
            pitClose = Convert.ToInt32(MyIni.GetKeyValue("PitWindow", "PitClose"), CultureInfo.InvariantCulture);

            //Fuel Mix
            string[] t = MyIni.GetKeyValue("Fuel", "Mix").Split(';');
            // j walks the Mix array in step with the list items, so '1.0;0.95' sets Mix[0] to 1.0
            // and Mix[1] to 0.95.
            int j = 0;
            foreach (string n in t)
            {
                Mix[j] = Convert.ToDouble(n, CultureInfo.InvariantCulture);
                j++;
            }

            string[] tp = MyIni.GetKeyValue("Fuel", "Perf").Split(';');
            j = 0;
            foreach (string n in tp)
            {
                // Each Perf item is trimmed and read as minutes, seconds and milliseconds, so '
                // 1:58.250' gives 1 min 58.250 s; an item that does not fit the pattern sets that
                // slot to TimeSpan.Zero and raises no error.
                TimeSpan.TryParseExact(n.Trim(), @"m\:ss\.fff", null, out perf[j]);

                j++;
            }

            //Competitors
            Competitors = new List<short>();

            string[] tc = MyIni.GetKeyValue("Competitors", "Nums").Split(';');
            foreach (string n in tc)
            {
                // Each number is read as a short in invariant culture, and the matching empty
                // stint list is added in the same pass to keep the indexes aligned.
                Competitors.Add(Convert.ToInt16(n, CultureInfo.InvariantCulture));
                ListaStintComp.Add(new List<int>());
            }

            this.CompetitorsStints = new List<int>();

            string[] tcs = MyIni.GetKeyValue("Competitors", "Stints").Split(';');
            j = 0;
            foreach (string n in tcs)
            {
                // A bad entry is reported and left out, so CompetitorsStints then holds fewer
                // items than the key lists.
                try
                {
                    CompetitorsStints.Add(Convert.ToInt32(n, CultureInfo.InvariantCulture));
                }
                catch (Exception)
                {
                    MessageBox.Show("Competitor number is not in the correct format");
                }
            }

        }

        /// <summary>
        /// A driver's time from the grid. "24:00:00" is a full day, as on load, where Parse alone
        /// would give 24 days; other text that Parse cannot read throws.
        /// </summary>
        private static int Milliseconds(string time)
        {
            // For example, '1:30:00' gives 5400000 ms, and '24:00:00' gives 86400000 ms.
            return time.Equals("24:00:00") ? 24 * 3600 * 1000 : (int)TimeSpan.Parse(time).TotalMilliseconds;
        }

        /// <summary>
        /// Writes the race grid d and the drivers grid dDrivers into FileName and updates the
        /// fields and listaPiloti to match. Cell 0 of each race row is its value. Driver cells 0 to
        /// 9 are name, best lap, rank, DrivCons, DrivStart, DrivConsStints, then max and min stint
        /// time and max and min driving time.
        /// </summary>
        public void SaveConfFile(DataGridView d, DataGridView dDrivers, String FileName)
        {
            //Race Table

            DataGridViewRowCollection rr = d.Rows;

            // The existing file is loaded first and the keys below are set over its contents;
            // nothing here writes the label, tag, pit-window, fuel or competitor keys.
            IniFile MyIni = new IniFile();
            MyIni.Load(FileName);

            foreach (DataGridViewRow r in rr)
            {
                string row = "Row";
                // A row's grid index is its key number: row 3 goes to Row3 and, through the switch
                // below, to PitCost, the same mapping LoadConfFile uses.
                string myStr = row + r.Index.ToString();
                // Each race row needs a value in cell 0; its text is saved as shown and then
                // converted for the field.
                string s = r.Cells[0].Value.ToString();
                MyIni.SetKeyValue("RaceTableData", myStr, s);

                switch (r.Index)
                {
                    case 12:
                        FuelSafety = Convert.ToDouble(s, CultureInfo.InvariantCulture);
                        break;
                    case 10:
                        FullTank = Convert.ToDouble(s, CultureInfo.InvariantCulture);
                        break;
                    case 0:
                        RaceLengthTime = s;
                        break;
                    case 1:
                        RaceLengthLaps = Convert.ToInt32(s, CultureInfo.InvariantCulture);
                        break;
                    case 8:
                        DrivingLimitKm = Convert.ToInt32(s, CultureInfo.InvariantCulture);
                        break;
                    case 7:
                        TrackLength = Convert.ToInt32(s, CultureInfo.InvariantCulture);
                        break;
                    case 11:
                        StartTank = Convert.ToDouble(s, CultureInfo.InvariantCulture);
                        break;
                    case 19:
                        TyresChangeTime = Convert.ToInt32(s, CultureInfo.InvariantCulture);
                        break;
                    case 20:
                        FuelAlarm = Convert.ToDouble(s, CultureInfo.InvariantCulture);
                        break;
                    case 6:
                        WeightEffect = Convert.ToDouble(s, CultureInfo.InvariantCulture);
                        break;
                    case 4:
                        PitEntryCost = Convert.ToInt32(s, CultureInfo.InvariantCulture);
                        break;
                    case 18:
                        ChangeDriver = Convert.ToBoolean(s);
                        break;
                    case 16:
                        FuelRigPerformance = Convert.ToDouble(s, CultureInfo.InvariantCulture);
                        break;
                    case 2:
                        RaceLengthKM = Convert.ToInt32(s, CultureInfo.InvariantCulture);
                        break;
                    case 9:
                        DrivingMinTime = s;
                        break;
                    case 17:
                        StintsOnTyres = Convert.ToInt32(s, CultureInfo.InvariantCulture);
                        break;
                    case 15:
                        SafetyCarFuelCons = Convert.ToDouble(s, CultureInfo.InvariantCulture);
                        break;
                    case 14:
                        InGridLaunch = Convert.ToDouble(s, CultureInfo.InvariantCulture);
                        break;
                    case 13:
                        EndFuelSafety = Convert.ToDouble(s, CultureInfo.InvariantCulture);
                        break;
                    case 3:
                        PitCost = Convert.ToInt32(s, CultureInfo.InvariantCulture);
                        break;
                    case 5:
                        TyreDrop = Convert.ToDouble(s, CultureInfo.InvariantCulture);
                        break;
                    case 21:
                        PitSpeed = Convert.ToDouble(s, CultureInfo.InvariantCulture);
                        break;
                    case 22:
                        FCYSpeed = Convert.ToDouble(s, CultureInfo.InvariantCulture);
                        break;
                    case 23:
                        TrackLengthInPitlane = Convert.ToInt32(s, CultureInfo.InvariantCulture);
                        break;
                    case 24:
                        PitlaneLength = Convert.ToInt32(s, CultureInfo.InvariantCulture);
                        break;
                    case 25:
                        refuelCost = Convert.ToDouble(s, CultureInfo.InvariantCulture);
                        break;
                    case 26:
                        deltaTank = Convert.ToDouble(s, CultureInfo.InvariantCulture);
                        break;
                    default:
                        break;
                }
            }


            //Drivers
            DataGridViewRowCollection rrr = dDrivers.Rows;

            // The driver list grows or shrinks to the grid's row count, so ElementAt below finds an
            // entry for every row.
            while (rrr.Count > listaPiloti.Count)
            {
                // New entries go at the end and get their values from the last grid rows in the
                // loop below.
                listaPiloti.Add(new Driver());
            }
            // Entries are removed from the end, so the drivers kept are those of the first rows,
            // along with their loaded minRestTime.
            while (rrr.Count < listaPiloti.Count && listaPiloti.Count > 0)
            {
                listaPiloti.RemoveAt(listaPiloti.Count - 1);
            }

            // LoadConfFile reads this count back to know how many driver key groups to read.
            MyIni.SetKeyValue("DriversTable", "DriversNum", rrr.Count.ToString());

            // drNum counts rows in order, so it equals r.Index and points at this row's driver.
            int drNum=0;
            foreach (DataGridViewRow r in rrr)
            {
                String myStr = "Driv";
                // The name is upper-cased both in the file and in the Driver object.
                string s = r.Cells[0].Value.ToString();
                MyIni.SetKeyValue("DriversTableData", myStr + r.Index.ToString(), s.ToUpper());

                myStr = "DrivBest";
                MyIni.SetKeyValue("DriversTableData", myStr + r.Index.ToString(), r.Cells[1].Value.ToString());

                // Rank and rest time are written too, so a later driver never reads those left by
                // one removed before.
                myStr = "DrivRank";
                // Rank is the only cell here allowed to be empty; an empty rank is written as an
                // empty string.
                MyIni.SetKeyValue("DriversTableData", myStr + r.Index.ToString(), r.Cells[2].Value?.ToString() ?? "");

                myStr = "DrivMinRestTime";
                // Min rest time has no grid column and is copied from the driver as loaded.
                // TimeSpan.ToString gives '00:00:00' for a new driver's 0 and '1.00:00:00' for a
                // full day, which LoadConfFile's TryParse reads back as 86400000 ms.
                MyIni.SetKeyValue("DriversTableData", myStr + r.Index.ToString(), TimeSpan.FromMilliseconds(listaPiloti.ElementAt(drNum).minRestTime).ToString());

                myStr = "DrivCons";
                MyIni.SetKeyValue("DriversTableData", myStr + r.Index.ToString(), r.Cells[3].Value.ToString());

                myStr = "DrivStart";
                MyIni.SetKeyValue("DriversTableData", myStr + r.Index.ToString(), r.Cells[4].Value.ToString());

                myStr = "DrivConsStints";
                MyIni.SetKeyValue("DriversTableData", myStr + r.Index.ToString(), r.Cells[5].Value.ToString());

                myStr = "DrivMaxStintTime";
                MyIni.SetKeyValue("DriversTableData", myStr + r.Index.ToString(), r.Cells[6].Value.ToString());

                myStr = "DrivMinStintTime";
                MyIni.SetKeyValue("DriversTableData", myStr + r.Index.ToString(), r.Cells[7].Value.ToString());

                myStr = "DrivMaxDrivingTime";
                MyIni.SetKeyValue("DriversTableData", myStr + r.Index.ToString(), r.Cells[8].Value.ToString());

                myStr = "DrivMinDrivingTime";
                MyIni.SetKeyValue("DriversTableData", myStr + r.Index.ToString(), r.Cells[9].Value.ToString());



                // The best lap gets the same zero-hour prefix as on load, so '1:59.800' gives
                // 119800 ms; here Parse throws on text it cannot read instead of giving 0.
                TimeSpan bLap = TimeSpan.Parse("00:" + r.Cells[1].Value.ToString());
                listaPiloti.ElementAt(drNum).bestLap = (int)bLap.TotalMilliseconds;
                listaPiloti.ElementAt(drNum).drivConsStints = Convert.ToInt32(r.Cells[5].Value.ToString(), CultureInfo.InvariantCulture);
                listaPiloti.ElementAt(drNum).driverName = s.ToUpper();
                listaPiloti.ElementAt(drNum).driverCons = Convert.ToDouble(r.Cells[3].Value.ToString(), CultureInfo.InvariantCulture);
                listaPiloti.ElementAt(drNum).drivStart = Convert.ToBoolean(r.Cells[4].Value.ToString(), CultureInfo.InvariantCulture);
                // The time limits go through Milliseconds, so '24:00:00' means one day here, as it
                // does on load.
                listaPiloti.ElementAt(drNum).maxStintTime = Milliseconds(r.Cells[6].Value.ToString());
                listaPiloti.ElementAt(drNum).minStintTime = Milliseconds(r.Cells[7].Value.ToString());
                listaPiloti.ElementAt(drNum).maxDrivingTime = Milliseconds(r.Cells[8].Value.ToString());
                listaPiloti.ElementAt(drNum).minDrivingTime = Milliseconds(r.Cells[9].Value.ToString());

                drNum++;
            }

            // Save runs only if every row converted without an exception; after a failure the file
            // is not written, but fields set before the failure keep their new values.
            MyIni.Save(FileName);
        }
    }
}
