/*
 * Keeps a short history of refuelling stops in a grid, each stop being a fuel amount and a refill
 * time, and fits refill time against amount with a straight line and with a quadratic. Both lists
 * are stored in application settings as semicolon-separated strings. The constructor loads them
 * into rows and starts a fit. Each fit saves the coefficients and the rows it used back to
 * settings. Editing either input column refits at once, and OK refits before closing. Instance
 * shares one open window, and closing clears it and saves the window bounds.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Spa24H_Evo.Properties;

namespace Spa24H_Evo
{
    public partial class FuelRigHistory : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Shared window returned by Instance; closing sets it back to null, so the next call
        /// builds a newly loaded form.
        /// </summary>
        private static FuelRigHistory istanza;

        public FuelRigHistory()
        {
            this.InitializeComponent();
            // Saved lists end with ';' (e.g. "60;45;"), so the split leaves a trailing empty item,
            // which populateGridView skips.
            string[] amounts = Settings.Default.amounts.Split(';');
            string[] refill = Settings.Default.refillTimes.Split(';');
            if (amounts.Length > 0 && refill.Length > 0)
            {
                populateGridView(amounts, refill);
            }
        }

        /// <summary>
        /// Pairs amounts and times by index, so the time array must be at least as long as the
        /// amount array, and pairs with an empty side are left out. Performance starts at 0 and is
        /// filled in by the fit started at the end.
        /// </summary>
        private void populateGridView(string[] tot, string[] time)
        {

            for (int a = 0; a < tot.Length; a++)
            {
                if (tot[a].Length > 0 && time[a].Length > 0)
                {
                    double am = Convert.ToDouble(tot[a]);
                    double tim = Convert.ToDouble(time[a]);
                    object[] row = { am, tim, 0d };
                    fuelGridView.Rows.Add(row);
                }
            }
            // Runs the Interpolate handler so the performance cells and both formula boxes match
            // the loaded rows.
            radButton3.PerformClick();

        }

        public static FuelRigHistory Instance()
        {
            if (istanza == null)
            {
                // Make the instance
                istanza = new FuelRigHistory();
            }
            return istanza;
        }
        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Restores the bounds that FormClosing saved, in the order Top;Left;Width;Height; all four
        /// items must be present and be integers.
        /// </summary>
        private void FuelRigHistory_Load(object sender, EventArgs e)
        {
            string[] crd = Settings.Default.FuelRigCoords.Split(';');
            this.Top = Convert.ToInt32(crd[0]);
            this.Left = Convert.ToInt32(crd[1]);
            this.Width = Convert.ToInt32(crd[2]);
            this.Height = Convert.ToInt32(crd[3]);

        }

        private void radButton2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Uses only rows where both cells are filled and the time is not 0. Two such rows are
        /// enough for the line and three for the quadratic; with fewer, the coefficients are stored
        /// as 0 and the box shows "Not enough points!". Every call saves settings.
        /// </summary>
        void interpolation()
        {
            double[] amounts = new double[fuelGridView.Rows.Count];
            double[] times = new double[fuelGridView.Rows.Count];
            int contatore = 0;
            foreach (GridViewRowInfo row in fuelGridView.Rows)
            {
                // A row with a time of 0 is skipped like an unfilled one.
                if (row.Cells[0].Value != null && row.Cells[1].Value != null && !DBNull.Value.Equals(row.Cells[0].Value) && !DBNull.Value.Equals(row.Cells[1].Value) && Convert.ToDecimal(row.Cells[1].Value) != 0)
                {
                    // Litres per second, rounded to 2 places, e.g. 60 / 12.5 = 4.80. The casts
                    // need the decimal columns to hold decimals.
                    row.Cells[2].Value = Math.Round((decimal)row.Cells[0].Value / (decimal)row.Cells[1].Value, 2); //litri <- secondi
                    amounts[contatore] = Convert.ToDouble(row.Cells[0].Value);
                    times[contatore] = Convert.ToDouble(row.Cells[1].Value);
                    contatore++;
                }
            }
            // Only the filled rows are points, for the fits and the saved history.
            Array.Resize(ref amounts, contatore);
            Array.Resize(ref times, contatore);
                ///////// Interpolazione lineare

                if (amounts.Length > 1)
                {
                    // x is the amount and y the time, and Fit.Line returns the intercept and then
                    // the slope. For rows (20,10), (40,18) and (60,26) it gives a = 2 and b = 0.4,
                    // shown as "0.4*x +2".
                    Tuple<double, double> p = MathNet.Numerics.Fit.Line(amounts, times);
                    double a = Math.Round(p.Item1, 3);
                    double b = Math.Round(p.Item2, 3);
                    Settings.Default.linSlope = b;
                    Settings.Default.linOffset = a;

                    string cnt = "";

                    // A negative offset carries its own minus sign, and an offset of 0 shows as
                    // "b*x 0".
                    if (a > 0)
                    {
                        cnt = b.ToString() + "*x +" + a.ToString();
                    } else
                    {
                        cnt = b.ToString() + "*x " + a.ToString();
                    }

                    radTextBoxControl1.Text = cnt;
                }
                else
                {

                    Settings.Default.linSlope = 0;
                    Settings.Default.linOffset = 0;
                    radTextBoxControl1.Text = "Not enough points!";
                }
                /////////// Interpolazione Polinomiale

                if (amounts.Length > 2)
                {
                    string cnt = "";
                    // Coefficients come back lowest order first: z[0] is the constant, z[1] the x
                    // term and z[2] the x squared term. Each is rounded to 3 places before it is
                    // shown and stored.
                    double[] z = MathNet.Numerics.Fit.Polynomial(amounts, times, 2, MathNet.Numerics.LinearRegression.DirectRegressionMethod.QR);
                    double rnd = Math.Round(z[2], 3);
                    cnt = rnd.ToString() + "*x^2 ";
                    if (Math.Round(z[1], 3) > 0)
                    {
                        cnt = cnt + "+" + Math.Round(z[1], 3).ToString() + "*x";
                    }
                    else
                    {
                        cnt = cnt + Math.Round(z[1], 3).ToString() + "*x";
                    }
                    if (Math.Round(z[0], 3) > 0)
                    {
                        cnt = cnt + "+" + Math.Round(z[0], 3).ToString();
                    }
                    else
                    {
                        cnt = cnt + Math.Round(z[0], 3).ToString();
                    }
                    radTextBoxControl2.Text = cnt;
                    Settings.Default.polySquared = Math.Round(z[2], 3);
                    Settings.Default.polyLinear = Math.Round(z[1], 3);
                    Settings.Default.polyOffset = Math.Round(z[0], 3);
                }
                else
                {
                    radTextBoxControl2.Text = "Not enough points!";
                    Settings.Default.polySquared = 0;
                    Settings.Default.polyLinear = 0;
                    Settings.Default.polyOffset = 0;
                }
                // Rebuilds the stored lists from the filled rows only, each item followed by ';',
                // so rows the filter dropped are gone the next time the form loads.
                string strAmounts = "";
                string strTime = "";
                contatore = 0;
                foreach (double a in amounts)
                {
                    strAmounts = strAmounts + a.ToString() + ";";
                    strTime = strTime + times[contatore].ToString() + ";";
                    contatore++;
                }

                Settings.Default.amounts = strAmounts;
                Settings.Default.refillTimes = strTime;
                Settings.Default.Save();
            }

        private void radButton3_Click(object sender, EventArgs e)
        {
            interpolation();
        }

        private void FuelRigHistory_FormClosing(object sender, FormClosingEventArgs e)
        {
            istanza = null;
            
            Settings.Default.FuelRigCoords = this.Top.ToString() + ";" +
                    this.Left.ToString() + ";" +
                    this.Width.ToString() + ";" +
                    this.Height.ToString();
            Settings.Default.Save();
        }

        /// <summary>
        /// Refits and saves before closing, and closing then saves the window bounds.
        /// </summary>
        private void radButton1_Click(object sender, EventArgs e)
        {
            radButton3.PerformClick();
            this.Close();
        }

        private void fuelGridView_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Refits when an amount or a time changes and the other cell in the same row is not null.
        /// RowIndex -1 is excluded, and edits to the performance column are ignored.
        /// </summary>
        private void fuelGridView_CellValueChanged(object sender, Telerik.WinControls.UI.GridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex != -1)
            {
                if (fuelGridView.Rows[e.RowIndex].Cells[1].Value != null)
                { //amounts è la quantità, times è la durata del rifornimento
                    interpolation();
                }
            }
            else if (e.ColumnIndex == 1 && e.RowIndex != -1)
            {
                if (fuelGridView.Rows[e.RowIndex].Cells[0].Value != null)
                {
                    interpolation();
                }
            }
            else
                return;
        }

    }
}
