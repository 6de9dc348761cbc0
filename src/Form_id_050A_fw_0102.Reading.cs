/*
 * Monitors and configures a Modbus device with heating, cooling, fan, CO2, humidity and clock
 * readings. ReadingTimer_Tick polls a fixed list of registers through one reused Register object
 * on the shared channel and module address. It decodes bit flags, packed bytes, BCD clock fields
 * and hundredths-scaled signed values into labels, buttons and text boxes, and forwards selected
 * values to Popis.Update by slot number. The settings loaders (temperature, fanmode, outputs,
 * serialport) instead call CreateAndRegisterVariables100, refresh the driver with
 * mDriver.UpdateItem, and read m100Variables by index. Writes go through SetMaskValue with a mask,
 * a value and a register number. Handlers that write or edit stop ReadingTimer first so a poll
 * cannot overwrite an edited box or interleave with a write and its read-back.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Threading;
using Microsoft.Win32;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using static ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation;

namespace Caldelio
{
    public partial class Form_id_050A_fw_0102 : Form
    {
        /* #################### CHANGE/RESIZE WINDOW ####################### */
        //
        //ENLARGE FORM SIZE
        //
        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            // The width passed here is the content width; ChangeFormSize adds FormMain.BorderWidth
            // to it.
            ChangeFormSize(720, 515);
            // Swapping the two buttons' visibility keeps exactly one of enlarge and reduce on
            // screen.
            PbMaxSize.Visible = false;
            PbMinSize.Visible = true;
            //by service window open
            if (FormMain.programuser == "service")
            {
                // Service users get a taller window, and the initialization group is shown only
                // for them; the earlier 720x515 call is replaced by this size.
                ChangeFormSize(720, 640); GbInitialization.Visible = true;
            }
        }

        //
        //REDUCE FORM SIZE
        //
        private void PbMinSize_Click(object sender, EventArgs e)
        {
            // Shrinking hides the initialization group for every user, so it never stays visible
            // in the narrow layout.
            ChangeFormSize(310, 515);
            PbMinSize.Visible = false;
            PbMaxSize.Visible = true;
            GbInitialization.Visible = false;
        }
        /* ################### END CHANGE/RESIZE WINDOW #################### */


        /* ##################### TIMER FOR READING ######################### */
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            // Register 2 bit 8 shows the initialization indicator and register 3 bit 15
            // the commissioning indicator.
            Register tempreg = new Register(channel, realadresamoduluFC015, 3);
            // The Register constructor reads the register immediately, so both values below come
            // from this tick.
            Register init = new Register(channel, realadresamoduluFC015, 2);
            // A single Popis instance is created per tick and receives every forwarded value
            // below, each with its own slot number.
            Popis Popis = new Popis();

            // Only the read of register 3 decides the connection status; the reads below still run
            // and fill controls even when it reports an error.
            if (tempreg.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }

            // Mask 0x0100 is bit 8 of register 2; the INIT indicator is visible only while that
            // bit is set.
            if ((init.LongValue & 0x0100) == 0) { toolStripStatusINIT.Visible = false; }
            else { toolStripStatusINIT.Visible = true; }

            // Mask 0x8000 is bit 15 of register 3, the commissioning flag.
            if ((tempreg.LongValue & 0x8000) > 0) { toolStripStatusCOMMISSIONING.Visible = true; }
            else { toolStripStatusCOMMISSIONING.Visible = false; }

            // Register 7 packs digital inputs in the high byte (bits 8 and 9) and outputs in the
            // low byte (bits 0 and 1); each state is also sent as "1" or "0" to Popis slots 0 to
            // 3.
            tempreg.Update(channel, realadresamoduluFC015, 7);
            // DI1 is mirrored on two buttons, btdi1 and BtInputsDI1, so both always show the same
            // color.
            if (((tempreg.LongValue & 0x0100) > 0)) { btdi1.BackColor = Color.LightGreen; BtInputsDI1.BackColor = Color.LightGreen; Popis.Update(channel, realadresamoduluFC015, "1", 0); }
            else { btdi1.BackColor = Color.Empty; BtInputsDI1.BackColor = Color.Empty; Popis.Update(channel, realadresamoduluFC015, "0", 0); }
            if (((tempreg.LongValue & 0x0200) > 0)) { btdi2.BackColor = Color.LightGreen; BtInputsDI2.BackColor = Color.LightGreen; Popis.Update(channel, realadresamoduluFC015, "1", 1); }
            else { btdi2.BackColor = Color.Empty; BtInputsDI2.BackColor = Color.Empty; Popis.Update(channel, realadresamoduluFC015, "0", 1); }
            if (((tempreg.LongValue & 0x0001) > 0)) { btoutheat.BackColor = Color.LightGreen; Popis.Update(channel, realadresamoduluFC015, "1", 2); }
            else { btoutheat.BackColor = Color.Empty; Popis.Update(channel, realadresamoduluFC015, "0", 2); }
            if (((tempreg.LongValue & 0x0002) > 0)) { btoutcool.BackColor = Color.LightGreen; Popis.Update(channel, realadresamoduluFC015, "1", 3); }
            else { btoutcool.BackColor = Color.Empty; Popis.Update(channel, realadresamoduluFC015, "0", 3); }

            // Register 30 holds the CO2 level as a plain integer with no scaling, so a raw 850
            // shows as "850 ppm".
            tempreg.Update(channel, realadresamoduluFC015, 30);

            long longi = tempreg.LongValue;
            double valueCO2 = System.Convert.ToDouble(longi);
            Tb_CO2_ActualCO2ppm.Text = string.Format("{0:F0}", valueCO2) + " ppm";

            // Register 32 is read only while tab index 5 is selected, which saves a bus read per
            // tick; on other tabs the latch buttons keep their last colors.
            if (tabControl1.SelectedIndex == 5) //pouze pokud je vybran vetsi tabstrip
            {
                tempreg.Update(channel, realadresamoduluFC015, 32);
                if (((tempreg.LongValue & 0x0001) > 0)) { BtLatchDI1.BackColor = Color.LightGreen; }
                else { BtLatchDI1.BackColor = Color.Empty; }
                if (((tempreg.LongValue & 0x0002) > 0)) { BtLatchDI2.BackColor = Color.LightGreen; }
                else { BtLatchDI2.BackColor = Color.Empty; }
            }

            //cas
            tempreg.Update(channel, realadresamoduluFC015, 49);
            // Register 49 holds seconds in the low byte and minutes in the high byte as BCD, one
            // decimal digit per nibble. For example, 0x4537 gives seconds 3*10+7 = 37 and minutes
            // 4*10+5 = 45.
            double cassfrac = ((tempreg.LongValue & 0x000F) + (((tempreg.LongValue & 0x00F0) >> 4) * 10));
            // PadLeft makes single digits show as two, so 7 becomes "07".
            cassec = System.Convert.ToString(cassfrac).PadLeft(2, '0');
            double casmfrac = ((tempreg.LongValue & 0x0F00) >> 8) + (((tempreg.LongValue & 0xF000) >> 12) * 10);
            casmin = System.Convert.ToString(casmfrac).PadLeft(2, '0');
            tempreg.Update(channel, realadresamoduluFC015, 50);
            // Register 50 holds hours in its low byte as BCD, decoded with the same nibble
            // arithmetic as the seconds.
            double chodfrac = ((tempreg.LongValue & 0x000F) + (((tempreg.LongValue & 0x00F0) >> 4) * 10));
            cashod = System.Convert.ToString(chodfrac).PadLeft(2, '0');
            // The clock text is built as hours:minutes:seconds from the three padded strings.
            Tb_RTC_Time.Text = cashod + ":" + casmin + ":" + cassec;

            //den
            double denfrac = ((tempreg.LongValue & 0x0F00) >> 8) + (((tempreg.LongValue & 0xF000) >> 12) * 10);
            // Register 51 packs two date fields as BCD, one per byte.
            tempreg.Update(channel, realadresamoduluFC015, 51);
            double rokfrac = ((tempreg.LongValue & 0x000F) + (((tempreg.LongValue & 0x00F0) >> 4) * 10));
            double mesicfrac = ((tempreg.LongValue & 0x0F00) >> 8) + (((tempreg.LongValue & 0xF000) >> 12) * 10);
            // Only the low byte of register 52 is used; it is decoded as BCD and later added to
            // 2000.
            tempreg.Update(channel, realadresamoduluFC015, 52);
            double levdatumfrac = ((tempreg.LongValue & 0x000F) + (((tempreg.LongValue & 0x00F0) >> 4) * 10));
            // Only the codes 1 to 7 map to names; any other value leaves the previous day text
            // unchanged.
            if (denfrac == 1) { Tb_RTC_Day.Text = "Monday"; }
            else if (denfrac == 2) { Tb_RTC_Day.Text = "Tuesday"; }
            else if (denfrac == 3) { Tb_RTC_Day.Text = "Wednesday"; }
            else if (denfrac == 4) { Tb_RTC_Day.Text = "Thursday"; }
            else if (denfrac == 5) { Tb_RTC_Day.Text = "Friday"; }
            else if (denfrac == 6) { Tb_RTC_Day.Text = "Saturday"; }
            else if (denfrac == 7) { Tb_RTC_Day.Text = "Sunday"; }
            // The date is shown as the low byte of register 51, a dot, the high byte, a dot, then
            // 2000 plus the register 52 byte, all without zero padding.
            Tb_RTC_Date.Text = System.Convert.ToString(rokfrac.ToString() + "." + mesicfrac.ToString() + ".") + System.Convert.ToString(2000 + levdatumfrac);
            // While the checkbox is ticked, every tick copies the PC clock into the synchronize
            // fields so they keep tracking it. Time parts are padded to two digits; day, month and
            // year are not.
            if (ChbSynchronizePCTime.Checked)
            {
                TbSynchronizeSeconds.Text = System.DateTime.Now.Second.ToString().PadLeft(2, '0');
                TbSynchronizeMinute.Text = System.DateTime.Now.Minute.ToString().PadLeft(2, '0');
                TbSynchronizeHour.Text = System.DateTime.Now.Hour.ToString().PadLeft(2, '0');
                TbSynchronizeDaynumber.Text = System.DateTime.Now.Day.ToString();
                TbSynchronizeMonth.Text = System.DateTime.Now.Month.ToString();
                TbSynchronizeYear.Text = System.DateTime.Now.Year.ToString();
                CbSynchronizeDay.Text = System.DateTime.Now.DayOfWeek.ToString();
            }

            //PID Heat val
            tempreg.Update(channel, realadresamoduluFC015, 8);
            // Only the low byte of register 8 is kept, and the sbyte cast reads it as signed. 0x50
            // shows as 80%, but 0xC8 would show as -56%.
            long convheat = (short)(tempreg.LongValue) & 0xFF;
            sbyte intheat = (sbyte)(convheat);
            TbPIDHeat.Text = System.Convert.ToString(intheat) + "%";
            // The heat value goes to Popis slot 7, cool to slot 8 and VAV to slot 9.
            Popis.Update(channel, realadresamoduluFC015, System.Convert.ToString(intheat), 7);

            //PID Cool val
            tempreg.Update(channel, realadresamoduluFC015, 8);
            // Register 8 is read again, and its high byte is masked and shifted down. For example,
            // 0x3250 gives 0x32 = 50%.
            long convcool = (short)(tempreg.LongValue) & 0xFF00;
            convcool >>= 8;
            sbyte intcool = (sbyte)(convcool);
            TbPIDCool.Text = System.Convert.ToString(intcool) + "%";
            Popis.Update(channel, realadresamoduluFC015, System.Convert.ToString(intcool), 8);

            //VAV output
            tempreg.Update(channel, realadresamoduluFC015, 9);
            // Register 9 splits into the VAV output in its low byte, read as a signed byte like
            // the PID values, and a status code in its high byte.
            long convvav = (short)(tempreg.LongValue) & 0xFF;
            sbyte intvav = (sbyte)(convvav);
            TbVAVoutput.Text = System.Convert.ToString(intvav) + "%";
            Popis.Update(channel, realadresamoduluFC015, System.Convert.ToString(intvav), 9);

            //Uppercom state
            if (((tempreg.LongValue & 0xFF00) >> 8) == 0) { TbUCcommstate.Text = "OK"; Popis.Update(channel, realadresamoduluFC015, "0", 10); }
            // Status codes 0 to 3 each set a label and Popis slot 10; any other code leaves both
            // unchanged.
            if (((tempreg.LongValue & 0xFF00) >> 8) == 1) { TbUCcommstate.Text = "Timeout"; Popis.Update(channel, realadresamoduluFC015, "1", 10); }
            if (((tempreg.LongValue & 0xFF00) >> 8) == 2) { TbUCcommstate.Text = "MB exception"; Popis.Update(channel, realadresamoduluFC015, "2", 10); }
            if (((tempreg.LongValue & 0xFF00) >> 8) == 3) { TbUCcommstate.Text = "MB error"; Popis.Update(channel, realadresamoduluFC015, "3", 10); }

            //Actual temperature
            tempreg.Update(channel, realadresamoduluFC015, 21);
            // Register 21 is a signed hundredths value. ~x + 1 equals -x, and dividing by -100
            // gives x/100. For example, raw 0xFF38 is short -200, which becomes 200 / -100 =
            // -2.00°C.
            long itemp = (short)tempreg.LongValue;
            double ndValue = System.Convert.ToDouble((~itemp + 1)) / (-100);
            TbActTemp.Text = string.Format("{0:F2}", ndValue) + "°C";
            // The same two-decimal string is shown and sent to Popis slot 11; the outside
            // temperature uses slot 12.
            Popis.Update(channel, realadresamoduluFC015, string.Format("{0:F2}", ndValue), 11);

            //Outside temperature
            tempreg.Update(channel, realadresamoduluFC015, 22);
            long itempo = (short)tempreg.LongValue;
            // Register 22 uses the same signed hundredths scaling as the actual temperature.
            double ndValueo = System.Convert.ToDouble((~itempo + 1)) / (-100);
            TbOutsideTemp.Text = string.Format("{0:F2}", ndValueo) + "°C";
            Popis.Update(channel, realadresamoduluFC015, string.Format("{0:F2}", ndValueo), 12);

            //To see HEATING or COOLING mode state directly
            tempreg.Update(channel, realadresamoduluFC015, 26);

            // Bit 0 of register 26 picks the label set for register 25: clear gives Comfort,
            // Precomfort or Economy, and set gives Day, Night or Depress.
            if (((tempreg.LongValue & 0x0001) == 0x0000))
            {
                tempreg.Update(channel, realadresamoduluFC015, 25);
                // The first set bit among bits 0 to 2 wins. If none is set, TbActMode keeps its
                // previous text.
                if (((tempreg.LongValue & 0x0001) > 0)) { TbActMode.Text = "Comfort"; }
                else if (((tempreg.LongValue & 0x0002) > 0)) { TbActMode.Text = "Precomfort"; }
                else if (((tempreg.LongValue & 0x0004) > 0)) { TbActMode.Text = "Economy"; }
            }
            else if (((tempreg.LongValue & 0x0001) > 0))
            {
                // This branch is reached whenever bit 0 is set, so it works as a plain else.
                tempreg.Update(channel, realadresamoduluFC015, 25);
                if (((tempreg.LongValue & 0x0001) > 0)) { TbActMode.Text = "Day"; }
                else if (((tempreg.LongValue & 0x0002) > 0)) { TbActMode.Text = "Night"; }
                else if (((tempreg.LongValue & 0x0004) > 0)) { TbActMode.Text = "Depress"; }
            }

            //Uppercom state
            if (((tempreg.LongValue & 0xFF00) >> 8) == 0) { TbUCcommstate.Text = TbUCcommstate.Text + ",OK"; }
            else { TbUCcommstate.Text = TbUCcommstate.Text + ",ERR" + System.Convert.ToString((tempreg.LongValue & 0xFF00) >> 8); }
            
            //Current SetPoint value
            tempreg.Update(channel, realadresamoduluFC015, 13);
            // The heating setpoint (register 13) and cooling setpoint (register 14) use the signed
            // hundredths scaling. They are only displayed, not sent to Popis.
            long itempdh = (short)tempreg.LongValue;
            double ndValuedh = System.Convert.ToDouble((~itempdh + 1)) / (-100);
            TbSetptHeat.Text = string.Format("{0:F2}", ndValuedh) + "°C";

            tempreg.Update(channel, realadresamoduluFC015, 14);
            long itempdc = (short)tempreg.LongValue;
            double ndValuedc = System.Convert.ToDouble((~itempdc + 1)) / (-100);
            TbSetptCool.Text = string.Format("{0:F2}", ndValuedc) + "°C";

            //Actual rH
            tempreg.Update(channel, realadresamoduluFC015, 145);
            // Relative humidity is divided by 100 directly, so a raw 4550 shows "45.50%".
            long relH = (short)tempreg.LongValue;
            double ndValueh = System.Convert.ToDouble(relH) / (100);
            Tb_rH_ActualrH.Text = string.Format("{0:F2}", ndValueh) + "%";

            //Actual temp correction
            tempreg.Update(channel, realadresamoduluFC015, 12);
            // Register 12 holds the temperature correction with the same signed hundredths
            // scaling.
            long itemptc = (short)tempreg.LongValue;
            double ndValuetc = System.Convert.ToDouble((~itemptc + 1)) / (-100);
            TbSetTempCorr.Text = string.Format("{0:F2}", ndValuetc) + "°C";

            //EEPROM write state
            tempreg.Update(channel, realadresamoduluFC015, 6);
            // The EEPROM write state is shown as its raw number, with no decoding.
            PictureEepromWrite.Text = tempreg.LongValue.ToString();

            //Uptime counter
            tempreg.Update(channel, realadresamoduluFC015, 1000);
            // The uptime is a 32-bit counter split over two registers: 1000 holds the low word and
            // 1001 the high word.
            long uptime = tempreg.LongValue;
            tempreg.Update(channel, realadresamoduluFC015, 1001);
            long uptime2 = (tempreg.LongValue) << 16;
            // For example, 2 in register 1000 and 1 in register 1001 give 2 + (1 << 16) = 65538.
            toolStripStatusUPTIME.Text = "Uptime: " + System.Convert.ToString(uptime + uptime2);
        }
        /* ################## END TIMER FOR READING ####################### */
        /* ##################### Serial Port Setting ###################### */
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Writing happens only while allowwrite is true; otherwise a selection change,
            // including one made by code, sends nothing.
            if (allowwrite == true)
            {
                // Each baud rate text maps to a device code from 10 to 17. Text that matches none
                // leaves br at its previous value, and that value is written again.
                if (CbBaudrate.Text == "1200") { br = 10; }
                if (CbBaudrate.Text == "2400") { br = 11; }
                if (CbBaudrate.Text == "4800") { br = 12; }
                if (CbBaudrate.Text == "9600") { br = 13; }
                if (CbBaudrate.Text == "19200") { br = 14; }
                if (CbBaudrate.Text == "38400") { br = 15; }
                if (CbBaudrate.Text == "57600") { br = 16; }
                if (CbBaudrate.Text == "115200") { br = 17; }
                // The code goes into the high byte, and mask 0xFF00 limits the write to that byte
                // of register 3. For example, 9600 gives 13 << 8 = 0x0D00.
                ushort zrp = (ushort)(br << 8);
                SetMaskValue(0xFF00, zrp, 3);
                // Resetting the background marks the box as written, back to the normal window
                // color.
                CbBaudrate.BackColor = SystemColors.Window;
            }
        }
        /* ################### Change FormSize ########################### */
        private void ChangeFormSize(int width, int height)
        {
            // Setting MinimumSize and MaximumSize to the same value stops the user resizing the
            // window. Only the width gets the border allowance.
            MinimumSize = new Size(width + FormMain.BorderWidth, height);
            MaximumSize = MinimumSize;
            // Size is set after the limits, so it cannot be clamped by the old bounds.
            Size = MinimumSize;
        }
        /* ################## END - Change FormSize ###################### */
        /* ############## READ/WRITE to/from eepROM ###################### */
        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }
        private void BtInitialization_Click(object sender, EventArgs e)
        {
            // Polling is stopped so no timer read runs on the channel during the initialization
            // write and its read-back.
            ReadingTimer.Enabled = false;
            TbInitialization.AppendText("");
            TbInitialization.AppendText("Initializating eeprom...\r\n");
            // Mask and value 16 on register 2 request the EEPROM initialization.
            SetMaskValue(16, 16, 2);
            // The 500 ms sleep gives the device time before the status is read back; it blocks the
            // UI thread for that time.
            System.Threading.Thread.Sleep(500);
            // The status is read through the variable list: one variable is registered, the driver
            // is refreshed, and index 0 is checked.
            CreateAndRegisterVariables100(2, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr1;
            long longi = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out attr1, FullScale);
            // Bit 0x0400 of the read-back signals success. Only then are the settings reloaded
            // through readsettings.
            if ((longi & 0x0400) > 0)
            {
                readsettings();
                TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
            }
            else { TbInitialization.AppendText("Initialization eeprom: ERROR!\r\n"); }
            // Polling resumes on both the OK and ERROR paths.
            ReadingTimer.Enabled = true;
        }
        /* ############## END - READ from eeprom ######################### */
        /* TIME SYNCHRONIZE */
        private void BtSynchronize_Click(object sender, EventArgs e)
        {
            TimeSynchronize();
        }
        /* END - TIME SYNCHRONIZE */
        /* OUTSIDE TEMPERATURE */
        private void TbOutsideTemp_Enter(object sender, EventArgs e)
        {
            // The tick rewrites TbOutsideTemp every time, so polling stops as soon as the box gets
            // focus to keep the user's typing.
            ReadingTimer.Enabled = false;
        }
        private void TbOutsideTemp_KeyDown(object sender, KeyEventArgs e)
        {
            // Every keystroke stops the timer, but only Return or a parse failure starts it again.
            ReadingTimer.Enabled = false;
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR is true only when the first test holds and the second fails, which
                    // accepts values above -200 and up to 199.99.
                    if ((System.Convert.ToDouble(TbOutsideTemp.Text) <= 199.99) ^ (System.Convert.ToDouble(TbOutsideTemp.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        // The text is parsed with the current culture and scaled to hundredths, so
                        // "21.5" becomes 2150 and "-5.25" becomes -525. Convert.ToInt64 rounds any
                        // remaining fraction.
                        long itemp = System.Convert.ToInt64(System.Convert.ToDouble(TbOutsideTemp.Text) * 100);
                        // Mask 0xFFFF writes the whole register 21, the same register the tick
                        // reads as the outside temperature.
                        SetMaskValue(0xFFFF, itemp, 21);
                        // lastvalue keeps the last accepted text so a rejected entry can be rolled
                        // back.
                        lastvalue = TbOutsideTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        TbOutsideTemp.Text = lastvalue;
                    }
                    ReadingTimer.Enabled = true;
                }
            }
            catch (Exception)
            {
                // Text that fails to parse lands here: the user is warned, the text is rolled
                // back, and polling resumes.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                TbOutsideTemp.Text = lastvalue;
                ReadingTimer.Enabled = true;
            }
        }
        private void TbOutsideTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                TbOutsideTemp.Text = TbOutsideTemp.Text.Replace("°C", "");
                // This uses the same range test and write as the Return key path, so leaving the
                // box also commits a valid value.
                if ((System.Convert.ToDouble(TbOutsideTemp.Text) <= 199.99) ^ (System.Convert.ToDouble(TbOutsideTemp.Text) <= -200))
                {
                    Monitor.Enter(this);
                    long itemp = System.Convert.ToInt64(System.Convert.ToDouble(TbOutsideTemp.Text) * 100);
                    SetMaskValue(0xFFFF, itemp, 21);
                    lastvalue = TbOutsideTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    TbOutsideTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                TbOutsideTemp.Text = lastvalue;
            }
            // Unlike KeyDown, Leave restarts polling on every path.
            ReadingTimer.Enabled = true;
        }
        /* END OUTSIDE TEMPERATURE */
        /* INITIALIZATION */
        private void iniceprom()
        {
            // Mask and value 1 on register 2 sets bit 0; nothing is read back here.
            SetMaskValue(1, 1, 2);
        }
        /* END INITIALIZATION */
        /* TEMPERATURE SETTING */
        private void temperature()
        {
            // Each CreateAndRegisterVariables100 call refills m100Variables, so the indexes below
            // refer to the variables from the most recent call.
            CreateAndRegisterVariables100(11, 9);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr1;

            //TEMP CORRECTION
            long tempCorrectionRaw = (short)((CommunicationVariable)m100Variables[0]).GetInt64(0, out attr1, FullScale);
            double tempCorrection = System.Convert.ToDouble(tempCorrectionRaw) / 100;
            Tb_Temperature_SetTempCorrection.Text = string.Format("{0:F2}", tempCorrection);

            //TEMP DAY HEATING
            long dayHeatingRaw = (short)((CommunicationVariable)m100Variables[3]).GetInt64(0, out attr1, FullScale);
            double dayHeating = System.Convert.ToDouble(dayHeatingRaw) / 100;
            Tb_Temperature_SetDayHeatingTemp.Text = string.Format("{0:F2}", dayHeating);

            //TEMP NIGHT HEATING
            long nightHeatingRaw = (short)((CommunicationVariable)m100Variables[4]).GetInt64(0, out attr1, FullScale);
            double nightHeating = System.Convert.ToDouble(nightHeatingRaw) / 100;
            Tb_Temperature_SetNightHeatingTemp.Text = string.Format("{0:F2}", nightHeating);

            //TEMP DEPRESSION HEATING
            long depressionHeatingRaw = (short)((CommunicationVariable)m100Variables[5]).GetInt64(0, out attr1, FullScale);
            double depressionHeating = System.Convert.ToDouble(depressionHeatingRaw) / 100;
            Tb_Temperature_SetDepressionHeatingTemp.Text = string.Format("{0:F2}", depressionHeating);

            //TEMP DAY COOLING
            long dayCoolingRaw = (short)((CommunicationVariable)m100Variables[6]).GetInt64(0, out attr1, FullScale);
            double dayCooling = System.Convert.ToDouble(dayCoolingRaw) / 100;
            Tb_Temperature_SetDayCoolingTemp.Text = string.Format("{0:F2}", dayCooling);

            //TEMP NIGHT COOLING
            long nightCoolingRaw = (short)((CommunicationVariable)m100Variables[7]).GetInt64(0, out attr1, FullScale);
            double nightCooling = System.Convert.ToDouble(nightCoolingRaw) / 100;
            Tb_Temperature_SetNightCoolingTemp.Text = string.Format("{0:F2}", nightCooling);

            //TEMP DEPRESSION COOLING
            long depressionCoolingRaw = (short)((CommunicationVariable)m100Variables[8]).GetInt64(0, out attr1, FullScale);
            double depressionCooling = System.Convert.ToDouble(depressionCoolingRaw) / 100;
            Tb_Temperature_SetDepressionCoolingTemp.Text = string.Format("{0:F2}", depressionCooling);

            // This second call replaces the list, so index 0 from here on is a different variable
            // from the correction read above.
            CreateAndRegisterVariables100(32, 7);
            mDriver.UpdateItem(mStatusItem);
            
            //TEMP MIN REL TEMP CORR
            long Tmin = (short)((CommunicationVariable)m100Variables[0]).GetInt64(0, out attr1, FullScale);
            // This value alone is divided by -100, which flips its sign: raw 150 shows as -1.50.
            double Tmind = System.Convert.ToDouble(Tmin) / -100;
            Tb_Temperature_MinRelativeTempCorrection.Text = string.Format("{0:F2}", Tmind);
            // The displayed minimum and maximum strings are kept in fields as well as in the text
            // boxes.
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;

            //TEMP MAX REL TEMP CORR
            long Tmax = (short)((CommunicationVariable)m100Variables[1]).GetInt64(0, out attr1, FullScale);
            double Tmaxd = System.Convert.ToDouble(Tmax) / 100;
            Tb_Temperature_MaxRelativeTempCorrection.Text = string.Format("{0:F2}", Tmaxd); 
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;

            //TEMP MIN USER SETTINGS 2011-11-01
            long Tusermin = (short)((CommunicationVariable)m100Variables[2]).GetInt64(0, out attr1, FullScale);
            double Tusermind = System.Convert.ToDouble(Tusermin) / 100;
            Tb_Temperature_MinUserSettingsTemp.Text = string.Format("{0:F2}", Tusermind);

            //TEMP MAX USER SETTINGS 2011-11-01
            long Tusermax = (short)((CommunicationVariable)m100Variables[3]).GetInt64(0, out attr1, FullScale);
            double Tusermaxd = System.Convert.ToDouble(Tusermax) / 100;
            Tb_Temperature_MaxUserSettingsTemp.Text = string.Format("{0:F2}", Tusermaxd);
        }
        /* END TEMPERATURE SETTING */
        /* FAN MODE SETTING */
        /* Allowed */
        private void fanmode()
        {
            //ALLOWED VALUES
            CreateAndRegisterVariables100(46, 1);
            // The driver must be refreshed after registering, before GetInt64 is read.
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr1;
            // Bits 0 to 4 say which fan modes are allowed. Each allowed mode checks its box and
            // enables its set-radio button and picture boxes; a disallowed mode disables them.
            long longi = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out attr1, FullScale);
            //AUTO
            if ((longi & 0x0001) > 0) { Chb_FanMode_Allowed_Auto.Checked = true; Rb_FanMode_Set_Auto.Enabled = true; pictureBox40.Enabled = true; pictureBox41.Enabled = true; }
            else { Chb_FanMode_Allowed_Auto.Checked = false; Rb_FanMode_Set_Auto.Enabled = false; pictureBox40.Enabled = false; pictureBox41.Enabled = false; }
            //OFF
            if ((longi & 0x0002) > 0) { Chb_FanMode_Allowed_Off.Checked = true; Rb_FanMode_Set_Off.Enabled = true; pictureBox38.Enabled = true; pictureBox36.Enabled = true; }
            else { Chb_FanMode_Allowed_Off.Checked = false; Rb_FanMode_Set_Off.Enabled = false; pictureBox38.Enabled = false; pictureBox36.Enabled = false; }
            //MAN1
            if ((longi & 0x0004) > 0) { Chb_FanMode_Allowed_Man1.Checked = true; Rb_FanMode_Set_Man1.Enabled = true; pictureBox34.Enabled = true; pictureBox35.Enabled = true; pictureBox37.Enabled = true; }
            else { Chb_FanMode_Allowed_Man1.Checked = false; Rb_FanMode_Set_Man1.Enabled = false; pictureBox34.Enabled = false; pictureBox35.Enabled = false; pictureBox37.Enabled = false; }
            //MAN2///////
            if ((longi & 0x0008) > 0) { Chb_FanMode_Allowed_Man2.Checked = true; Rb_FanMode_Set_Man2.Enabled = true; pictureBox31.Enabled = true; pictureBox32.Enabled = true; pictureBox33.Enabled = true; pictureBox39.Enabled = true; }
            else { Chb_FanMode_Allowed_Man2.Checked = false; Rb_FanMode_Set_Man2.Enabled = false; pictureBox31.Enabled = false; pictureBox32.Enabled = false; pictureBox33.Enabled = false; pictureBox39.Enabled = false; }
            //MAN3/////////
            if ((longi & 0x0010) > 0) { Chb_FanMode_Allowed_Man3.Checked = true; Rb_FanMode_Set_Man3.Enabled = true; pictureBox43.Enabled = true; pictureBox44.Enabled = true; pictureBox45.Enabled = true; pictureBox46.Enabled = true; pictureBox47.Enabled = true; }
            else { Chb_FanMode_Allowed_Man3.Checked = false; Rb_FanMode_Set_Man3.Enabled = false; pictureBox43.Enabled = false; pictureBox44.Enabled = false; pictureBox45.Enabled = false; pictureBox46.Enabled = false; pictureBox47.Enabled = false; }
            
            //SET VALUE
            CreateAndRegisterVariables100(23, 1);
            // A second single-variable read gives the active fan mode, using the same bit order as
            // the allowed mask.
            mDriver.UpdateItem(mStatusItem);
            longi = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out attr1, FullScale);
            // Each radio button follows its own bit, so the button is checked exactly when that
            // mode's bit is set.
            if ((longi & 0x0001) > 0) { Rb_FanMode_Set_Auto.Checked = true; }
            else { Rb_FanMode_Set_Auto.Checked = false; }
            if ((longi & 0x0002) > 0) { Rb_FanMode_Set_Off.Checked = true; }
            else { Rb_FanMode_Set_Off.Checked = false; }
            if ((longi & 0x0004) > 0) { Rb_FanMode_Set_Man1.Checked = true; }
            else { Rb_FanMode_Set_Man1.Checked = false; }
            if ((longi & 0x0008) > 0) { Rb_FanMode_Set_Man2.Checked = true; }
            else { Rb_FanMode_Set_Man2.Checked = false; }
            if ((longi & 0x0010) > 0) { Rb_FanMode_Set_Man3.Checked = true; }
            else { Rb_FanMode_Set_Man3.Checked = false; }

        }
        /* END FAN MODE SETTING */
        /* OUTPUTS */
        private void outputs()
        {
            // Two variables are read: the first holds the override flags and the VAV value, and
            // the second holds the heat and cool values.
            CreateAndRegisterVariables100(9, 2);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr1;
            //byte 0
            long longi = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out attr1, FullScale);
            // In the first variable, bits 0, 1, 2 and 5 are the manual override flags for VAV,
            // heat, cool and SWCO.
            if ((longi & 0x0001) > 0) { Chb_Outputs_ManualOverVAV.Checked = true; }
            else { Chb_Outputs_ManualOverVAV.Checked = false; }
            if ((longi & 0x0002) > 0) { Chb_Outputs_ManualOverHeat.Checked = true; }
            else { Chb_Outputs_ManualOverHeat.Checked = false; }
            if ((longi & 0x0004) > 0) { Chb_Outputs_ManualOverCool.Checked = true; }
            else { Chb_Outputs_ManualOverCool.Checked = false; }
            if ((longi & 0x0020) > 0) { ChbOutputsManualSWCO.Checked = true; }
            else { ChbOutputsManualSWCO.Checked = false; }
            //byte 1
            Cb_Outputs_ManualOverVAV_Value.Text = System.Convert.ToString((longi & 0xFF00) >> 8);
            //byte 2
            longi = ((CommunicationVariable)m100Variables[1]).GetInt64(0, out attr1, FullScale);
            // In the second variable, the low byte is the manual heat value and the high byte is
            // the manual cool value, both shown unsigned from 0 to 255.
            Cb_Outputs_ManualOverHeat_Value.Text = System.Convert.ToString((longi & 0x00FF));
            Cb_Outputs_ManualOverCool_Value.Text = System.Convert.ToString((longi & 0xFF00) >> 8);
        }
        /* END MANUAL OUTPUTS */
        /* SERIAL PORT */
        private void serialport()
        {
            // Parity and stop bits come from one variable. The baud rate is not set here;
            // CbBaudrate writes it into the high byte of register 3.
            CreateAndRegisterVariables100(4, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr1;
            long longi = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out attr1, FullScale);
            // Later checks win: if both bits 0 and 4 are set the parity shows Mark, and a value
            // with neither parity bit shows None.
            if ((longi & 0x0001) > 0) { Cb_SerialPortSettings_Parity.Text = "Even"; }
            if ((longi & 0x0010) > 0) { Cb_SerialPortSettings_Parity.Text = "Mark"; }
            if ((longi & 0x0011) == 0) { Cb_SerialPortSettings_Parity.Text = "None"; }
            // Bit 1 alone decides the stop bits, and the two tests cover every value.
            if ((longi & 0x0002) > 0) { Cb_SerialPortSettings_StopBits.Text = "Two"; }
            if ((longi & 0x0002) == 0) { Cb_SerialPortSettings_StopBits.Text = "One"; }
        }
        /* END SERIAL PORT */
    }
}
