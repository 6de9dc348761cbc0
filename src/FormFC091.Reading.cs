/*
 * Polls an FC091 module over a Modbus channel, shows its registers in the form, and writes user
 * edits and setup actions back to it. On each ReadingTimer tick, one reused Register object reads
 * the connection state, status bits, inputs and outputs, the BCD real-time clock, PID outputs,
 * temperatures, CO2 and uptime. Most of these values are also passed to a Popis object under fixed
 * slot indexes. The settings readers load batches through CreateAndRegisterVariables100 and
 * mDriver.UpdateItem and fill the settings controls once. The initialization and
 * outside-temperature handlers disable ReadingTimer first so a tick cannot touch the channel or
 * controls mid-operation, and enable it again afterwards.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using System.Threading;

namespace Caldelio
{
    public partial class FormFC091 : Form

    {

        /// <summary>
        /// Refreshes every live value on the form from the module at realadresamoduluFC091. The
        /// third Register argument is a register number, and reg is moved with Update before each
        /// group, so each LongValue read refers to the register named in the nearest Update above
        /// it. Every value sent to popis.Update has its own slot index from 0 to 14.
        /// </summary>
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {

            // reg starts on register 3: its ErrorValue decides the connection label and its bit
            // 0x8000 is tested below. init holds register 2 for the INIT bit.
            Register reg = new Register(channel, realadresamoduluFC091, 3);
            Register init = new Register(channel, realadresamoduluFC091, 2);
            Popis popis = new Popis();

            // An ErrorValue of 1 is shown as a lost connection, and any other value counts as
            // connected. The tick goes on reading registers either way.
            if (reg.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }

            // Bit 0x0100 of register 2 shows the INIT indicator and bit 0x8000 of the status word
            // shows the commissioning indicator; the other bits are not shown here.
            if ((init.LongValue & 0x0100) == 0)
            {
                toolStripStatusINIT.Visible = false;
            }
            else
            {
                toolStripStatusINIT.Visible = true;
            }
            if ((reg.LongValue & 0x8000) > 0)
            {
                toolStripStatusCOMMISSIONING.Visible = true;
            }
            else
            {
                toolStripStatusCOMMISSIONING.Visible = false;
            }

            // Register 7 packs the digital inputs in its high byte (0x0100 DI1, 0x0200 DI2) and
            // the outputs in bits 0x01 to 0x10. Each set bit colours its button green, and each
            // bit sends "1" or "0" to popis at slots 0 to 6.
            reg.Update(channel, realadresamoduluFC091, 7);

            if ((reg.LongValue & 256) > 0)
            {
                btdi1.BackColor = Color.LightGreen; popis.Update(channel, realadresamoduluFC091, "1", 0);
            }
            else
            {
                btdi1.BackColor = Color.Empty; popis.Update(channel, realadresamoduluFC091, "0", 0);
            }
            if ((reg.LongValue & 512) > 0)
            {
                btdi2.BackColor = Color.LightGreen; popis.Update(channel, realadresamoduluFC091, "1", 1);
            }
            else
            {
                btdi2.BackColor = Color.Empty; popis.Update(channel, realadresamoduluFC091, "0", 1);
            }
            if ((reg.LongValue & 0x0001) > 0)
            {
                btoutheat.BackColor = Color.LightGreen; popis.Update(channel, realadresamoduluFC091, "1", 2);
            }
            else
            {
                btoutheat.BackColor = Color.Empty; popis.Update(channel, realadresamoduluFC091, "0", 2);
            }
            if ((reg.LongValue & 0x0002) > 0)
            {
                btoutcool.BackColor = Color.LightGreen; popis.Update(channel, realadresamoduluFC091, "1", 3);
            }
            else
            {
                btoutcool.BackColor = Color.Empty; popis.Update(channel, realadresamoduluFC091, "0", 3);
            }
            if ((reg.LongValue & 0x0004) > 0)
            {
                btoutfan1.BackColor = Color.LightGreen; popis.Update(channel, realadresamoduluFC091, "1", 4);
            }
            else
            {
                btoutfan1.BackColor = Color.Empty; popis.Update(channel, realadresamoduluFC091, "0", 4);
            }
            if ((reg.LongValue & 0x0008) > 0)
            {
                btoutfan2.BackColor = Color.LightGreen; popis.Update(channel, realadresamoduluFC091, "1", 5);
            }
            else
            {
                btoutfan2.BackColor = Color.Empty; popis.Update(channel, realadresamoduluFC091, "0", 5);
            }
            if ((reg.LongValue & 0x0010) > 0)
            {
                btoutfan3.BackColor = Color.LightGreen; popis.Update(channel, realadresamoduluFC091, "1", 6);
            }
            else
            {
                btoutfan3.BackColor = Color.Empty; popis.Update(channel, realadresamoduluFC091, "0", 6);
            }

           //RTC CAS

            reg.Update(channel, realadresamoduluFC091, 49);
            // Register 49 holds seconds in its low byte and minutes in its high byte as packed
            // BCD, one decimal digit per nibble. For example, 0x4537 gives seconds 7 + 3*10 = 37
            // and minutes 5 + 4*10 = 45.
            double RTCSec1 = (reg.LongValue & 0x000F) >> 0;
            double RTCSec2 = ((reg.LongValue & 0x00F0) >> 4) * 10;
            double RTCSec = RTCSec1 + RTCSec2;
            // cassec and casmin are form fields holding the padded text. They are only joined into
            // the time after register 50 supplies the hour, so this order of reads matters.
            if (RTCSec < 10)
            {
                cassec = "0" + Convert.ToString(RTCSec); //pridani nuly u sekund pro lepsi zobrazeni
            }
            else
                cassec = Convert.ToString(RTCSec);

            double RTCMin1 = (reg.LongValue & 0x0F00) >> 8;
            double RTCMin2 = ((reg.LongValue & 0xF000) >> 12) * 10;
            double RTCMin = RTCMin1 + RTCMin2;
            if (RTCMin < 10)
            {
                casmin = "0" + Convert.ToString(RTCMin); //pridani nuly u minut pro lepsi zobrazeni
            }
            else
            {
                casmin = Convert.ToString(RTCMin);
            }

            // Register 50 holds the hour in its low byte and the weekday number in its high byte,
            // both in BCD. The hour is not zero-padded, so 0x0309 with minutes 5 and seconds 7
            // shows 9:05:07 with weekday 3.
            reg.Update(channel, realadresamoduluFC091, 50);

            double RTCHour1 = (reg.LongValue & 0x000F) >> 0;
            double RTCHour2 = ((reg.LongValue & 0x00F0) >> 4) * 10;
            double RTCHour = RTCHour1 + RTCHour2;
            Tb_RTC_Time.Text = Convert.ToString(RTCHour) + ":" + casmin + ":" + cassec;         

            double RTCDay = ((reg.LongValue & 0x0F00) >> 8) + ((reg.LongValue & 0xF000) >> 12) * 10;

            // Register 51 holds the day of month in its low byte and the month in its high byte,
            // both in BCD. For example, 0x1231 gives day 31 and month 12.
            reg.Update(channel, realadresamoduluFC091, 51);

            double RTCDayNumber1 = (reg.LongValue & 0x000F) >> 0;
            double RTCDayNumber2 = ((reg.LongValue & 0x00F0) >> 4) * 10;
            double RTCDayNumber = RTCDayNumber1 + RTCDayNumber2;

            double RTCMonth1 = (reg.LongValue & 0x0F00) >> 8;
            double RTCMonth2 = ((reg.LongValue & 0xF000) >> 12) * 10;
            double RTCMonth = RTCMonth1 + RTCMonth2;

            // Register 52 holds a two-digit BCD year in its low byte, which is added to 2000 when
            // the date is shown.
            reg.Update(channel, realadresamoduluFC091, 52);

            double RTCYear1 = (reg.LongValue & 0x000F) >> 0;
            double RTCYear2 = ((reg.LongValue & 0x00F0) >> 4) * 10;
            double RTCYear = RTCYear1 + RTCYear2;

            // Weekday numbers 1 to 7 map to Monday to Sunday. Any other number leaves Tb_RTC_Day
            // showing its previous text.
            if (RTCDay == 1)
            {
                Tb_RTC_Day.Text = "Monday";
            }
            else if (RTCDay == 2)
            {
                Tb_RTC_Day.Text = "Tuesday";
            }
            else if (RTCDay == 3)
            {
                Tb_RTC_Day.Text = "Wednesday";
            }
            else if (RTCDay == 4)
            {
                Tb_RTC_Day.Text = "Thursday";
            }
            else if (RTCDay == 5)
            {
                Tb_RTC_Day.Text = "Friday";
            }
            else if (RTCDay == 6)
            {
                Tb_RTC_Day.Text = "Saturday";
            }
            else if (RTCDay == 7)
            {
                Tb_RTC_Day.Text = "Sunday";
            }

            // Day and month are shown without padding, as day.month.year.
            Tb_RTC_Date.Text = Convert.ToString(RTCDayNumber.ToString() + "." + RTCMonth.ToString() + ".") + Convert.ToString(2000 + RTCYear);


            if (ChbSynchronizePCTime.Checked == true) //funkce na synchronizaci cas z pc
            {
                // While the box is checked, each tick overwrites the synchronize fields with the
                // PC clock, so manual edits there are replaced on the next tick.
                // DayOfWeek.ToString() yields English day names such as Monday.
                TbSynchronizeSeconds.Text = DateTime.Now.Second.ToString().PadLeft(2, '0');
                TbSynchronizeMinute.Text = DateTime.Now.Minute.ToString().PadLeft(2, '0');
                TbSynchronizeHour.Text = DateTime.Now.Hour.ToString().PadLeft(2, '0');
                TbSynchronizeDaynumber.Text = DateTime.Now.Day.ToString();
                TbSynchronizeMonth.Text = DateTime.Now.Month.ToString();
                TbSynchronizeYear.Text = DateTime.Now.Year.ToString();
                CbSynchronizeDay.Text = DateTime.Now.DayOfWeek.ToString();
            }
            //END RTC CAS


            reg.Update(channel, realadresamoduluFC091, 8);
            // The low byte of register 8 is the heating PID output, read as a signed byte. For
            // example, 0x0032 shows 50%, while 0x00C8 casts to sbyte -56 and shows -56%.
            long PIDHeat = (Int16)(reg.LongValue) & 0x00FF;
            sbyte PIDHeat1 = (sbyte)PIDHeat;

            TbPIDHeat.Text = Convert.ToString(PIDHeat1) + "%";
            popis.Update(channel, realadresamoduluFC091, Convert.ToString(PIDHeat1), 7);

            // Register 8 is read again for the cooling byte. Masking with 0xFF00, casting to Int16
            // and shifting right by 8 keeps the sign of the high byte: 0xF000 becomes -4096 and
            // then -16, shown as -16%.
            reg.Update(channel, realadresamoduluFC091, 8);
            long PIDCool = ((Int16)(reg.LongValue & 0xFF00));
            PIDCool = PIDCool >> 8;
            sbyte PIDCool1 = (sbyte)PIDCool;           
            TbPIDCool.Text = Convert.ToString(PIDCool1) + "%";
            popis.Update(channel, realadresamoduluFC091, Convert.ToString(PIDCool1), 8);


            // The low byte of register 9 is the fan speed, read as a signed byte. The text written
            // to TbFanspeed is what popis receives at slot 9.
            reg.Update(channel, realadresamoduluFC091, 9);
            long FANSpeed = (Int16)(reg.LongValue) & 0x00FF;
            sbyte FANSpeed1 = (sbyte)FANSpeed;
            TbFanspeed.Text = Convert.ToString(FANSpeed1); 
            popis.Update(channel, realadresamoduluFC091, TbFanspeed.Text, 9);


            if ((reg.LongValue & 0) >> 8 == 0)
            {
                TbUCcommstate.Text = "OK"; popis.Update(channel, realadresamoduluFC091, "0", 10);
            }
            // The high byte of register 9 is a communication state code. Codes 1, 2 and 3 replace
            // the text with Timeout, MB exception and MB error and send the code to popis at slot
            // 10.
            if (((reg.LongValue & 0xff00) >> 8) == 1)
            {
                TbUCcommstate.Text = "Timeout"; popis.Update(channel, realadresamoduluFC091, "1", 10);
            }
            if (((reg.LongValue & 0xff00) >> 8) == 2)
            {
                TbUCcommstate.Text = "MB exception"; popis.Update(channel, realadresamoduluFC091, "2", 10);
            }
            if (((reg.LongValue & 0xff00) >> 8) == 3)
            {
                TbUCcommstate.Text = "MB error"; popis.Update(channel, realadresamoduluFC091, "3", 10);
            }

          

            reg.Update(channel, realadresamoduluFC091, 21);
            // Register 21 is a signed 16-bit value in hundredths of a degree. In two's complement
            // ~x + 1 is -x, and dividing by -100 cancels that sign, so the result is x/100. For
            // example, raw 2150 gives 21.50°C and raw 0xFE0C (-500) gives -5.00°C.
            long ActTemp = (Int16)(reg.LongValue);
            double actTemp = Convert.ToDouble(~ActTemp + 1) / -100;
            TbActTemp.Text = string.Format("{0:F2}", actTemp) + "°C";
            popis.Update(channel, realadresamoduluFC091, string.Format("{0:F2}", actTemp), 11);



            reg.Update(channel, realadresamoduluFC091, 22);
            // Register 22 is decoded the same way and shown in TbOutsideTemp. While that box is
            // being edited the timer is off, so this line cannot overwrite the user's input.
            long Outsidetemp = (Int16)(reg.LongValue);
            double outsidetemp = Convert.ToDouble(~Outsidetemp + 1) / -100;
            TbOutsideTemp.Text = string.Format("{0:F2}", outsidetemp) + "°C";
            popis.Update(channel, realadresamoduluFC091, string.Format("{0:F2}", outsidetemp), 12);


            reg.Update(channel, realadresamoduluFC091, 19);
            // The low byte of register 19 is relative humidity, read as a signed byte.
            long RHumidity = (Int16)(reg.LongValue) & 0x00FF;
            sbyte RHumidity1 = (sbyte)RHumidity;
            TbRH.Text = Convert.ToString(RHumidity1) + "%";
            

            reg.Update(channel, realadresamoduluFC091, 20);
            // Register 20 packs two CO2 values. The low byte goes to the secondary field and popis
            // slot 13, and the high byte goes to the primary field and slot 14.
            long SECCO2 = (Int16)(reg.LongValue) & 0x00FF;
            sbyte SECCO2_1 = (sbyte)SECCO2;
            Tb_sec_CO2.Text = Convert.ToString(SECCO2_1) + "%";
            popis.Update(channel, realadresamoduluFC091, Convert.ToString(SECCO2_1), 13);


            reg.Update(channel, realadresamoduluFC091, 20);
            // The Int16 cast sign-extends, but the 0xFF00 mask clears the extension, so the
            // shifted value is 0 to 255 before the sbyte cast. For example, 0x9600 gives 150,
            // which is shown as -106.
            long PRIMCO2 = ((Int16)(reg.LongValue) & 0xFF00) >> 8;
            sbyte PRIMCO2_1 = (sbyte)PRIMCO2;
            Tb_prim_CO2.Text = Convert.ToString(PRIMCO2_1) + "%";
            popis.Update(channel, realadresamoduluFC091, Convert.ToString(PRIMCO2_1), 14);


            reg.Update(channel, realadresamoduluFC091, 25);
            // The high byte of register 25 is appended to the state text built from register 9, so
            // that text must already be set. A code of 0 adds ",OK" and any other code n adds ",E
            // n".
            long HPstate = (reg.LongValue & 0xff00) >> 8;

            if (HPstate == 0)
            {

                TbUCcommstate.Text = TbUCcommstate.Text + ",OK";
            }
            else
            {
                TbUCcommstate.Text = TbUCcommstate.Text + ",E " + HPstate.ToString();
            }
            
            //OUTPUT
            reg.Update(channel, realadresamoduluFC091, 32);
            // Register 32 is decoded as signed hundredths like the temperatures, but shown without
            // a unit.
            long RegOutValue = (Int16) (reg.LongValue);
            double RegOut = Convert.ToDouble(~RegOutValue + 1) / -100;
            Tb_Act_Output.Text = string.Format("{0:F2}", RegOut);

            //SET POINT
            reg.Update(channel, realadresamoduluFC091, 13);
            // Registers 13 and 14 are the heating and cooling setpoints, in signed hundredths of a
            // degree.
            long SetPointHeat = (Int16)(reg.LongValue);
            double setpointheat = Convert.ToDouble(~SetPointHeat + 1) / -100;
            TbSetptHeat.Text = string.Format("{0:F2}", setpointheat) + "°C";


            reg.Update(channel, realadresamoduluFC091, 14);
            long SetPointCool = (Int16)(reg.LongValue);
            double setpointcool = Convert.ToDouble(~SetPointCool + 1) / -100;
            TbSetptCool.Text = string.Format("{0:F2}", setpointcool) + "°C";


            //EEPROM WRITE
            reg.Update(channel, realadresamoduluFC091, 6);
            // The raw value of register 6 is shown as text with no decoding.
            PictureEepromWrite.Text = reg.LongValue.ToString();


            //up-time
            reg.Update(channel, realadresamoduluFC091, 1000);
            // Uptime is a 32-bit count split across register 1000 (low word) and register 1001
            // (high word). For example, low 5 and high 1 give 1*65536 + 5 = 65541.
            long timestamp_low = reg.LongValue;
            reg.Update(channel, realadresamoduluFC091, 1001);
            long timestamp_high = reg.LongValue << 16;
            toolStripStatusUPTIME.Text = "Uptime: " + Convert.ToString( timestamp_low + timestamp_high);
        }


        /// <summary>
        /// Applies the baud rate chosen in CbBaudrate, but only while allowwrite is set. Each
        /// listed rate maps to a code from 10 (1200) to 17 (115200), and text that matches none
        /// leaves the br field at its previous value. The code is shifted into the high byte and
        /// sent for register 3 with mask 0xff00, so 9600 gives 13 &lt;&lt; 8 = 0x0D00.
        /// </summary>
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbBaudrate.Text == "1200")
                { br = 10; }
                if (CbBaudrate.Text == "2400")
                { br = 11; }
                if (CbBaudrate.Text == "4800")
                { br = 12; }
                if (CbBaudrate.Text == "9600")
                { br = 13; }
                if (CbBaudrate.Text == "19200")
                { br = 14; }
                if (CbBaudrate.Text == "38400")
                { br = 15; }
                if (CbBaudrate.Text == "57600")
                { br = 16; }
                if (CbBaudrate.Text == "115200")
                { br = 17; }

                ushort br1 = (ushort)(br << 8);

                SetMaskValue(0xff00, br1, 3);
                CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
            }

        }


        /// <summary>
        /// Fixes the form size by setting minimum, maximum and current size to the given height and
        /// to the width plus FormMain.BorderWidth, so the user cannot resize the form. MinimumSize
        /// is set first because the other two copy it.
        /// </summary>
        private void ChangeFormSize(int width, int height)
        {

            MinimumSize = new Size(width + FormMain.BorderWidth, height);
            MaximumSize = MinimumSize;
            Size = MinimumSize;
        }

        /// <summary>
        /// Delegates to writealltoeeprom. Polling is not paused for this call.
        /// </summary>
        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        /// <summary>
        /// Runs EEPROM initialization with the timer stopped, so no tick uses the channel
        /// meanwhile. It sets bit 0x0010 of register 2, blocks the UI thread for 500 ms, then reads
        /// register 2 back through a one-variable batch. If bit 0x0400 is set, readsettings reloads
        /// the settings controls; otherwise an error line is logged.
        /// </summary>
        private void BtInitialization_Click(object sender, EventArgs e)
        {
            ReadingTimer.Enabled = false;
            TbInitialization.AppendText("");
            TbInitialization.AppendText("Initializating eeprom...\r\n");

            //set init high
            SetMaskValue(0x0010, 0x0010, 2);
            Thread.Sleep(500);
            CreateAndRegisterVariables100(2, 1);
            mDriver.UpdateItem(mStatusItem);
            // UpdateItem must run before GetInt64 so that the batch holds a value read after the
            // init bit was set.
            RuntimeValueAttributes attributes;
            long value = ((CommunicationVariable)this.m100Variables[0]).GetInt64(0, out attributes, ValueTransformation.Complement);


            if ((value & 0x0400) > 0)

            {
                readsettings();
                TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
            }

            else 
            {

                TbInitialization.AppendText("Initialization eeprom: ERROR!\r\n");

            }

            ReadingTimer.Enabled = true;
        }

        private void BtSynchronize_Click(object sender, EventArgs e)
        {
            TimeSynchronize();
        }

        //edit box
        private void TbOutsideTemp_Enter(object sender, EventArgs e)
        {
            // Polling stops as soon as the outside temperature box gets focus, because each tick
            // rewrites its text from register 22.
            ReadingTimer.Enabled = false;
        }

        /// <summary>
        /// Writes the edited outside temperature when Return is pressed. Any key stops polling, but
        /// only Return restarts it, so after other keys the timer stays off until Leave re-enables
        /// it.
        /// </summary>
        private void TbOutsideTemp_KeyDown(object sender, KeyEventArgs e)
        {
            ReadingTimer.Enabled = false;

            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(TbOutsideTemp.Text) <= 199.99) ^ (Convert.ToDouble(TbOutsideTemp.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        // The value is sent in hundredths, with all 16 bits masked, to register
                        // 21: 21.5 becomes 2150 and -5.25 becomes -525. lastvalue keeps the last
                        // accepted text for restoring after a rejected entry.
                        long Tempcorrection = Convert.ToInt64(Convert.ToDouble(TbOutsideTemp.Text) * 100);
                        SetMaskValue(0xFFFF, Tempcorrection, 21);
                        lastvalue = TbOutsideTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {

                        string message = "Only number (-199,99 -> +199,99)";
                        string title = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        TbOutsideTemp.Text = lastvalue;


                    }
                    ReadingTimer.Enabled = true; 

                }
                
            }
            catch (Exception)
            {

                // A parse failure shows the same message, restores lastvalue and restarts polling.
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                TbOutsideTemp.Text = lastvalue;
                ReadingTimer.Enabled = true; 
            }
        }



        /// <summary>
        /// Applies the same range check and write as the Return key when the box loses focus, then
        /// always restarts polling. The °C suffix added by the tick is stripped first so the text
        /// can parse, and the stripped text is what stays in the box and in lastvalue.
        /// </summary>
        private void TbOutsideTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                TbOutsideTemp.Text = TbOutsideTemp.Text.Replace("°C", "");
                if ((Convert.ToDouble(TbOutsideTemp.Text) <= 199.99) ^ (Convert.ToDouble(TbOutsideTemp.Text) <= -200))
                {
                    Monitor.Enter(this);
                    long Tempcorrection = Convert.ToInt64(Convert.ToDouble(TbOutsideTemp.Text) * 100);
                    SetMaskValue(0xFFFF, Tempcorrection, 21);
                    lastvalue = TbOutsideTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {

                    string message = "Only number (-199,99 -> +199,99)";
                    string title = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    TbOutsideTemp.Text = lastvalue;


                }
            }
            catch (Exception)
            {

                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                TbOutsideTemp.Text = lastvalue;
            }

            ReadingTimer.Enabled = true; 
        }
               


        //END edit box

        



        //reading

        private void iniceprom()
        {
            // Passes mask and value 0x01 for register 2, the same pattern BtInitialization uses
            // with 0x0010.
            SetMaskValue(0x01, 0x01, 2);
        }

        /// <summary>
        /// Loads the temperature settings in two batches, each created by
        /// CreateAndRegisterVariables100 and refreshed by mDriver.UpdateItem before any GetInt64
        /// read. The second call must come before the later reads, because they index m100Variables
        /// from 0 again. Each value is cast to short so its low 16 bits read as signed, then
        /// divided by 100: raw 0xFE0C becomes -500 and shows -5.00. The first batch uses slots 0
        /// and 3 to 8; the second uses slots 0, 2 and 3.
        /// </summary>
        private void temperature()
        {
            CreateAndRegisterVariables100(11, 9);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;


            long tempCorrectionRaw = (short)((CommunicationVariable)this.m100Variables[0]).GetInt64(0, out attributes, ValueTransformation.Complement);
            double tempCorrection = Convert.ToDouble(tempCorrectionRaw) / 100;
            Tb_Temperature_SetTempCorrection.Text = string.Format("{0:F2}", tempCorrection);


            long dayHeatingRaw = (short) (((CommunicationVariable)this.m100Variables[3]).GetInt64(0, out attributes, ValueTransformation.Complement));
            double dayHeating = Convert.ToDouble(dayHeatingRaw) / 100;
            Tb_Temperature_SetDayHeatingTemp.Text = string.Format("{0:F2}", dayHeating);

            long nightHeatingRaw = (short)((CommunicationVariable)this.m100Variables[4]).GetInt64(0, out attributes, ValueTransformation.Complement);
            double nightHeating = Convert.ToDouble(nightHeatingRaw) / 100;
            Tb_Temperature_SetNightHeatingTemp.Text = string.Format("{0:F2}", nightHeating);

            long depressionHeatingRaw = (short)((CommunicationVariable)this.m100Variables[5]).GetInt64(0, out attributes, ValueTransformation.Complement);
            double depressionHeating = Convert.ToDouble(depressionHeatingRaw) / 100;
            Tb_Temperature_SetDepressionHeatingTemp.Text = string.Format("{0:F2}", depressionHeating);

            long dayCoolingRaw = (short)((CommunicationVariable)this.m100Variables[6]).GetInt64(0, out attributes, ValueTransformation.Complement);
            double dayCooling = Convert.ToDouble(dayCoolingRaw) / 100;
            Tb_Temperature_SetDayCoolingTemp.Text = string.Format("{0:F2}", dayCooling);

            long nightCoolingRaw = (short)((CommunicationVariable)this.m100Variables[7]).GetInt64(0, out attributes, ValueTransformation.Complement);
            double nightCooling = Convert.ToDouble(nightCoolingRaw) / 100;
            Tb_Temperature_SetNightCoolingTemp.Text = string.Format("{0:F2}", nightCooling);

            long depressionCoolingRaw = (short)((CommunicationVariable)this.m100Variables[8]).GetInt64(0, out attributes, ValueTransformation.Complement);
            double depressionCooling = Convert.ToDouble(depressionCoolingRaw) /100;
            Tb_Temperature_SetDepressionCoolingTemp.Text = string.Format("{0:F2}", depressionCooling);



            CreateAndRegisterVariables100(32, 7);
            mDriver.UpdateItem(mStatusItem);


            long minRelativeCorrectionRaw = (short)((CommunicationVariable)this.m100Variables[0]).GetInt64(0, out attributes, ValueTransformation.Complement);
            double minRelativeCorrection = Convert.ToDouble(minRelativeCorrectionRaw) / 100;
            Tb_Temperature_MinRelativeTempCorrection.Text = string.Format("{0:F2}", minRelativeCorrection);
            // The shown text is also kept in the valueminreltempcorr field.
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;

            long minUserTempRaw = (short)((CommunicationVariable)this.m100Variables[2]).GetInt64(0, out attributes, ValueTransformation.Complement);
            double minUserTemp = Convert.ToDouble(minUserTempRaw) / 100;
            Tb_Temperature_MinUserSettingsTemp.Text = string.Format("{0:F2}", minUserTemp);

            long maxUserTempRaw = (short)((CommunicationVariable)this.m100Variables[3]).GetInt64(0, out attributes, ValueTransformation.Complement);
            double maxUserTemp = Convert.ToDouble(maxUserTempRaw) / 100;
            Tb_Temperature_MaxUserSettingsTemp.Text = string.Format("{0:F2}", maxUserTemp);

        }
        
        /// <summary>
        /// Reads two bit fields with the same layout: 0x01 Auto, 0x02 Off, 0x04 Man1, 0x08 Man2,
        /// 0x10 Man3. The (46, 1) batch says which modes are allowed; it ticks the matching
        /// checkbox and enables that mode's radio button and picture boxes. The (23, 1) batch says
        /// which mode is set and checks the radio buttons. The allowed pass runs first, so a radio
        /// button for a disallowed mode is already disabled when its Checked state is written.
        /// </summary>
        private void fanmode()
        {
            CreateAndRegisterVariables100(46, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;

            long fanmode = ((CommunicationVariable)this.m100Variables[0]).GetInt64(0, out attributes, ValueTransformation.Complement);
            if ((fanmode & 0x0001) > 0)
            {
                Chb_FanMode_Allowed_Auto.Checked = true;
                Rb_FanMode_Set_Auto.Enabled = true;

                pictureBox40.Enabled = true;
                pictureBox41.Enabled = true;

            }
            else
            {
                Chb_FanMode_Allowed_Auto.Checked = false;
                Rb_FanMode_Set_Auto.Enabled = false;

                pictureBox40.Enabled = false;
                pictureBox41.Enabled = false;

            }

            //OFF
            if ((fanmode & 0x0002) > 0)
            {
                Chb_FanMode_Allowed_Off.Checked = true;
                Rb_FanMode_Set_Off.Enabled = true;

                pictureBox38.Enabled = true;
                pictureBox36.Enabled = true;
            }
            else
            {
                Chb_FanMode_Allowed_Off.Checked = false;
                Rb_FanMode_Set_Off.Enabled = false;

                pictureBox38.Enabled = false;
                pictureBox36.Enabled = false;

            }

            //MAN1
            if ((fanmode & 0x0004) > 0)
            {
                Chb_FanMode_Allowed_Man1.Checked = true;
                Rb_FanMode_Set_Man1.Enabled = true;

                pictureBox34.Enabled = true;
                pictureBox35.Enabled = true;
                pictureBox37.Enabled = true;
            }
            else
            {
                Chb_FanMode_Allowed_Man1.Checked = false;
                Rb_FanMode_Set_Man1.Enabled = false;

                pictureBox34.Enabled = false;
                pictureBox35.Enabled = false;
                pictureBox37.Enabled = false;

            }

            //man2
            if ((fanmode & 0x0008) > 0)
            {
                Chb_FanMode_Allowed_Man2.Checked = true;
                Rb_FanMode_Set_Man2.Enabled = true;

                pictureBox31.Enabled = true;
                pictureBox32.Enabled = true;
                pictureBox33.Enabled = true;
                pictureBox39.Enabled = true;
            }
            else
            {
                Chb_FanMode_Allowed_Man2.Checked = false;
                Rb_FanMode_Set_Man2.Enabled = false;

                pictureBox31.Enabled = false;
                pictureBox32.Enabled = false;
                pictureBox33.Enabled = false;
                pictureBox39.Enabled = false;
            }

            //man3
            if ((fanmode & 0x0010) > 0)
            {
                Chb_FanMode_Allowed_Man3.Checked = true;
                Rb_FanMode_Set_Man3.Enabled = true;

                pictureBox43.Enabled = true;
                pictureBox44.Enabled = true;
                pictureBox45.Enabled = true;
                pictureBox46.Enabled = true;
                pictureBox47.Enabled = true;
            }
            else
            {
                Chb_FanMode_Allowed_Man3.Checked = false;
                Rb_FanMode_Set_Man3.Enabled = false;

                pictureBox43.Enabled = false;
                pictureBox44.Enabled = false;
                pictureBox45.Enabled = false;
                pictureBox46.Enabled = false;
                pictureBox47.Enabled = false;
            }



            //FAN MODE SET //////////////////////////////////////////////////////////////////////////////////////////////////////////
            CreateAndRegisterVariables100(23, 1);
            mDriver.UpdateItem(mStatusItem);
            fanmode = ((CommunicationVariable)this.m100Variables[0]).GetInt64(0, out attributes, ValueTransformation.Complement);

            if ((fanmode & 0x0001) > 0)
            {
                Rb_FanMode_Set_Auto.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Auto.Checked = false;
            }

            //OFF
            if ((fanmode & 0x0002) > 0)
            {
                Rb_FanMode_Set_Off.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Off.Checked = false;
            }

            //MAN1
            if ((fanmode & 0x0004) > 0)
            {
                Rb_FanMode_Set_Man1.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Man1.Checked = false;
            }

            //man2
            if ((fanmode & 0x0008) > 0)
            {
                Rb_FanMode_Set_Man2.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Man2.Checked = false;
            }

            //man3
            if ((fanmode & 0x0010) > 0)
            {
                Rb_FanMode_Set_Man3.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Man3.Checked = false;
            }

        }

        /// <summary>
        /// Reads two values from the (9, 2) batch. The first holds manual-override flags in its low
        /// bits (0x01 fan, 0x02 heat, 0x04 cool, 0x20 ChbOutputsManualSWCO) and the fan stage in
        /// its high byte. High bytes 0x00 to 0x03 show Off to Stage 3, and any other high byte
        /// leaves the stage text as it was.
        /// </summary>
        private void outputs()
        {

            CreateAndRegisterVariables100(9, 2);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long outputsmode = ((CommunicationVariable)this.m100Variables[0]).GetInt64(0, out attributes, ValueTransformation.Complement);

            //FAN
            if ((outputsmode & 0x0001) > 0)
            {
                Chb_Outputs_ManualOverFan.Checked = true;
            }
            else
            {
                Chb_Outputs_ManualOverFan.Checked = false;
            }

            //HEAT
            if ((outputsmode & 0x0002) > 0)
            {
                Chb_Outputs_ManualOverHeat.Checked = true;
            }
            else
            {
                Chb_Outputs_ManualOverHeat.Checked = false;
            }

            //COOL
            if ((outputsmode & 0x0004) > 0)
            {
                Chb_Outputs_ManualOverCool.Checked = true;
            }
            else
            {
                Chb_Outputs_ManualOverCool.Checked = false;
            }

            //oveswitch cool
            if ((outputsmode & 0x0020) > 0)
            {
                ChbOutputsManualSWCO.Checked = true;
            }
            else
            {
                ChbOutputsManualSWCO.Checked = false;
            }

            //man stage
            if ((outputsmode & 0xff00) == 0)
            {
                Cb_Outputs_ManualOverFan_Stage.Text = "Off";
            }

            if ((outputsmode & 0xff00) == 0x0100)
            {
                Cb_Outputs_ManualOverFan_Stage.Text = "Stage 1";
            }

            if ((outputsmode & 0xff00) == 0x0200)
            {
                Cb_Outputs_ManualOverFan_Stage.Text = "Stage 2";
            }

            if ((outputsmode & 0xff00) == 0x0300)
            {
                Cb_Outputs_ManualOverFan_Stage.Text = "Stage 3";
            }

               //OUTPUT values

            outputsmode = ((CommunicationVariable)this.m100Variables[1]).GetInt64(0, out attributes, ValueTransformation.Complement);

            // The second value packs the manual heat value in its low byte and the cool value in
            // its high byte. For example, 0x3264 gives heat 100 and cool 50.
            Cb_Outputs_ManualOverHeat_Value.Text = Convert.ToString(outputsmode & 0x00FF);

          
            Cb_Outputs_ManualOverCool_Value.Text = Convert.ToString((outputsmode & 0xFF00) >> 8);

        }

        /// <summary>
        /// Decodes parity and stop bits from one value. Bit 0x01 gives Even and bit 0x10 gives
        /// Mark; if both are set, Mark is shown because it is tested later, and if neither is set
        /// the text is None. Bit 0x02 selects Two stop bits, otherwise One.
        /// </summary>
        private void serialport()

        {
            CreateAndRegisterVariables100(4, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;

            long serialportmode = ((CommunicationVariable)this.m100Variables[0]).GetInt64(0, out attributes, ValueTransformation.Complement);

            //even
            if ((serialportmode & 0x0001) > 0)
            {
                Cb_SerialPortSettings_Parity.Text = "Even";
            }

            //mark

            if ((serialportmode & 0x0010) > 0)
            {
                Cb_SerialPortSettings_Parity.Text = "Mark";
            }

            //none
            if ((serialportmode & 0x0011) == 0)
            {
                Cb_SerialPortSettings_Parity.Text = "None";
            }

            //stop bits two 
            if ((serialportmode & 0x0002) > 0)
            {
                Cb_SerialPortSettings_StopBits.Text = "Two";
            }

            // stop bits one
            if ((serialportmode & 0x0002) == 0)
            {
                Cb_SerialPortSettings_StopBits.Text = "One";
            }

        }



    }

    //end reading
}
