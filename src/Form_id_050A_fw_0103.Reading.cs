/*
 * Polls a controller module through `channel` at address `realadresamodulu` and turns its
 * registers into status lights, text boxes and `Popis` slots on this form. It also writes settings
 * back through `SetMaskValue`, and loads settings pages through `CreateAndRegisterVariables100`
 * followed by `mDriver.UpdateItem`. `ReadingTimer_Tick` does the polling. Handlers that write to
 * the device (initialization, outside temperature entry) switch `ReadingTimer` off while they work
 * so the tick cannot overwrite the box being edited, then switch it back on. Register values are
 * mostly 16-bit signed hundredths, packed byte pairs or two-digit BCD fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;
using System.Globalization;	//CULTURE
using System.Threading;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
  public partial class Form_id_050A_fw_0103 :Form //PripravomDriver
  {
    private void PbMaxSize_Click(object sender, EventArgs e)
    {
      // The expanded layout is applied first; for the "service" user it is applied again with more
      // height so the initialization group fits.
      ChangeFormSize(720, 515);
      this.PbMaxSize.Visible = false;
      this.PbMinSize.Visible = true;
      if (FormMain.programuser == "service")
      {
        ChangeFormSize(720, 640);
        this.GbInitialization.Visible = true;
      }
    }

    private void PbMinSize_Click(object sender, EventArgs e)
    {
      // Collapsing always hides the initialization group, so a service user reopening the form
      // must expand again to see it.
      ChangeFormSize(310, 515);
      this.PbMinSize.Visible = false;
      this.PbMaxSize.Visible = true;
      this.GbInitialization.Visible = false;
    }

    #region TIMERS
    /// <summary>
    /// Each tick reuses one `Register` object, calling `Update` with a new register number before
    /// each read, so every decode below uses whatever the latest `Update` loaded. Values mirrored
    /// to `Popis` go to fixed slots: 0–3 for the digital I/Os, 7–12 for PID, VAV, communication
    /// state and temperatures.
    /// </summary>
    private void ReadingTimer_Tick(object sender, EventArgs e)  //CLIENT UPDATE TIMER
    { //Pouziti funkce Update - zjisteni hodnoty registu, nasledne lze pracovat s atributy t.tz GetInt neho
      Register m0 = new Register(channel, realadresamodulu, 3);
      Register init = new Register(channel, realadresamodulu, 2);
      Popis p = new Popis();
      // `ErrorValue` of register 3 is the only connection test; the tick still goes on to read and
      // show every other register either way.
      if (m0.ErrorValue == 1)  //CONNECTED?
      {
        toolStripStatusSTATUS.BackColor = Color.Red;
        this.toolStripStatusSTATUS.Text = "Disconnected!";
      }
      else
      {
        toolStripStatusSTATUS.BackColor = Color.Transparent;
        this.toolStripStatusSTATUS.Text = "Connected...";
      }


      #region Read digital inputs: [00] = DO Energy & [01] = DO Econ
      //DI1
      if ((init.LongValue & 0x0100) == 0)
      {
        this.toolStripStatusINIT.Visible = false;
      }
      else
      {
        this.toolStripStatusINIT.Visible = true;
      }
      if ((m0.LongValue & 0x8000) > 0)
      {
        this.toolStripStatusCOMMISSIONING.Visible = true;
      }
      else
      {
        this.toolStripStatusCOMMISSIONING.Visible = false;
      }
      // From here on `m0` holds register 7, whose bits 0x0100/0x0200 are the inputs and
      // 0x0001/0x0002 the heat and cool outputs.
      m0.Update(channel, realadresamodulu, 7);  //default 7 - ISR 186-187
      if ((m0.LongValue & 0x0100) > 0) //D1 - Energy split input
      {
        this.btdi1.BackColor = Color.LightGreen;
        this.BtInputsDI1.BackColor = Color.LightGreen;
        // Each state is also written as "1" or "0" text into the `Popis` slot given by the last
        // argument.
        p.Update(channel, realadresamodulu, "1", 0);
      }
      else
      {
        this.btdi1.BackColor = Color.Empty;
        this.BtInputsDI1.BackColor = Color.Empty;
        p.Update(channel, realadresamodulu, "0", 0);
      }
      //DI2
      if ((m0.LongValue & 0x0200) > 0) //D2 - Economy input
      {
        this.btdi2.BackColor = Color.LightGreen;
        this.BtInputsDI2.BackColor = Color.LightGreen;
        p.Update(channel, realadresamodulu, "1", 1);
      }
      else
      {
        this.btdi2.BackColor = Color.Empty;
        this.BtInputsDI2.BackColor = Color.Empty;
        p.Update(channel, realadresamodulu, "0", 1);
      }
      //DO heating
      if ((m0.LongValue & 0x0001) > 0) //default 0x0001 - Heat signalization
      {
        this.btoutheat.BackColor = Color.LightGreen;
        p.Update(channel, realadresamodulu, "1", 2);
      }
      else
      {
        this.btoutheat.BackColor = Color.Empty;
        p.Update(channel, realadresamodulu, "0", 2);
      }
      //DO cooling
      if ((m0.LongValue & 0x0002) > 0) //default 0x0002 - Cool signalization - ISR 175
      {
        this.btoutcool.BackColor = Color.LightGreen;
        p.Update(channel, realadresamodulu, "1", 3);
      }
      else
      {
        this.btoutcool.BackColor = Color.Empty;
        p.Update(channel, realadresamodulu, "0", 3);
      }
      #endregion
      m0.Update(channel, realadresamodulu, 30);//CO2 ppm - ISR 225
      // Register 30 is shown as a whole ppm count with no scaling.
      Int64 ppmco2 = m0.LongValue;
      Double ppmco2real = Convert.ToDouble(ppmco2);
      Tb_CO2_ActualCO2ppm.Text = String.Format("{0:F0}", ppmco2real) + " ppm";

      #region Read latch DI
      // The latch register is read only while the sixth tab is selected, which saves a read on
      // other tabs.
      if (tabControl1.SelectedIndex == 5)
      {
        m0.Update(channel, realadresamodulu, 32);//Latch
        if ((m0.LongValue & 0x0001) > 0)
        {
          BtLatchDI1.BackColor = Color.LightGreen;
        }
        else
        {
          BtLatchDI1.BackColor = Color.Empty;
        }
        if ((m0.LongValue & 0x0002) > 0)
        {
          BtLatchDI2.BackColor = Color.LightGreen;
        }
        else
        {
          BtLatchDI2.BackColor = Color.Empty;
        }
      }
      #endregion

      #region CLOCK - SECONDS ISR 130
      m0.Update(channel, realadresamodulu, 49); //CLOCK - SECONDS ISR 130
      // Clock fields are two-digit BCD, one per byte: for register 49 = 0x4537, seconds = 7 + 3*10
      // = 37 from the low byte and minutes = 5 + 4*10 = 45 from the high byte.
      Double sec = ((m0.LongValue & 0x000F) + (((m0.LongValue & 0x00F0) >> 4) * 10));
      // Padding to two digits keeps the time as "hh:mm:ss"; `cassec`, `casmin` and `cashod` are
      // fields, so they keep the last decoded parts between ticks.
      cassec = Convert.ToString(sec).PadLeft(2, '0');
      #endregion
      #region CLOCK - MINUTES ISR 131
      Double min = ((m0.LongValue & 0x0F00) >> 8) + (((m0.LongValue & 0xF000) >> 12) * 10);
      casmin = Convert.ToString(min).PadLeft(2, '0');
      #endregion 
      #region CLOCK - HOUR ISR 132
      m0.Update(channel, realadresamodulu, 50); //CLOCK - HOUR ISR 132
      // Register 50 carries the hour in its low byte and the day of the week in its high byte,
      // decoded the same BCD way.
      Double hod = ((m0.LongValue & 0x000F) + (((m0.LongValue & 0x00F0) >> 4) * 10));
      cashod = Convert.ToString(hod).PadLeft(2, '0');
      Tb_RTC_Time.Text = cashod + ":" + casmin + ":" + cassec;
      #endregion
      #region CLOCK - DAY OF THE WEEK ISR 133         
      Double den = ((m0.LongValue & 0x0F00) >> 8) + (((m0.LongValue & 0xF000) >> 12) * 10);
      #endregion
      #region CLOCK - DAY NUMBER ISR 134
      // Register 51 packs day of month (low byte) and month (high byte); register 52 holds a
      // two-digit year in its low byte.
      m0.Update(channel, realadresamodulu, 51); //CLOCK - DAY NUMBER ISR 134
      Double datum = ((m0.LongValue & 0x000F) + (((m0.LongValue & 0x00F0) >> 4) * 10));
      #endregion
      #region CLOCK - MONTH ISR 135
      Double mesic = ((m0.LongValue & 0x0F00) >> 8) + (((m0.LongValue & 0xF000) >> 12) * 10);
      #endregion
      #region CLOCK - YEAR ISR 136
      m0.Update(channel, realadresamodulu, 52); //CLOCK - YEAR ISR 136
      Double rok = ((m0.LongValue & 0x000F) + (((m0.LongValue & 0x00F0) >> 4) * 10));
      #endregion
      // Day codes 1–7 map Monday to Sunday; any other code leaves the previous day text on screen.
      if (den == 1)
      {
        Tb_RTC_Day.Text = "Monday";
      }
      else if (den == 2)
      {
        Tb_RTC_Day.Text = "Tuesday";
      }
      else if (den == 3)
      {
        Tb_RTC_Day.Text = "Wednesday";
      }
      else if (den == 4)
      {
        Tb_RTC_Day.Text = "Thursday";
      }
      else if (den == 5)
      {
        Tb_RTC_Day.Text = "Friday";
      }
      else if (den == 6)
      {
        Tb_RTC_Day.Text = "Saturday";
      }
      else if (den == 7)
      {
        Tb_RTC_Day.Text = "Sunday";
      }
      // The date is not padded: day 5, month 3, year byte 24 gives "5.3.2024".
      Tb_RTC_Date.Text = Convert.ToString(datum.ToString() + "." + mesic.ToString() + ".") + Convert.ToString(2000 + rok);

      // While this box is checked, the synchronize fields follow the PC clock on every tick so
      // that `TimeSynchronize` can send them; the day box gets the English `DayOfWeek` enum name.
      if (ChbSynchronizePCTime.Checked)
      {
        TbSynchronizeSeconds.Text = DateTime.Now.Second.ToString().PadLeft(2, '0');
        TbSynchronizeMinute.Text = DateTime.Now.Minute.ToString().PadLeft(2, '0');
        TbSynchronizeHour.Text = DateTime.Now.Hour.ToString().PadLeft(2, '0');
        TbSynchronizeDaynumber.Text = DateTime.Now.Day.ToString();
        TbSynchronizeMonth.Text = DateTime.Now.Month.ToString();
        TbSynchronizeYear.Text = DateTime.Now.Year.ToString();
        CbSynchronizeDay.Text = DateTime.Now.DayOfWeek.ToString();
      }

      m0.Update(channel, realadresamodulu, 8); //ISR 040
      // The low byte of register 8 is the heating PID output; casting to `SByte` makes it signed,
      // so 0x64 shows "100%" and 0xC8 shows "-56%".
      Int64 hpg = ((Int16)m0.LongValue) & 0x00FF;
      SByte hpg1 = (SByte)hpg;
      TbPIDHeat.Text = Convert.ToString(hpg1) + "%";
      p.Update(channel, realadresamodulu, Convert.ToString(hpg1), 7);

      m0.Update(channel, realadresamodulu, 8); //ISR 040
      // The high byte of the same register is the cooling output, shifted down before the same
      // signed cast.
      Int64 cpg = ((Int16)m0.LongValue) & 0xFF00;
      cpg >>= 8;
      SByte cpg1 = (SByte)cpg;
      TbPIDCool.Text = Convert.ToString(cpg1) + "%";
      p.Update(channel, realadresamodulu, Convert.ToString(cpg1), 8);

      m0.Update(channel, realadresamodulu, 9); //ISR 036
      // Register 9 packs the VAV output (low byte, signed) and the UC communication state code
      // (high byte).
      Int64 vav = ((Int16)m0.LongValue) & 0x00FF;
      SByte vav1 = (SByte)vav;
      TbVAVoutput.Text = Convert.ToString(vav1) + "%";
      p.Update(channel, realadresamodulu, Convert.ToString(vav1), 9);

      // Codes 0–3 are mapped to text and to `Popis` slot 10; a suffix built from another register
      // is appended further down.
      if (((m0.LongValue & 0x0000FF00) >> 8) == 0)
      {
        TbUCcommstate.Text = "OK"; //ISR 197
        p.Update(channel, realadresamodulu, "0", 10);
      }
      if (((m0.LongValue & 0x0000FF00) >> 8) == 1)
      {
        TbUCcommstate.Text = "Timeout";
        p.Update(channel, realadresamodulu, "1", 10);
      }
      if (((m0.LongValue & 0x0000FF00) >> 8) == 2)
      {
        TbUCcommstate.Text = "MB exception";
        p.Update(channel, realadresamodulu, "2", 10);
      }
      if (((m0.LongValue & 0x0000FF00) >> 8) == 3)
      {
        TbUCcommstate.Text = "MB error";
        p.Update(channel, realadresamodulu, "3", 10);
      }


      m0.Update(channel, realadresamodulu, 21); //ISR 122
      Int64 ACT = (Int16)m0.LongValue;
      // The `Int16` cast sign-extends the raw word, and `~x + 1` negates it, so dividing by -100
      // yields x/100: raw 0xFF38 → -200 → 200 → -2.00°C.
      Double ACT_TEMP = Convert.ToDouble(~ACT + 1) / -100;
      TbActTemp.Text = String.Format("{0:F2}", ACT_TEMP) + "°C";
      // The same formatted text goes to `Popis` slot 11, so the value shown and the value mirrored
      // always match.
      p.Update(channel, realadresamodulu, String.Format("{0:F2}", ACT_TEMP), 11);

      m0.Update(channel, realadresamodulu, 22); //ISR 124
      Int64 ESA = (Int16)m0.LongValue;
      Double ACC_TEMP = Convert.ToDouble(~ESA + 1) / -100;
      TbOutsideTemp.Text = String.Format("{0:F2}", ACC_TEMP) + "°C";
      p.Update(channel, realadresamodulu, String.Format("{0:F2}", ACC_TEMP), 12);


      // Bit 0 of register 26 picks which mode names to use, Comfort/Precomfort/Economy or
      // Day/Night/Depress. Bits 0, 1 and 2 of register 25 are then tested in that priority order.
      // If none is set, the old mode text stays.
      m0.Update(channel, realadresamodulu, 26); //ISR 125
      if ((m0.LongValue & 0x0001) == 0)
      {
        m0.Update(channel, realadresamodulu, 25); //ISR 126
        if ((m0.LongValue & 0x0001) > 0)
        {
          TbActMode.Text = "Comfort";
        }
        else if ((m0.LongValue & 0x0002) > 0)
        {
          TbActMode.Text = "Precomfort";
        }
        else if ((m0.LongValue & 0x0004) > 0)
        {
          TbActMode.Text = "Economy";
        }
      }
      else if ((m0.LongValue & 0x0001) > 0)
      {
        m0.Update(channel, realadresamodulu, 25); //ISR 126
        if ((m0.LongValue & 0x0001) > 0)
        {
          TbActMode.Text = "Day";
        }
        else if ((m0.LongValue & 0x0002) > 0)
        {
          TbActMode.Text = "Night";
        }
        else if ((m0.LongValue & 0x0004) > 0)
        {
          TbActMode.Text = "Depress";
        }
      }
      // Both branches above end with register 25 loaded, so its high byte supplies the ",OK" or
      // ",ERRn" suffix added to the communication state text.
      if (((m0.LongValue & 0x0000FF00) >> 8) == 0)
      {
        TbUCcommstate.Text = TbUCcommstate.Text + ",OK"; //ISR 197
      }
      else
      {
        TbUCcommstate.Text = TbUCcommstate.Text + ",ERR" + Convert.ToString((m0.LongValue & 0x0000FF00) >> 8);
      }
      #region LOAD VALUES SET
      m0.Update(channel, realadresamodulu, 13); //ISR 161
      Int64 htsh = (Int16)m0.LongValue;
      // Setpoints use the same signed-hundredths decode as the live temperatures: raw 2150 shows
      // "21.50°C".
      Double htsh2 = Convert.ToDouble(~htsh + 1) / -100;
      this.TbSetptHeat.Text = String.Format("{0:F2}", htsh2) + "°C";

      m0.Update(channel, realadresamodulu, 14); //ISR 163
      Int64 ctsh = (Int16)m0.LongValue;
      Double ctsh2 = Convert.ToDouble(~ctsh + 1) / -100;
      this.TbSetptCool.Text = String.Format("{0:F2}", ctsh2) + "°C";

      m0.Update(channel, realadresamodulu, 145); //ISR 145
      Int64 RH = (Int16)m0.LongValue;
      // Relative humidity is signed hundredths divided straight by 100, so raw 4530 shows
      // "45.30%".
      Double RH1 = Convert.ToDouble(RH) / 100;
      this.Tb_rH_ActualrH.Text = String.Format("{0:F2}", RH1) + "%";

      m0.Update(channel, realadresamodulu, 12); //ISR 159
      Int64 KOR = (Int16)m0.LongValue;
      Double KOR1 = Convert.ToDouble(~KOR + 1) / -100;
      this.TbSetTempCorr.Text = String.Format("{0:F2}", KOR1) + "°C";

      m0.Update(channel, realadresamodulu, 150); //OUTPUTS
      // Register 150 packs analog outputs 1 (low byte) and 2 (high byte) as signed percent;
      // register 151 holds output 3 in its low byte.
      Int64 ao1 = (Int16)m0.LongValue & 0x00FF;
      SByte ao11 = (SByte)ao1;
      TbAO1Outputs.Text = Convert.ToString(ao11) + "%";

      m0.Update(channel, realadresamodulu, 150); //OUTPUTS
      Int64 ao2 = (Int16)m0.LongValue & 0xFF00;
      ao2 >>= 8;
      SByte ao22 = (SByte)ao2;
      TbAO2Outputs.Text = Convert.ToString(ao22) + "%";

      m0.Update(channel, realadresamodulu, 151); //OUTPUTS
      Int64 ao3 = (Int16)m0.LongValue & 0x00FF;
      SByte ao33 = (SByte)ao3;
      TbAO3Outputs.Text = Convert.ToString(ao33) + "%";
      #endregion

      m0.Update(channel, realadresamodulu, 6); //ISR 251 - Working state of the eeprom
      // The EEPROM working state is shown as the raw register number with no decoding.
      PictureEepromWrite.Text = m0.LongValue.ToString();

      #region UPTIME
      // Uptime spans two registers: the value of 1001 is shifted up 16 bits and added to 1000, so
      // low 16 and high 1 show 65552.
      m0.Update(channel, realadresamodulu, 1000);
      Int64 Uptimesec = m0.LongValue;
      m0.Update(channel, realadresamodulu, 1001);
      Int64 Uptimesechigh = (m0.LongValue << 16);
      toolStripStatusUPTIME.Text = "Uptime: " + Convert.ToString(Uptimesec + Uptimesechigh);
      #endregion UPTIME
    }
    #endregion TIMERS

    private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
    {
      // `allowwrite` gates this handler so that filling the combo box while settings load does not
      // send a write.
      if (allowwrite)
      {
        // Each supported rate maps to a code 0x0a–0x11; if the text matches none of them, `br`
        // keeps the code it held before.
        if (CbBaudrate.Text == "1200")
        {
          br = 0x0a;
        }
        if (CbBaudrate.Text == "2400")
        {
          br = 0x0b;
        }
        if (CbBaudrate.Text == "4800")
        {
          br = 0x0c;
        }
        if (CbBaudrate.Text == "9600")
        {
          br = 0x0d;
        }
        if (CbBaudrate.Text == "19200")
        {
          br = 0x0e;
        }
        if (CbBaudrate.Text == "38400")
        {
          br = 0x0f;
        }
        if (CbBaudrate.Text == "57600")
        {
          br = 0x10;
        }
        if (CbBaudrate.Text == "115200")
        {
          br = 0x11;
        }
        // The code goes into the high byte (9600 → 0x0D → 0x0D00) and mask 0xFF00 changes only
        // that byte of register 3.
        UInt16 brate = (UInt16)((br) << 8);
        this.SetMaskValue(0xFF00, brate, 3); //ISR 021
        // Resetting the back color clears the highlight, showing that the value has been written.
        CbBaudrate.BackColor = SystemColors.Window;
      }
    }

    private void ChangeFormSize(int width, int height)
    {
      // Setting minimum, maximum and size to one value fixes the window size so the user cannot
      // drag it; only the width gets `FormMain.BorderWidth` added.
      this.MinimumSize = new System.Drawing.Size(width + FormMain.BorderWidth, height);
      this.MaximumSize = this.MinimumSize;
      this.Size = this.MinimumSize;
    }

    private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
    {
      writealltoeeprom();
    }

    private void BtInitialization_Click(object sender, EventArgs e)
    {
      // Polling stops so that no tick reads the module during the EEPROM initialization and its
      // check.
      this.ReadingTimer.Enabled = false;
      this.TbInitialization.AppendText("");
      this.TbInitialization.AppendText("Initializating eeprom...\r\n");
      // Setting bit 0x0010 of register 2 starts the initialization; the 500 ms sleep blocks the UI
      // thread while the module works.
      this.SetMaskValue(0x0010, 0x0010, 2); //ISR 081
      Thread.Sleep(500);
      // Register 2 is read back through the variable list; bit 0x0400 of it is taken as success,
      // and only then are settings reloaded through `readsettings`.
      CreateAndRegisterVariables100(2, 1);
      mDriver.UpdateItem(mStatusItem);
      RuntimeValueAttributes a1;
      Int64 o3;
      o3 = m100Variables[0].GetInt64(ValueSelection.VsCurrent, out a1);
      if ((o3 & 0x0400) > 0)
      {
        this.readsettings();
        this.TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
      }
      else
      {
        this.TbInitialization.AppendText("Initialization eeprom: ERROR!\r\n");
      }
      this.ReadingTimer.Enabled = true;
    }

    private void BtSynchronize_Click(object sender, EventArgs e)
    {
      TimeSynchronize();
    }

    private void TbOutsideTemp_Enter(object sender, EventArgs e)
    {
      // Entering the box stops polling, since each tick rewrites `TbOutsideTemp.Text` and would
      // overwrite what the user types.
      this.ReadingTimer.Enabled = false;
    }

    private void TbOutsideTemp_KeyDown(object sender, KeyEventArgs e)
    {
      // Each key press strips the "°C" suffix; only Enter validates and writes, and other keys
      // leave the timer off until Enter, an error or `TbOutsideTemp_Leave` turns it back on.
      this.ReadingTimer.Enabled = false;
      try
      {
        TbOutsideTemp.Text = TbOutsideTemp.Text.Replace("°C", "");
        if ((e.KeyCode == Keys.Enter))
        {
          // The XOR accepts values above -200 and up to 199.99: -200 makes both sides true and 250
          // makes both false, so both are rejected. Parsing follows the current culture's decimal
          // separator.
          if (Convert.ToDouble(TbOutsideTemp.Text) <= 199.99 ^ (Convert.ToDouble(TbOutsideTemp.Text) <= -200))
          {
            Monitor.Enter(this);
            // The value is sent as hundredths (21.5 → 2150) with mask 0xFFFF to register 21, and
            // `lastvalue` keeps the accepted text for restoring after bad input.
            Int64 cward = Convert.ToInt64(Convert.ToDouble(TbOutsideTemp.Text) * 100);
            this.SetMaskValue(0xFFFF, cward, 21);
            lastvalue = TbOutsideTemp.Text;
            Monitor.Exit(this);
          }
          else
          {
            const string message = "Only number (-199,99 -> +199,99)";
            const string caption = "Only number (-199,99 -> +199,99)";
            var result = MessageBox.Show(message, caption, MessageBoxButtons.OK);
            TbOutsideTemp.Text = lastvalue;
          }
          ReadingTimer.Enabled = true;
        }
      }
      catch (Exception)
      {
        const string message = "Only number (-199,99 -> +199,99)";
        const string caption = "Only number (-199,99 -> +199,99)";
        var result = MessageBox.Show(message, caption, MessageBoxButtons.OK);
        TbOutsideTemp.Text = lastvalue;
        ReadingTimer.Enabled = true;
      }
    }

    private void TbOutsideTemp_Leave(object sender, EventArgs e)
    {
      try
      {
        TbOutsideTemp.Text = TbOutsideTemp.Text.Replace("°C", "");
        // Leaving the box runs the same range check and write as pressing Enter, so moving away
        // also sends the value.
        if (Convert.ToDouble(TbOutsideTemp.Text) <= 199.99 ^ (Convert.ToDouble(TbOutsideTemp.Text) <= -200))
        {
          Monitor.Enter(this);
          Int64 cward = Convert.ToInt64(Convert.ToDouble(TbOutsideTemp.Text) * 100);
          this.SetMaskValue(0xFFFF, cward, 21);
          lastvalue = TbOutsideTemp.Text;
          Monitor.Exit(this);
        }
        else
        {
          const string message = "Only number (-199,99 -> +199,99)";
          const string caption = "Only number (-199,99 -> +199,99)";
          var result = MessageBox.Show(message, caption, MessageBoxButtons.OK);
          TbOutsideTemp.Text = lastvalue;
        }
      }
      catch (Exception)
      {
        const string message = "Only number (-199,99 -> +199,99)";
        const string caption = "Only number (-199,99 -> +199,99)";
        var result = MessageBox.Show(message, caption, MessageBoxButtons.OK);
        TbOutsideTemp.Text = lastvalue;
      }
      // Polling always resumes on leave, whatever the outcome above.
      ReadingTimer.Enabled = true;
    }

    #region SETTINGS

    #region ICE PREVENTION
    private void iniceprom()
    {
      // Sets only bit 0x0001 of register 2, leaving its other bits as they are.
      SetMaskValue(0x0001, 0x0001, 2); //ISR 081
    }

    #endregion ICE PREVENTION
    #region TEMPERATURE CHANGE
    private void temperature()
    {
      #region Temperature change
      // Loads nine values starting at 11. Element 0 is the temperature correction and elements 3–8
      // the day, night and depression heating and cooling setpoints, each signed hundredths shown
      // without a unit.
      CreateAndRegisterVariables100(11, 9);
      mDriver.UpdateItem(mStatusItem);
      RuntimeValueAttributes a5;
      Int64 b;
      b = (Int16)m100Variables[0].GetInt64(ValueSelection.VsCurrent, out a5);
      double TweakTo4 = Convert.ToDouble(b) / 100;
      Tb_Temperature_SetTempCorrection.Text = String.Format("{0:F2}", TweakTo4);
      b = (Int16)m100Variables[3].GetInt64(ValueSelection.VsCurrent, out a5);
      double NewDayHeatingTemp = Convert.ToDouble(b) / 100;
      Tb_Temperature_SetDayHeatingTemp.Text = String.Format("{0:F2}", NewDayHeatingTemp);
      b = (Int16)m100Variables[4].GetInt64(ValueSelection.VsCurrent, out a5);
      double NewNightHeatingTemp = Convert.ToDouble(b) / 100;
      Tb_Temperature_SetNightHeatingTemp.Text = String.Format("{0:F2}", NewNightHeatingTemp);
      b = (Int16)m100Variables[5].GetInt64(ValueSelection.VsCurrent, out a5);
      double NewDepressionHeatingTemp = Convert.ToDouble(b) / 100;
      Tb_Temperature_SetDepressionHeatingTemp.Text = String.Format("{0:F2}", NewDepressionHeatingTemp);
      b = (Int16)m100Variables[6].GetInt64(ValueSelection.VsCurrent, out a5);
      double NewDayCoolingTemp = Convert.ToDouble(b) / 100;
      Tb_Temperature_SetDayCoolingTemp.Text = String.Format("{0:F2}", NewDayCoolingTemp);
      b = (Int16)m100Variables[7].GetInt64(ValueSelection.VsCurrent, out a5);
      double NewNightCoolingTemp = Convert.ToDouble(b) / 100;
      Tb_Temperature_SetNightCoolingTemp.Text = String.Format("{0:F2}", NewNightCoolingTemp);
      b = (Int16)m100Variables[8].GetInt64(ValueSelection.VsCurrent, out a5);
      double NewDepressionCoolingTemp = Convert.ToDouble(b) / 100;
      Tb_Temperature_SetDepressionCoolingTemp.Text = String.Format("{0:F2}", NewDepressionCoolingTemp);
      #endregion

      #region Limits of temp. correction and user setting temps.
      // Loads the second block from 32; its first four elements are the correction limits and the
      // user setpoint limits.
      CreateAndRegisterVariables100(32, 7);
      mDriver.UpdateItem(mStatusItem);
      b = (Int16)m100Variables[0].GetInt64(ValueSelection.VsCurrent, out a5);
      // The minimum correction is divided by -100, so a stored 300 appears as "-3.00".
      double MinCorrTemp = Convert.ToDouble(b) / -100;
      Tb_Temperature_MinRelativeTempCorrection.Text = String.Format("{0:F2}", MinCorrTemp);
      // The shown limit texts are also kept in `valueminreltempcorr` and `valuemaxreltempcorr`.
      this.valueminreltempcorr = this.Tb_Temperature_MinRelativeTempCorrection.Text;
      b = (Int16)m100Variables[1].GetInt64(ValueSelection.VsCurrent, out a5);
      double MaxCorrTemp = Convert.ToDouble(b) / 100;
      Tb_Temperature_MaxRelativeTempCorrection.Text = String.Format("{0:F2}", MaxCorrTemp);
      this.valuemaxreltempcorr = this.Tb_Temperature_MaxRelativeTempCorrection.Text;

      b = (Int16)m100Variables[2].GetInt64(ValueSelection.VsCurrent, out a5);
      double MinSetTemp = Convert.ToDouble(b) / 100;
      Tb_Temperature_MinUserSettingsTemp.Text = String.Format("{0:F2}", MinSetTemp);
      b = (Int16)m100Variables[3].GetInt64(ValueSelection.VsCurrent, out a5);
      double MaxSetTemp = Convert.ToDouble(b) / 100;
      Tb_Temperature_MaxUserSettingsTemp.Text = String.Format("{0:F2}", MaxSetTemp);
      #endregion Limits of temp. correction and user setting temps.
    }
    #endregion TEMPERATURE CHANGE

    #region FAN MODE
    private void fanmode()
    {
      #region FAN modes allowed
      CreateAndRegisterVariables100(46, 1); //ISR 276
      mDriver.UpdateItem(mStatusItem);
      RuntimeValueAttributes a;
      Int64 r;
      // Bits 0–4 of this value mark the Auto, Off, Man1, Man2 and Man3 fan modes as allowed. Each
      // allowed bit checks its box and enables its radio button and pictures, so 0x0005 enables
      // only Auto and Man1.
      r = m100Variables[0].GetInt64(ValueSelection.VsCurrent, out a);
      if ((r & 0x0001) > 0)
      {
        Chb_FanMode_Allowed_Auto.Checked = true;
        Rb_FanMode_Set_Auto.Enabled = true;
        this.pictureBox40.Enabled = true;
        this.pictureBox41.Enabled = true;
      }
      else
      {
        Chb_FanMode_Allowed_Auto.Checked = false;
        Rb_FanMode_Set_Auto.Enabled = false;
        this.pictureBox40.Enabled = false;
        this.pictureBox41.Enabled = false;
      }
      if ((r & 0x0002) > 0)
      {
        Chb_FanMode_Allowed_Off.Checked = true;
        Rb_FanMode_Set_Off.Enabled = true;
        this.pictureBox38.Enabled = true;
        this.pictureBox36.Enabled = true;
      }
      else
      {
        Chb_FanMode_Allowed_Off.Checked = false;
        Rb_FanMode_Set_Off.Enabled = false;
        this.pictureBox38.Enabled = false;
        this.pictureBox36.Enabled = false;
      }
      if ((r & 0x0004) > 0)
      {
        Chb_FanMode_Allowed_Man1.Checked = true;
        Rb_FanMode_Set_Man1.Enabled = true;
        this.pictureBox34.Enabled = true;
        this.pictureBox35.Enabled = true;
        this.pictureBox37.Enabled = true;
      }
      else
      {
        Chb_FanMode_Allowed_Man1.Checked = false;
        Rb_FanMode_Set_Man1.Enabled = false;
        this.pictureBox34.Enabled = false;
        this.pictureBox35.Enabled = false;
        this.pictureBox37.Enabled = false;
      }
      if ((r & 0x0008) > 0)
      {
        Chb_FanMode_Allowed_Man2.Checked = true;
        Rb_FanMode_Set_Man2.Enabled = true;
        this.pictureBox31.Enabled = true;
        this.pictureBox32.Enabled = true;
        this.pictureBox33.Enabled = true;
        this.pictureBox39.Enabled = true;
      }
      else
      {
        Chb_FanMode_Allowed_Man2.Checked = false;
        Rb_FanMode_Set_Man2.Enabled = false;
        this.pictureBox31.Enabled = false;
        this.pictureBox32.Enabled = false;
        this.pictureBox33.Enabled = false;
        this.pictureBox39.Enabled = false;
      }
      if ((r & 0x0010) > 0)
      {
        Chb_FanMode_Allowed_Man3.Checked = true;
        Rb_FanMode_Set_Man3.Enabled = true;
        this.pictureBox43.Enabled = true;
        this.pictureBox44.Enabled = true;
        this.pictureBox45.Enabled = true;
        this.pictureBox46.Enabled = true;
        this.pictureBox47.Enabled = true;
      }
      else
      {
        Chb_FanMode_Allowed_Man3.Checked = false;
        Rb_FanMode_Set_Man3.Enabled = false;
        this.pictureBox43.Enabled = false;
        this.pictureBox44.Enabled = false;
        this.pictureBox45.Enabled = false;
        this.pictureBox46.Enabled = false;
        this.pictureBox47.Enabled = false;
      }
      #endregion

      #region FAN modes set
      CreateAndRegisterVariables100(23, 1); //ISR 247
      mDriver.UpdateItem(mStatusItem);
      // The current mode uses the same bit layout; each radio button is checked from its own bit.
      r = m100Variables[0].GetInt64(ValueSelection.VsCurrent, out a);
      if ((r & 0x0001) > 0)
      {
        Rb_FanMode_Set_Auto.Checked = true;
      }
      else
      {
        Rb_FanMode_Set_Auto.Checked = false;
      }
      if ((r & 0x0002) > 0)
      {
        Rb_FanMode_Set_Off.Checked = true;
      }
      else
      {
        Rb_FanMode_Set_Off.Checked = false;
      }
      if ((r & 0x0004) > 0)
      {
        Rb_FanMode_Set_Man1.Checked = true;
      }
      else
      {
        Rb_FanMode_Set_Man1.Checked = false;
      }
      if ((r & 0x0008) > 0)
      {
        Rb_FanMode_Set_Man2.Checked = true;
      }
      else
      {
        Rb_FanMode_Set_Man2.Checked = false;
      }
      if ((r & 0x0010) > 0)
      {
        Rb_FanMode_Set_Man3.Checked = true;
      }
      else
      {
        Rb_FanMode_Set_Man3.Checked = false;
      }
      #endregion
    }
    #endregion FAN MODE
    #endregion SETTINGS

  }
}
