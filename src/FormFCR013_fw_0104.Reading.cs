/*
 * Polls a device over the channel on a WinForms timer and turns its register values into status
 * labels, coloured buttons and text boxes, decoding bit flags, two-digit-per-byte clock fields,
 * signed bytes and hundredths-scaled temperatures. The tick handler reuses one Register object: it
 * calls Update with each register number and reads LongValue before moving on, and passes most
 * decoded values to a Popis object by slot index. The settings readers (temperature, fanmode,
 * outputs) all follow one order: register a block with CreateAndRegisterVariables100, refresh it
 * with mDriver.UpdateItem, then read m100Variables by index. Handlers that edit or write values
 * pause ReadingTimer and turn it back on afterward, so a tick cannot overwrite a field while it is
 * being typed in.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using ESG.RcWare.SCADA.Runtime.Shared.Channels;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
    // Add references :
    //ESG.RcWare.SCADA.Runtime.Shared.dll
    //ESG.RcWare.SCADA.Runtime.Drivers.Modbus.dll

    public partial class FormFCR013_fw_0104 : Form
    {
        #region popis Programateru a promennych
        /// <summary>
        /// Expands the form to its wide layout. For the "service" user it is made taller still so
        /// the initialization group box fits and is shown. The two picture boxes swap visibility,
        /// so only the opposite toggle can be clicked.
        /// </summary>
        private void PbMaxSize_Click(object sender, System.EventArgs e)
        {
                        ChangeFormSize(715, 515);
            PbMaxSize.Visible = false;
            PbMinSize.Visible = true;
            // This second ChangeFormSize call overrides the 715x515 size set just above. Only the
            // height changes, to 640.
            if (FormMain.programuser == "service") { ChangeFormSize(715, 640); GbInitialization.Visible = true; }
        }

        private void PbMinSize_Click(object sender, System.EventArgs e)
        {
            // Narrow layout. The initialization group is always hidden here, whichever user
            // expanded the form.
            ChangeFormSize(310, 515);
            PbMinSize.Visible = false;
            PbMaxSize.Visible = true;
            GbInitialization.Visible = false;
        }

        /// <summary>
        /// Runs on each ReadingTimer tick and rebuilds the whole status view from the device. All
        /// reads go to realadresamoduluFC010 on the shared channel. The same Register object is
        /// pointed at many registers in turn, so each LongValue test belongs to the Update call
        /// just before it.
        /// </summary>
        private void ReadingTimer_Tick(object sender, System.EventArgs e)
        {
            // BinaryInputs starts on register 3. That first value feeds both the connection status
            // (ErrorValue) and the commissioning flag in bit 15 (0x8000).
            Register BinaryInputs = new Register(channel, realadresamoduluFC010, 3);
            // Register 2 is read only for bit 8 (0x100), which shows or hides the INIT status
            // label.
            Register init = new Register(channel, realadresamoduluFC010, 2);
            // The Popis object gets each decoded value with a slot index. Here slots 0–3 carry the
            // DI/DO bits as "1"/"0", and slots 7–12 carry outputs, comm state and temperatures.
            // Humidity is shown on screen but not passed.
            Popis popisy = new Popis();

            // An ErrorValue of 1 turns the status strip red. Any other value shows "Connected...".
            if (BinaryInputs.ErrorValue == 1) { toolStripStatusSTATUS.BackColor = Color.Red; toolStripStatusSTATUS.Text = "Disconnected!"; }
            else {toolStripStatusSTATUS.BackColor = Color.Transparent; toolStripStatusSTATUS.Text = "Connected..."; }

            //Inicializace EEPROM
            if ((init.LongValue & 0x100) == 0x000) { toolStripStatusINIT.Visible = false; }
            else { toolStripStatusINIT.Visible = true; }

            //Příznak uvádění do provozu
            if ((BinaryInputs.LongValue & 0x8000) > 0x000) { toolStripStatusCOMMISSIONING.Visible = true; }
            else { toolStripStatusCOMMISSIONING.Visible = false; }

            //záložka Inputs
            BinaryInputs.Update(channel, realadresamoduluFC010, 7);
            //DI
            if ((BinaryInputs.LongValue & 0x0100) > 0x000) { btdi1.BackColor = Color.LightGreen; BtInputsDI1.BackColor = Color.LightGreen; popisy.Update(channel, realadresamoduluFC010, "1", 0); }
            else { btdi1.BackColor = Color.Empty; BtInputsDI1.BackColor = Color.Empty; popisy.Update(channel, realadresamoduluFC010, "0", 0); }
            // In register 7, bits 8 and 9 (0x0100, 0x0200) are DI1 and DI2. Bits 0 and 1, tested
            // next, are the heat and cool outputs.
            if ((BinaryInputs.LongValue & 0x0200) > 0x000) { btdi2.BackColor = Color.LightGreen; BtInputsDI2.BackColor = Color.LightGreen; popisy.Update(channel, realadresamoduluFC010, "1", 1); }
            else { btdi2.BackColor = Color.Empty; BtInputsDI2.BackColor = Color.Empty; popisy.Update(channel, realadresamoduluFC010, "0", 1); }

            //DO
            if ((BinaryInputs.LongValue & 0x0001) > 0x000) { btoutheat.BackColor = Color.LightGreen; popisy.Update(channel, realadresamoduluFC010, "1", 2); }
            else { btoutheat.BackColor = Color.Empty; popisy.Update(channel, realadresamoduluFC010, "0", 2); }
            // Cleared bits set BackColor to Color.Empty, so the button falls back to its default
            // colour instead of staying green.
            if ((BinaryInputs.LongValue & 0x0002) > 0x000) { btoutcool.BackColor = Color.LightGreen; popisy.Update(channel, realadresamoduluFC010, "1", 3); }
            else { btoutcool.BackColor = Color.Empty; popisy.Update(channel, realadresamoduluFC010, "0", 3); }

            // The latch register 32 is read only while the tab at index 4 is selected. On other
            // tabs the latch buttons keep their last colours.
            if (tabControl1.SelectedIndex == 4)
            {
                BinaryInputs.Update(channel, realadresamoduluFC010, 32);
                if ((BinaryInputs.LongValue & 0x0001) > 0x000) { BtLatchDI1.BackColor = Color.LightGreen; }
                else { BtLatchDI1.BackColor = Color.Empty; }
                if ((BinaryInputs.LongValue & 0x0002) > 0x000) { BtLatchDI2.BackColor = Color.LightGreen; }
                else { BtLatchDI2.BackColor = Color.Empty; }
            }

            //získání času
            BinaryInputs.Update(channel, realadresamoduluFC010, 49);
            // Each byte holds two decimal digits, one per nibble. Example: register 49 = 0x0459
            // gives seconds 9 + 5*10 = 59 from the low byte, and minutes 4 from the high byte.
            double cassecvalue = (BinaryInputs.LongValue & 0x000f) + ((BinaryInputs.LongValue & 0x00f0) >> 4) * 10;
            // Seconds and minutes below 10 get a leading "0", so 4 becomes "04". The hours value
            // is not padded, which gives text like "9:04:59".
            if (cassecvalue < 10) { cassec = "0" + Convert.ToString(cassecvalue); } else { cassec = Convert.ToString(cassecvalue); }

            // Minutes come from the high byte of register 49: nibble 8–11 is the units digit and
            // nibble 12–15 the tens.
            double casminvalue = ((BinaryInputs.LongValue & 0x0f00) >> 8) + ((BinaryInputs.LongValue & 0xf000) >> 12) * 10;
            if (casminvalue < 10) { casmin = "0" + Convert.ToString(casminvalue); } else { casmin = Convert.ToString(casminvalue); }

            // Register 50 packs two fields. The low byte is the hour, shown just below. The high
            // byte is the day of week, decoded after the time text is built.
            BinaryInputs.Update(channel, realadresamoduluFC010, 50);
            double cashod = (BinaryInputs.LongValue & 0x000f) + ((BinaryInputs.LongValue & 0x00f0) >> 4) * 10;

            // The string is assembled only after all three fields are decoded, because casmin and
            // cassec are fields set earlier in this tick.
            this.Tb_RTC_Time.Text = Convert.ToString(cashod) + ":" + casmin + ":" + cassec;

            //Reading values from device RTC Unit
            double casden = ((BinaryInputs.LongValue & 0x0f00) >> 8) + ((BinaryInputs.LongValue & 0xf000) >> 12) * 10;
            // Register 51 holds day of month (low byte) and month (high byte). Register 52's low
            // byte is the two-digit year.
            BinaryInputs.Update(channel, realadresamoduluFC010, 51);
            double casdatum = (BinaryInputs.LongValue & 0x000f) + ((BinaryInputs.LongValue & 0x00f0) >> 4) * 10;
            double casmesic = ((BinaryInputs.LongValue & 0x0f00) >> 8) + ((BinaryInputs.LongValue & 0xf000) >> 12) * 10;
            // The high byte of register 52 is never used.
            BinaryInputs.Update(channel, realadresamoduluFC010, 52);
            double casrok = (BinaryInputs.LongValue & 0x000f) + ((BinaryInputs.LongValue & 0x00f0) >> 4) * 10;

            // Only values 1–7 map to a name, with 1 as Monday. Any other value leaves Tb_RTC_Day
            // showing whatever the previous tick wrote.
            if (casden == 1) this.Tb_RTC_Day.Text = "Monday";
            else if (casden == 2) this.Tb_RTC_Day.Text = "Tuesday";
            else if (casden == 3) this.Tb_RTC_Day.Text = "Wednesday";
            else if (casden == 4) this.Tb_RTC_Day.Text = "Thursday";
            else if (casden == 5) this.Tb_RTC_Day.Text = "Friday";
            else if (casden == 6) this.Tb_RTC_Day.Text = "Saturday";
            else if (casden == 7) this.Tb_RTC_Day.Text = "Sunday";

            // The date is built as day.month.year with no zero padding. The year is always 2000
            // plus the two-digit register value.
            this.Tb_RTC_Date.Text = Convert.ToString(casdatum.ToString() + "." + casmesic.ToString() + ".") + Convert.ToString(2000 + casrok);


            //záložka Initialization
            if (ChbSynchronizePCTime.Checked)
            {
                // While the checkbox is ticked, every tick copies the PC clock into the
                // synchronize fields. Second, minute and hour are padded to two digits; day, month
                // and year are not.
                TbSynchronizeSeconds.Text = System.DateTime.Now.Second.ToString().PadLeft(2, '0');
                TbSynchronizeMinute.Text = System.DateTime.Now.Minute.ToString().PadLeft(2, '0');
                TbSynchronizeHour.Text = System.DateTime.Now.Hour.ToString().PadLeft(2, '0');
                // Each field calls DateTime.Now separately, so the fields are read one after
                // another from the live clock rather than from a single snapshot.
                TbSynchronizeDaynumber.Text = System.DateTime.Now.Day.ToString();
                TbSynchronizeMonth.Text = System.DateTime.Now.Month.ToString();
                TbSynchronizeYear.Text = System.DateTime.Now.Year.ToString();
                // DayOfWeek.ToString() gives the English enum name, such as "Monday". This is the
                // same naming used for Tb_RTC_Day above.
                CbSynchronizeDay.Text = System.DateTime.Now.DayOfWeek.ToString();
            }

            //test 
            BinaryInputs.Update(channel, realadresamoduluFC010, 8);
            // The (Int16) cast sign-extends before the mask is applied. The mask keeps only the
            // low byte (0–255), and the sbyte cast then reinterprets it as −128..127. For example,
            // 200 becomes −56.
            Int64 nactenevystup1 = ((Int16)BinaryInputs.LongValue) & 0x00ff;
            // The cast to sbyte wraps silently because the code runs in the default unchecked
            // context.
            sbyte iSigned = (sbyte)nactenevystup1;// napr 49 je +49, 255 je -1
            this.TbPIDHeat.Text = Convert.ToString(iSigned) + "%";
            popisy.Update(channel, realadresamoduluFC010, Convert.ToString(iSigned), 7);

            // Register 8 is read a second time here. The high byte is the cool output.
            BinaryInputs.Update(channel, realadresamoduluFC010, 8);
            // After sign extension, & 0xff00 leaves 0–0xFF00 and >> 8 brings it to 0–255. For
            // example, 0xFF31 gives 0xFF, which is −1 as an sbyte.
            Int64 nactenevystup2 = ((Int16)BinaryInputs.LongValue) & 0xff00; nactenevystup2 = nactenevystup2 >> 8;
            // The high byte goes through the same sbyte reinterpretation as the heat value above.
            sbyte iSigned2 = (sbyte)nactenevystup2;// napr 49 je +49, 255 je -1
            this.TbPIDCool.Text = Convert.ToString(iSigned2) + "%";
            popisy.Update(channel, realadresamoduluFC010, Convert.ToString(iSigned2), 8);

            // The low byte of register 9 is the fan speed. Unlike slots 7 and 8, Popis slot 9
            // receives the text with the "%" already appended.
            BinaryInputs.Update(channel, realadresamoduluFC010, 9);
            Int64 nactenevystup3 = ((Int16)BinaryInputs.LongValue) & 0x00ff;
            sbyte iSigned3 = (sbyte)nactenevystup3;// napr 49 je +49, 255 je -1
            this.TbFanspeed.Text = Convert.ToString(iSigned3) + "%";
            // BinaryInputs is not updated again after this line. The comm-state tests below reuse
            // register 9's high byte.
            popisy.Update(channel, realadresamoduluFC010, TbFanspeed.Text, 9);

            //label and data communication %
            if (((BinaryInputs.LongValue & 0xff00) >> 8) == 0) { TbUCcommstate.Text = "OK"; popisy.Update(channel, realadresamoduluFC010, "0", 10); }
            // The high byte of register 9 selects one of four states, 0–3. Any other value leaves
            // TbUCcommstate with its previous text and sends nothing to slot 10.
            if (((BinaryInputs.LongValue & 0xff00) >> 8) == 1)
            { TbUCcommstate.Text = "Timeout"; popisy.Update(channel, realadresamoduluFC010, "1", 10); }
            // Value 2 shows "MB exception" and sends "2" to slot 10.
            if (((BinaryInputs.LongValue & 0xff00) >> 8) == 2)
            { TbUCcommstate.Text = "MB exception"; popisy.Update(channel, realadresamoduluFC010, "2", 10); }
            // Value 3 shows "MB error" and sends "3" to slot 10.
            if (((BinaryInputs.LongValue & 0xff00) >> 8) == 3)
            { TbUCcommstate.Text = "MB error"; popisy.Update(channel, realadresamoduluFC010, "3", 10); }

            //actual temperature área
            BinaryInputs.Update(channel, realadresamoduluFC010, 21);
            // Casting to Int16 makes the raw 16-bit value signed, so 0xFE0C reads as −500 instead
            // of 65036.
            Int16 ModValue = (Int16)BinaryInputs.LongValue;
            // ~x + 1 equals −x, so dividing by −100 gives x/100. Example: raw 2150 becomes −2150,
            // and −2150 / −100 = 21.50. The ~ runs in int arithmetic, so −32768 still gives a
            // finite −327.68.
            double okamzitateplota = (Convert.ToDouble((~(ModValue) + (1))) / -100.0);
            // The "F2" format always shows two decimals, using the current culture's decimal
            // separator.
            this.TbActTemp.Text = string.Format("{0:F2}", okamzitateplota) + "°C";
            // Slot 11 gets the number without the "°C" suffix.
            popisy.Update(channel, realadresamoduluFC010, string.Format("{0:F2}", okamzitateplota), 11);

            //outside temperature área
            BinaryInputs.Update(channel, realadresamoduluFC010, 22);
            // The outside temperature comes from register 22 and is decoded the same way: a signed
            // 16-bit value in hundredths.
            ModValue = (Int16)BinaryInputs.LongValue;
            // Same negate-and-divide-by-minus-100 steps, so raw −150 shows as −1.50.
            double venkovnityplota = (Convert.ToDouble((~(ModValue) + (1))) / -100.0);
            this.TbOutsideTemp.Text = string.Format("{0:F2}", venkovnityplota) + "°C";
            popisy.Update(channel, realadresamoduluFC010, string.Format("{0:F2}", venkovnityplota), 12);

            //actual relative humidity
            BinaryInputs.Update(channel, realadresamoduluFC010, 140);
            // Relative humidity, register 140, is also treated as signed hundredths. It is shown
            // with "%" and not sent to Popis.
            ModValue = (Int16)BinaryInputs.LongValue;
            // Example: raw 4523 gives 45.23.
            double vlhkost = (Convert.ToDouble((~(ModValue) + (1))) / -100.0);
            this.TbActRH.Text = string.Format("{0:F2}", vlhkost) + "%";

            //záložka Mode
            BinaryInputs.Update(channel, realadresamoduluFC010, 26);
            // Bit 0 of register 26 picks which label set describes register 25's mode bits.
            // Cleared gives Comfort/Precomfort/Economy; set gives Day/Night/Depress.
            if ((BinaryInputs.LongValue & 0x0001) == 0x000)
            {
                // Within register 25, the lowest set bit among 0–2 wins. If none of them is set,
                // TbActMode keeps its old text.
                BinaryInputs.Update(channel, realadresamoduluFC010, 25);
                if ((BinaryInputs.LongValue & 0x0001) > 0x000) { TbActMode.Text = "Comfort"; }
                else if ((BinaryInputs.LongValue & 0x0002) > 0x000) { TbActMode.Text = "Precomfort"; }
                else if ((BinaryInputs.LongValue & 0x0004) > 0x000) { TbActMode.Text = "Economy"; }
            }
            else if ((BinaryInputs.LongValue & 0x0001) > 0x000) 
            {
                // Same bit tests as the other branch, only with the Day/Night/Depress names.
                BinaryInputs.Update(channel, realadresamoduluFC010, 25);
                // One of the two branches always runs, so BinaryInputs always holds register 25
                // when execution reaches the suffix below.
                if ((BinaryInputs.LongValue & 0x0001) > 0x000) { TbActMode.Text = "Day"; }
                else if ((BinaryInputs.LongValue & 0x0002) > 0x000) { TbActMode.Text = "Night"; }
                else if ((BinaryInputs.LongValue & 0x0004) > 0x000) { TbActMode.Text = "Depress"; }
            }

            //označení posledních informací hodnoty, teploty a indikace komunikace (%)
            if (((BinaryInputs.LongValue & 0xff00) >> 8) == 0) { TbUCcommstate.Text = TbUCcommstate.Text + ",OK"; }
            else { TbUCcommstate.Text = TbUCcommstate.Text + ",ERR" + Convert.ToString(((BinaryInputs.LongValue & 0xff00) >> 8)); }


            //nacteni hodnot setpointu teplota
            BinaryInputs.Update(channel, realadresamoduluFC010, 13);
            // The heating setpoint, register 13, uses the same signed-hundredths decoding as the
            // temperatures above.
            ModValue = (Int16)BinaryInputs.LongValue;
            TbSetptHeat.Text = string.Format("{0:F2}", (Convert.ToDouble((~(ModValue) + (1))) / -100.0)) + "°C";

            //setpoint cooling area
            BinaryInputs.Update(channel, realadresamoduluFC010, 14);
            // The cooling setpoint is register 14.
            ModValue = (Int16)BinaryInputs.LongValue;
            TbSetptCool.Text = string.Format("{0:F2}", (Convert.ToDouble((~(ModValue) + (1))) / -100.0)) + "°C";

            //setpoint temperature correction area
            BinaryInputs.Update(channel, realadresamoduluFC010, 12);
            // The temperature correction is register 12. Like the two setpoints, it is shown but
            // not passed to Popis.
            ModValue = (Int16)BinaryInputs.LongValue;
            TbSetTempCorr.Text = string.Format("{0:F2}", (Convert.ToDouble((~(ModValue) + (1))) / -100.0)) + "°C";

            // Register 6 is shown as a plain decimal number, with no decoding.
            BinaryInputs.Update(channel, realadresamoduluFC010, 6);
            // The raw value of register 6 is written to PictureEepromWrite.Text as decimal text.
            PictureEepromWrite.Text = BinaryInputs.LongValue.ToString();

            //Uptime
            BinaryInputs.Update(channel, realadresamoduluFC010, 1000);
            // Uptime spans two registers. Register 1000 is the low 16 bits and register 1001 the
            // high 16 bits.
            Int64 lowpart = BinaryInputs.LongValue;
            // The high word is read after the low word, as a separate read.
            BinaryInputs.Update(channel, realadresamoduluFC010, 1001);
            Int64 highpart = BinaryInputs.LongValue;
            // The high word is shifted left by 16 and added to the low word. Example: low 5, high
            // 2 gives 2*65536 + 5 = 131077.
            highpart = highpart << 16;
            // The uptime is shown as a plain count, with no unit conversion.
            toolStripStatusUPTIME.Text = "Uptime: " + Convert.ToString(lowpart + highpart);
        }

        /// <summary>
        /// Runs only while allowwrite is true. Otherwise changes to the combo box are ignored and
        /// nothing is sent.
        /// </summary>
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The allowwrite test is the gate for any baud-rate write to the device.
            if (allowwrite == true)
            {
                // Each baud-rate text maps to a code from 0x0A (1200) to 0x11 (115200). Text that
                // matches none of them leaves br at its previous value.
                if (CbBaudrate.Text == "1200") { br = 0x0A; }
                if (CbBaudrate.Text == "2400") { br = 0x0B; }
                if (CbBaudrate.Text == "4800") { br = 0x0C; }
                if (CbBaudrate.Text == "9600") { br = 0x0D; }
                if (CbBaudrate.Text == "19200") { br = 0x0E; }
                if (CbBaudrate.Text == "38400") { br = 0x0F; }
                if (CbBaudrate.Text == "57600") { br = 0x10; }
                if (CbBaudrate.Text == "115200") { br = 0x11; }

                // The code is moved into the upper byte. For 9600, 0x0D << 8 = 0x0D00.
                ushort maskenabled2 = (ushort)(br << 8);
                // SetMaskValue receives mask 65280 (0xFF00), the shifted code and register 3.
                SetMaskValue(65280, maskenabled2, 3);
                // The combo box colour is reset to the normal window colour once the value has
                // been sent.
                CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
            }
        }

        /// <summary>
        /// Sets minimum, maximum and current size to the same value, which stops the user from
        /// resizing the form.
        /// </summary>
        private void ChangeFormSize(int width, int height)
        {
            // FormMain.BorderWidth is added to the width only. The height is used as passed.
            this.MinimumSize = new System.Drawing.Size(width + FormMain.BorderWidth, height);
            // Maximum is set after minimum, so both end up equal.
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
        }
        #endregion popis Programateru a promennych

        #region funkce Base, možno i ostatni volat v ostatnich zalozkach
        #region Eprom Write / Initialization

        //ceknoutí EEPROM
        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            // The button only forwards the click to writealltoeeprom.
            writealltoeeprom();
        }

        //Inicializace EEPROM
        private void BtInitialization_Click(object sender, EventArgs e)
        {
            //Inicializace EEPROM
            ReadingTimer.Enabled = false;
            // The timer was stopped just above, so no tick can read the device during
            // initialization and the sleep below.
            TbInitialization.AppendText(""); TbInitialization.AppendText("Initializating eeprom...\r\n");

            // Mask 16 with value 16 targets bit 4 of register 2. The separate iniceprom method
            // uses bit 0 instead.
            SetMaskValue(16, 16, 2);

            // Waits 500 ms on the UI thread before checking the result, so the form does not
            // respond during that time.
            System.Threading.Thread.Sleep(500);

            // Registers a one-variable block, refreshes it, then reads index 0. The result is
            // valid only after UpdateItem has run.
            CreateAndRegisterVariables100(2, 1);
            mDriver.UpdateItem(mStatusItem);
            //kontrola zda je inicializace eeprom v provadeni
            RuntimeValueAttributes attributes;
            // The value is read raw in native form. It is tested only for bit 10.
            var valueinit = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.RawValue, out attributes, ValueTransformation.ToNative);

            // A set bit 10 (0x0400) counts as success, and only then are the settings reloaded
            // through readsettings.
            if ((valueinit & 0x0400) > 0x000) 
            {
                //price zda se povedla init a pripadna cteni
                readsettings();
                // The OK line is appended after readsettings returns.
                TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
            }
            else 
            {
                // On failure nothing is reloaded. Only the error line is appended.
                TbInitialization.AppendText("Initialization eeprom: ERROR!\r\n"); 
            }

            // The timer is turned back on in both outcomes.
            ReadingTimer.Enabled = true;
        }
        #endregion Eprom Write / Initialization

        #region Synchronize RTC with PC
        //synchronize RTC with PC button
        private void BtSynchronize_Click(object sender, EventArgs e)
        {
            // The button only calls TimeSynchronize.
            TimeSynchronize();
        }
        #endregion Synchronize RTC with PC

        #region TemperatureSettings
        //setpoint temperature
        private void TbOutsideTemp_Enter(object sender, System.EventArgs e)
        {
            // Each tick rewrites TbOutsideTemp.Text, so the timer is stopped while the box has
            // focus so typing is not overwritten.
            ReadingTimer.Enabled = false;
        }

        /// <summary>
        /// Every key press keeps the timer stopped. Only Enter sends the value and restarts the
        /// timer.
        /// </summary>
        private void TbOutsideTemp_KeyDown(object sender, KeyEventArgs e)
        {
            ReadingTimer.Enabled = false;

            try
            {
                // Keys other than Enter do nothing further here, and the timer stays off until
                // Enter is pressed or focus leaves.
                if (e.KeyCode == Keys.Enter)
                {
                    // Because of the XOR, values with −200 < x ≤ 199.99 are accepted. Example: 25
                    // gives true XOR false, so it passes; −250 gives true XOR true, so it is
                    // rejected.
                    if (Convert.ToDouble(TbOutsideTemp.Text) <= 199.99 ^ Convert.ToDouble(TbOutsideTemp.Text) <= -200)
                    {
                        // A monitor on the form is held around the write and the update of
                        // lastvalue.
                        System.Threading.Monitor.Enter(this); //posilani setpointu
                        //odeslani do modbus HOLDING REGISTER 21
                        Int64 znacky = Convert.ToInt64(Convert.ToDouble(TbOutsideTemp.Text) * 100);//write value to holding register
                        // The mask 65535 is passed together with the hundredths value, sent to
                        // register 21.
                        SetMaskValue(65535, znacky, 21);

                        // lastvalue keeps the last accepted text. A rejected entry is replaced by
                        // it.
                        lastvalue = TbOutsideTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else { DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK); TbOutsideTemp.Text = lastvalue; }
                    // The timer restarts after Enter, whether the value was sent or rejected.
                    ReadingTimer.Enabled = true;
                }
            }
            catch (Exception)
            {
                // A parse failure shows the same message, restores lastvalue and restarts the
                // timer.
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK); TbOutsideTemp.Text = lastvalue; ReadingTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Runs the same check and write as Enter, so leaving the box also sends the value.
        /// </summary>
        private void TbOutsideTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                TbOutsideTemp.Text = TbOutsideTemp.Text.Replace("°C", "");
                // Same XOR range check as the Enter path: −200 < x ≤ 199.99.
                if (Convert.ToDouble(TbOutsideTemp.Text) <= 199.99 ^ Convert.ToDouble(TbOutsideTemp.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this); //posilani setpointu
                    //odeslani do modbus HOLDING REGISTER 21
                    Int64 znacky = Convert.ToInt64(Convert.ToDouble(TbOutsideTemp.Text) * 100);//write value to holding register
                    // Example: "21.5" becomes 2150 and is written with mask 65535 to register 21.
                    SetMaskValue(65535, znacky, 21);

                    // On success, the text without the suffix becomes the new fallback in
                    // lastvalue.
                    lastvalue = TbOutsideTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else { DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK); TbOutsideTemp.Text = lastvalue; }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK); TbOutsideTemp.Text = lastvalue;
            }

            // Unlike KeyDown, Leave turns the timer back on at the end of every path.
            ReadingTimer.Enabled = true;
        }
        #endregion TemperatureSettings

        /// <summary>
        /// Mask 1 with value 1 on register 2 targets bit 0. BtInitialization uses bit 4 instead.
        /// </summary>
        private void iniceprom()
        {
            //Inicializace Eeprom
            SetMaskValue(1, 1, 2);
        }

        /// <summary>
        /// Reads two blocks and fills the temperature settings tab. Each raw value is cast to Int16
        /// so negative settings keep their sign, then divided by 100 and formatted to two decimals.
        /// </summary>
        private void temperature()
        {
            //1.9	TempCorrection
            CreateAndRegisterVariables100(11, 9);
            // UpdateItem must run after the block is registered and before any m100Variables read.
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            // Index 0 of the first block is the temperature correction. Indexes 1 and 2 are not
            // read here.
            var valuedayheattemp = (Int16)((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.RawValue, out attributes, ValueTransformation.ToNative);
            // Example: raw 0xFF38 becomes −200 as Int16, which shows as −2.00.
            var value2f = (Convert.ToDouble(valuedayheattemp)) / 100.0;
            Tb_Temperature_SetTempCorrection.Text = string.Format("{0:F2}", value2f);

            //1.16	DayHeatingTemp
            var valuedayheattemp16 = (Int16)((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.RawValue, out attributes, ValueTransformation.ToNative);
            // Indexes 3–8 are the six day/night/depression heating and cooling temperatures.
            var value17f = (Convert.ToDouble(valuedayheattemp16)) / 100.0;
            Tb_Temperature_SetDayHeatingTemp.Text = string.Format("{0:F2}", value17f);

            //1.17	NightHeatingTemp
            var valuenightheattemp = (Int16)((CommunicationVariable)m100Variables[4]).GetInt64(ValueSelection.RawValue, out attributes, ValueTransformation.ToNative);
            // The night heating temperature is index 4.
            var value18f = (Convert.ToDouble(valuenightheattemp)) / 100.0;
            Tb_Temperature_SetNightHeatingTemp.Text = string.Format("{0:F2}", value18f);

            //1.18	DepressionHeatingTemp
            var valuedepresheatingtemp = (Int16)((CommunicationVariable)m100Variables[5]).GetInt64(ValueSelection.RawValue, out attributes, ValueTransformation.ToNative);
            // The depression heating temperature is index 5.
            var value19f = (Convert.ToDouble(valuedepresheatingtemp)) / 100.0;
            Tb_Temperature_SetDepressionHeatingTemp.Text = string.Format("{0:F2}", value19f);

            //1.19	DayCoolingTemp
            var valuedaycooltemp = (Int16)((CommunicationVariable)m100Variables[6]).GetInt64(ValueSelection.RawValue, out attributes, ValueTransformation.ToNative);
            // The day cooling temperature is index 6.
            var value20f = (Convert.ToDouble(valuedaycooltemp)) / 100.0;
            Tb_Temperature_SetDayCoolingTemp.Text = string.Format("{0:F2}", value20f);

            //1.0A	NightCoolingTemp 0x1A
            var valuegetvalonitecooltemp = (Int16)((CommunicationVariable)m100Variables[7]).GetInt64(ValueSelection.RawValue, out attributes, ValueTransformation.ToNative);
            // The night cooling temperature is index 7.
            var value21f = (Convert.ToDouble(valuegetvalonitecooltemp)) / 100.0;
            Tb_Temperature_SetNightCoolingTemp.Text = string.Format("{0:F2}", value21f);

            //1.0B	DepressionCoolingTemp
            var valuemodcoolingtemp = (Int16)((CommunicationVariable)m100Variables[8]).GetInt64(ValueSelection.RawValue, out attributes, ValueTransformation.ToNative);
            // The depression cooling temperature is index 8, the last of the nine.
            var value22f = (Convert.ToDouble(valuemodcoolingtemp)) / 100.0;
            Tb_Temperature_SetDepressionCoolingTemp.Text = string.Format("{0:F2}", value22f);

            //2.33	MinRelativeTempCorrection
            CreateAndRegisterVariables100(32, 7);
            // The second block replaces the first in m100Variables, so indexes start again at 0.
            mDriver.UpdateItem(mStatusItem);
            // The minimum relative correction is index 0 of the new block.
            var valueminreltempcorrraw = (Int16)((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.RawValue, out attributes, ValueTransformation.ToNative);
            // This one is divided by −100.0 with no negation beforehand, so a raw 200 shows as
            // −2.00.
            var value34f = (Convert.ToDouble(valueminreltempcorrraw)) / -100.0;
            // The shown text is also saved in valueminreltempcorr.
            this.Tb_Temperature_MinRelativeTempCorrection.Text = string.Format("{0:F2}", value34f); valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;

            //2.34	MaxRelativeTempCorrection
            var valuemaxreltempcorrraw = (Int16)((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.RawValue, out attributes, ValueTransformation.ToNative);
            // The maximum uses the usual /100.0, and its text is saved in valuemaxreltempcorr.
            var value35f = (Convert.ToDouble(valuemaxreltempcorrraw)) / 100.0;
            this.Tb_Temperature_MaxRelativeTempCorrection.Text = string.Format("{0:F2}", value35f); valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;

            //2.35	MinUserSettingsTemp
            var valueminusertmp = (Int16)((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.RawValue, out attributes, ValueTransformation.ToNative);
            // The user settings limits are indexes 2 and 3. Indexes 4–6 are not read.
            var value36f = (Convert.ToDouble(valueminusertmp)) / 100.0;
            this.Tb_Temperature_MinUserSettingsTemp.Text = string.Format("{0:F2}", value36f);

            //2.36	MaxUserSettingsTemp
            var valuemaxusertmp = (Int16)((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.RawValue, out attributes, ValueTransformation.ToNative);
            // The maximum user settings temperature is index 3, divided by 100 like the others.
            var value37f = (Convert.ToDouble(valuemaxusertmp)) / 100.0;
            this.Tb_Temperature_MaxUserSettingsTemp.Text = string.Format("{0:F2}", value37f);  
        }

        /// <summary>
        /// Bits 0–4 of the allowed-modes register each enable one fan mode: Auto, Off, Man1, Man2,
        /// Man3. A second register then picks which mode's radio button is checked.
        /// </summary>
        private void fanmode()
        {
            //1.12    AllowedMicroOperModes 0x0C
            CreateAndRegisterVariables100(46, 1);
            // The allowed-modes register is refreshed before it is read.
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            // The same variable is reused later for the selected-mode register.
            var valueallowedmicroopermodes = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.RawValue, out attributes, ValueTransformation.ToNative);
            // A set bit checks the allow box and enables that mode's radio button and its picture
            // boxes. A cleared bit does the reverse.
            if ((valueallowedmicroopermodes & 0x0001) > 0x000)
            { 
                Chb_FanMode_Allowed_Auto.Checked = true; 
                Rb_FanMode_Set_Auto.Enabled = true;
                pictureBox40.Enabled = true; pictureBox41.Enabled = true;
            }
            else 
            { 
                Chb_FanMode_Allowed_Auto.Checked = false; 
                Rb_FanMode_Set_Auto.Enabled = false;
                pictureBox40.Enabled = false; pictureBox41.Enabled = false;
            }

            // Bit 1 covers Off.
            if ((valueallowedmicroopermodes & 0x0002) > 0x000)
            { 
                Chb_FanMode_Allowed_Off.Checked = true; 
                Rb_FanMode_Set_Off.Enabled = true;
                pictureBox38.Enabled = true; pictureBox36.Enabled = true;
            }
            else 
            { 
                Chb_FanMode_Allowed_Off.Checked = false; 
                Rb_FanMode_Set_Off.Enabled = false;
                pictureBox38.Enabled = false; pictureBox36.Enabled = false;
            }

            // Bit 2 covers Man1.
            if ((valueallowedmicroopermodes & 0x0004) > 0x000) 
            { 
                Chb_FanMode_Allowed_Man1.Checked = true; 
                Rb_FanMode_Set_Man1.Enabled = true;
                pictureBox34.Enabled = true; pictureBox35.Enabled = true; pictureBox37.Enabled = true;
            }
            else 
            { 
                Chb_FanMode_Allowed_Man1.Checked = false; 
                Rb_FanMode_Set_Man1.Enabled = false;
                pictureBox34.Enabled = false; pictureBox35.Enabled = false; pictureBox37.Enabled = false;
            }

            // Bit 3 covers Man2.
            if ((valueallowedmicroopermodes & 0x0008) > 0x000) 
            { 
                Chb_FanMode_Allowed_Man2.Checked = true;
                Rb_FanMode_Set_Man2.Enabled = true;
                pictureBox31.Enabled = true; pictureBox32.Enabled = true; pictureBox33.Enabled = true; pictureBox39.Enabled = true;
            }
            else 
            { 
                Chb_FanMode_Allowed_Man2.Checked = false;
                Rb_FanMode_Set_Man2.Enabled = false;
                pictureBox31.Enabled = false; pictureBox32.Enabled = false; pictureBox33.Enabled = false; pictureBox39.Enabled = false;
            }

            // Bit 4 covers Man3.
            if ((valueallowedmicroopermodes & 0x0010) > 0x000) 
            { 
                Chb_FanMode_Allowed_Man3.Checked = true; 
                Rb_FanMode_Set_Man3.Enabled = true;
                pictureBox43.Enabled = true; pictureBox44.Enabled = true; pictureBox45.Enabled = true; pictureBox46.Enabled = true; pictureBox47.Enabled = true;
            }
            else 
            { 
                Chb_FanMode_Allowed_Man3.Checked = false;
                Rb_FanMode_Set_Man3.Enabled = false;
                pictureBox43.Enabled = false; pictureBox44.Enabled = false; pictureBox45.Enabled = false; pictureBox46.Enabled = false; pictureBox47.Enabled = false;
            }

            // A new block replaces m100Variables, so index 0 is now the selected-mode register.
            CreateAndRegisterVariables100(23, 1);
            mDriver.UpdateItem(mStatusItem);
            // Uses the same bit layout as the allowed mask, bits 0–4.
            valueallowedmicroopermodes = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.RawValue, out attributes, ValueTransformation.ToNative);
            // Each radio button's Checked follows its own bit. Checked is set even when that mode
            // is disabled above.
            if ((valueallowedmicroopermodes & 0x0001) > 0x000) { Rb_FanMode_Set_Auto.Checked = true; } else { Rb_FanMode_Set_Auto.Checked = false; }
            if ((valueallowedmicroopermodes & 0x0002) > 0x000) { Rb_FanMode_Set_Off.Checked = true; } else { Rb_FanMode_Set_Off.Checked = false; }
            if ((valueallowedmicroopermodes & 0x0004) > 0x000) { Rb_FanMode_Set_Man1.Checked = true; } else { Rb_FanMode_Set_Man1.Checked = false; }
            if ((valueallowedmicroopermodes & 0x0008) > 0x000) { Rb_FanMode_Set_Man2.Checked = true; } else { Rb_FanMode_Set_Man2.Checked = false; }
            if ((valueallowedmicroopermodes & 0x0010) > 0x000) { Rb_FanMode_Set_Man3.Checked = true; } else { Rb_FanMode_Set_Man3.Checked = false; }          
        }

        /// <summary>
        /// Fills the manual output controls from three 16-bit values. Low bits are flags, and full
        /// bytes are output values.
        /// </summary>
        private void outputs()
        {
            //MANUAL DO0, DO1
            CreateAndRegisterVariables100(9, 2);
            // The two-variable block must be refreshed before indexes 0 and 1 are read.
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            // Bits 0–5 of the first value are the manual-override flags. The high byte is the fan
            // override value.
            var valueauto_status = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.RawValue, out attributes, ValueTransformation.ToNative);
            
            // Each checkbox follows one bit. For example, 0x3221 checks ManualOverFan and SWCO,
            // leaves the others clear, and gives fan value 0x32 = 50.
            if ((valueauto_status & 0x0001) > 0x000) { Chb_Outputs_ManualOverFan.Checked = true; } else { Chb_Outputs_ManualOverFan.Checked = false; }
            if ((valueauto_status & 0x0002) > 0x000) { Chb_Outputs_Manual_DO1.Checked = true; } else { Chb_Outputs_Manual_DO1.Checked = false; }
            if ((valueauto_status & 0x0004) > 0x000) { Chb_Outputs_Manual_DO2.Checked = true; } else { Chb_Outputs_Manual_DO2.Checked = false; }
            if ((valueauto_status & 0x0008) > 0x000) { Chb_Outputs_ManualHeatDigitalOutput.Checked = true; } else { Chb_Outputs_ManualHeatDigitalOutput.Checked = false; }
            if ((valueauto_status & 0x0010) > 0x000) { Chb_Outputs_ManualCoolDigitalOutput.Checked = true; } else { Chb_Outputs_ManualCoolDigitalOutput.Checked = false; }
            if ((valueauto_status & 0x0020) > 0x000) { ChbOutputsManualSWCO.Checked = true; } else { ChbOutputsManualSWCO.Checked = false; }

            //Manual Over Fan, MANUAL OVER HEAT, MANUAL OVER COOL
            Cb_Outputs_ManualOverFan_Value.Text = Convert.ToString((valueauto_status & 0xff00) >> 8);

            // The second value in the block holds heat (low byte) and cool (high byte) as 0–255.
            valueauto_status = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.RawValue, out attributes, ValueTransformation.ToNative);
            // Masking with 0x00ff keeps only the low byte, so heat is 0–255.
            Cb_Outputs_ManualOverHeat_Value.Text = Convert.ToString(valueauto_status & 0x00ff);
            Cb_Outputs_ManualOverCool_Value.Text = Convert.ToString((valueauto_status & 0xff00) >> 8);

            //manual digital heat, cool
            CreateAndRegisterVariables100(29, 1);
            // A new single-variable block replaces the previous one, so index 0 now refers to it.
            mDriver.UpdateItem(mStatusItem);
            // The low byte is digital heat and the high byte is digital cool.
            valueauto_status = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.RawValue, out attributes, ValueTransformation.ToNative);
            // Both bytes are shown as unsigned decimal text, 0–255.
            Cb_Outputs_ManualDigitalHeat_Value.Text = Convert.ToString(valueauto_status & 0x00ff);
            Cb_Outputs_ManualDigitalCool_Value.Text = Convert.ToString((valueauto_status & 0xff00) >> 8);
        }
        #endregion funkce Base, možno i ostatni volat v ostatnich zalozkach
    }
}
