/*
 * Reads and writes a device's registers through the SCADA runtime driver and shows the values on
 * this form. Each single-register read follows one sequence: CreateAndRegisterVariables binds the
 * shared mStatus and mStatusItem to an address, mDriver.UpdateItem fetches it, and
 * mStatus.GetInt64 returns the raw value. Writes instead set PostValue and call WriteItem on the
 * same item. ReadingTimer_Tick polls live status through Register objects and passes values to a
 * Popis object, while a tab change loads the settings of the selected page. The allowwrite flag is
 * cleared while controls are filled from the device, and a Monitor on the form is taken by both
 * the timer and the value handlers.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers;
using System.Threading;
using System.Drawing;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using System.Data;

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0207 : System.Windows.Forms.Form
    {
        /************************* CALL PROGRAM FOR OPERATION FUNCTIONS *****************************/

        /*************** Read settings *****************/

        private void readTPG() {
            // Cleared while the radio buttons are filled, so handlers gated by allowwrite, such as
            // CbBaudrate_SelectedIndexChanged, skip writing while values are loaded.
            allowwrite = false;
            int Address = 22;
            // Every read in this method repeats this pair: bind the shared item to the address,
            // then fetch it, before GetInt64 returns the new value.
            this.CreateAndRegisterVariables(Address);
            this.mDriver.UpdateItem(this.mStatusItem);

            ValueTransformation RawValue = ValueTransformation.None;
            RuntimeValueAttributes tempInt32;
            RuntimeValueAttributes tempInt16;

            long status;
            // Only the raw Int64 is used; the attributes returned through the out parameter are
            // not used in this method.
            status = mStatus.GetInt64(ValueSelection.Value, out tempInt32, RawValue);

            // Bit 0x4 selects presence mode and bit 0x8 selects day/night mode. When both bits are
            // set, the third check selects analog, and because it runs last it wins. If neither
            // bit is set, no radio button is changed and the previous choice stays on screen.
            if ((status & 4) > 0)
            {
                Rb_TPG_Presence.Checked = true;
            }
            if ((status & 8) > 0)
            {
                Rb_TPG_DayNight.Checked = true;
            }
            if (((status & 4) > 0) & ((status & 8) > 0))
            {
                Rb_TPG_Analog.Checked = true;
            }

            allowwrite = true;

            // Register 46 holds the minimum time in hundredths, so raw 150 becomes 1.50 and is
            // shown with two decimals.
            Address = 46;
            this.CreateAndRegisterVariables(Address);
            this.mDriver.UpdateItem(this.mStatusItem);

            long minTimeRaw = mStatus.GetInt64(ValueSelection.Value, out tempInt16, RawValue);
            double minTime = Convert.ToDouble(minTimeRaw) / 100;
            Tb_TPG_MinTime.Text = string.Format("{0:F2}", minTime);

            // Register 47 holds the maximum time on the same hundredths scale.
            Address = 47;
            this.CreateAndRegisterVariables(Address);
            this.mDriver.UpdateItem(this.mStatusItem);

            long maxTimeRaw = mStatus.GetInt64(ValueSelection.Value, out tempInt16, RawValue);
            double maxTime = Convert.ToDouble(maxTimeRaw) / 100;
            Tb_TPG_MaxTime.Text = string.Format("{0:F2}", maxTime);

            // Only the low nibble of register 55 is used here. Values 0 to 2 set the
            // decimal-places text, and any other nibble leaves the box unchanged.
            Address = 55;
            this.CreateAndRegisterVariables(Address);
            this.mDriver.UpdateItem(this.mStatusItem);
            
            status = mStatus.GetInt64(ValueSelection.Value, out tempInt16, RawValue);

            if ((status & 0x0F) == 0)
            {
                Tb_TPG_TimeDecPlaces.Text = "0";
            }
            if ((status & 0x0F) == 1)
            {
                Tb_TPG_TimeDecPlaces.Text = "1";
            }
            if ((status & 0x0F) == 2)
            {
                Tb_TPG_TimeDecPlaces.Text = "2";
            }

            // The step is the high byte of register 59 in hundredths, and the low byte is dropped.
            // Raw 0x3200 gives 0x32 = 50, which is shown as 0.50.
            Address = 59;
            this.CreateAndRegisterVariables(Address);
            this.mDriver.UpdateItem(this.mStatusItem);
            
            long stepRaw = mStatus.GetInt64(ValueSelection.Value, out tempInt16, RawValue);
            double step = Convert.ToDouble((stepRaw & 0xFF00) >> 8) / 100;
            Tb_TPG_TimeStep.Text = string.Format("{0:F2}", step);

            // Register 55 is read again for its high byte, taken as whole minutes with no scaling.
            // Raw 0x0A02 gives 10 minutes here and 2 decimal places above.
            Address = 55;
            this.CreateAndRegisterVariables(Address);
            this.mDriver.UpdateItem(this.mStatusItem);
            
            long stepMinutesRaw = mStatus.GetInt64(ValueSelection.Value, out tempInt16, RawValue);
            double stepMinutes = Convert.ToDouble((stepMinutesRaw & 0xFF00) >> 8);
            TPG_Step_Minutes.Text = stepMinutes.ToString();
        }
        
        /// <summary>
        /// Reads the register at serialportsettings and shows its parity and stop bits in the two
        /// combo boxes. All other bits are ignored.
        /// </summary>
        private void serialport() {
            int Address;
            Address = serialportsettings;
            this.CreateAndRegisterVariables(Address);
            this.mDriver.UpdateItem(this.mStatusItem);

            ValueTransformation RawValue = ValueTransformation.None;
            RuntimeValueAttributes tempInt32;

            long settings;
            settings = mStatus.GetInt64(ValueSelection.Value, out tempInt32, RawValue);

            // The checks run in order, so a later match overwrites an earlier one. For example,
            // bits 0x11 give "Mark", and "None" is set when neither parity bit is set.
            if ((settings & 1) > 0)
            {
                Cb_Settings_SerialPort_Parity.Text = "Even";
            }
            if ((settings & 0x10) > 0)
            {
                Cb_Settings_SerialPort_Parity.Text = "Mark";
            }
            if ((settings & 0x11) == 0)
            {
                Cb_Settings_SerialPort_Parity.Text = "None";
            }
            // Bit 0x2 alone decides the stop bits: set gives "Two" and clear gives "One", so
            // exactly one of the two branches runs.
            if ((settings & 0x2) > 0)
            {
                Cb_Settings_SerialPort__StopBits.Text = "Two";
            }
            if ((settings & 0x2) == 0)
            {
                Cb_Settings_SerialPort__StopBits.Text = "One";
            }
        }

        /// <summary>
        /// Sorts seven blocks of SCHEDULE in place, starting at 54, 66, 78, 90, 102, 114 and 126,
        /// each holding six pairs of longs. Pairs are ordered ascending by their first element, and
        /// the second element moves with it. Each block uses a bubble sort. Both loops also
        /// increment inside the body, so n takes 1, 3, 5, 7 and 9 for five passes, and j takes the
        /// block start plus 0 to 8 in steps of two. Five passes are enough to order six pairs. The
        /// last block touches index 137, so SCHEDULE needs at least 138 entries.
        /// </summary>
        private void sortprogram() {
            for (int n = 1; n < 11; n++)
            {
                for (int j = 54; j < 64; j++)
                {
                    // Compares pair j with pair j+2. The strict greater-than keeps pairs with
                    // equal first elements in their order. For example, (30, a) followed by (10,
                    // b) becomes (10, b), (30, a).
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long temp = SCHEDULE[j + 2];
                        long temp2 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = temp;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = temp2;
                    }
                    // This increment plus the loop's own makes j step by two, so j always points
                    // at the first element of a pair.
                    j++;
                }
                n++;
            }

            for (int n = 1; n < 11; n++)
            {
                for (int j = 66; j < 76; j++)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long temp = SCHEDULE[j + 2];
                        long temp2 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = temp;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = temp2;
                    }
                    j++;
                }
                n++;
            }

            for (int n = 1; n < 11; n++)
            {
                for (int j = 78; j < 88; j++)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long temp = SCHEDULE[j + 2];
                        long temp2 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = temp;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = temp2;
                    }
                    j++;
                }
                n++;
            }

            for (int n = 1; n < 11; n++)
            {
                for (int j = 90; j < 100; j++)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long temp = SCHEDULE[j + 2];
                        long temp2 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = temp;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = temp2;
                    }
                    j++;
                }
                n++;
            }

            for (int n = 1; n < 11; n++)
            {
                for (int j = 102; j < 112; j++)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long temp = SCHEDULE[j + 2];
                        long temp2 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = temp;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = temp2;
                    }
                    j++;
                }
                n++;
            }

            for (int n = 1; n < 11; n++)
            {
                for (int j = 114; j < 124; j++)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long temp = SCHEDULE[j + 2];
                        long temp2 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = temp;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = temp2;
                    }
                    j++;
                }
                n++;
            }

            for (int n = 1; n < 11; n++)
            {
                for (int j = 126; j < 136; j++)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long temp = SCHEDULE[j + 2];
                        long temp2 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = temp;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = temp2;
                    }
                    j++;
                }
                n++;
            }
        } 
        
        /// <summary>
        /// Writes the value 1 to the register at statusLSB through the shared status item.
        /// </summary>
        private void iniceprom() {
            longvalue = 1;
            int Address;
            Address = statusLSB;
            this.CreateAndRegisterVariables(Address);
            ValueTransformation RawValue = ValueTransformation.None;
            RuntimeValueAttributes tempInt16;
            long v;
            // This read supplies the attributes in tempInt16 that SetInt64Value takes; its value
            // is replaced by longvalue on the next line.
            v = mStatus.GetInt64(ValueSelection.Value, out tempInt16, RawValue);
            v = longvalue;
            // As in BtInitialization_Click, the new value is set as PostValue and WriteItem is
            // then called on the same item.
            mStatus.SetInt64Value(ValueSelection.PostValue, v, tempInt16, RawValue);
            this.mDriver.WriteItem(this.mStatusItem); 
        }  // end function
        
        /*************** Reading timer *****************/
        
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            // Built for register 1, but this object is reused for the later reads: each Update
            // names a new register, and LongValue is read right after it, so every test uses the
            // most recent Update.
            Register register = new Register(channel, realadresamoduluUI, 1);
            //* description object
            Popis popis_zakladny = new Popis();
            //* start Monitor                
            System.Threading.Monitor.Enter(this);
            //*Modbus check             
            register.Update(channel, realadresamoduluUI, 3);
            // Register 2 is accessed only through this object, and its LongValue drives the init
            // picture below.
            Register initRegister = new Register(channel, realadresamoduluUI, 2);
            // The status text follows ErrorValue after the read of register 3, and any value other
            // than 1 counts as connected.
            if (register.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }
            //status picture Management
            //initialisation
            int bits;
            // Bit 0x100 of register 2 shows the init picture. Either of bits 0x800 or 0x1000 of
            // register 3 shows the write-lock picture.
            bits = (int)initRegister.LongValue & 0x100;
            // Masking with 0x100 leaves either 0 or 256, so comparing with 256 tests that single
            // bit.
            if (bits != 256)
            {
                PictureInit.Visible = false;
            }
            else
            {
                PictureInit.Visible = true;
            }
            //write lock
            bits = (int)register.LongValue & 0x1800;
            if (bits == 0)
            {
                PictureWriteLock.Visible = false;
            }
            else
            {
                PictureWriteLock.Visible = true;
            }
            //loading current settings
            register.Update(channel, realadresamoduluUI, 1000);
            // Uptime is split over two registers, with 1000 holding the low word and 1001 the high
            // word. Low 5 and high 2 give 2 × 65536 + 5 = 131077.
            uptime = Convert.ToInt64(register.LongValue);
            register.Update(channel, realadresamoduluUI, 1001);
            toolStripStatusUPTIME.Text = Convert.ToString(uptime + (Convert.ToInt64(register.LongValue << 16)));
            register.Update(channel, realadresamoduluUI, 9);
            // Register 9 is shown as a plain number in the text of PictureEepromWrite.
            PictureEepromWrite.Text = register.LongValue.ToString();
            //read digital inputs
            register.Update(channel, realadresamoduluUI, 10);
            // Bits 0x1, 0x2 and 0x4 of register 10 drive the two input buttons and the push
            // button. Each also sends "1" or "0" to the description object under indices 3, 4 and
            // 5.
            if ((register.LongValue & 0x001) > 0) { BtDI1.BackColor = System.Drawing.Color.LightGreen; popis_zakladny.Update(channel, realadresamoduluUI, "1", 3);}
            else { BtDI1.BackColor = System.Drawing.Color.Empty; popis_zakladny.Update(channel, realadresamoduluUI, "0", 3);}
            if ((register.LongValue & 0x002) > 0) { BtDI2.BackColor = System.Drawing.Color.LightGreen; popis_zakladny.Update(channel, realadresamoduluUI, "1", 4);}
            else { BtDI2.BackColor = System.Drawing.Color.Empty; popis_zakladny.Update(channel, realadresamoduluUI, "0", 4);}
            if ((register.LongValue & 0x004) > 0) { BtPush.BackColor = System.Drawing.Color.LightGreen; popis_zakladny.Update(channel, realadresamoduluUI, "1", 5);}
            else { BtPush.BackColor = System.Drawing.Color.Empty; popis_zakladny.Update(channel, realadresamoduluUI, "0", 5);}
            
            //read relays
            register.Update(channel, realadresamoduluUI, 7);
            // Register 7 holds relay states in its low bits and latch flags in its high byte. Bit
            // 0x1 is relay 1, reported under index 0.
            if ((register.LongValue & 0x001) > 0) { BTRelay1.BackColor = System.Drawing.Color.LightGreen; popis_zakladny.Update(channel, realadresamoduluUI, "1", 0);}
            else { BTRelay1.BackColor = System.Drawing.Color.Empty; popis_zakladny.Update(channel, realadresamoduluUI, "0", 0);}
            
            // The latch buttons are refreshed only while the tab at index 2 is shown. The bits are
            // 0x100 for input 1, 0x200 for input 2 and 0x400 for the push button.
            if (tabControl1.SelectedIndex == 2)
            {
                if ((register.LongValue & 0x100) > 0) { BtLatchDI1.BackColor = System.Drawing.Color.LightGreen; }
                else { BtLatchDI1.BackColor = System.Drawing.Color.Empty;}
                if ((register.LongValue & 0x400) > 0) { BtLatchPush.BackColor = System.Drawing.Color.LightGreen; }
                else { BtLatchPush.BackColor = System.Drawing.Color.Empty; }
                if ((register.LongValue & 0x200) > 0) { BtLatchDI2.BackColor = System.Drawing.Color.LightGreen; }
                else { BtLatchDI2.BackColor = System.Drawing.Color.Empty; }
            }
                // Register 7 is read again before bit 0x2 is tested for relay 2, which is reported
                // under index 1.
                register.Update(channel, realadresamoduluUI, 7);
                if ((register.LongValue & 0x002) > 0) { BtRelay2.BackColor = System.Drawing.Color.LightGreen; popis_zakladny.Update(channel, realadresamoduluUI, "1", 1);}
                else { BtRelay2.BackColor = System.Drawing.Color.Empty; popis_zakladny.Update(channel, realadresamoduluUI, "0", 1);}


             
            //read setpoint temperature
            register.Update(channel, realadresamoduluUI, 11);
            long setTempRaw;
            // The cast to Int16 sign-extends the 16-bit register. Then ~x + 1 equals -x, and
            // dividing by -100 undoes the sign, so the result is x / 100. Raw 0xFF38 is -200 and
            // shows -2.00°C, and raw 2150 shows 21.50°C.
            setTempRaw = (Int16)register.LongValue;
            double setTempValue = (Convert.ToDouble(~setTempRaw + 0x01)) / -100;
            TbTimeSetTemp.Text = string.Format("{0:F2}", setTempValue) + "°C";
            popis_zakladny.Update(channel, realadresamoduluUI, string.Format("{0:F2}", setTempValue), 6);
            // Register 17, the actual temperature, uses the same signed hundredths conversion and
            // is reported under index 7.
            register.Update(channel, realadresamoduluUI, 17);
            long actTempRaw;
            actTempRaw = (Int16)register.LongValue;
            double actTempValue = (Convert.ToDouble(~actTempRaw + 0x01)) / -100;
            TbTimeActualTemp.Text = string.Format("{0:F2}", actTempValue) + "°C";
            popis_zakladny.Update(channel, realadresamoduluUI, string.Format("{0:F2}", actTempValue), 7);
            //read setpoint relative humidity
            register.Update(channel, realadresamoduluUI, 18);
            // Humidity registers 18 and 19 are not cast to Int16, so they are read as unsigned
            // hundredths: raw 4550 shows 45.50%.
            long setRHRaw = register.LongValue;
            double setRHValue = (Convert.ToDouble(setRHRaw) / 100);
            TbRHSetRH.Text = string.Format("{0:F2}", setRHValue) + "%";
            popis_zakladny.Update(channel, realadresamoduluUI, string.Format("{0:F2}", setRHValue), 8);
            register.Update(channel, realadresamoduluUI, 19);
            long actRHRaw = register.LongValue;
            double actRHValue = (Convert.ToDouble(actRHRaw) / 100);
            TbRHActualRH.Text = string.Format("{0:F2}", actRHValue) + "%";
            popis_zakladny.Update(channel, realadresamoduluUI, string.Format("{0:F2}", actRHValue), 9);
            //read actual co2
            register.Update(channel, realadresamoduluUI, 200);
            // CO2 registers 200 and 201 are used unscaled. The form shows them with no decimals,
            // but the description object gets two, such as "850.00" for raw 850.
            long co2PpmRaw = register.LongValue;
            double co2Ppm = (Convert.ToDouble(co2PpmRaw));
            Tb_CO2_ActualCO2ppm.Text = string.Format("{0:F0}", co2Ppm) + " ppm";
            popis_zakladny.Update(channel, realadresamoduluUI, string.Format("{0:F2}", co2Ppm), 10);
            register.Update(channel, realadresamoduluUI, 201);
            long co2PercentRaw = register.LongValue;
            double co2Percent = (Convert.ToDouble(co2PercentRaw));
            Tb_CO2_ActualCO2percent.Text = string.Format("{0:F0}", co2Percent) + " %";
            popis_zakladny.Update(channel, realadresamoduluUI, string.Format("{0:F2}", co2Percent), 11);
            //read RTC
            register.Update(channel, realadresamoduluUI, (rtcsekundy + 1));
            // Each RTC register is read at one past its stored address. Values are BCD with two
            // digits per byte, so raw 0x4537 gives 37 seconds from the low byte and 45 minutes
            // from the high byte of the same register.
            double seconds = ((register.LongValue & 0x000F) + ((register.LongValue & 0x00F0) >> 4) * 10);
            // Seconds and minutes are padded to two digits, but hours are shown without padding.
            if (seconds < 10)
            {
                cassec = "0" + Convert.ToString(seconds);
            }
            else
            {
                cassec = Convert.ToString(seconds);
            }
            double minutes = ((register.LongValue & 0x0F00) >> 8) + ((register.LongValue & 0xF000) >> 12) * 10;
            if (minutes < 10)
            {
                casmin = "0" + Convert.ToString(minutes);
            }
            else
            {
                casmin = Convert.ToString(minutes);
            }
            register.Update(channel, realadresamoduluUI, (rtchodiny + 1));
            double hours = (register.LongValue & 0x000F) + ((register.LongValue & 0x00F0) >> 4) * 10;
            TbTime.Text = Convert.ToString(hours) + ":" + casmin + ":" + cassec;
            // Day of week is the BCD high byte at rtcden + 1, the day of month is the low byte at
            // rtcdatum + 1, the month is the high byte at rtcmesic + 1 and the year is the low
            // byte at rtcrok + 1.
            register.Update(channel, realadresamoduluUI, (rtcden + 1));
            double dayOfWeek = ((register.LongValue & 0x0F00) >> 8) + ((register.LongValue & 0xF000) >> 12) * 10;
            register.Update(channel, realadresamoduluUI, (rtcdatum + 1));
            double day = ((register.LongValue & 0x000F) + ((register.LongValue & 0x00F0) >> 4) * 10);
            register.Update(channel, realadresamoduluUI, (rtcmesic + 1));
            double month = ((register.LongValue & 0x0F00) >> 8) + ((register.LongValue & 0xF000) >> 12) * 10;
            register.Update(channel, realadresamoduluUI, (rtcrok + 1));
            double year = ((register.LongValue & 0x000F) + ((register.LongValue & 0x00F0) >> 4) * 10);
            // Values 1 to 7 map to Monday through Sunday, and any other value leaves TbDay
            // unchanged.
            if (dayOfWeek == 1)
            {
                TbDay.Text = "Monday";
            }
            else
            {
                if (dayOfWeek == 2)
                {
                    TbDay.Text = "Tuesday";
                }
                else
                {
                    if (dayOfWeek == 3)
                    {
                        TbDay.Text = "Wednesday";
                    }
                    else
                    {
                        if (dayOfWeek == 4)
                        {
                            TbDay.Text = "Thursday";
                        }
                        else
                        {
                            if (dayOfWeek == 5)
                            {
                                TbDay.Text = "Friday";
                            }
                            else
                            {
                                if (dayOfWeek == 6)
                                {
                                    TbDay.Text = "Saturday";
                                }
                                else
                                {
                                    if (dayOfWeek == 7)
                                    {
                                        TbDay.Text = "Sunday";
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The date is shown as day.month.year without padding. The two-digit BCD year is added
            // to 2000, so a year byte of 0x24 reads as 2000 + 24.
            TbDate.Text = Convert.ToString(day.ToString() + "." + month.ToString() + ".") + Convert.ToString(2000 + year);
            // When the box is checked, the synchronize fields are filled from the PC clock on
            // every tick. The day name comes from DayOfWeek.ToString, which gives an English name
            // such as "Monday".
            if (ChbSynchronizePCTime.Checked == true)
            {
                TbSynchronizeSeconds.Text = DateTime.Now.Second.ToString().PadLeft(2, '0');
                TbSynchronizeMinute.Text = DateTime.Now.Minute.ToString().PadLeft(2, '0');
                TbSynchronizeHour.Text = DateTime.Now.Hour.ToString().PadLeft(2, '0');
                TbSynchronizeHour.Text = DateTime.Now.Hour.ToString();
                TbSynchronizeDaynumber.Text = DateTime.Now.Day.ToString();
                TbSynchronizeMonth.Text = DateTime.Now.Month.ToString();
                TbSynchronizeYear.Text = DateTime.Now.Year.ToString();
                CbSynchronizeDay.Text = DateTime.Now.DayOfWeek.ToString();
            }
            // The lock on the form taken at the start of the tick is released here, and DoEvents
            // then processes pending window messages.
            System.Threading.Monitor.Exit(this);
            System.Windows.Forms.Application.DoEvents();
        }

        /*************** End *****************/
        /*************** Function to change the size of window *****************/
        
        private void ChangeFormSize(int width, int height)
                {
                    // Setting the minimum and maximum to the same value and then Size fixes the
                    // window at that size, so it cannot be resized. Only the width is widened by
                    // FormMain.BorderWidth; the height is used as given.
                    this.MinimumSize = new System.Drawing.Size((width) + FormMain.BorderWidth, (height));
                    this.MaximumSize = this.MinimumSize;
                    this.Size = this.MinimumSize;
                }
        
        private void pictureBox2_Click(object sender, EventArgs e)
        {
                        // Passes mask 0xFFFF and value 0xFFFF for the register at remote1symbols0,
                        // covering all sixteen bits.
                        SetMaskValue(0xFFFF, 0xFFFF, remote1symbols0);
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {

                        // Uses the same full mask as pictureBox2_Click, but with value 0.
                        SetMaskValue(0xFFFF, 0x00, remote1symbols0);
        }

        /*************** EEPROM Initialization *****************/

        private void BtInitialization_Click(object sender, EventArgs e)
        {
            // Appending an empty string leaves the text unchanged; the next line adds the message.
            TbInitialization.AppendText("");
            TbInitialization.AppendText("Initializating eeprom...\r\n");
            // Command 16 is written to the register at statusMSB using the same steps as
            // iniceprom: read for the attributes, set PostValue, then WriteItem.
            long command = 16;
            Int32 Address;
            Address = statusMSB;
            this.CreateAndRegisterVariables(Address);
            ValueTransformation RawValue = ValueTransformation.None;
            RuntimeValueAttributes tempInt16;
            long v;
            v = mStatus.GetInt64(ValueSelection.Value, out tempInt16, RawValue);
            v = command;
            mStatus.SetInt64Value(ValueSelection.PostValue, v, tempInt16, RawValue);
            this.mDriver.WriteItem(this.mStatusItem);
            // The thread sleeps for one second before the status is read back, which blocks the
            // form for that time.
            System.Threading.Thread.Sleep(1000);
            this.CreateAndRegisterVariables(Address);
            this.mDriver.UpdateItem(this.mStatusItem);
            // The read-back uses the Hex transformation, and the result goes through a string to
            // Int32. Bit 1024 (0x400) then decides between OK and Failed.
            string statuscode = mStatus.GetInt64(ValueSelection.Value, out tempInt16, ValueTransformation.Hex).ToString();
            Int32 statuscode2;
            statuscode2 = Convert.ToInt32(statuscode);
            if ((statuscode2 & 1024) > 0)
            {
                TbInitialization.AppendText("Initialization eeprom: OK!" + "\r\n");
            }
            else
            {
                TbInitialization.AppendText("Initialization eeprom: Failed!" + "\r\n");
            }
        }

        /*************** Set baudrate *****************/

        //-----------------------BAUDRATE--------------
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Writes happen only when allowwrite is set, so filling the combo box while a tab
            // loads sends nothing.
            if (allowwrite)
            {
                // Each listed rate maps to a code from 10 to 17, and text matching none keeps the
                // previous br. The code goes into the high byte of register 3 under mask 0xFF00,
                // so 9600 gives 13 and the value 0x0D00.
                if (CbBaudrate.Text == "1200") { br = 10;}
                if (CbBaudrate.Text == "2400") { br = 11;}
                if (CbBaudrate.Text == "4800") { br = 12;}
                if (CbBaudrate.Text == "9600") { br = 13;}
                if (CbBaudrate.Text == "19200") {br = 14;}
                if (CbBaudrate.Text == "38400") { br = 15;}
                if (CbBaudrate.Text == "57600") { br = 16;}
                if (CbBaudrate.Text == "115200") { br = 17;}
                UInt16 tempvalue = (UInt16)(br << 8);
                SetMaskValue(0xFF00, tempvalue, 3);
                CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
            }
        }

        /*************** Set parameters *****************/
        
        private void TbRemote2Max_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem2_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem2_Max.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    // The value is sent in hundredths, with Convert.ToInt64 rounding. For example,
                    // 12.34 becomes 1234 and -5.5 becomes -550.
                    Int64 temp = Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Max.Text) * 100);
                    SetValue(temp, maxremote2);
                    // lastvalue keeps the last accepted text, and both failure paths put it back
                    // into the box.
                    lastvalue = Tb_Rem2_Max.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string title = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = System.Windows.Forms.MessageBox.Show(message, title, buttons);
                    Tb_Rem2_Max.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = System.Windows.Forms.MessageBox.Show(message, title, buttons);
                Tb_Rem2_Max.Text = lastvalue;
            }
        }
        
        /*************** Set parameters *****************/

        private void TbRemote4Min_Leave(object sender, EventArgs e)
        {
            try
            {
                // Uses the same range test and hundredths scaling as TbRemote2Max_Leave. On
                // rejection, though, the typed text stays in the box, and lastvalue is neither
                // read nor updated.
                if ((Convert.ToDouble(Tb_Rem4_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem4_Min.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 temp = Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Min.Text) * 100);
                    SetValue(temp, minremote4);
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string title = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = System.Windows.Forms.MessageBox.Show(message, title, buttons);
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = System.Windows.Forms.MessageBox.Show(message, title, buttons);
            }
        }

        /*************** TAB CONTROL - loading parameters linked with actual tab *****************/

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // allowwrite stays false while the page's controls are filled, so their change
            // handlers do not write the loaded values back, and it is set true again at the end. A
            // tab name that matches none of the checks loads nothing.
            allowwrite = false;
            if (tabControl1.SelectedTab.Name == "TPTemperature")
            {
                readTPTemperature();
            }
            if (tabControl1.SelectedTab.Name == "TPHumidity")
            {
                readTPHumidity();
            }
            if (tabControl1.SelectedTab.Name == "TPDigital")
            {
                readTPDigital();
            }
            if (tabControl1.SelectedTab.Name == "TPSettings")
            {
                readTPSettings();
            }
            if (tabControl1.SelectedTab.Name == "TPModes")
            {
                readTPModes();
            }
            if (tabControl1.SelectedTab.Name == "TPSymbolControl")
            {
                readTPSymbolControl();
            }
            if (tabControl1.SelectedTab.Name == "TPUserPattern")
            {
                readTPUserPattern();
            }
            if (tabControl1.SelectedTab.Name == "TPRemote0")
            {
                readTPRemote0();
            }
            if (tabControl1.SelectedTab.Name == "TPRemote1")
            {
                readTPRemote1();
            }
            if (tabControl1.SelectedTab.Name == "TPRemote2")
            {
                readTPRemote2();
            }
            if (tabControl1.SelectedTab.Name == "TPRemote3")
            {
                readTPRemote3();
            }
            if (tabControl1.SelectedTab.Name == "TPRemote4")
            {
                readTPRemote4();
            }
            if (tabControl1.SelectedTab.Name == "TPCO2")
            {
                readTPCO2();
            }
            if (tabControl1.SelectedTab.Name == "TPBL")
            {
                readBacklight();
            }
            if (tabControl1.SelectedTab.Name == "TPTPG")
            {
                readTPG();
            }
            allowwrite = true;
        }

    }
}
