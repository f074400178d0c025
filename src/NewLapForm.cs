/*
 * Collects one lap from the user, either to add a new real lap or to change an existing one, and
 * passes the result to LapManager. The constructor fills the controls in one of two ways. For a
 * new lap it uses the last real lap and the first predicted lap. For an edit it uses the lap at
 * the given index. Check-box handlers enable or clear the pit-stop fields, and they keep refuel
 * amount and refuel time tied through FuelRigPerformance. The OK handler builds a Lap or changes
 * the existing one: status bits, fuel reading, fuel left, time of day, stint and driving time, and
 * tyre counters. It then calls Update, UpdateFrom or SimpleUpdate and closes. Every handler reads
 * the fields the constructor sets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using System.Linq;
using System.Globalization;
using LMClient2013;
using Telerik.WinControls;
using Spa24H_Evo.Properties;

namespace Spa24H_Evo
{
  public partial class NewLapForm : RadForm
  {
    /// <summary>
    /// The lap list passed in by the caller. It is read both by position (ElementAt) and by search
    /// (Find/FindLast). The OK handler hands it to lapManager.Update.
    /// </summary>
    private List<Lap> listaGiri;
    /// <summary>
    /// When true, changing the refuel amount recomputes the refuel time and the reverse.
    /// radToggleButton1 controls it, with Checked meaning unlinked. It is stored on each lap as
    /// fuelValLinked.
    /// </summary>
    private bool fuelValuesLinked = true;
    /// <summary>
    /// Stays true until the end of the constructor. The pit handler checks it, so ticking
    /// pitCheckBox while the form loads only enables controls. Without it, that tick would zero the
    /// fuel values just loaded from the lap.
    /// </summary>
    private bool opening = true;
    /// <summary>
    /// The last lap with predicted == false. It is set only on the new-lap path and is null when no
    /// real lap exists.
    /// </summary>
    private Lap ultimoGiroVero;
    /// <summary>
    /// The first predicted lap. It is set only on the new-lap path and supplies the default driver,
    /// laptime, fuel reading and fuel left for the lap being added.
    /// </summary>
    private Lap primoGiroPredetto;
    /// <summary>
    /// The list element being edited. The OK handler writes into this object directly, so the list
    /// sees the changes before LapManager is called.
    /// </summary>
    private Lap giroEditando;
    private Config configurazione;
    private LapManager lapManager;
    private Form1 f;
    private bool editing;
    /// <summary>
    /// Re-entrancy guard for the two refuel spin editors. Setting one editor's Value raises its
    /// ValueChanged event. Without the flag, the second handler would write back into the first and
    /// could loop on rounding.
    /// </summary>
    private bool editingFuelValues;
    /// <summary>
    /// Stays true unless pitCheckBox is unticked while a predicted lap is being edited. It decides
    /// whether the OK handler calls Update or SimpleUpdate.
    /// </summary>
    private bool editPred2 = true;
    private bool editPred;
    /// <summary>
    /// On the new-lap path this is set from ultimoGiroVero.lapNumber. When editing, the pit handler
    /// overwrites it with editingIndex. The pit handler uses it as a list position after checking
    /// it against Count.
    /// </summary>
    private int addingIndex;
    private int editingIndex;
    /// <summary>
    /// Copied from the configuration in NewLapForm_Load.
    /// </summary>
    private double SafetyCarCons;
    /// <summary>
    /// Invariant-culture separators, '.' for decimals and ':' for time. The laptime text
    /// "00:00:00.000" and the exact parse patterns are built from these.
    /// </summary>
    private readonly string decSep = CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator;
    private readonly string timeSep = CultureInfo.InvariantCulture.DateTimeFormat.TimeSeparator;

    /// <summary>
    /// edit and editingPredicted pick how the controls are filled. With both false, the form
    /// prepares a new lap. With edit true, it loads the lap at index. With only editingPredicted
    /// true, neither branch runs and the controls keep their designer values.
    /// </summary>
    public NewLapForm (List<Lap> lista, Config c, LapManager lapMan, Form1 parent, bool edit, bool editingPredicted, int index)
    {
      InitializeComponent();
      StartPosition = FormStartPosition.CenterScreen;
      editing = edit;
      lapManager = lapMan;
      configurazione = c;
      listaGiri = lista;
      f = parent;
      editingIndex = index;
      editPred = editingPredicted;
      // Driver names fill the combo box, and later code selects a driver by setting its Text to a
      // name.
      foreach (Driver d in c.listaPiloti)
      {
        driverComboBox.Items.Add(d.driverName);
      }
      if (!editing&&!editingPredicted)
      {
        // If the lap just before index has the pit bit (1) set, checkBox2 is ticked.
        if (index > 0 && (listaGiri.ElementAt(index - 1).status & 1) == 1)
          checkBox2.Checked = true;
        primoGiroPredetto = lista.Find((Lap o) => o.predicted);
        ultimoGiroVero = lista.FindLast((Lap o) => !o.predicted);
        if (ultimoGiroVero != null && (ultimoGiroVero.status & 1) == 1)
          checkBox2.Checked = true;
        // A predicted lap, if one exists, supplies the driver and laptime. Otherwise the last real
        // lap supplies the driver, and the laptime starts at all zeros.
        if (primoGiroPredetto != null)
        {
          driverComboBox.Text = primoGiroPredetto.pilota.driverName;
          laptimeMaskedTextBox1.Text = Commons.ToTimeStringComm(primoGiroPredetto.laptime, "hh:mm:ss.000");
        }
        else
        {
          driverComboBox.Text = ultimoGiroVero.pilota.driverName;
          laptimeMaskedTextBox1.Text = "00"+timeSep+"00"+timeSep+"00"+decSep+"000";
        }
        // pitCheckBox has not been set on this path, so the in-hour box follows its designer
        // state.
        if (pitCheckBox.Checked)
        {
          inHourTextBox.Enabled = true;
        }
        else
        {
          inHourTextBox.Enabled = false;
        }
        // The out hour can be typed only if the last real lap was a pit lap, which makes the new
        // lap the one that leaves the pits.
        if (ultimoGiroVero != null)
        {
          addingIndex = ultimoGiroVero.lapNumber;
          if ((ultimoGiroVero.status & 1) == 1)
          {
            outHourTextBox.Enabled = true;
          }
          else
          {
            outHourTextBox.Enabled = false;
          }
        }
        else
        {
          outHourTextBox.Enabled = false;
        }
        // The caret goes to the first non-zero digit among the hour and minute positions 0, 1 and
        // 3, or else to position 4. For example, "00:01:45.123" has '0' at positions 0, 1 and 3,
        // so SelectionStart becomes 4.
        laptimeMaskedTextBox1.Select();
        if (laptimeMaskedTextBox1.Text[0] > '0' && laptimeMaskedTextBox1.Text[0] <= '9')
        {
          laptimeMaskedTextBox1.SelectionStart = 0;
        }
        else if (laptimeMaskedTextBox1.Text[1] > '0' && laptimeMaskedTextBox1.Text[1] <= '9')
        {
          laptimeMaskedTextBox1.SelectionStart = 1;
        }
        else if (laptimeMaskedTextBox1.Text[3] > '0' && laptimeMaskedTextBox1.Text[3] <= '9')
        {
          laptimeMaskedTextBox1.SelectionStart = 3;
        }
        else
        {
          laptimeMaskedTextBox1.SelectionStart = 4;
        }
        // Wet-lap and safety-car boxes start from the race conditions held by LapManager.
        checkBox4.Checked = !lapMan.condizioneGaraDry;
        checkBox3.Checked = !lapMan.condizioneGreen;
      }
      else if (editing)
      {
        // Milliseconds become TimeSpan text, then a DateTime, then hh:mm:ss.fff. For example,
        // 105123 ms gives "00:01:45.1230000", which is re-emitted as "00:01:45.123".
        TimeSpan time = TimeSpan.FromMilliseconds(listaGiri.ElementAt(index).laptime);
        DateTime dateTime = Convert.ToDateTime(time.ToString(), CultureInfo.InvariantCulture);
        string laptimeText = dateTime.Hour.ToString("00")+timeSep + dateTime.Minute.ToString("00") + timeSep+ dateTime.Second.ToString("00")+decSep + dateTime.Millisecond.ToString("000");
        laptimeMaskedTextBox1.Text = laptimeText;
        giroEditando = listaGiri.ElementAt(index);
        // A checked toggle means the fuel values are unlinked, which mirrors the lap's stored
        // fuelValLinked flag.
        fuelValuesLinked = giroEditando.fuelValLinked;
        if (!fuelValuesLinked)
        {
          radToggleButton1.CheckState = CheckState.Checked;
        }
        else
        {
          radToggleButton1.CheckState = CheckState.Unchecked;
        }
        driverComboBox.Text = listaGiri.ElementAt(index).pilotaDopoPit.driverName;
        tyresCheckBox.Checked = listaGiri.ElementAt(index).tyreChange;
        // Each assignment raises the spin editor's ValueChanged. Because refTimeNumeric is set
        // after this line, when the values are linked the refTimeNumeric handler recomputes
        // refAmountNumeric from the loaded time.
        refAmountNumeric.Value = (decimal)listaGiri.ElementAt(index).refuelingAmount;
        numericUpDown3.Value = (decimal)listaGiri.ElementAt(index).magicReal;
        checkBox1.Checked = listaGiri.ElementAt(index).magicRealConfirmed;
        fuelResetCheckBox.Checked = listaGiri.ElementAt(index).fuelReset;
        refTimeNumeric.Value = (decimal)listaGiri.ElementAt(index).refuelingTime;
        fullServiceCheckBox.Checked = listaGiri.ElementAt(index).fullService;
        // Hours are written as h:mm:ss with no leading zero on the hour. That matches both the
        // "0:00:00" value that means "not set" and the exact h:mm:ss parse in the OK handler.
        inHourTextBox.Text = listaGiri.ElementAt(index).inHour.Hour.ToString() + ":" + listaGiri.ElementAt(index).inHour.Minute.ToString("00") + ":" + listaGiri.ElementAt(index).inHour.Second.ToString("00");
        outHourTextBox.Text = listaGiri.ElementAt(index).outHour.Hour.ToString() + ":" + listaGiri.ElementAt(index).outHour.Minute.ToString("00") + ":" + listaGiri.ElementAt(index).outHour.Second.ToString("00");
        // Status bits map to check boxes. 1 is pitCheckBox, 4 is checkBox3, 8 is checkBox4, 16 is
        // checkBox2 and 32 is checkBox5. For example, status 9 means pit plus checkBox4.
        int status = listaGiri.ElementAt(index).status;
        // opening is still true here, so the pit handler only enables controls and leaves the
        // loaded fuel values alone.
        pitCheckBox.Checked = ((status & 1) == 1);
        checkBox3.Checked = ((status & 4) == 4);
        checkBox4.Checked = ((status & 8) == 8);
        checkBox2.Checked = ((status & 0x10) == 16);
        checkBox5.Checked = ((status & 0x20) == 32);
        // Only pit laps can unlink the fuel values or take an in hour.
        if (pitCheckBox.Checked)
        {
          inHourTextBox.Enabled = true;
          radToggleButton1.Enabled = true;
        }
        else
        {
          inHourTextBox.Enabled = false;
          radToggleButton1.Enabled = false;
        }
        // The out hour is editable only when the previous lap in the list was a pit lap. Lap 0 has
        // no previous lap, so its out hour stays locked.
        if (index > 0)
        {
          if ((listaGiri.ElementAt(index - 1).status & 1) == 1)
          {
            outHourTextBox.Enabled = true;
          }
          else
          {
            outHourTextBox.Enabled = false;
          }
        }
        else
        {
          outHourTextBox.Enabled = false;
        }
        textBox1.Text = listaGiri.ElementAt(index).comments;
      }
      // Clears any error icon left on the laptime box.
      errorProvider1.SetError(laptimeMaskedTextBox1, "");
      opening = false;
    }

    /// <summary>
    /// Nothing is done when this box changes. Its state is read only in the OK handler, as
    /// fuelReset.
    /// </summary>
    private void fuelResetCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      
    }

    private void button1_MouseEnter(object sender, EventArgs e)
    {
      
    }

    private void button1_MouseLeave(object sender, EventArgs e)
    {
      
    }

    private void checkBox5_ToggleStateChanged(object sender, StateChangedEventArgs args)
    {
      pitCheckBox.Enabled = !checkBox5.Checked;
      pitCheckBox.Checked = checkBox5.Checked;
      driverComboBox.Enabled = !checkBox5.Checked;
    }

    /// <summary>
    /// After loading, every change first clears refuel amount, refuel time, tyres, full tank and
    /// fuel reset. It then enables the pit-stop controls to match the box. Clearing the amount also
    /// zeroes the linked time through its ValueChanged handler.
    /// </summary>
    private void pitCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      if (!opening)
      {
        refAmountNumeric.Value = decimal.Zero;
        refTimeNumeric.Value = decimal.Zero;
        tyresCheckBox.Checked = false;
        fullServiceCheckBox.Checked = false;
        fuelResetCheckBox.Checked = false;
        tyresCheckBox.Enabled = pitCheckBox.Checked;
        driverComboBox.Enabled = pitCheckBox.Checked;
        fullServiceCheckBox.Enabled = pitCheckBox.Checked;
        fuelResetCheckBox.Enabled = pitCheckBox.Checked;
        refAmountNumeric.Enabled = pitCheckBox.Checked;
        refTimeNumeric.Enabled = pitCheckBox.Checked;
        inHourTextBox.Enabled = pitCheckBox.Checked;
        radToggleButton1.Enabled = pitCheckBox.Checked;
        // For a predicted lap, ticking pit puts the lap's time of day into the in hour. Unticking
        // clears the in hour and sets editPred2 to false, which makes the OK handler call
        // SimpleUpdate.
        if (editPred)
        {          
          if (pitCheckBox.Checked)
          {
            inHourTextBox.Text = listaGiri.ElementAt(editingIndex).ToD.Hour.ToString() + ":" + listaGiri.ElementAt(editingIndex).ToD.Minute.ToString("00") + ":" + listaGiri.ElementAt(editingIndex).ToD.Second.ToString("00");
          }
          else
          {
            editPred2 = false;
            inHourTextBox.Text = "0:00:00";
          }
        }
        else
        {
          if (editing && editingIndex >= 0)
          {
            addingIndex = editingIndex;
          }
          if (addingIndex < listaGiri.Count)
          {
            // If a pit is ticked and the lap at addingIndex has no in hour (midnight time of day),
            // the in hour is guessed as ToD minus PitEntryCost seconds. For example, ToD 14:03:20
            // with PitEntryCost 20 gives "14:03:00". A stored in hour is shown as it is.
            if (addingIndex >= 0 && pitCheckBox.Checked && listaGiri.ElementAt(addingIndex).inHour.TimeOfDay == TimeSpan.Zero)
            {
              DateTime dateTime = listaGiri.ElementAt(addingIndex).ToD.AddMilliseconds(-(configurazione.PitEntryCost * 1000));
              inHourTextBox.Text = dateTime.Hour.ToString() + ":" + dateTime.Minute.ToString("00") + ":" + dateTime.Second.ToString("00");
            }
            else if (listaGiri.ElementAt(addingIndex).inHour.TimeOfDay != TimeSpan.Zero)
            {
              DateTime inHour = listaGiri.ElementAt(addingIndex).inHour;
              inHourTextBox.Text = inHour.Hour.ToString() + ":" + inHour.Minute.ToString("00") + ":" + inHour.Second.ToString("00");
            }
            else
            {
              inHourTextBox.Text = "0:00:00";
            }
          }
        }
      }
      else
      {
        // While loading, only the enabled states follow the box. Fuel fields and radToggleButton1
        // are left as the constructor set them.
        tyresCheckBox.Enabled = pitCheckBox.Checked;
        driverComboBox.Enabled = pitCheckBox.Checked;
        fullServiceCheckBox.Enabled = pitCheckBox.Checked;
        fuelResetCheckBox.Enabled = pitCheckBox.Checked;
        refAmountNumeric.Enabled = pitCheckBox.Checked;
        refTimeNumeric.Enabled = pitCheckBox.Checked;
        inHourTextBox.Enabled = pitCheckBox.Checked;
        if (editPred)
        {
          if (pitCheckBox.Checked)
          {
            inHourTextBox.Text = listaGiri.ElementAt(editingIndex).ToD.Hour.ToString() + ":" + listaGiri.ElementAt(editingIndex).ToD.Minute.ToString("00") + ":" + listaGiri.ElementAt(editingIndex).ToD.Second.ToString("00");
          }
          else
          {
            editPred2 = false;
            inHourTextBox.Text = "0:00:00";
          }
        }
      }

    }

    /// <summary>
    /// This is TimeSpan.TryParse with the invariant culture. It accepts any TimeSpan form, so "5"
    /// parses as five days. The OK handler's exact h:mm:ss parse is the stricter check.
    /// </summary>
    private bool checkValuesValidity (RadMaskedEditBox mT)
    {
      return TimeSpan.TryParse(mT.Text, CultureInfo.InvariantCulture, out _);
    }

    private bool checkValuesValidity(string text)
    {
      return TimeSpan.TryParse(text, CultureInfo.InvariantCulture, out _);
    }

    /// <summary>
    /// Returns the fuel-number rise per lap under the safety car, taken from a Config freshly read
    /// from config.ini next to the executable. Lap 1 uses that file's SafetyCarFuelCons. Later laps
    /// walk back by lap number. Safety-car laps (bit 4) without a confirmed reading are skipped.
    /// The first other lap sets the slope from its confirmed reading or, failing that, its
    /// predicted one. For example, readings 44 at lap 10 and 50 at lap 13 give (50 − 44) / 3 = 2. A
    /// zero result falls back to the form's configured value.
    /// </summary>
    private double realConsSC(Driver d, Lap g, List<Lap> lapsDone)
    {
      double cons = 0.0;
      Config config = new Config();
      config.LoadConfFile(Application.StartupPath + "\\config.ini");
      if (g.lapNumber == 1)
      {
        cons = config.SafetyCarFuelCons;
      }
      else
      {
        int lapIndex = g.lapNumber;
        Lap lap;
        while (lapIndex > 0)
        {
          lap = lapsDone.FindLast((o) => o.lapNumber == lapIndex);
          if ((lap.status & 0x4) == 4)
          {
            if (lap.magicReal == 0.0 || !lap.magicRealConfirmed)
            {
              lapIndex--;
            }
            else
            {
              cons = (g.magicReal - lap.magicReal) / (g.lapNumber - lap.lapNumber);
              break;
            }
          }
          else if (lap.magicReal != 0.0 && lap.magicRealConfirmed)
          {
            cons = (g.magicReal - lap.magicReal) / (g.lapNumber - lap.lapNumber);
            break;
          }
          else
          {
            cons = (g.magicReal - lap.magicPred) / (g.lapNumber - lap.lapNumber);
            break;
          }
        }
      }
      if (cons == 0.0)
      {
        cons = configurazione.SafetyCarFuelCons;
      }
      return cons;
    }

    /// <summary>
    /// Finds the last lap before g with a confirmed non-zero reading and the last real pit lap
    /// before g. If neither exists, it returns the config file's driverCons for g's after-pit
    /// driver. If a reading exists, lastRealCons computes the rate. If only a pit lap is found, the
    /// result stays 0.0.
    /// </summary>
    private double realCons(Driver d, Lap g, List<Lap> lapsDone)
    {
      double result = 0.0;
      Lap magicLap = lapsDone.FindLast((Lap o) => o.magicReal != 0.0 && o.magicRealConfirmed && o.lapNumber < g.lapNumber);
      Lap pitLap = lapsDone.FindLast((Lap o) => !o.predicted && (o.status & 1) == 1 && o.lapNumber < g.lapNumber);
      Config config = new Config();
      config.LoadConfFile(Application.StartupPath + "\\config.ini");
      if (magicLap == null && pitLap == null)
      {
        result = config.listaPiloti.Find((Driver o) => o.driverName.Equals(g.pilotaDopoPit.driverName)).driverCons;
      }
      else if (magicLap != null && pitLap == null)
      {
        result = lastRealCons(magicLap, lapsDone);
      }
      else if (magicLap != null && pitLap != null)
      {
        result = lastRealCons(magicLap,lapsDone);
      }
      return result;
    }

    /// <summary>
    /// Returns the average per-lap rise of the fuel number, from a reference reading up to
    /// magicLap. The default reference is InGridLaunch over all of magicLap.lapNumber laps. The
    /// reference moves to the nearest earlier confirmed reading or pit, as worked through in the
    /// branches below. The fuel number rises by each lap's consumption, which is how the OK handler
    /// builds magicPred.
    /// </summary>
    private double lastRealCons (Lap magicLap, List<Lap> lapsDone)
    {
      Lap magicPrevLap = lapsDone.FindLast((Lap o) => o.magicReal != 0.0 && o.magicRealConfirmed && o.lapNumber < magicLap.lapNumber);
      Lap pitPrevLap = lapsDone.FindLast((Lap o) => !o.predicted && (o.status & 1) == 1 && o.lapNumber < magicLap.lapNumber);
      int lapsCount = 0;
      double magicR = configurazione.InGridLaunch;
      lapsCount = magicLap.lapNumber;
      if (magicPrevLap != null)
      {
        if (pitPrevLap != null)
        {
          // A pit at or after the previous reading takes over as reference. A fuel reset restarts
          // from 0 at that pit. For example, magicLap lap 30 reading 90 with a reset at lap 25
          // gives 90 / 5 = 18. With no reset, the previous reading is kept if the same driver made
          // it. Otherwise the pit lap's confirmed reading is used, or its predicted one.
          if (pitPrevLap.lapNumber >= magicPrevLap.lapNumber)
          {
            if (pitPrevLap.fuelReset)
            {
              lapsCount = magicLap.lapNumber - pitPrevLap.lapNumber;
              magicR = 0.0;
            }
            else
            {
              lapsCount = magicLap.lapNumber - magicPrevLap.lapNumber;
              if (magicPrevLap.pilota.driverName.Equals(magicLap.pilota.driverName))
              {
                magicR = magicPrevLap.magicReal;
              }
              else
              {
                lapsCount = magicLap.lapNumber - pitPrevLap.lapNumber;
                magicR = pitPrevLap.magicPred;
                if (pitPrevLap.magicReal != 0.0 && pitPrevLap.magicRealConfirmed)
                {
                  magicR = pitPrevLap.magicReal;
                }
              }
            }
          }
          else if (pitPrevLap.lapNumber < magicPrevLap.lapNumber)
          {
            // A previous reading newer than the last pit is used directly. For example, lap 20
            // reading 60 and lap 30 reading 90 give (90 − 60) / 10 = 3.
            lapsCount = magicLap.lapNumber - magicPrevLap.lapNumber;
            magicR = magicPrevLap.magicReal;
          }
        }
        else
        {
          lapsCount = magicLap.lapNumber - magicPrevLap.lapNumber;
          magicR = magicPrevLap.magicReal;
        }
      }
      else if (pitPrevLap != null)
      {
        // With no earlier reading, only the pit counts. A reset counts from 0. A different driver
        // after the pit counts from the pit lap's reading. The same driver falls back to the grid
        // launch over the whole race.
        if (pitPrevLap.fuelReset)
        {
          lapsCount = magicLap.lapNumber - pitPrevLap.lapNumber;
          magicR = 0.0;
        }
        else if(pitPrevLap.pilota.driverName!=magicLap.driverName)
        {
          lapsCount = magicLap.lapNumber - pitPrevLap.lapNumber;
          magicR = pitPrevLap.magicPred;
          if (pitPrevLap.magicReal != 0.0 && pitPrevLap.magicRealConfirmed)
          {
            magicR = pitPrevLap.magicReal;
          }
        }
        else
        {
          lapsCount = magicLap.lapNumber;
          magicR = configurazione.InGridLaunch;
        }
      }
      else
      {
        lapsCount = magicLap.lapNumber;
        magicR = configurazione.InGridLaunch;
      }
      return (magicLap.magicReal - magicR) / lapsCount;
    }

    private void radButton1_Click(object sender, EventArgs e)
    {
      // Taken off first, so that each click leaves one copy of each handler.
      laptimeMaskedTextBox1.Validating -= laptimeMaskedTextBox1_Validating;
      laptimeMaskedTextBox1.Validated -= laptimeMaskedTextBox1_Validated;
      laptimeMaskedTextBox1.Validating += laptimeMaskedTextBox1_Validating;
      laptimeMaskedTextBox1.Validated += laptimeMaskedTextBox1_Validated;
      // The laptime must match hh:mm:ss.fff exactly. An all-zero laptime is handled like Cancel.
      if (checkLaptimeValidity(laptimeMaskedTextBox1.Text))
      {
        if (laptimeMaskedTextBox1.Text.Equals("00:00:00.000"))
        {
          radButton2_Click(radButton2, new EventArgs());
        }
        else
        {
          // A non-zero fuel number that has not been confirmed triggers a question. Yes confirms
          // it. No zeroes it, so it is not stored as a reading.
          if ((double)numericUpDown3.Value != 0.0 && !checkBox1.Checked)
          {
            if (MessageBox.Show("Do you want to confirm fuel number?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
              checkBox1.Checked = true;
            }
            else
            {
              numericUpDown3.Value = decimal.Zero;
            }
          }
          // Refuel amount and refuel time must both be zero or both be non-zero. Otherwise the
          // form stays open.
          if (refTimeNumeric.Value == decimal.Zero && refAmountNumeric.Value != decimal.Zero || refTimeNumeric.Value != decimal.Zero && refAmountNumeric.Value == decimal.Zero)
          {
            MessageBox.Show("Check zero values in fuel settings", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
          }
          else if (!editing)
          {
            int tyreStints = 0;
            int tyreLaps = 0;
            Lap newLap = new Lap();
            newLap.predictedEdit = false;
            newLap.predicted = false;
            TimeSpan timeSpan = TimeSpan.Parse(laptimeMaskedTextBox1.Text, CultureInfo.InvariantCulture);
            newLap.laptime = (int)timeSpan.TotalMilliseconds;
            newLap.magicRealConfirmed = checkBox1.Checked;
            if (checkBox1.Checked)
            {
              newLap.magicReal = (double)numericUpDown3.Value;
            }
            else
            {
              newLap.magicReal = 0.0;
            }
            // Builds the status from check boxes with weights 1, 4, 8, 16 and 32. For example, pit
            // plus checkBox4 gives 1 + 8 = 9. Bit 2 is never set here.
            newLap.status = (Convert.ToInt32(pitCheckBox.Checked) + Convert.ToInt32(checkBox3.Checked) * 4 + Convert.ToInt32(checkBox4.Checked) * 8 + Convert.ToInt32(checkBox2.Checked) * 16 + Convert.ToInt32(checkBox5.Checked) * 32);
            string inText = inHourTextBox.Text;
            string outText = outHourTextBox.Text;
            // Uses the exact h:mm:ss pattern with the separator escaped as a literal. "0:00:00"
            // parses and means "not given". Later steps then fall back to values computed from
            // configured costs.
            if (!TimeSpan.TryParseExact(inText, "h\\"+timeSep+"mm\\"+timeSep+"ss", null, out TimeSpan inTime))
            {
              MessageBox.Show("Check IN Hour format (h:mm:ss)!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
              return;
            }
            else if (!TimeSpan.TryParseExact(outText, "h\\"+timeSep+"mm\\" + timeSep + "ss", null, out TimeSpan outTime))
            {
              MessageBox.Show("Check OUT Hour format!(h:mm:ss)", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
              return;
            }
            else
            {
              Driver driverAttuale = new Driver();
              Driver driverDopoPit = new Driver();
              // On a pit lap, the driver for this lap is whoever took over at the last real lap's
              // pit, and the combo box names the driver after the pit. Otherwise the combo box
              // names both. With no real lap yet, the driver marked drivStart is used, and if
              // several are marked the last one wins.
              Lap lastRealLap = listaGiri.FindLast((Lap o) => !o.predicted);
              if (lastRealLap != null)
              {
                if ((newLap.status & 1) == 1)
                {
                  driverAttuale = configurazione.listaPiloti.Find((Driver d) => d.driverName == lastRealLap.pilotaDopoPit.driverName);
                  driverDopoPit = configurazione.listaPiloti.Find((Driver d) => d.driverName == driverComboBox.Text);
                }
                else
                {
                  driverAttuale = configurazione.listaPiloti.Find((Driver d) => d.driverName == driverComboBox.Text);
                  driverDopoPit = configurazione.listaPiloti.Find((Driver d) => d.driverName == driverComboBox.Text);
                }
              }
              else if ((newLap.status & 1) == 1)
              {
                foreach (Driver p in configurazione.listaPiloti)
                {
                  if (p.drivStart)
                    driverAttuale = p;
                }
                driverDopoPit = configurazione.listaPiloti.Find((Driver d) => d.driverName == driverComboBox.Text);
              }
              else
              {
                foreach (Driver p in configurazione.listaPiloti)
                {
                  if (p.drivStart)
                  {
                    driverAttuale = p;
                    driverDopoPit = p;
                  }
                }
              }
              newLap.pilota = driverAttuale;
              newLap.pilotaDopoPit = driverDopoPit;
              // The expected fuel number comes from the first predicted lap, or else from the last
              // real lap plus its driver's consumption. A safety-car lap (bit 4) replaces the
              // increment with SafetyCarFuelCons, starting from InGridLaunch when no real lap
              // exists.
              if (primoGiroPredetto != null)
                newLap.magicPred = primoGiroPredetto.magicPred;
              else
                newLap.magicPred = ultimoGiroVero.magicPred + ultimoGiroVero.pilota.driverCons;
              if ((newLap.status & 0x4) == 4)
              {
                newLap.magicPred = (ultimoGiroVero!=null? ultimoGiroVero.magicPred + configurazione.SafetyCarFuelCons : configurazione.InGridLaunch+ configurazione.SafetyCarFuelCons);
              }
              // Without a confirmed reading, fuel left is copied from the predicted lap. With one,
              // the predicted fuel is corrected by the difference between predicted and real
              // readings. For example, predicted fuel 40, expected reading 60 and real reading 62
              // give 40 + (60 − 62) = 38.
              if (!newLap.magicRealConfirmed)
              {
                if (primoGiroPredetto != null)
                {
                  newLap.fuelNow = primoGiroPredetto.fuelNow;
                }
                else
                {
                  newLap.fuelNow = ultimoGiroVero.fuelNow - ultimoGiroVero.pilota.driverCons;
                }
                if ((newLap.status & 0x4) == 4)
                {
                  newLap.fuelNow = (ultimoGiroVero!=null? ultimoGiroVero.fuelNow - configurazione.SafetyCarFuelCons: configurazione.StartTank-configurazione.InGridLaunch- configurazione.SafetyCarFuelCons);
                }
              }
              else if (primoGiroPredetto != null)
              {
                newLap.fuelNow = primoGiroPredetto.fuelNow + (newLap.magicPred - newLap.magicReal);
              }
              else
              {
                newLap.fuelNow = ultimoGiroVero.fuelNow - ultimoGiroVero.pilota.driverCons;
              }
              // Full tank refuels up to FullTank minus deltaTank. For example, 100 − 2 − 38 leaves
              // 60 to add.
              if (fullServiceCheckBox.Checked)
              {
                newLap.refuelingAmount = configurazione.FullTank - configurazione.deltaTank - newLap.fuelNow;
                newLap.fullService = true;
              }
              else
              {
                newLap.refuelingAmount = (double)refAmountNumeric.Value;
                newLap.fullService = false;
              }
              newLap.refuelingTime = (double)refTimeNumeric.Value;
              if (ultimoGiroVero != null)
              {
                newLap.lapNumber = ultimoGiroVero.lapNumber + 1;
              }
              else
              {
                newLap.lapNumber = 1;
              }
              // Driving time carries on from this driver's last earlier lap, or starts at 0 if the
              // driver has no earlier lap.
              Lap prevDriverLap = listaGiri.FindLast((Lap o) => o.pilota.driverName.Equals(driverAttuale.driverName) && o.lapNumber < newLap.lapNumber);
              if (prevDriverLap != null)
              {
                newLap.pilota.actualDrivTime = prevDriverLap.TotDrivTimeNow;
              }
              else
              {
                newLap.pilota.actualDrivTime = 0;
              }
              if (ultimoGiroVero != null)
              {
                int pitInLoss = 0;
                // The default pit-out loss, in ms, is PitCost plus the previous lap's refuel time
                // plus TyresChangeTime if tyres were changed. For example, 30 + 12.5 + 15 s gives
                // 57500 ms.
                int pitOutLoss = (int)((configurazione.PitCost + ultimoGiroVero.refuelingTime + Convert.ToInt32(ultimoGiroVero.tyreChange) * configurazione.TyresChangeTime) * 1000.0);
                // Total race time accumulates laptimes. The time of day is the configured start
                // time plus that total.
                newLap.totTime = ultimoGiroVero.totTime + newLap.laptime;
                newLap.ToD = configurazione.oraStart.AddMilliseconds(newLap.totTime);
                if ((newLap.status & 1) == 1)
                {
                  pitInLoss = configurazione.PitEntryCost * 1000;
                  if (!inHourTextBox.Text.Equals("0:00:00"))
                  {
                    // The typed clock time is placed on the ToD's date and moved back one day if
                    // it falls after ToD, which covers laps that cross midnight. For example, ToD
                    // 00:02:10 and in hour 23:59:50 give a loss of 140000 ms.
                    newLap.inHour = new DateTime(newLap.ToD.Year, newLap.ToD.Month, newLap.ToD.Day, inTime.Hours, inTime.Minutes, inTime.Seconds);
                    if (newLap.inHour.TimeOfDay > newLap.ToD.TimeOfDay)
                    {
                      newLap.inHour = newLap.inHour.AddDays(-1.0);
                    }
                    TimeSpan diff = newLap.ToD - newLap.inHour;
                    pitInLoss = (int)diff.TotalMilliseconds;
                  }
                  else
                  {
                    newLap.inHour = newLap.ToD.AddMilliseconds(-configurazione.PitEntryCost * 1000);
                  }
                }
                if (!outHourTextBox.Text.Equals("0:00:00"))
                {
                  newLap.outHour = new DateTime(newLap.ToD.Year, newLap.ToD.Month, newLap.ToD.Day, outTime.Hours, outTime.Minutes, outTime.Seconds);
                  if (newLap.outHour.TimeOfDay > newLap.ToD.TimeOfDay)
                  {
                    newLap.outHour = newLap.outHour.AddDays(-1.0);
                  }
                  TimeSpan diff = newLap.ToD - newLap.outHour;
                  // Pit-out loss is the part of the laptime before the out hour. For example, a
                  // 150 s lap with out hour 100 s before ToD gives 50000 ms.
                  pitOutLoss = (newLap.laptime - (int)diff.TotalMilliseconds);
                }
                // A lap after a pit lap is an out lap. Its stint time starts from its own laptime
                // minus both pit losses. Otherwise the stint time keeps adding laptimes, minus the
                // in loss when this lap pits.
                if ((ultimoGiroVero.status & 1) == 1)
                {
                  newLap.outlap = true;
                  if (outHourTextBox.Text.Equals("0:00:00"))
                  {
                    newLap.stintTime = newLap.laptime - pitInLoss - pitOutLoss;
                    newLap.outHour = newLap.ToD.AddMilliseconds(-newLap.stintTime);
                    newLap.pilota.actualDrivTime = newLap.pilota.actualDrivTime + newLap.laptime - pitInLoss - pitOutLoss;
                    newLap.TotDrivTimeNow = newLap.pilota.actualDrivTime;
                  }
                  else
                  {
                    TimeSpan diff = newLap.ToD - newLap.outHour;
                    newLap.stintTime = (int)diff.TotalMilliseconds;
                    newLap.pilota.actualDrivTime = newLap.pilota.actualDrivTime + newLap.stintTime;
                    newLap.TotDrivTimeNow = newLap.pilota.actualDrivTime;
                  }
                }
                else
                {
                  newLap.outlap = false;
                  newLap.stintTime = newLap.laptime + ultimoGiroVero.stintTime - pitInLoss;
                  newLap.pilota.actualDrivTime = newLap.pilota.actualDrivTime + newLap.laptime - pitInLoss;
                  newLap.TotDrivTimeNow = newLap.pilota.actualDrivTime;
                }
                // The stint count for the driver resets to 1 when the driver differs from the last
                // real lap's driver. Otherwise it is carried over unchanged.
                if (driverAttuale.driverName != ultimoGiroVero.pilota.driverName)
                {
                  newLap.driverStints = 1;
                }
                else
                {
                  newLap.driverStints = ultimoGiroVero.driverStints;
                }
                tyreStints = ultimoGiroVero.stintsOnTyres;
                tyreLaps = ultimoGiroVero.lapsOnTyres;
              }
              else
              {
                // This is the first real lap. Total time is just the laptime, tyres start at one
                // stint and zero laps, and the driver starts their first stint.
                int pitInLoss = 0;
                newLap.totTime = newLap.laptime;
                newLap.ToD = configurazione.oraStart.AddMilliseconds(newLap.totTime);
                if ((newLap.status & 1) == 1)
                {
                  pitInLoss = configurazione.PitEntryCost * 1000;
                  if (!inHourTextBox.Text.Equals("0:00:00"))
                  {
                    newLap.inHour = new DateTime(newLap.ToD.Year, newLap.ToD.Month, newLap.ToD.Day, inTime.Hours, inTime.Minutes, inTime.Seconds);
                    if (newLap.inHour.TimeOfDay > newLap.ToD.TimeOfDay)
                    {
                      newLap.inHour = newLap.inHour.AddDays(-1.0);
                    }
                    TimeSpan diff = newLap.ToD - newLap.inHour;
                    pitInLoss = (int)diff.TotalMilliseconds;
                  }
                  else
                  {
                    newLap.inHour = newLap.ToD.AddMilliseconds(-configurazione.PitEntryCost * 1000);
                  }
                }
                if (!inHourTextBox.Text.Equals("0:00:00") && newLap.inHour.TimeOfDay > newLap.ToD.TimeOfDay)
                {
                  newLap.inHour.AddDays(-1.0);
                }
                if (!outHourTextBox.Text.Equals("0:00:00"))
                {
                  newLap.outHour = new DateTime(newLap.ToD.Year, newLap.ToD.Month, newLap.ToD.Day, outTime.Hours, outTime.Minutes, outTime.Seconds);
                  if (newLap.outHour.TimeOfDay < newLap.ToD.TimeOfDay)
                  {
                    newLap.outHour.AddDays(1.0);
                  }
                }
                newLap.stintTime = newLap.laptime - pitInLoss;
                newLap.pilota.actualDrivTime = newLap.pilota.actualDrivTime + newLap.laptime - pitInLoss;
                newLap.TotDrivTimeNow = newLap.pilota.actualDrivTime;
                tyreStints = 1;
                tyreLaps = 0;
                newLap.driverStints = 1;
              }
              newLap.tyreChange = tyresCheckBox.Checked;
              // For example, a previous count of 2 stints and 25 laps becomes 2 and 26 on a normal
              // lap. It becomes 3 and 26 at a pit without a tyre change, and 1 and 0 when tyres
              // are changed.
              if ((newLap.status & 1) != 1)
              {
                newLap.stintsOnTyres = tyreStints;
                newLap.lapsOnTyres = tyreLaps + 1;
              }
              else if (newLap.tyreChange)
              {
                newLap.stintsOnTyres = 1;
                newLap.lapsOnTyres = 0;
              }
              else
              {
                newLap.stintsOnTyres = tyreStints + 1;
                newLap.lapsOnTyres = tyreLaps + 1;
              }
              newLap.fuelReset = fuelResetCheckBox.Checked;
              newLap.comments = textBox1.Text;
              newLap.fuelValLinked = fuelValuesLinked;
              newLap.edited = false;
              // Hands the finished lap and the list to LapManager.
              lapManager.Update(newLap, listaGiri);
            }
          }
          // fine if new
          else if (editing)
          {
            // The hours are read below in the exact h:mm:ss form, so other text is refused as for
            // a new lap, before the lap is changed.
            if (!TimeSpan.TryParseExact(inHourTextBox.Text, "h\\"+timeSep+"mm\\"+timeSep+"ss", null, out _) || !TimeSpan.TryParseExact(outHourTextBox.Text, "h\\"+timeSep+"mm\\"+timeSep+"ss", null, out _))
            {
              MessageBox.Show("Check IN and OUT Hour format (h:mm:ss)!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
              return;
            }
            // editedLap is the same object as the list element, so every assignment below changes
            // the list in place.
            Lap editedLap = giroEditando;
            Lap prevLap = null;
            editedLap.magicRealConfirmed = checkBox1.Checked;
            if (checkBox1.Checked)
            {
              editedLap.magicReal = (double)numericUpDown3.Value;
            }
            else
            {
              editedLap.magicReal = 0.0;
            }
            // If the previous lap was not a pit, the out hour is reset to "0:00:00" so the
            // out-hour steps below skip it.
            if (editingIndex > 0)
            {
              prevLap = listaGiri.ElementAt(editingIndex - 1);
              if ((prevLap.status & 1) != 1)
              {
                outHourTextBox.Text = "0:00:00";
                editedLap.outlap = false;
              }
              else
              {
                editedLap.outlap = true;
              }
              // With a confirmed reading, fuel left is the previous fuel minus the rise in
              // reading. The cons term cancels out. For example, previous fuel 40, previous
              // reading 60 and reading 63 give 37.
              if (editedLap.magicRealConfirmed && editedLap.magicReal != 0.0)
              {
                double cons = realCons(prevLap.pilotaDopoPit, editedLap, listaGiri);
                if (prevLap.magicRealConfirmed && prevLap.magicReal != 0.0)
                {
                  editedLap.fuelNow = prevLap.fuelNow - cons + (prevLap.magicReal + cons - editedLap.magicReal);
                }
                else
                {
                  editedLap.fuelNow = prevLap.fuelNow - cons + (prevLap.magicPred + cons - editedLap.magicReal);
                }
              }
            }
            else if (editedLap.magicRealConfirmed && editedLap.magicReal != 0.0)
            {
              // For lap 0 with a reading, the start tank is corrected by the difference between
              // predicted and real readings.
              editedLap.fuelNow = configurazione.StartTank+(editedLap.magicPred - editedLap.magicReal);
            }
            // A fuel reset zeroes the expected fuel number for this lap.
            if (fuelResetCheckBox.Checked)
            {
              editedLap.fuelReset = true;
              editedLap.magicPred = 0.0;            
            }
            else
            {
              editedLap.fuelReset = false;
            }
            editedLap.status = (Convert.ToInt32(pitCheckBox.Checked) + Convert.ToInt32(checkBox3.Checked) * 4 + Convert.ToInt32(checkBox4.Checked) * 8 + Convert.ToInt32(checkBox2.Checked) * 16 + Convert.ToInt32(checkBox5.Checked) * 32);
            string inText = inHourTextBox.Text;
            string outText = outHourTextBox.Text;
            TimeSpan inTime;
            // Both texts were checked above.
            TimeSpan.TryParseExact(inText, "h\\"+ timeSep+"mm\\" + timeSep + "ss", null, out inTime);
            TimeSpan outTime;
            TimeSpan.TryParseExact(outText, "h\\"+ timeSep + "mm\\" + timeSep + "ss", null, out outTime);
            Driver driverAttuale = new Driver();
            Driver driverDopoPit = new Driver();
            // The previous lap is found by lap number, not by list position. The edited lap's
            // driver rules match the new-lap path, except that a non-pit lap keeps its own stored
            // after-pit driver.
            Lap lapBefore = listaGiri.FindLast((Lap o) => o.lapNumber < editedLap.lapNumber);
            if (lapBefore != null)
            {
              if ((editedLap.status & 1) == 1)
              {
                driverAttuale = configurazione.listaPiloti.Find((Driver d) => d.driverName == lapBefore.pilotaDopoPit.driverName);
                driverDopoPit = configurazione.listaPiloti.Find((Driver d) => d.driverName == driverComboBox.Text);
              }
              else
              {
                driverAttuale = configurazione.listaPiloti.Find((Driver d) => d.driverName == driverComboBox.Text);
                driverDopoPit = configurazione.listaPiloti.Find((Driver d) => d.driverName == editedLap.pilotaDopoPit.driverName);
              }
            }
            else
            {
              foreach (Driver p in configurazione.listaPiloti)
              {
                if (p.drivStart)
                {
                  driverAttuale = p;
                  if ((editedLap.status & 1) == 1)
                  {
                    driverDopoPit = configurazione.listaPiloti.Find((Driver a) => a.driverName == driverComboBox.Text);
                  }
                  else
                  {
                    driverDopoPit = p;
                  }
                }
              }
            }
            // The after-pit driver's running time is taken from their last earlier lap's driver
            // record.
            Lap nextDriverPrevLap = listaGiri.FindLast((Lap o) => o.lapNumber < editedLap.lapNumber && o.pilota.driverName.Equals(driverDopoPit.driverName));
            if (nextDriverPrevLap != null)
            {
              driverDopoPit.actualDrivTime = nextDriverPrevLap.pilota.actualDrivTime;
            }
            else
            {
              driverDopoPit.actualDrivTime = 0;
            }
            TimeSpan timeSpan = TimeSpan.Parse(laptimeMaskedTextBox1.Text);
            editedLap.laptime = (int)timeSpan.TotalMilliseconds;
            editedLap.pilota = driverAttuale;
            editedLap.pilotaDopoPit = driverDopoPit;
            if (fullServiceCheckBox.Checked)
            {
              editedLap.refuelingAmount = configurazione.FullTank - configurazione.deltaTank - editedLap.fuelNow;
              editedLap.fullService = true;
            }
            else
            {
              editedLap.refuelingAmount = (double)refAmountNumeric.Value;
              editedLap.fullService = false;
            }
            editedLap.refuelingTime = (double)refTimeNumeric.Value;
            Lap driverPrevLap = listaGiri.FindLast((Lap o) => o.pilota.driverName.Equals(driverAttuale.driverName) && o.lapNumber < editedLap.lapNumber);
            if (driverPrevLap != null)
            {
              editedLap.pilota.actualDrivTime = driverPrevLap.TotDrivTimeNow;
            }
            else
            {
              editedLap.pilota.actualDrivTime = 0;
            }
            if (prevLap != null)
            {
              int pitInLoss = 0;
              int pitOutLoss = (int)((configurazione.PitCost + prevLap.refuelingTime + Convert.ToInt32(prevLap.tyreChange) * configurazione.TyresChangeTime) * 1000.0);
              if ((editedLap.status & 1) == 1)
              {
                pitInLoss = configurazione.PitEntryCost * 1000;
              }
              editedLap.totTime = prevLap.totTime + editedLap.laptime;
              // The year of default(DateTime) is 1, so a start time that was never set leaves the
              // stored ToD as it is.
              if (configurazione.oraStart.Year != 1)
              {
                editedLap.ToD = configurazione.oraStart.AddMilliseconds(editedLap.totTime);
              }
              // In this path, a typed in hour replaces the pit-in loss whether or not the pit bit
              // is set.
              if (!inHourTextBox.Text.Equals("0:00:00"))
              {
                editedLap.inHour = new DateTime(editedLap.ToD.Year, editedLap.ToD.Month, editedLap.ToD.Day, inTime.Hours, inTime.Minutes, inTime.Seconds);
                if (editedLap.inHour.TimeOfDay > editedLap.ToD.TimeOfDay)
                {
                  editedLap.inHour = editedLap.inHour.AddDays(-1.0);
                }
                TimeSpan diff = editedLap.ToD - editedLap.inHour;
                pitInLoss = (int)diff.TotalMilliseconds;
              }
              if (!outHourTextBox.Text.Equals("0:00:00"))
              {
                editedLap.outHour = new DateTime(editedLap.ToD.Year, editedLap.ToD.Month, editedLap.ToD.Day, outTime.Hours, outTime.Minutes, outTime.Seconds);
                if (editedLap.outHour.TimeOfDay > editedLap.ToD.TimeOfDay)
                {
                  editedLap.outHour = editedLap.outHour.AddDays(-1.0);
                }
                TimeSpan diff = editedLap.ToD - editedLap.outHour;
                pitOutLoss = (editedLap.laptime - (int)diff.TotalMilliseconds);
              }
              if ((prevLap.status & 1) == 1)
              {
                editedLap.stintTime = editedLap.laptime - pitInLoss - pitOutLoss;
                editedLap.pilota.actualDrivTime = editedLap.pilota.actualDrivTime + editedLap.laptime - pitInLoss - pitOutLoss;
                editedLap.TotDrivTimeNow = editedLap.pilota.actualDrivTime;
              }
              else
              {
                editedLap.stintTime = editedLap.laptime + prevLap.stintTime - pitInLoss;
                editedLap.pilota.actualDrivTime = editedLap.pilota.actualDrivTime + editedLap.laptime - pitInLoss;
                editedLap.TotDrivTimeNow = editedLap.pilota.actualDrivTime;
              }
              // Unlike the new-lap path, the stint count resets when this lap's own driver and
              // after-pit driver differ.
              if (driverAttuale.driverName != driverDopoPit.driverName)
              {
                editedLap.driverStints = 1;
              }
              else
              {
                editedLap.driverStints = prevLap.driverStints;
              }
            }
            else
            {
              // With no previous lap in the list, the edited lap is renumbered 1 and timed from
              // the race start.
              int pitInLoss = 0;
              editedLap.lapNumber = 1;
              editedLap.totTime = editedLap.laptime;
              editedLap.ToD = configurazione.oraStart.AddMilliseconds(editedLap.totTime);
              if ((editedLap.status & 1) == 1)
              {
                pitInLoss = configurazione.PitEntryCost * 1000;
                if (!inHourTextBox.Text.Equals("0:00:00"))
                {
                  editedLap.inHour = new DateTime(editedLap.ToD.Year, editedLap.ToD.Month, editedLap.ToD.Day, inTime.Hours, inTime.Minutes, inTime.Seconds);
                  if (editedLap.inHour.TimeOfDay > editedLap.ToD.TimeOfDay)
                  {
                    editedLap.inHour = editedLap.inHour.AddDays(-1.0);
                  }
                  TimeSpan diff = editedLap.ToD - editedLap.inHour;
                  pitInLoss = (int)diff.TotalMilliseconds;
                }
                else
                {
                  editedLap.inHour = editedLap.ToD.AddMilliseconds(-configurazione.PitEntryCost * 1000);
                }
              }
              if (!inHourTextBox.Text.Equals("0:00:00") && editedLap.inHour.TimeOfDay > editedLap.ToD.TimeOfDay)
              {
                editedLap.inHour.AddDays(-1.0);
              }
              if (!outHourTextBox.Text.Equals("0:00:00"))
              {
                editedLap.outHour = new DateTime(editedLap.ToD.Year, editedLap.ToD.Month, editedLap.ToD.Day, outTime.Hours, outTime.Minutes, outTime.Seconds);
                if (editedLap.outHour.TimeOfDay < editedLap.ToD.TimeOfDay)
                {
                  editedLap.outHour.AddDays(1.0);
                }
              }
              editedLap.stintTime = editedLap.laptime - pitInLoss;
              editedLap.pilota.actualDrivTime = editedLap.pilota.actualDrivTime + editedLap.laptime - pitInLoss;
              editedLap.TotDrivTimeNow = editedLap.pilota.actualDrivTime;
              editedLap.driverStints = 1;
            }
            // Tyre counters change only on a tyre change. Otherwise the stored counts stay as they
            // were.
            editedLap.tyreChange = tyresCheckBox.Checked;
            if (editedLap.tyreChange)
            {
              editedLap.stintsOnTyres = 1;
              editedLap.lapsOnTyres = 0;

            }
            editedLap.fuelReset = fuelResetCheckBox.Checked;
            editedLap.comments = textBox1.Text;
            editedLap.fuelValLinked = fuelValuesLinked;
            // A real-lap edit is marked edited and passed to UpdateFrom with the configuration. A
            // predicted-lap edit goes to Update, or to SimpleUpdate if pit was unticked during the
            // edit.
            if (editing && !editPred)
            {
              editedLap.edited = true;
              editedLap.predictedEdit = false;
              lapManager.UpdateFrom(editedLap, configurazione);
            }
            else if (editing && editPred)
            {
              if (editPred2 == true)
              {
                editedLap.edited = false;
                editedLap.predictedEdit = true;
                lapManager.Update(editedLap, listaGiri);
              }
              else 
              {
                editedLap.edited = false;
                editedLap.predictedEdit = true;
                lapManager.SimpleUpdate(editedLap, configurazione);
              }
            }

          }
          // Reached after an add or an edit has been handed on. The early returns above keep the
          // form open so the input can be corrected.
          Close();
        }
      }
      else
      {
        MessageBox.Show("Laptime is not correctly typed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
    }

    /// <summary>
    /// Turning off AutoValidate stops the laptime Validating handler from blocking the close. The
    /// laptime is set to the all-zero value that the OK handler treats as Cancel.
    /// </summary>
    private void radButton2_Click(object sender, EventArgs e)
    {
      AutoValidate = AutoValidate.Disable;
      laptimeMaskedTextBox1.Text = "00:00:00.000";
      errorProvider1.SetError(laptimeMaskedTextBox1, "");
      Close();
    }

    /// <summary>
    /// Refuel time is the amount divided by FuelRigPerformance. For example, 60 at 2.5 per second
    /// gives 24. The guard stops the time handler from writing back.
    /// </summary>
    private void refAmountNumeric_ValueChanged(object sender, EventArgs e)
    {
      if (!editingFuelValues)
      {
        editingFuelValues = true;
        if (fuelValuesLinked)
        {
          refTimeNumeric.Value = (decimal)((double)refAmountNumeric.Value/ configurazione.FuelRigPerformance);
        }
        editingFuelValues = false;
      }
    }

    /// <summary>
    /// Ticking full tank fills the amount needed to reach FullTank minus deltaTank. When adding, it
    /// uses the predicted lap's fuel left, and when editing it uses the edited lap's. Unticking
    /// zeroes the amount, which with linked values also zeroes the time.
    /// </summary>
    private void fullServiceCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      if (fullServiceCheckBox.Checked)
      {
        if (!editing)
        {
          refAmountNumeric.Value = (decimal)(configurazione.FullTank - configurazione.deltaTank - primoGiroPredetto.fuelNow);
        }
        else
        {
          refAmountNumeric.Value = (decimal)(configurazione.FullTank - configurazione.deltaTank - giroEditando.fuelNow);
        }
      }
      else
      {
        refAmountNumeric.Value = decimal.Zero;
      }
    }

    private void NewLapForm_Load(object sender, EventArgs e)
    {
      SafetyCarCons = configurazione.SafetyCarFuelCons;
      errorProvider1.SetError(laptimeMaskedTextBox1, "");
    }

    /// <summary>
    /// Requires exactly two hour digits, two minute digits, two second digits and three millisecond
    /// digits. "00:01:45.123" passes. "1:45.123" fails.
    /// </summary>
    private bool checkLaptimeValidity(string s)
    {
      if (TimeSpan.TryParseExact(s, "hh\\"+timeSep+"mm\\"+timeSep+"ss\\"+decSep+"fff", CultureInfo.InvariantCulture, out _))
      {
        return true;
      }
      else
      {
        return false;
      }
    }

    /// <summary>
    /// Attached only from radButton1_Click, not in the designer. Empty text passes. Bad text shows
    /// the error icon and cancels, which keeps focus in the box. Good text clears the icon.
    /// </summary>
    private void laptimeMaskedTextBox1_Validating(object sender, CancelEventArgs e)
    {
      if (string.IsNullOrEmpty(laptimeMaskedTextBox1.Text))
        return;
      if (!checkLaptimeValidity(laptimeMaskedTextBox1.Text))
      {
        errorProvider1.SetError(laptimeMaskedTextBox1, "Text has not a valid format! Must be hh"+timeSep+"mm"+timeSep+"ss"+decSep+"fff");
        e.Cancel = true;
      }
      else
      {
        laptimeMaskedTextBox1_Validated(sender, new EventArgs());
      }
    }

    private void laptimeMaskedTextBox1_Validated(object sender, EventArgs e)
    {
      errorProvider1.SetError(laptimeMaskedTextBox1, "");
    }

    /// <summary>
    /// Refuel amount is the time multiplied by FuelRigPerformance. For example, 24 s at 2.5 gives
    /// 60.
    /// </summary>
    private void refTimeNumeric_ValueChanged(object sender, EventArgs e)
    {
      if (!editingFuelValues)
      {
        editingFuelValues = true;
        if (fuelValuesLinked)
        {
          refAmountNumeric.Value = (decimal)((double)refTimeNumeric.Value*configurazione.FuelRigPerformance);
        }
        editingFuelValues = false;
      }
    }

    /// <summary>
    /// Shared by both hour boxes, which is why the box comes from sender. It checks with the looser
    /// TimeSpan.TryParse, not the exact h:mm:ss pattern.
    /// </summary>
    private void inHourTextBox_Validating(object sender, CancelEventArgs e)
    {
      RadTextBox radTextBox = (RadTextBox)sender;
      if (string.IsNullOrEmpty(radTextBox.Text))
        return;
      if (!checkValuesValidity(radTextBox.Text))
      {
        errorProvider1.SetError(radTextBox, "Text has not a valid format! Must be hh"+timeSep+"mm"+timeSep+"ss");
        e.Cancel = true;
      }
      else
      {
        inHourTextBox_Validated(sender, new EventArgs());
      }
    }

    private void inHourTextBox_Validated(object sender, EventArgs e)
    {
      RadTextBox radTextBox = (RadTextBox)sender;
      errorProvider1.SetError(radTextBox, "");
    }

    /// <summary>
    /// Alt+A anywhere on the form acts like OK.
    /// </summary>
    private void NewLapForm_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.A && e.Alt)
      {
        radButton1.PerformClick();
        
      }
    }

    private void NewLapForm_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Writes each typed character to the console.
      Console.WriteLine(e.KeyChar.ToString());

    }

    private void laptimeMaskedTextBox1_KeyDown(object sender, KeyEventArgs e)
    {
    }

    private void laptimeMaskedTextBox1_KeyPress(object sender, KeyPressEventArgs e)
    {
    }

    /// <summary>
    /// Pressing Enter in the laptime box acts like OK.
    /// </summary>
    private void laptimeMaskedTextBox1_KeyUp(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
      {
        radButton1.PerformClick();
      }
    }

    private void checkBox1_ToggleStateChanged(object sender, StateChangedEventArgs args)
    {
    }

    private void textBox1_TextChanged(object sender, EventArgs e)
    {
      
    }

    private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
    {
      
    }

    /// <summary>
    /// Checked unlinks the fuel values and shows the unchained image. Unchecking relinks them. A
    /// non-zero amount then sets the time; otherwise a non-zero time sets the amount. For example,
    /// an amount of 60 at 2.5 gives a time of 24.
    /// </summary>
    private void radToggleButton1_ToggleStateChanged(object sender, StateChangedEventArgs args)
    {
      if (radToggleButton1.CheckState == CheckState.Checked)
      {
        radToggleButton1.Image = Resources.chain_unchain;
        fuelValuesLinked = false;
      }
      else
      {
        radToggleButton1.Image = Resources.chain;
        fuelValuesLinked = true;
        if (refAmountNumeric.Value != decimal.Zero)
        {
          if (!editingFuelValues)
          {
            editingFuelValues = true;
            if (fuelValuesLinked)
            {
              refTimeNumeric.Value = (decimal)((double)refAmountNumeric.Value / configurazione.FuelRigPerformance);
            }
            editingFuelValues = false;
          }
        }
        else
        {
          if (refTimeNumeric.Value != decimal.Zero)
          {
            if (!editingFuelValues)
            {
              editingFuelValues = true;
              if (fuelValuesLinked)
              {
                refAmountNumeric.Value = (decimal)((double)refTimeNumeric.Value * configurazione.FuelRigPerformance);
              }
              editingFuelValues = false;
            }
          }
        }
      }
    }
  }
}
