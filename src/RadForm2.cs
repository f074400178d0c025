/*
 * Shows a lap-by-lap grid of planned pit stops for competitor cars, with three checkbox columns
 * per car (fuel, driver, tyres) grouped under the car number. The constructor builds the columns
 * from the configuration, then Update adds one row per lap and either generates fuel stops every
 * stint length or restores saved stop laps. Ticking or unticking a fuel box regenerates that car's
 * later stops and writes its stop list back into the shared configuration. UpdateLaps keeps the
 * row count and the laps-done shading in step with the race, and one instance is kept until the
 * window closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

namespace Spa24H_Evo
{
    public partial class RadForm2 : Telerik.WinControls.UI.RadForm
    {
		#region "ATTRIBUTI STATICI"
		/// <summary>
		/// The single window handed out by Instance; FormClosing sets it back to null so the next
		/// call builds a fresh window.
		/// </summary>
		private static RadForm2 istanza;

        #endregion

        #region ATTRIBUTI PRIVATI
        /// <summary>
        /// Shared configuration: competitors, stint lengths and saved stop lists are read from it,
        /// and stop-list changes are written back into it.
        /// </summary>
        Config configurazione;

        /// <summary>
        /// Index of the first of the three columns added for the most recent car (0, 3, 6, ...); it
        /// also suffixes those columns' names.
        /// </summary>
        int StartingColumnIndex;
        private Form1 parent;
        /// <summary>
        /// Column groups that put each car's F, D and T columns under a header with its car number.
        /// </summary>
        Telerik.WinControls.UI.ColumnGroupsViewDefinition view;
        /// <summary>
        /// Laps already completed; rows below this index are shaded green instead of gray in
        /// CellFormatting.
        /// </summary>
        private int giriFatti;
        private List<string> competitorsList = new List<string>();
        /// <summary>
        /// While true, MasterTemplate_CellValueChanged does nothing. It starts true so that
        /// building and filling the grid never triggers a recalculation.
        /// </summary>
        private bool stopCellValueEvent = true;
        /// <summary>
        /// One list per competitor, in column order, holding the 1-based lap numbers where a fuel
        /// stop is ticked.
        /// </summary>
        private List<List<int>> listaSosteCompetitors = new List<List<int>>();
        private List<List<byte>> listaLavoriCompetitors = new List<List<byte>>();
        /// <summary>
        /// True when stops must be generated from stint lengths, false when saved stop lists are
        /// restored.
        /// </summary>
        private bool GeneraSoste = true;
        bool[,] matriceCompetitors = new bool[450, 10];
        #endregion

        #region CONSTRUCTOR
        private RadForm2(int nLaps, Form1 f, Config c)
        {
            InitializeComponent();
            
            this.configurazione = c;
            this.parent = f;

            this.view = new Telerik.WinControls.UI.ColumnGroupsViewDefinition();

            // A non-empty stop list for the first competitor marks a restart. In that case the
            // saved lists are reused as they are instead of being generated.
            if (c.ListaStintComp[0].Count > 0) // siamo al restart !!
            {
                GeneraSoste = false;
                // The list object itself is taken over, so later edits here also change the
                // configuration's list.
                listaSosteCompetitors = c.ListaStintComp;
                foreach (Int16 competitor in c.Competitors)
                {
                    AddCompetitor(competitor);
                }
            }
            else
            {
                GeneraSoste = true;
                foreach (Int16 competitor in c.Competitors)
                {
                    // An empty stop list per car keeps the list indexes aligned with the column
                    // groups (car k uses columns 3k to 3k+2).
                    listaSosteCompetitors.Add(new List<int>());
                    AddCompetitor(competitor);
                }

            }

            // The grouped view is attached only after every car's group exists.
            this.dataGridView1.ViewDefinition = this.view;
            Update(nLaps);

            // Three columns for each saved competitor list, one row per lap; FormClosing resizes
            // it to match the grid.
            matriceCompetitors = new bool[nLaps , c.ListaStintComp.Count * 3];

            this.dataGridView1.TableElement.RowHeaderColumnWidth = 50;			
            // From here on, user edits to the boxes trigger stop recalculation.
            stopCellValueEvent = false;
        }


        #endregion

        #region "METODI STATICI"
        /// <summary>
        /// Questo metodo è nell'interfaccia standard di tutti i form
        /// </summary>
        /// <returns></returns>
        public static RadForm2 Instance(int nLaps, Form1 f, Config c)
        {
            if (istanza == null)
            {
                istanza = new RadForm2(nLaps, f, c);
            }
            return istanza;
        }
        #endregion

         public void  Update(int nRows)
        {
            // The grid is hidden while rows are added and filled, and shown again at the end.
            this.dataGridView1.Visible = false;

            this.dataGridView1.SuspendLayout();

            for (int i = 0; i < nRows; i++)
            {
                this.dataGridView1.Rows.AddNew();
            }

            this.dataGridView1.ResumeLayout();

            // Lap numbers are 1-based, so the row index is totalRow - 1.
            int totalRow = 1;

            if (GeneraSoste) // siamo nella prima generazioe, vanno fatte in automatico 
            {
               
                foreach (Telerik.WinControls.UI.GridViewRowInfo riga in this.dataGridView1.Rows)
                {
                    int currentColumn = 0;
                    foreach (int stinta in configurazione.CompetitorsStints)
                    {
                        dataGridView1.Rows[totalRow - 1].Cells["competFuel" + currentColumn.ToString()].Value = false;
                        dataGridView1.Rows[totalRow - 1].Cells["competDriver" + currentColumn.ToString()].Value = false;
                        dataGridView1.Rows[totalRow - 1].Cells["competTyres" + currentColumn.ToString()].Value = false;


                        // A fuel stop falls on every lap that is a multiple of the car's stint
                        // length. For example, a stint of 20 ticks laps 20, 40, 60 and so on, and
                        // those lap numbers go into the car's list.
                        if (totalRow % stinta == 0)
                        {
                            dataGridView1.Rows[totalRow - 1].Cells["competFuel" + currentColumn.ToString()].Value = true;

                            // currentColumn steps by 3 per car, so currentColumn / 3 is the car's
                            // position in the lists.
                            listaSosteCompetitors[currentColumn / 3].Add(totalRow);
                            
                        }
                        currentColumn += 3;
                    }
                    totalRow += 1;
                }
            }
            else
            {
                // Steps by 3 per car, so it is the index of the car's fuel column, not the car's
                // position in the list.
                int competitorIndex = 0;
                foreach (Telerik.WinControls.UI.GridViewRowInfo riga in this.dataGridView1.Rows)
                {
                    int currentColumn = 0;
                    foreach (int stinta in configurazione.CompetitorsStints)
                    {
                        dataGridView1.Rows[totalRow - 1].Cells["competFuel" + currentColumn.ToString()].Value = false;
                        dataGridView1.Rows[totalRow - 1].Cells["competDriver" + currentColumn.ToString()].Value = false;
                        dataGridView1.Rows[totalRow - 1].Cells["competTyres" + currentColumn.ToString()].Value = false;

                        currentColumn += 3;
                    }
                    totalRow += 1;
                }

                // Boxes are cleared first and then only the saved fuel stops are ticked again, so
                // no other box keeps an old value.
                foreach(List<int> stintRighe in listaSosteCompetitors)
                {
                    foreach(int riga in stintRighe)
                    {
                        // Saved entries are 1-based lap numbers, hence riga - 1.
                        dataGridView1.Rows[riga-1].Cells["competFuel" + competitorIndex.ToString()].Value = true;
                        
                    }
                    competitorIndex += 3;
                }
            }

            // Whichever branch ran, the configuration now holds the stop lists shown in the grid.
            configurazione.ListaStintComp = listaSosteCompetitors;
            this.dataGridView1.ResumeLayout();
            this.dataGridView1.Visible = true;

        }

		public void UpdateLaps(int lapsDone, int lapsAlreadyDone)
        {
            int nRows = this.dataGridView1.Rows.Count;
            // Rows added or removed here must not start a stop recalculation.
            this.stopCellValueEvent = true;

            // Stored before the final repaint so the green shading covers exactly the completed
            // laps.
            this.giriFatti = lapsAlreadyDone;


            if (lapsDone != this.dataGridView1.Rows.Count)
			{
                Telerik.WinControls.UI.RadScrollBarElement vs = this.dataGridView1.TableElement.VScrollBar;

                // The scroll position is saved and put back, so adding or removing rows does not
                // move the user's view.
                int verticalPositionScroll = vs.Value;
				if (lapsDone > this.dataGridView1.Rows.Count)
				{
                    for (int i = this.dataGridView1.Rows.Count; i < lapsDone; i++)
					{
                        Telerik.WinControls.UI.GridViewRowInfo hh = this.dataGridView1.Rows.AddNew();

                        // settiamo a falso i checkbox
                        for(int j = 0; j < this.dataGridView1.ColumnCount; j++)
                        {
                            // New lap rows start with every box unticked.
                            hh.Cells[j].Value = false;
                        }
					}
				}
            	else if (lapsDone<this.dataGridView1.Rows.Count)
				{
                    // Removes from the end down to the new lap count, so the rows that remain keep
                    // their indexes.
                    for (int i = this.dataGridView1.Rows.Count - 1; i >= lapsDone; i--)
					{
                        this.dataGridView1.Rows.RemoveAt(i);
					}

				}
                vs.Value = verticalPositionScroll;
				
			}

            // A full refresh repaints every cell, so the colors reflect the new laps-done count.
            this.dataGridView1.TableElement.Update(Telerik.WinControls.UI.GridUINotifyAction.Reset);

			this.stopCellValueEvent = false;
        }
        /// <summary>
        /// Adds a car's three checkbox columns after the existing ones and puts them in a new
        /// column group headed by the car number. It leaves StartingColumnIndex on the first of the
        /// three.
        /// </summary>
        private void AddCompetitor(short carNum)
        {
            Telerik.WinControls.UI.GridViewCheckBoxColumn competFuel = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            competFuel.ReadOnly = false;
            StartingColumnIndex = this.dataGridView1.Columns.Count;
            this.dataGridView1.Columns.Add(competFuel);
            // Names are built from the fuel column's index, so all three columns of a car share
            // one suffix: the car's fuel column index.
            competFuel.Name = "CompetFuel" + StartingColumnIndex.ToString();
            competFuel.HeaderText = "F";

            Telerik.WinControls.UI.GridViewCheckBoxColumn competDriver = new Telerik.WinControls.UI.GridViewCheckBoxColumn();

            competDriver.ReadOnly = false;
            this.dataGridView1.Columns.Add(competDriver);
            competDriver.Name = "CompetDriver" + StartingColumnIndex.ToString();
            competDriver.HeaderText = "D";

            Telerik.WinControls.UI.GridViewCheckBoxColumn competTyres = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            competTyres.ReadOnly = false;
            this.dataGridView1.Columns.Add(competTyres);
            competTyres.Name = "CompetTyres" + StartingColumnIndex.ToString();
            competTyres.HeaderText = "T";
            try
            {
                this.view.ColumnGroups.Add(new Telerik.WinControls.UI.GridViewColumnGroup(carNum.ToString()));
                int indexInList = this.view.ColumnGroups.Count - 1;
                // A group needs a row before columns can be placed in it. All three columns go
                // into that one row.
                this.view.ColumnGroups[indexInList].Rows.Add(new Telerik.WinControls.UI.GridViewColumnGroupRow());
                this.view.ColumnGroups[indexInList].Rows[0].Columns.Add(competFuel);
                this.view.ColumnGroups[indexInList].Rows[0].Columns.Add(competDriver);
                this.view.ColumnGroups[indexInList].Rows[0].Columns.Add(competTyres);

            }
            catch (KeyNotFoundException ex)
            {
                Console.WriteLine(ex.Message);
            }



        }


        /// <summary>
        /// Copies every box value into the matrix, then clears the single instance.
        /// </summary>
        private void RadForm2_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Sized now, as laps and cars may have been added since the window opened.
            matriceCompetitors = new bool[this.dataGridView1.Rows.Count, this.dataGridView1.ColumnCount];
            foreach(Telerik.WinControls.UI.GridViewRowInfo riga in this.dataGridView1.Rows)
            {
                foreach (Telerik.WinControls.UI.GridViewColumn colonna in dataGridView1.Columns)
                {
                    matriceCompetitors[riga.Index , colonna.Index] = (bool)riga.Cells[colonna.Index].Value;
                }
            }
            istanza = null;
        }

        private void radMenuButtonItem1_Click(object sender, EventArgs e)
        {
            string carNumberString = "Car #";
            // The prompt's starting text is what the user sees first and edits in the box.
            if (InputBox("Enter competitor", "Enter Competitor's number", ref carNumberString) == DialogResult.OK)
            {
                short carNumber;
                int stint;
                string stintString = "Laps";
                // Input that is not a number, or does not fit in a short, is ignored, and so is a
                // stint length that is not a positive number.
                if (short.TryParse(carNumberString, out carNumber)
                    && InputBox("Enter competitor", "Enter the competitor's stint length (laps)", ref stintString) == DialogResult.OK
                    && int.TryParse(stintString, out stint) && stint > 0)
                {
                    AddCompetitor(carNumber, stint);
                }
            }

        }

        /// <summary>
        /// A car added from the menu gets its entries beside those of the cars loaded from the
        /// configuration, and its boxes start unticked.
        /// </summary>
        private void AddCompetitor(short carNumber, int stint)
        {
            // The car goes to the end of the configuration lists, so its position there matches
            // its column group.
            configurazione.Competitors.Add(carNumber);
            configurazione.CompetitorsStints.Add(stint);
            listaSosteCompetitors.Add(new List<int>());
            AddCompetitor(carNumber);

            // Existing rows have no value in the new columns; they are set to false so the casts
            // to bool elsewhere succeed, with recalculation suppressed during the fill.
            stopCellValueEvent = true;
            foreach (Telerik.WinControls.UI.GridViewRowInfo riga in this.dataGridView1.Rows)
            {
                // StartingColumnIndex was just set by the overload above to the new car's first
                // column, so only its three columns are touched.
                for (int j = StartingColumnIndex; j < this.dataGridView1.ColumnCount; j++)
                {
                    riga.Cells[j].Value = false;
                }
            }
            stopCellValueEvent = false;
        }

        /// <summary>
        /// Shows a modal dialog with one text box and OK/Cancel buttons. The text is copied back
        /// into value whatever button was used, so callers must check the result.
        /// </summary>
        public static DialogResult InputBox(string title, string promptText, ref string value)
        {
            Telerik.WinControls.UI.RadForm form = new Telerik.WinControls.UI.RadForm();
            Label label = new Label();
            TextBox textBox = new TextBox();
            Button buttonOk = new Button();
            Button buttonCancel = new Button();



            form.Text = title;
            label.Text = promptText;
            textBox.Text = value;

            buttonOk.Text = "OK";
            buttonCancel.Text = "Cancel";
            buttonOk.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Cancel;

            label.SetBounds(9, 20, 372, 13);
            textBox.SetBounds(12, 36, 372, 20);
            buttonOk.SetBounds(228, 72, 75, 23);
            buttonCancel.SetBounds(309, 72, 75, 23);


            label.AutoSize = true;
            textBox.Anchor |= AnchorStyles.Right;
            buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;


            form.ClientSize = new Size(396, 107);
            form.Controls.AddRange(new System.Windows.Forms.Control[] { label, textBox, buttonOk, buttonCancel });
            // The dialog is widened to fit a long prompt, but is never narrower than 300 pixels.
            form.ClientSize = new Size(Math.Max(300, label.Right + 10), form.ClientSize.Height);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            // Enter triggers OK and Escape triggers Cancel.
            form.AcceptButton = buttonOk;
            form.CancelButton = buttonCancel;


            DialogResult dialogResult = form.ShowDialog();
            value = textBox.Text;
            // The text is read before the form is disposed.
            form.Dispose();
            return dialogResult;

        }

        private void dataGridView1_ViewCellFormatting(object sender, Telerik.WinControls.UI.CellFormattingEventArgs e)
        {
			// Data rows get their 1-based lap number as the row header instead of the default
			// image.
			if (e.CellElement is Telerik.WinControls.UI.GridRowHeaderCellElement
                && e.Row is Telerik.WinControls.UI.GridViewDataRowInfo)
            {
                e.CellElement.Image = null;
                e.CellElement.Text = (e.RowIndex+1).ToString();
                e.CellElement.AutoSize = true;
            }
		}

        private void dataGridView1_CellFormatting(object sender, Telerik.WinControls.UI.CellFormattingEventArgs e)
        {
			e.CellElement.DrawFill = true;
			
			e.CellElement.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
            
			
            // Only cells holding a value are colored; ticked boxes are always red.
            if (e.CellElement.Value != null)
            {
                if (!(bool)e.CellElement.Value)
                {
                    if (e.RowIndex < this.giriFatti)
                    {
                        // Each car uses 3 columns, so ColumnIndex % 6 < 3 picks cars at even
                        // positions. Column 4, for example, gives 4 % 6 = 4, the second car, which
                        // gets the lighter shade. Neighbouring cars thus alternate between two
                        // tones.
                        if (e.CellElement.ColumnIndex % 6 < 3)
                        {
                            e.CellElement.BackColor = Color.DarkGreen;
                        }
                        else
                        {
                            e.CellElement.BackColor = Color.PaleGreen;
                        }
                    }
                    else
                    {
                        if (e.CellElement.ColumnIndex % 6 < 3)
                        {
                            e.CellElement.BackColor = Color.Gray;
                        }else
                            e.CellElement.BackColor = Color.DarkGray;
                    }
                }else
                {
                    e.CellElement.BackColor = Color.Red;
                }
            }
        }

        private void dataGridView1_CellPaint(object sender, Telerik.WinControls.UI.GridViewCellPaintEventArgs e)
        {

        }

        private void dataGridView1_RowFormatting(object sender, Telerik.WinControls.UI.RowFormattingEventArgs e)
        {
        }

        private void MasterTemplate_CellClick(object sender, Telerik.WinControls.UI.GridViewCellEventArgs e)
        {
            // Forces a repaint so color changes from a click show at once.
            this.dataGridView1.TableElement.Update(Telerik.WinControls.UI.GridUINotifyAction.Reset);
        }

        /// <summary>
        /// Scans upward from the row above rowIndex and returns the index of the nearest ticked box
        /// in the column, or -1 if none is ticked.
        /// </summary>
        private int FindPreviousTrue(int rowIndex, int columnIndex)
        {
            int posizione = -1;
            for(int i = rowIndex - 1; i >= 0; i--)
            {
                if ((bool) this.dataGridView1.Rows[i].Cells[columnIndex].Value)
                {
                    posizione = i;
                    break;
                }
            }
            return posizione;
        }
        private void MasterTemplate_CellValueChanged(object sender, Telerik.WinControls.UI.GridViewCellEventArgs e)
        {
            if (!this.stopCellValueEvent)
            {
                int indiceRicalcolo =0;
                // A tick restarts the pattern from this row. An untick restarts it from the
                // nearest earlier tick, or does nothing if there is none (index -1).
                if ((bool)e.Value)
                {
                    indiceRicalcolo = e.RowIndex;
                }
                else
                {
                    indiceRicalcolo = this.FindPreviousTrue(e.RowIndex , e.ColumnIndex);
                }

                this.RicalcolaSoste(indiceRicalcolo, e.ColumnIndex); 

                // Only fuel columns (index multiple of 3) feed the stop list. Its list is rebuilt
                // from the grid after the recalculation.
                if (e.ColumnIndex % 3 == 0)
				{
					this.listaSosteCompetitors[e.ColumnIndex / 3] = CalcolaListaSoste(e.ColumnIndex);
                    this.configurazione.ListaStintComp = this.listaSosteCompetitors;
				}
            }

        }

        /// <summary>
        /// For a fuel column, every row after indiceGiro gets a fuel tick each stint-length laps
        /// and has its driver and tyre boxes cleared. With a stint of 10 and a tick at row 14, rows
        /// 24, 34 and so on are ticked. Other columns, or an index below 0, leave the grid
        /// unchanged.
        /// </summary>
        private void RicalcolaSoste(int indiceGiro, int indiceColonna)
        {
            if (indiceColonna % 3 == 0)
            {
                int max=0;
                int competitor = this.configurazione.Competitors[indiceColonna / 3];
                max = configurazione.CompetitorsStints[indiceColonna / 3];
                int counter = 1;

                // Suppressed so the cells set below do not each trigger another recalculation.
                stopCellValueEvent = true;

                if (indiceGiro >= 0)
                {
                    for (int i = indiceGiro+1; i < this.dataGridView1.Rows.Count; i++)
                    {
                        this.dataGridView1.Rows[i].Cells["competDriver" + indiceColonna.ToString()].Value = false;
                        this.dataGridView1.Rows[i].Cells["competTyres" + indiceColonna.ToString()].Value = false;
                        if (counter % max == 0)
                        {
                            this.dataGridView1.Rows[i].Cells["competFuel" + indiceColonna.ToString()].Value = true;
                        }
                        else
                        {
                            this.dataGridView1.Rows[i].Cells["competFuel" + indiceColonna.ToString()].Value = false;
                        }
                        counter++;
                    }
                }
                stopCellValueEvent = false;
            }
        }
        /// <summary>
        /// Collects the 1-based lap numbers of every ticked fuel box in the column; an empty cell
        /// is read as unticked.
        /// </summary>
        private List<int> CalcolaListaSoste(int indiceColonna)
        {
            List<int> listaSoste = new List<int>();

            foreach (Telerik.WinControls.UI.GridViewRowInfo riga in this.dataGridView1.Rows)
            {
                if (Convert.ToBoolean(riga.Cells["competFuel" + indiceColonna.ToString()].Value))
                {
                    listaSoste.Add(riga.Index + 1);
                }
            }
            return  listaSoste;
        }

        private void dataGridView1_ValueChanged(object sender, EventArgs e)
        {
            // Commits the edit when the editor value changes, so a single click on a box updates
            // the cell value and its handlers.
            this.dataGridView1.EndEdit();
        }


    }
}
