/*
 * Floating window that draws a track outline from a binary map file and moves a yellow dot along
 * it, showing where the car should be in the current lap. DrawGraph reads two coordinate blocks,
 * rotates them by the saved angle, resamples them with Interpolation, paints the outline once into
 * Background and keeps the matrix from map units to pixels. On each timer1 tick, MuoviMacchina
 * turns the time since the last lap, over the predicted lap time, into an index in that point list
 * and paints the dot on a copy of Background. The main form drives it through Instance, RaceStart
 * and Update.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using Telerik.WinControls.UI;
using System.IO;
using RectangleAnnotation = System.Windows.Forms.DataVisualization.Charting.RectangleAnnotation;

namespace Spa24H_Evo
{
    public partial class Track : RadForm
    {
        /// <summary>
        /// Win32-style rectangle given by its edge coordinates rather than by a position and size.
        /// </summary>
        public struct RECT
        {
            public int Left;        // x position of upper-left corner
            public int Top;         // y position of upper-left corner
            public int Right;       // x position of lower-right corner
            public int Bottom;      // y position of lower-right corner
        }

        #region Track Angle
        double angoloPista;
        #endregion


        static int DIMMARELLIARTAX3 = 500;  // Number of points contained in the .crt file
        /// <summary>
        /// Extra floats that follow the 500 points in each axis block. DrawGraph reads and drops
        /// them so the second block starts at the right offset.
        /// </summary>
        static int CAMPIDASALTAREARTAX3 = 11;

        Graphics palla;

        /// <summary>
        /// Last floats read by ApriFileMappa. DrawGraph uses its own locals with the same names.
        /// </summary>
        float X;
        float Y;

        #region Data points of last lap
        // Sono le tre variabili che mi compariranno in visualizzazione
        DateTime lastHour = new DateTime();
        int lastLap = 0;
        /// <summary>
        /// Expected lap duration in milliseconds. MuoviMacchina divides elapsed milliseconds by it.
        /// </summary>
        int predictedLapTime = 0;

        #endregion

        #region Max And Min points X and Y from Map
        /// <summary>
        /// DrawGraph first fills these bounds from the raw points. It then resets and refills them
        /// from the rotated points, and those values set the visible area and the dot size.
        /// </summary>
        float MaxEdX;
        float MinEdX;
        float MaxEdY;
        float MinEdY;
        float LatoEdX;
        float LatoEdY;
        float LatoEdMappa;
        #endregion

        #region Message events
        /// <summary>
        /// Win32 WM_SIZING message number and the edge codes it reports in wParam.
        /// </summary>
        const Int32 WM_SIZING = 532;

        const Int32 WMSZ_LEFT = 1;
        const Int32 WMSZ_RIGHT = 2;
        const Int32 WMSZ_TOP = 3;
        const Int32 WMSZ_BOTTOM = 6;
        #endregion

        /// <summary>
        /// Holds the centring offsets for the rotation first. It is then replaced by the visible
        /// map area that Transform maps onto the bitmap.
        /// </summary>
        RectangleF rect;

        /// <summary>
        /// Every float of one axis block fits.
        /// </summary>
        double[] xMap = new double[DIMMARELLIARTAX3 + CAMPIDASALTAREARTAX3];
        double[] yMap = new double[DIMMARELLIARTAX3 + CAMPIDASALTAREARTAX3];

        private string TrackFile = "";

        /// <summary>
        /// True only after DrawGraph has finished building Points, Transform and Background.
        /// MuoviMacchina draws nothing while it is false.
        /// </summary>
        private bool mappaCaricata = false;

        private int NumeroMassimoPuntiMappa = 0;

        // Parametri di generazione della mappa con l'evoluzione del tempo
        Config configurazione;

        // Timer di apertura pit
        int pitAperti = 0;
        /// <summary>
        /// Pit opening and closing times copied from Config, in minutes (UpdateConf multiplies them
        /// by 60 to get seconds).
        /// </summary>
        int pitChiusi = 0;
        /// <summary>
        /// Seconds since configurazione.oraStart, refreshed by timer2.
        /// </summary>
        int TimeElapsed = 0;

        Form1 parent;

        /// <summary>
        /// Slider hosted in the context menu. Its value, 0 to 360, is the map rotation in degrees.
        /// </summary>
        TrackBarMenuItem trackRot = new TrackBarMenuItem();

        #region Interpolazione spline nella mappa
        DateTime Adesso;
        

        /// <summary>
        /// Outline drawn without the dot, at picGraph's size. Every frame starts from a clone of
        /// it.
        /// </summary>
        Bitmap Background;

        /// <summary>
        /// Dot diameter in map units, because it is drawn under Transform. DrawGraph resets it from
        /// the map size, and the plus and minus keys change it in steps of 10.
        /// </summary>
        float pallaWidth = 60;
        float pallaHeight = 60;

        /// <summary>
        /// Rotated, resampled track points in map units; DrawGraph leaves 4970 of them. The dot
        /// position is an index into this list.
        /// </summary>
        private List<PointF> Points;
        /// <summary>
        /// Maps map units to picGraph pixels with y pointing up. The outline drawing and every dot
        /// frame share it.
        /// </summary>
        private Matrix Transform;

        private int AtomPoint;
        #endregion

        #region Screen
        ToolStripItem trColor;
        ToolStripItem backColor;
        ToolStripItem trackMappa;
        ToolStripItem generateMap;
        ToolStripItem rotateTrack;
        #endregion

        #region Dichiarazioni eventi touch
        /// <summary>
        /// The single open window. Instance sets it, and closing the window clears it.
        /// </summary>
        private static Track istanza;
        #endregion

        #region Singleton Track
        /// <summary>
        /// Private, so windows come only from Instance. If a race is already running, the dot
        /// starts at once from the given lap time and last lap time.
        /// </summary>
        private Track(string fileName, Form1 f, bool raceStarted, Config c, int tempo, DateTime ultimaOraGiro)
        {
            InitializeComponent();

            this.DoubleBuffered = true;

            configurazione = c;
            parent = f;

            //prendo il valore delle variabili per la preparazione temporale della pit window
            pitAperti = configurazione.pitStart;
            pitChiusi = configurazione.pitClose;
            
            // Context menu with a map loader, track and background colours, and a rotation slider.
            ContextMenuStrip mappaMenu = new System.Windows.Forms.ContextMenuStrip();

            trackMappa = mappaMenu.Items.Add("Load Track Map");
            mappaMenu.Items.Add("-");
            trColor = mappaMenu.Items.Add("Track Color");
            backColor = mappaMenu.Items.Add("Background color");
            rotateTrack = mappaMenu.Items.Add("Rotate map");
            
            mappaMenu.Items.Add(trackRot);

            this.trackRot.trackBar.Minimum = 0;
            this.trackRot.trackBar.Maximum = 360;
            this.trackRot.trackBar.ValueChanged += trackRot_ValueChanged;

            // Loading through this item calls ApriFileMappa and stores the name. The outline comes
            // from DrawGraph, which reads the stored name on the next load, resize, colour or
            // rotation change.
            trackMappa.Click += chart1_DoubleClick;
            trColor.Click += trColor_Click;
            backColor.Click += backColor_Click;
            this.ContextMenuStrip = mappaMenu;

            onLoad = false;

            if (raceStarted)
            {
                this.timer1.Enabled = true;
                this.predictedLapTime = tempo;
                this.lastLap = tempo;
                this.lastHour = ultimaOraGiro;
            }

        }

        /// <summary>
        /// Saves the chosen track colour and redraws at once if a map file is remembered. Cancel
        /// changes nothing.
        /// </summary>
        private void trColor_Click(object sender, EventArgs e)
        {
            ColorDialog cd = new ColorDialog();
            if (cd.ShowDialog() == DialogResult.OK)
            {
                Properties.Settings.Default.colorePista = cd.Color;
                Properties.Settings.Default.Save();
                if(Properties.Settings.Default.TrackFileName.Length > 0)
                {
                    DrawGraph(Properties.Settings.Default.TrackFileName, Properties.Settings.Default.coloreSfondo, Properties.Settings.Default.colorePista, angoloPista);
                }
            }
        }


        /// <summary>
        /// Each slider move stores the angle and redraws the whole map, reread from disk. With no
        /// saved map file the move is ignored and angoloPista keeps its value.
        /// </summary>
        private void trackRot_ValueChanged(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.TrackFileName.Length > 0)
            {
                angoloPista = this.trackRot.trackBar.Value;
                //rotazione Osservazione in base all'angolo impostato nel menù conyestuale
                Properties.Settings.Default.angoloRotazionePista = angoloPista;
                Properties.Settings.Default.Save();

                DrawGraph(Properties.Settings.Default.TrackFileName, Properties.Settings.Default.coloreSfondo, Properties.Settings.Default.colorePista, angoloPista);
            }
        }

        /// <summary>
        /// Same flow as trColor_Click, for the background colour. DrawGraph also applies that
        /// colour to the form.
        /// </summary>
        private void backColor_Click(object sender, EventArgs e)
        {
            ColorDialog cd = new ColorDialog();
            if (cd.ShowDialog() == DialogResult.OK)
            {
                Properties.Settings.Default.coloreSfondo = cd.Color;
                Properties.Settings.Default.Save();
                if (Properties.Settings.Default.TrackFileName.Length > 0)
                {
                    DrawGraph(Properties.Settings.Default.TrackFileName, Properties.Settings.Default.coloreSfondo, Properties.Settings.Default.colorePista, angoloPista);
                }
            }
        }

        #endregion

        /// <summary>
        /// Returns the open window, creating it on the first call. While it exists, later calls
        /// return it unchanged and their arguments have no effect.
        /// </summary>
        public static Track Instance(string fileName, Form1 f, bool raceStarted, Config c, int tempo,  DateTime ultimaOraGiro)
        {
            if (istanza == null)
            {
                istanza = new Track(fileName, f, raceStarted, c, tempo, ultimaOraGiro);
            }
            return istanza;
        }

        #region Caricamento File di mappa
        /// <summary>
        /// Reads a .crt map into xMap and yMap, each float scaled by 1000, keeping both 511-float
        /// blocks. A name without .crt is opened and closed with no data read. A short file makes
        /// BitConverter throw, and the message is shown in a box.
        /// </summary>
        public void ApriFileMappa(string fileName)
        {
            int i;

            double maxX = 0;
            double minX = 0;
            double maxY = 0;
            double minY = 0;

            // The start values lie beyond any expected coordinate, so the first point replaces
            // both bounds.
            maxX = -100000;
            minX = 1000000;
            maxY = -100000;
            minY = 1000000;
            
            FileStream src = null;
            try
            {
                src = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                BinaryReader br = new BinaryReader(src);

                if (fileName.Contains(".crt"))
                {
                    // Set to 500 here; MuoviMacchina sets it to 4970 on every tick.
                    NumeroMassimoPuntiMappa = Track.DIMMARELLIARTAX3;
                    byte[] Buffer = new byte[4];
                    for (i = 0; i < Track.DIMMARELLIARTAX3 + Track.CAMPIDASALTAREARTAX3; i++)
                    {
                        Buffer = br.ReadBytes(4);
                        X = BitConverter.ToSingle(Buffer, 0);
                        xMap[i] = X * 1000;

                        // MAX e MIN
                        if (xMap[i] > maxX)
                            maxX = xMap[i];

                        if (xMap[i] < minX)
                            minX = xMap[i];
                    }

                    for (i = 0; i < (Track.DIMMARELLIARTAX3 + Track.CAMPIDASALTAREARTAX3); i++)
                    {
                        Buffer = br.ReadBytes(4);
                        Y = BitConverter.ToSingle(Buffer, 0);
                        yMap[i] = Y * 1000;

                        // MAX e MIN
                        if (yMap[i] > maxY)
                            maxY = yMap[i];

                        if (yMap[i] < minY)
                            minY = yMap[i];
                    }

                    
                }

                br.Close();
                src.Close();

                RectangleAnnotation ra = new RectangleAnnotation();
                ra.Text = "FL";
                ra.Font = new Font("Arial", 14F, FontStyle.Regular);
                ra.AnchorOffsetY = 0.5;
                ra.Visible = true;
                ra.BackColor = Color.Transparent;
                ra.ForeColor = Color.White;
                ra.LineColor = Color.Transparent;
                ra.SmartLabelStyle.Enabled = true;
            }
            catch (Exception es)
            {
                src?.Close();
                MessageBox.Show(es.Message, "Error Loading Map!", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Linear resampling of dataIn to n values at evenly spaced positions along its index. With
        /// 500 inputs and n = 5000 the step is 0.1, so position 2.5 lies between dataIn[2] and
        /// dataIn[3] and gives their midpoint. Positions at or past the last index match no segment
        /// and stay 0, from about output 4990 at these sizes.
        /// </summary>
        public static float[] Interpolation(float[] dataIn, int n)
        {            
            // Linear interpolation of the track coordinates
            float[] dataOut = new float[n];
            int nPoints = dataIn.Length;


            float[] t = new float[nPoints];
            float[] curve = new float[nPoints];
            float[] interp = new float[n];

            // First we need to replicate the t vector using the 
            // same numbers of points as I have in dataIn

            t[0] = 0;

            for (int i = 1; i < nPoints; i++)
            {
                t[i] = t[i - 1] + 1;
            }

            // Then we compute the interp vector composed of
            // n numbers, the first number is 0, then we add
            // a value of interpolation that is equal to the nPoints of
            // dataIn divided per the numbers of points that we want to interpolate
            // then is increased by that number
            interp[0] = 0;

            for (int i = 1; i < n; i++)
            {
                interp[i] = interp[i - 1] + nPoints / Convert.ToSingle(n);
            }


            // Finally we do the interpolation calculating the value
            // for each point of dataIn
            for (int j = 0; j < n; j++)
            {
                // Scans every segment for each output. The cost grows with n times nPoints: about
                // 2.5 million checks per axis at the sizes DrawGraph uses.
                for (int i = 0; i < nPoints - 1; i++)
                {
                    if ((interp[j] >= t[i]) && (interp[j] < t[i + 1]))
                    {
                        dataOut[j] = ((dataIn[i + 1] - dataIn[i]) * (interp[j] - t[i])) / (t[i + 1] - t[i]) + dataIn[i];
                        
                    }
                }
            }

            return dataOut;
        }

        #region Timers
        private void MuoviMacchina()
        {
            //Ho messo solo un punteggiatore su un pallino, quindi non è multiveicolo!
            NumeroMassimoPuntiMappa = 4970;
            if (mappaCaricata)
            {
                Bitmap b = (Bitmap)this.Background.Clone();

                Adesso = DateTime.Now;
                TimeSpan intervallo = Adesso - this.lastHour;
                // Fraction of the predicted lap elapsed since lastHour, scaled to the point list.
                // With a 90000 ms lap and 45000 ms elapsed: 0.5 × 4970 = 2485, rounded away from
                // zero.
                int PuntoAttuale = (int)Math.Round(intervallo.TotalMilliseconds / this.predictedLapTime * NumeroMassimoPuntiMappa, MidpointRounding.AwayFromZero);

                // Before the lap starts, or once the elapsed time passes the prediction, the index
                // is out of range. The frame is then skipped and the last dot stays on screen.
                if ((PuntoAttuale > 0) && (PuntoAttuale < this.NumeroMassimoPuntiMappa))
                {
                    using (palla = Graphics.FromImage(b))
                    {
                        // Same matrix as the outline, so the point and the size are in map units.
                        palla.Transform = Transform;

                        palla.SmoothingMode = SmoothingMode.AntiAlias;
                        palla.FillEllipse(System.Drawing.Brushes.Yellow, Points[PuntoAttuale].X - pallaWidth / 2, Points[PuntoAttuale].Y - pallaHeight / 2, pallaWidth, pallaHeight);
                    }

                    Image shown = picGraph.Image;
                    picGraph.Image = b;
                    // The clean outline is kept for the next copy; an earlier copy is let go.
                    if (shown != Background)
                        shown?.Dispose();
                }
                else
                {
                    b.Dispose();
                }

                // Advances by one per frame and wraps at the point count.
                AtomPoint = (AtomPoint + 1) % Points.Count;
            }
        }

        #endregion

        /// <summary>
        /// Starting sets the lap prediction and start time and runs the dot. Stopping halts both
        /// timers and reloads the pit times from the current Config.
        /// </summary>
        public void RaceStart(bool status, DateTime ora, int tempoMedio)
        {
            if (status)
            {
                this.predictedLapTime = tempoMedio;
                this.timer1.Enabled = true;
                lastHour = ora;
            }
            else
            {
                this.timer1.Enabled = false;
                this.timer2.Enabled = false;

                //prendo il valore delle variabili per la preparazione temporale della pit window
                pitAperti = configurazione.pitStart;
                pitChiusi = configurazione.pitClose;
            }


        }

        /// <summary>
        /// Called once per lap. The dot restarts from the start of the list at oraUltimoGiro and
        /// takes giroMedio milliseconds to go round.
        /// </summary>
        public void Update(DateTime oraUltimoGiro, int giroMedio)
        {
            this.predictedLapTime = giroMedio;
            this.lastHour = oraUltimoGiro;
            this.lastLap = giroMedio;
        }

        public void UpdateConf(Config c, bool changedConf)
        {
            this.configurazione = c;

            //prendo il valore delle variabili per la preparazione temporale della pit window
            pitAperti = configurazione.pitStart;
            pitChiusi = configurazione.pitClose;

            //Aggiorno l'apertura e chiusura pit quando l'evento è istantaneo
            int val1 = pitAperti * 60;
            int val2 = pitChiusi * 60;
            if (val1 >= 0)
            {
                TimeSpan ts = new TimeSpan(0, 0, val1);
            }
            else if (val2 >= 0)
            {
                TimeSpan ts = new TimeSpan(0, 0, val2);

            }            
        }

        /// <summary>
        /// Opens a .crt from the Tracks folder beside the executable, loads it through
        /// ApriFileMappa and remembers the path in settings.
        /// </summary>
        private void chart1_DoubleClick(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Track Maps(*.crt)|*.crt";
            dialog.InitialDirectory = Application.StartupPath + "\\Tracks";
            dialog.Title = "Select a Track Map File";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                string fileName = dialog.FileName;
                if (fileName == string.Empty)
                {
                    return;
                }

                ApriFileMappa(fileName);
                TrackFile = fileName;
                Properties.Settings.Default.TrackFileName = fileName;
                Properties.Settings.Default.Save();
                this.Focus(); 
            }
        }
        #endregion

        private bool onLoad = true;
        /// <summary>
        /// Restores the window bounds that Track_FormClosing saved as Top;Left;Width;Height. The
        /// setting must hold at least four integer fields, or Convert throws here. The saved angle
        /// is then restored and the last map redrawn.
        /// </summary>
        private void Track_Load(object sender, EventArgs e)
        {

            String[] coordinate = Properties.Settings.Default.TrackCoords.Split(';');

            this.Top = Convert.ToInt32(coordinate[0]);
            this.Left = Convert.ToInt32(coordinate[1]);
            this.Width = Convert.ToInt32(coordinate[2]);
            this.Height = Convert.ToInt32(coordinate[3]);

            this.DoubleBuffered = true;

            // Verifica se salvato angolo
            angoloPista = Properties.Settings.Default.angoloRotazionePista;

            // Draw the last track info
            if(Properties.Settings.Default.TrackFileName.Length > 0)
            {
                DrawGraph(Properties.Settings.Default.TrackFileName, Properties.Settings.Default.coloreSfondo, Properties.Settings.Default.colorePista, angoloPista);
            }
        }

        /// <summary>
        /// Length of the resampled point list for each axis.
        /// </summary>
        private static int INTERPLENGTH = 5000;

        /// <summary>
        /// Rebuilds the whole map from the file on each call. It reads the coordinate blocks,
        /// rotates and resamples them, paints the outline into a new Background the size of
        /// picGraph, and sets Transform and the dot size. mappaCaricata stays false until the end,
        /// so the timer draws nothing after a failed load.
        /// </summary>
        private void DrawGraph(string fileName, Color sfondo, Color pista, double angolo)
        {
            this.MaxEdX = -100000;
            this.MinEdX = 1000000;
            this.MaxEdY = -100000;
            this.MinEdY = 1000000;

            float[] Data1 = new float[DIMMARELLIARTAX3];
            float[] Data2 = new float[DIMMARELLIARTAX3];
            float[] Data1C = new float[DIMMARELLIARTAX3];
            float[] Data2C = new float[DIMMARELLIARTAX3];

            float[] xInterp = new float[INTERPLENGTH];
            float[] yInterp = new float[INTERPLENGTH];

            float[] xCoords = new float[INTERPLENGTH];
            float[] yCoords = new float[INTERPLENGTH];

            float X;
            float Y;

            Points = new List<PointF>();

            int i;

            mappaCaricata = false;

            FileStream src = null;
            try
            {
                src = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                BinaryReader br = new BinaryReader(src);
                byte[] Buffer = new byte[4];
                // The first block fills Data1, which is used as x. Only the first 500 floats of
                // each block are kept; the trailing 11 are read just to reach the next block.
                for (i = 0; i < DIMMARELLIARTAX3 + CAMPIDASALTAREARTAX3; i++)
                {
                    Y = BitConverter.ToSingle(br.ReadBytes(4), 0);

                    if (i < DIMMARELLIARTAX3)
                    {
                        // A file name containing GPS marks coordinates that are scaled by 100000.
                        // Other files are used as read.
                        if (fileName.Contains("GPS"))
                        {
                            Data1[i] = Y * 100000;
                        }
                        else
                        {
                            Data1[i] = Y;
                        }

                        Data1C[i] = Data1[i];
                        // aggiorno i dati di max e min
                        if (Data1[i] > MaxEdX)
                            MaxEdX = Data1[i];

                        if (Data1[i] < MinEdX)
                            MinEdX = Data1[i];
                    }
                }

                for (i = 0; i < (DIMMARELLIARTAX3 + CAMPIDASALTAREARTAX3); i++)
                {
                    X = BitConverter.ToSingle(br.ReadBytes(4), 0);

                    if (i < DIMMARELLIARTAX3)
                    {
                        if (fileName.Contains("GPS"))
                        {
                            Data2[i] = X * 100000;
                        }
                        else
                        {
                            Data2[i] = X;
                        }

                        Data2C[i] = Data2[i];

                        // aggiorno i dati di max e min
                        if (Data2[i] > MaxEdY)
                            MaxEdY = Data2[i];

                        if (Data2[i] < MinEdY)
                            MinEdY = Data2[i];
                    }

                }

                // Width and height come from the absolute bounds, made 5% larger, and half of each
                // becomes the offset added after rotation. With x from -200 to 300: (200 + 300) ×
                // 1.05 = 525, giving an offset of 262.5.
                rect.Width = (float)((Math.Abs(this.MaxEdX) + Math.Abs(MinEdX)) * 1.05d);
                rect.Height = (float)((Math.Abs(this.MaxEdY) + Math.Abs(this.MinEdY)) * 1.05d);

                float offsetX = rect.Width / 2.0f;
                float offsetY = rect.Height / 2.0f;

                this.MaxEdX = -1000000;
                this.MinEdX = +1000000;

                this.MaxEdY = -1000000;
                this.MinEdY = +1000000;

                // Set settings track rotation
                for (i = 0; i < DIMMARELLIARTAX3; i++)
                {
                    // Rotates about the origin by angolo degrees, counter-clockwise on screen
                    // because y points up, then adds the offset. The bounds are refilled from
                    // these rotated points.
                    Data1C[i] = offsetX + Data1[i] * (float)Math.Cos(angolo * Math.PI / 180) - Data2[i] * (float)Math.Sin(angolo * Math.PI / 180);
                    Data2C[i] = offsetY + Data1[i] * (float)Math.Sin(angolo * Math.PI / 180) + Data2[i] * (float)Math.Cos(angolo * Math.PI / 180);

                    if (Data1C[i] > this.MaxEdX)
                        this.MaxEdX = Data1C[i];

                    if (Data1C[i] < this.MinEdX)
                        this.MinEdX = Data1C[i];

                    if (Data2C[i] > this.MaxEdY)
                        this.MaxEdY = Data2C[i];

                    if (Data2C[i] < this.MinEdY)
                        this.MinEdY = Data2C[i];
                }

                // Gives ten output points per input point. The list keeps the first 4970, which
                // MuoviMacchina also uses as its point count.
                xInterp = Interpolation(Data1C, INTERPLENGTH);
                yInterp = Interpolation(Data2C, INTERPLENGTH);

                for (i = 0; i < INTERPLENGTH; i++)
                {
                    xCoords[i] = xInterp[i];
                    yCoords[i] = yInterp[i];
                }

                for (i = 0; i < 4970; i++)
                {
                    PointF point = new PointF(xCoords[i], yCoords[i]);
                    this.Points.Add(point);
                }

                br.Close();
                src.Close();

                this.BackColor = sfondo;
                Background = new Bitmap(picGraph.Width, picGraph.Height);
                using (Graphics g = Graphics.FromImage(Background))
                {
                    g.Clear(sfondo);

                    // Visible area with 100 units of margin below the minimums and 20 above the
                    // maximums.
                    this.rect = new RectangleF(MinEdX - 100, MinEdY - 100, this.MaxEdX - this.MinEdX + 120, this.MaxEdY - this.MinEdY + 120);

                    // Dot diameter is a thirtieth of the larger span, so a 3000-unit span gives
                    // 100.
                    if (MaxEdY - MinEdY > MaxEdX - MinEdX)
                    {
                        this.pallaHeight = (MaxEdY - MinEdY) / 30F;
                    }
                    else
                    {
                        this.pallaHeight = (MaxEdX - MinEdX) / 30F; ;
                    }

                    this.pallaWidth = this.pallaHeight;

                    // Global transformation matrix.
                    PointF[] destPoints = new PointF[] {
                        new PointF(0, Background.Height),
                        new PointF(Background.Width, Background.Height),
                        new PointF(0, 0)
                    };
                    // The rectangle's top-left, top-right and bottom-left corners go to these
                    // pixels, so the lowest y lands on the bottom row and y grows upward. Each
                    // axis is stretched separately, so the aspect ratio follows the window.
                    this.Transform = new Matrix(rect, destPoints);

                    g.Transform = this.Transform;
                    g.SmoothingMode = SmoothingMode.AntiAlias;

                    using (Pen p = new Pen(Color.Blue, 0))
                    {
                        // Width 30 is in map units because g already has Transform, so the line
                        // scales with the window.
                        using (Pen c = new Pen(pista, 30))
                        {
                            g.DrawPolygon(c, Points.ToArray());
                        }

                        List<PointF> S1S2 = new List<PointF>();
                        S1S2.AddRange(Points.GetRange(0, 2));
                        using (Pen ye = new Pen(Color.White, 40))
                        {
                            // Thick white square at the first point, marking where the list, and
                            // so the lap, starts.
                            g.DrawRectangle(ye, Points[0].X, Points[0].Y, 5, 5);
                        }
                    }
                }

                // Background is shown directly. MuoviMacchina later swaps in clones and never
                // disposes Background itself.
                picGraph.Image = this.Background;

                picGraph.Refresh();
                picGraph.Update();

                mappaCaricata = true;
            }
            catch (Exception ex) when (ex is ArgumentException || ex is IOException)
            {
                // A missing, moved or short file leaves the map unloaded.
                src?.Close();
                mappaCaricata = false;
            }
        }

        /// <summary>
        /// Stops the timers, unticks the main form's menu entry and saves the bounds in the order
        /// Track_Load reads them. Clearing istanza makes the next Instance call build a new window.
        /// </summary>
        private void Track_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.timer1.Enabled = false;
            this.timer2.Enabled = false;

            this.parent.trackMapMenuItem.IsChecked = false;

            Properties.Settings.Default.TrackCoords = this.Top.ToString() + ";" + this.Left.ToString() + ";" + this.Width.ToString() + ";" + this.Height.ToString();
            Properties.Settings.Default.Save();

            istanza = null;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            MuoviMacchina();
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            DateTime ora = DateTime.Now;

            // Seconds since configurazione.oraStart.
            TimeElapsed = (int)(ora - configurazione.oraStart).TotalSeconds;
        }

        #region Eventi
        private void picGraph_DoubleClick(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Track Maps(*.crt)|*.crt";
            dialog.InitialDirectory = Application.StartupPath + "\\Tracks";
            dialog.Title = "Select a Track Map File";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                string fileName = dialog.FileName;
                if (fileName == string.Empty)
                {
                    return;
                }

                // Double-clicking redraws at once with DrawGraph before saving the name.
                DrawGraph(fileName, Properties.Settings.Default.coloreSfondo, Properties.Settings.Default.colorePista, angoloPista);
                TrackFile = fileName;
                Properties.Settings.Default.TrackFileName = fileName;
                Properties.Settings.Default.Save();
                this.Focus();
            }
        }

        /// <summary>
        /// Background is sized to picGraph, so every resize rebuilds it. With no saved file the
        /// open fails and DrawGraph catches the error.
        /// </summary>
        private void picGraph_SizeChanged(object sender, EventArgs e)
        {
            DrawGraph(Properties.Settings.Default.TrackFileName, Properties.Settings.Default.coloreSfondo, Properties.Settings.Default.colorePista, angoloPista);
        }

        private void Track_KeyUp(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// '+' grows the dot by 10 units. '-' shrinks it by 10 while it is above 60 and otherwise
        /// sets it to 60. The size holds until DrawGraph recomputes it.
        /// </summary>
        private void Track_KeyPress(object sender, KeyPressEventArgs e)
        {
            if(e.KeyChar.Equals('+'))
            {
                pallaWidth += 10;
                pallaHeight += 10;
            }
            if (e.KeyChar.Equals('-'))
            {
                if (pallaWidth > 60)
                {
                    pallaWidth -= 10;
                    pallaHeight -= 10;
                }
                else
                {
                    pallaWidth = 60;
                    pallaHeight = 60;
                }
                    
            }
        }

        private void Track_KeyDown(object sender, KeyEventArgs e)
        {
            // The main keyboard's plus and minus keys.
            // KeyPress would change the size once more for the same key, so it is not raised.
            if (e.KeyCode == Keys.Oemplus)
            {
                e.SuppressKeyPress = true;
                pallaWidth += 10;
                pallaHeight += 10;
            }
            if (e.KeyCode == Keys.OemMinus)
            {
                e.SuppressKeyPress = true;
                if (pallaWidth > 60)
                {
                    pallaWidth -= 10;
                    pallaHeight -= 10;
                }
                else
                {
                    pallaWidth = 60;
                    pallaHeight = 60;
                }

            }
        }

        private void picGraph_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {

        }

        /// <summary>
        /// Gives the form focus so key presses reach its size handlers.
        /// </summary>
        private void picGraph_Click(object sender, EventArgs e)
        {
            this.Select();
            this.Focus();
        }
        #endregion
    }
}
