using System;
using System.Drawing;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using System.Windows.Forms;
using System.Threading;

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0218 : Form
    {
        /// <summary>
        /// Reads the CO2 settings one register at a time and fills the CO2 controls. Each block
        /// uses the same three steps: CreateAndRegisterVariables with the register number,
        /// mDriver.UpdateItem on the shared mStatusItem, then a raw (Verbatim) GetInt64 from
        /// mStatus. A read therefore depends on the CreateAndRegisterVariables call just before it,
        /// and moving a read between blocks would show another register's value.
        /// </summary>
        private void readTPCO2()
        {
            CreateAndRegisterVariables(69);
            mDriver.UpdateItem(mStatusItem);
            Int64 celkove;
            celkove = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Verbatim);
            double casproces = Convert.ToDouble(celkove);
            // F0 formatting of the converted Int64 shows a whole number with no decimals, for
            // example 850 as "850".
            Tb_CO2_CO2set.Text = String.Format("{0:F0}", casproces);

            CreateAndRegisterVariables(201);
            mDriver.UpdateItem(mStatusItem);
            Int64 celkove2;
            celkove2 = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Verbatim);
            double casproces2 = Convert.ToDouble(celkove2);
            Tb_CO2_100percentCO2.Text = String.Format("{0:F0}", casproces2);

            CreateAndRegisterVariables(202);
            mDriver.UpdateItem(mStatusItem);
            Int64 celkove3;
            celkove3 = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Verbatim);
            double casproces3 = Convert.ToDouble(celkove3);
            Tb_CO2_0percentCO2.Text = String.Format("{0:F0}", casproces3);

            CreateAndRegisterVariables(203);
            mDriver.UpdateItem(mStatusItem);
            Int64 korekce;
            korekce = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Verbatim);
            // The cast keeps only the low 16 bits and sign-extends them, so a signed correction
            // stored as 0xFFFB reads as -5 rather than 65531.
            korekce = (Int16)korekce;
            Tb_CO2_CO2corr.Text = Convert.ToString(korekce);

            CreateAndRegisterVariables(22);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Verbatim);
            // Register 22 is a bit field. Only bit 0x20 is used here: set gives "ppm", clear gives
            // "%".
            if ((longvalue & 0x20) > 0)
            {
                Cb_CO2_OperationMode.Text = "ppm";
            }
            else
            {
                Cb_CO2_OperationMode.Text = "%";
            }

            CreateAndRegisterVariables(5);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Verbatim);
            Int64 hystereze;
            // The low byte holds the hysteresis. Because of the mask, the Int16 cast cannot make
            // it negative, so it always lies between 0 and 255.
            hystereze = (Int16)(longvalue & 0xFF);
            Tb_CO2_CO2Hysteresis.Text = Convert.ToString(hystereze);
            // The high byte picks the DO1 mode, from 0 to 3. For example, 0x0203 gives high byte
            // 2, "Thermostat", and hysteresis 3. Any other high byte leaves the combo text as it
            // was.
            if (((longvalue & 0xFF00) >> 8) == 0)
            {
                Cb_CO2_DO1settings.Text = "Remote";
            }
            else if (((longvalue & 0xFF00) >> 8) == 1)
            {
                Cb_CO2_DO1settings.Text = "CO2Stat";
            }
            else if (((longvalue & 0xFF00) >> 8) == 2)
            {
                Cb_CO2_DO1settings.Text = "Thermostat";
            }
            else if (((longvalue & 0xFF00) >> 8) == 3)
            {
                Cb_CO2_DO1settings.Text = "Hygrostat";
            }

            CreateAndRegisterVariables(199);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Verbatim);
            double kalibrace = Convert.ToDouble(longvalue);
            Tb_CO2_CO2calib.Text = String.Format("{0:F0}", kalibrace);

            // allowwrite is set only after every control above has been filled.
            allowwrite = true;
        }

        /// <summary>
        /// Reads the backlight settings. Register 208 holds four on/off flags, and registers 209 to
        /// 211 each pack two byte-sized values, low byte first.
        /// </summary>
        private void readBacklight()
        {
            CreateAndRegisterVariables(208);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Verbatim);
            // Bits 0x01, 0x02, 0x04 and 0x08 map in turn to the Mode, LCD, Knob and Afterglow
            // combos. A set bit selects index 1 and a clear bit selects index 0, so each combo
            // needs at least two items.
            if ((longvalue & 0x01) > 0)
            {
                Cb_Backlight_Mode.SelectedIndex = 1;
            }
            else
            {
                Cb_Backlight_Mode.SelectedIndex = 0;
            }
            if ((longvalue & 0x02) > 0)
            {
                Cb_Backlight_LCD.SelectedIndex = 1;
            }
            else
            {
                Cb_Backlight_LCD.SelectedIndex = 0;
            }
            if ((longvalue & 0x04) > 0)
            {
                Cb_Backlight_Knob.SelectedIndex = 1;
            }
            else
            {
                Cb_Backlight_Knob.SelectedIndex = 0;
            }
            if ((longvalue & 0x08) > 0)
            {
                Cb_Backlight_Afterglow.SelectedIndex = 1;
            }
            else
            {
                Cb_Backlight_Afterglow.SelectedIndex = 0;
            }

            CreateAndRegisterVariables(209);
            mDriver.UpdateItem(mStatusItem);
            Int64 celkove;
            celkove = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Verbatim);
            // Worked split: 0x3264 gives low byte 0x64 = 100 for the high intensity and high byte
            // 0x32 = 50 for the low intensity.
            double intenzitaVysoka = Convert.ToDouble(celkove & 0xFF);
            Tb_Backlight_LCDIntensityHight.Text = String.Format("{0:F0}", intenzitaVysoka);
            double intenzitaNizka = Convert.ToDouble((celkove & 0xFF00) >> 8);
            Tb_Backlight_LCDIntensityLow.Text = String.Format("{0:F0}", intenzitaNizka);

            CreateAndRegisterVariables(210);
            mDriver.UpdateItem(mStatusItem);
            // celkove is reused. Each of the next two registers is split the same way: the low
            // byte goes to the first box and the high byte to the second.
            celkove = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Verbatim);
            double knobVysoka = Convert.ToDouble(celkove & 0xFF);
            Tb_Backlight_KNOBIntensityHight.Text = String.Format("{0:F0}", knobVysoka);
            double knobNizka = Convert.ToDouble((celkove & 0xFF00) >> 8);
            Tb_Backlight_KNOBIntensityLow.Text = String.Format("{0:F0}", knobNizka);

            CreateAndRegisterVariables(211);
            mDriver.UpdateItem(mStatusItem);
            celkove = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Verbatim);
            double dosvitLcd = Convert.ToDouble(celkove & 0xFF);
            Tb_Backlight_LCDAfterglow.Text = String.Format("{0:F0}", dosvitLcd);
            double dosvitKnob = Convert.ToDouble((celkove & 0xFF00) >> 8);
            Tb_Backlight_KNOBAfterglow.Text = String.Format("{0:F0}", dosvitKnob);

            allowwrite = true;
        }

        /// <summary>
        /// Reads the external temperature correction and shows it in degrees with two decimals.
        /// </summary>
        private void readTPAI()
        {
            CreateAndRegisterVariables100(217, 1);
            mDriver.UpdateItem(mStatusItem);
            CreateAndRegisterVariables(extcorrtemp);
            mDriver.UpdateItem(mStatusItem);
            // This local shadows the attributes field the other readers pass to GetInt64.
            RuntimeValueAttributes attributes;

            Int64 celkove;
            // The Int16 cast sign-extends the raw 16-bit word so that negative corrections stay
            // negative.
            celkove = (Int16)mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Verbatim);
            // ~x + 1 is the two's complement negation of x, and dividing by -100 undoes the sign
            // again. The net effect is x / 100. For example, raw 0xFF38 becomes -200, then 200,
            // then -2.00.
            double casproces = Convert.ToDouble(~celkove + 1) / -100;
            TbAIExternalTempCorr.Text = String.Format("{0:F2}", casproces);
        }

        /// <summary>
        /// Reads the time-program settings. allowwrite is false while the radio buttons are set,
        /// and it is set true again right after them.
        /// </summary>
        private void readTPG()
        {
            allowwrite = false;
            CreateAndRegisterVariables(22);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;

            Int64 longval;
            longval = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Verbatim);
            // Bits 0x04 and 0x08 of register 22 select the mode. One bit alone checks Presence or
            // DayNight, and both bits together end with Analog checked, because that test runs
            // last. With neither bit set, no radio button is touched.
            if ((longval & 0x04) > 0)
            {
                Rb_TPG_Presence.Checked = true;
            }
            if ((longval & 0x08) > 0)
            {
                Rb_TPG_DayNight.Checked = true;
            }
            if (((longval & 0x04) > 0) && ((longval & 0x08) > 0))
            {
                Rb_TPG_Analog.Checked = true;
            }
            allowwrite = true;

            CreateAndRegisterVariables(46);
            mDriver.UpdateItem(mStatusItem);
            Int64 minimum;
            minimum = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Verbatim);
            // The conversion is done before the division, so the fraction is kept: 1234 shows
            // as "12.34".
            double casMin = Convert.ToDouble(minimum) / 100;
            Tb_TPG_MinTime.Text = String.Format("{0:F2}", casMin);

            CreateAndRegisterVariables(47);
            mDriver.UpdateItem(mStatusItem);
            Int64 maximum;
            maximum = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Verbatim);
            // The maximum time uses the same hundredths scaling as the minimum.
            double casMax = Convert.ToDouble(maximum) / 100;
            Tb_TPG_MaxTime.Text = String.Format("{0:F2}", casMax);

            CreateAndRegisterVariables(55);
            mDriver.UpdateItem(mStatusItem);
            longval = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Verbatim);
            // Only the low nibble of register 55 is used here. Values 0 to 2 set the
            // decimal-places text, and any other value leaves it unchanged.
            if ((longval & 0x0F) == 0)
            {
                Tb_TPG_TimeDecPlaces.Text = "0";
            }
            if ((longval & 0x0F) == 1)
            {
                Tb_TPG_TimeDecPlaces.Text = "1";
            }
            if ((longval & 0x0F) == 2)
            {
                Tb_TPG_TimeDecPlaces.Text = "2";
            }

            CreateAndRegisterVariables(59);
            mDriver.UpdateItem(mStatusItem);
            Int64 krok;
            krok = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Verbatim);
            // The step comes from the high byte of register 59, scaled to hundredths: 0x1900 gives
            // 25, shown as "0.25".
            double casKrok = Convert.ToDouble((krok & 0xFF00) >> 8) / 100;
            Tb_TPG_TimeStep.Text = String.Format("{0:F2}", casKrok);

            // Register 55 is read a second time. This time its high byte is the step in minutes,
            // shown without formatting, for example 0x0F01 as "15".
            CreateAndRegisterVariables(55);
            mDriver.UpdateItem(mStatusItem);
            Int64 krokMinuty;
            krokMinuty = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Verbatim);
            double minuty = Convert.ToDouble((krokMinuty & 0xFF00) >> 8);
            TPG_Step_Minutes.Text = minuty.ToString();
        }

        /// <summary>
        /// Reads the serial port settings word and sets the parity and stop-bit combos from its low
        /// three bits.
        /// </summary>
        private void serialport()
        {
            CreateAndRegisterVariables(serialportsettings);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;

            Int64 longval;
            longval = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Verbatim);
            // Parity sits in the two low bits: 1 is Even and 2 is Odd. "None" is set when both are
            // clear, whatever the stop bit 0x04 holds. A value of 3 leaves the previous text.
            if ((longval & 0x03) == 1)
            {
                Cb_Settings_SerialPort_Parity.Text = "Even";
            }
            if ((longval & 0x03) == 2)
            {
                Cb_Settings_SerialPort_Parity.Text = "Odd";
            }
            if ((longval & 0x03) == 0)
            {
                Cb_Settings_SerialPort_Parity.Text = "None";
            }
            // Bit 0x04, the bit the stop-bits handler writes, sets the stop bits.
            if ((longval & 0x04) > 0)
            {
                Cb_Settings_SerialPort__StopBits.Text = "Two";
            }
            if ((longval & 0x04) == 0)
            {
                Cb_Settings_SerialPort__StopBits.Text = "One";
            }
        }

        /// <summary>
        /// Sorts seven blocks of SCHEDULE in place. The blocks start at 54, 66, 78, 90, 102, 114
        /// and 126, and each holds six pairs: a key at the even offset followed by its companion
        /// value.
        /// </summary>
        private void sortprogram()
        {
            // Both o and i are incremented twice per iteration. The outer loop therefore makes
            // five passes (o = 1, 3, 5, 7, 9), and the inner loop compares the pair starting at i
            // with the pair starting at i + 2, for i = 54, 56, 58, 60, 62.
            for (Int32 o = 1; o < 11; o++)
            {
                for (Int32 i = 54; i < 64; i++)
                {
                    // This is a bubble sort, ascending on the key. Five passes over six pairs are
                    // enough to order the block fully, and the companion at i + 1 is swapped along
                    // with its key so that pairs stay together. For example, keys 30, 10 with
                    // companions A, B become 10, 30 with B, A.
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        Int64 registr;
                        Int64 registr1;

                        registr = SCHEDULE[i + 2];
                        registr1 = SCHEDULE[i + 3];

                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = registr;

                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = registr1;
                    }
                    i++;
                }
                o++;
            }

            // Same sort for the pairs at 66 to 77.
            for (Int32 o = 1; o < 11; o++)
            {
                for (Int32 i = 66; i < 76; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        Int64 registr;
                        Int64 registr1;

                        registr = SCHEDULE[i + 2];
                        registr1 = SCHEDULE[i + 3];

                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = registr;

                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = registr1;
                    }
                    i++;
                }
                o++;
            }

            // Same sort for the pairs at 78 to 89.
            for (Int32 o = 1; o < 11; o++)
            {
                for (Int32 i = 78; i < 88; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        Int64 registr;
                        Int64 registr1;

                        registr = SCHEDULE[i + 2];
                        registr1 = SCHEDULE[i + 3];

                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = registr;

                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = registr1;
                    }
                    i++;
                }
                o++;
            }

            // Same sort for the pairs at 90 to 101.
            for (Int32 o = 1; o < 11; o++)
            {
                for (Int32 i = 90; i < 100; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        Int64 registr;
                        Int64 registr1;

                        registr = SCHEDULE[i + 2];
                        registr1 = SCHEDULE[i + 3];

                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = registr;

                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = registr1;
                    }
                    i++;
                }
                o++;
            }

            // Same sort for the pairs at 102 to 113.
            for (Int32 o = 1; o < 11; o++)
            {
                for (Int32 i = 102; i < 112; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        Int64 registr;
                        Int64 registr1;

                        registr = SCHEDULE[i + 2];
                        registr1 = SCHEDULE[i + 3];

                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = registr;

                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = registr1;
                    }
                    i++;
                }
                o++;
            }

            // Same sort for the pairs at 114 to 125.
            for (Int32 o = 1; o < 11; o++)
            {
                for (Int32 i = 114; i < 124; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        Int64 registr;
                        Int64 registr1;

                        registr = SCHEDULE[i + 2];
                        registr1 = SCHEDULE[i + 3];

                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = registr;

                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = registr1;
                    }
                    i++;
                }
                o++;
            }

            // Same sort for the pairs at 126 to 137, the highest index this method touches, so
            // SCHEDULE must hold at least 138 entries.
            for (Int32 o = 1; o < 11; o++)
            {
                for (Int32 i = 126; i < 136; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        Int64 registr;
                        Int64 registr1;

                        registr = SCHEDULE[i + 2];
                        registr1 = SCHEDULE[i + 3];

                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = registr;

                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = registr1;
                    }
                    i++;
                }
                o++;
            }            
        }

        /// <summary>
        /// Writes the value 1 to the statusLSB register, going through the shared longvalue field.
        /// </summary>
        private void iniceprom()
        {
            longvalue = 1;

            CreateAndRegisterVariables(statusLSB);
            RuntimeValueAttributes attributes;

            Int64 longval;
            // The value read here is replaced at once. The call is needed for the attributes it
            // returns, which SetInt64Value then takes back.
            longval = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Verbatim);
            longval = longvalue;
            // The new value is placed in the Buffer selection, and WriteItem sends it to the
            // device.
            mStatus.SetInt64Value(ValueSelection.Buffer, longval, attributes, ValueTransformation.Verbatim);
            mDriver.WriteItem(mStatusItem);
        }

        /// <summary>
        /// Runs on each timer tick. It polls the module's live registers, updates the status bar,
        /// indicator buttons, readings and clock, and passes most values to text.Update with a slot
        /// number. All reads happen between Monitor.Enter and Monitor.Exit on the form.
        /// </summary>
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            Register registr;
            // One Register object is reused: each Update call reloads it with another register, so
            // LongValue always reflects the most recent Update.
            registr = new Register(channel, realadresamoduluUI, 1);

            Popis text;
            text = new Popis();

            Monitor.Enter(this);
            // Register 3 is the status word: 0x800 or 0x1000 drives the write-lock picture. Bit
            // 0x100 of register 2 drives the init picture.
            registr.Update(channel, realadresamoduluUI, 3);
            Register initRegister = new Register(channel, realadresamoduluUI, 2);

            // ErrorValue 1 from the status-word read is taken as a lost connection. Any other
            // value shows "Connected...".
            if (registr.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = Color.Red;
                toolStripStatusSTATUS.Text = ("Disconnected!");
            }
            else
            {
                toolStripStatusSTATUS.BackColor = Color.Transparent;
                toolStripStatusSTATUS.Text = ("Connected...");
            }

            if ((initRegister.LongValue & 0x100) == 0)
            {
                PictureInit.Visible = false;
            }
            else
            {
                PictureInit.Visible = true;
            }

            if (((registr.LongValue & 0x800) == 0x00) && ((registr.LongValue & 0x1000) == 0x000))
            {
                PictureWriteLock.Visible = false;
            }
            else
            {
                PictureWriteLock.Visible = true;
            }

            registr.Update(channel, realadresamoduluUI, 1000);
            // Uptime is a 32-bit count split across two registers: 1000 holds the low word and
            // 1001 the high word. For example, 5 and 2 give 5 + (2 << 16) = 131077.
            uptime = Convert.ToInt64(registr.LongValue);
            registr.Update(channel, realadresamoduluUI, 1001);
            toolStripStatusUPTIME.Text = Convert.ToString(uptime + Convert.ToInt64(registr.LongValue << 16));

            registr.Update(channel, realadresamoduluUI, 9);
            PictureEepromWrite.Text = registr.LongValue.ToString();


            // Register 10 packs the input states in bits 0x01 to 0x08 and their latched copies in
            // bits 0x100 to 0x800.
            registr.Update(channel, realadresamoduluUI, 10);
            if ((registr.LongValue & 0x01) > 0)
            {
                BtDI1.BackColor = Color.LightGreen;
                // Each input state is also passed to text.Update as "1" or "0". The slot numbers
                // differ per signal: 3, 4 and 5 for the first three inputs and 13 for the fourth.
                text.Update(channel, realadresamoduluUI, "1", 3);
            }
            else
            {
                BtDI1.BackColor = Color.Empty;
                text.Update(channel, realadresamoduluUI, "0", 3);
            }
            if ((registr.LongValue & 0x02) > 0)
            {
                BtDI2.BackColor = Color.LightGreen;
                text.Update(channel, realadresamoduluUI, "1", 4);
            }
            else
            {
                BtDI2.BackColor = Color.Empty;
                text.Update(channel, realadresamoduluUI, "0", 4);
            }
            if ((registr.LongValue & 0x04) > 0)
            {
                BtPush.BackColor = Color.LightGreen;
                text.Update(channel, realadresamoduluUI, "1", 5);
            }
            else
            {
                BtPush.BackColor = Color.Empty;
                text.Update(channel, realadresamoduluUI, "0", 5);
            }
            if ((registr.LongValue & 0x08) > 0)
            {
                BtPIR.BackColor = Color.LightGreen;
                text.Update(channel, realadresamoduluUI, "1", 13);
            }
            else
            {
                BtPIR.BackColor = Color.Empty;
                text.Update(channel, realadresamoduluUI, "0", 13);
            }

            
            // The latch indicators are refreshed only while tab index 2 is selected, so on other
            // tabs they keep their last colors.
            if (tabControl1.SelectedIndex == 2)
            {
                if ((registr.LongValue & 0x100) > 0)
                {
                    BtLatchDI1.BackColor = Color.LightGreen;
                }
                else
                {
                    BtLatchDI1.BackColor = Color.Empty;
                }
                if ((registr.LongValue & 0x200) > 0)
                {
                    BtLatchDI2.BackColor = Color.LightGreen;
                }
                else
                {
                    BtLatchDI2.BackColor = Color.Empty;
                }
                if ((registr.LongValue & 0x400) > 0)
                {
                    BtLatchPush.BackColor = Color.LightGreen;
                }
                else
                {
                    BtLatchPush.BackColor = Color.Empty;
                }
                if ((registr.LongValue & 0x800) > 0)
                {
                    BtLatchPIR.BackColor = Color.LightGreen;
                }
                else
                {
                    BtLatchPIR.BackColor = Color.Empty;
                }             
            }
            

            // Register 7 holds the two relay outputs in bits 0x01 and 0x02, passed on as slots 0
            // and 1.
            registr.Update(channel, realadresamoduluUI, 7);
            if ((registr.LongValue & 0x01) > 0)
            {
                BTRelay1.BackColor = Color.LightGreen;
                text.Update(channel, realadresamoduluUI, "1", 0);
            }
            else
            {
                BTRelay1.BackColor = Color.Empty;
                text.Update(channel, realadresamoduluUI, "0", 0);
            }
            if ((registr.LongValue & 0x02) > 0)
            {
                BtRelay2.BackColor = Color.LightGreen;
                text.Update(channel, realadresamoduluUI, "1", 1);
            }
            else
            {
                BtRelay2.BackColor = Color.Empty;
                text.Update(channel, realadresamoduluUI, "0", 1);
            }

            registr.Update(channel, realadresamoduluUI, 11);
            Int64 celkove;
            // Signed hundredths of a degree, decoded as in readTPAI: 2150 shows as "21.50°C" and
            // 0xFFCE as "-0.50°C".
            celkove = (Int16)(registr.LongValue);
            double casproces = Convert.ToDouble(~celkove + 1) / -100;
            TbTimeSetTemp.Text = String.Format("{0:F2}", casproces) + "°C";
            text.Update(channel, realadresamoduluUI, String.Format("{0:F2}", casproces), 6);


            registr.Update(channel, realadresamoduluUI, 17);
            Int64 celkove2;
            celkove2 = (Int16)(registr.LongValue);
            double casproces2 = Convert.ToDouble(~celkove2 + 1) / -100;
            TbTimeActualTemp.Text = String.Format("{0:F2}", casproces2) + "°C";
            text.Update(channel, realadresamoduluUI, String.Format("{0:F2}", casproces2), 7);

            registr.Update(channel, realadresamoduluUI, 18);
            Int64 celkove3;
            // Humidity is unsigned, with no Int16 cast: 4550 shows as "45.50%".
            celkove3 = (registr.LongValue);
            double casproces3 = Convert.ToDouble(celkove3) / 100;
            TbRHSetRH.Text = String.Format("{0:F2}", casproces3) + "%";
            text.Update(channel, realadresamoduluUI, String.Format("{0:F2}", casproces3), 8);

            registr.Update(channel, realadresamoduluUI, 19);
            Int64 celkove4;
            celkove4 = (registr.LongValue);
            double casproces4 = Convert.ToDouble(celkove4) / 100;
            TbRHActualRH.Text = String.Format("{0:F2}", casproces4) + "%";
            text.Update(channel, realadresamoduluUI, String.Format("{0:F2}", casproces4), 9);

            registr.Update(channel, realadresamoduluUI, 200);
            Int64 celkove5;
            celkove5 = (registr.LongValue);
            double casproces5 = Convert.ToDouble(celkove5);
            // CO2 values are shown as whole numbers on screen but passed to text.Update with two
            // decimals, for example "850" and "850.00".
            Tb_CO2_ActualCO2ppm.Text = String.Format("{0:F0}", casproces5) + " ppm";
            text.Update(channel, realadresamoduluUI, String.Format("{0:F2}", casproces5), 10);

            registr.Update(channel, realadresamoduluUI, 201);
            Int64 celkove6;
            celkove6 = (registr.LongValue);
            double casproces6 = Convert.ToDouble(celkove6);
            Tb_CO2_ActualCO2percent.Text = String.Format("{0:F0}", casproces6) + " %";
            text.Update(channel, realadresamoduluUI, String.Format("{0:F2}", casproces6), 11);

            registr.Update(channel, realadresamoduluUI, rtcsekundy + 1);
            double blok;
            // The clock registers hold BCD, one decimal digit per nibble. The seconds come from
            // the low byte: 0x45 gives 5 + 4 × 10 = 45. Values below 10 get a leading "0".
            blok = (registr.LongValue & 0x0F) + ((registr.LongValue & 0xF0) >> 4) * 10;
            if (blok < 10)
            {
                cassec = "0" + Convert.ToString(blok);
            }
            else
            {
                cassec = Convert.ToString(blok);
            }

            Int64 blok2;
            // The minutes are the BCD digits of the high byte of the same register: 0x3045 gives
            // 30 minutes and 45 seconds.
            blok2 = ((registr.LongValue & 0xF00) >> 8) + ((registr.LongValue & 0xF000) >> 12) * 10;
            if (blok2 < 10)
            {
                casmin = "0" + Convert.ToString(blok2);
            }
            else
            {
                casmin = Convert.ToString(blok2);
            }

            registr.Update(channel, realadresamoduluUI, rtchodiny + 1);
            double blok3;
            // The hours come from the low byte of the next register and are not zero-padded, so 9
            // o'clock shows as "9:05:07".
            blok3 = (registr.LongValue & 0x0F) + ((registr.LongValue & 0xF0) >> 4) * 10;
            TbTime.Text = Convert.ToString(blok3) + ":" + casmin + ":" + cassec;

            registr.Update(channel, realadresamoduluUI, rtcden + 1);
            double blok4;
            // The day of week is the BCD high byte of its register, the date is a low byte, the
            // month a high byte and the year a low byte. Each follows the same nibble decoding.
            blok4 = ((registr.LongValue & 0xF00) >> 8) + ((registr.LongValue & 0xF000) >> 12) * 10;

            registr.Update(channel, realadresamoduluUI, rtcdatum + 1);
            double blok5;
            blok5 = (registr.LongValue & 0x0F) + ((registr.LongValue & 0xF0) >> 4) * 10;

            registr.Update(channel, realadresamoduluUI, rtcmesic + 1);
            double blok6;
            blok6 = ((registr.LongValue & 0xF00) >> 8) + ((registr.LongValue & 0xF000) >> 12) * 10;

            registr.Update(channel, realadresamoduluUI, rtcrok + 1); ;
            double blok7;
            blok7 = (registr.LongValue & 0x0F) + ((registr.LongValue & 0xF0) >> 4) * 10;

            // Values 1 to 7 map to Monday through Sunday. Any other value leaves TbDay unchanged.
            if (blok4 == 1)
            {
                TbDay.Text = "Monday";
            }
            if (blok4 == 2)
            {
                TbDay.Text = "Tuesday";
            }
            if (blok4 == 3)
            {
                TbDay.Text = "Wednesday";
            }
            if (blok4 == 4)
            {
                TbDay.Text = "Thursday";
            }
            if (blok4 == 5)
            {
                TbDay.Text = "Friday";
            }
            if (blok4 == 6)
            {
                TbDay.Text = "Saturday";
            }
            if (blok4 == 7)
            {
                TbDay.Text = "Sunday";
            }
            // The date is shown as day.month.year, with the two-digit year offset by 2000. Day and
            // month are not padded.
            TbDate.Text = (System.Convert.ToString(blok5.ToString() + "." + blok6.ToString() + ".") + System.Convert.ToString(2000 + blok7));

            // While the box is checked, the synchronize fields follow the PC's local clock on
            // every tick. DayOfWeek.ToString gives English names such as "Monday".
            if (ChbSynchronizePCTime.Checked == true)
            {
                TbSynchronizeSeconds.Text = System.DateTime.Now.Second.ToString().PadLeft(2, '0');
                TbSynchronizeMinute.Text = System.DateTime.Now.Minute.ToString().PadLeft(2, '0');
                TbSynchronizeHour.Text = System.DateTime.Now.Hour.ToString().PadLeft(2, '0');
                TbSynchronizeHour.Text = System.DateTime.Now.Hour.ToString();
                TbSynchronizeDaynumber.Text = System.DateTime.Now.Day.ToString();
                TbSynchronizeMonth.Text = System.DateTime.Now.Month.ToString();
                TbSynchronizeYear.Text = System.DateTime.Now.Year.ToString();
                CbSynchronizeDay.Text = System.DateTime.Now.DayOfWeek.ToString();
            }

            registr.Update(channel, realadresamoduluUI, 205);
            // Registers 205 and 206 each pack two 8-bit counters, low byte first, so every count
            // wraps within 0 to 255.
            LbCountDI1.Text = (registr.LongValue & 0x00FF).ToString();
            registr.Update(channel, realadresamoduluUI, 205);
            LbCountDI2.Text = ((registr.LongValue & 0xFF00) >> 8).ToString();
            registr.Update(channel, realadresamoduluUI, 206);
            LbCountPUSH.Text = (registr.LongValue & 0x00FF).ToString();
            registr.Update(channel, realadresamoduluUI, 206);
            LbCountPIR.Text = ((registr.LongValue & 0xFF00) >> 8).ToString();

            registr.Update(channel, realadresamoduluUI, 217);
            Int64 celkove7;
            celkove7 = (Int16)(registr.LongValue);
            // The external temperature uses the same signed hundredths decoding as the other
            // temperatures and goes to text slot 12.
            double casproces7 = Convert.ToDouble(~celkove7 + 1) / -100;
            TbActualExternalTemp.Text = String.Format("{0:F2}", casproces7) + "°C";
            text.Update(channel, realadresamoduluUI, String.Format("{0:F2}", casproces7), 12);

            Monitor.Exit(this);

            // DoEvents runs after the lock is released and lets pending window messages be handled
            // before the handler returns.
            Application.DoEvents();
        }

        /// <summary>
        /// Fixes the form size: the minimum, maximum and current size are all set to the same
        /// value, with FormMain.BorderWidth added to the width and nothing added to the height.
        /// </summary>
        private void ChangeFormSize(int width, int height)
        {
            this.MinimumSize = new Size(width + FormMain.BorderWidth, height);

            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;

        }

        private void pictureBox2_Click(object sender, EventArgs e)//ZAMEK
        {
            // Both picture handlers call SetMaskValue with mask 0xFFFF on remote1symbols0. This
            // one writes all ones and the other writes all zeros.
            SetMaskValue(0xFFFF, 0xFFFF, remote1symbols0);
        }

        private void pictureBox1_Click(object sender, EventArgs e)//ZAMEK
        {
            SetMaskValue(0xFFFF, 0x0000, remote1symbols0);
        }

        /// <summary>
        /// Asks the module to initialize its EEPROM by writing 16 to statusMSB. It waits one
        /// second, then reads the register back and checks bit 0x0400 to report success or failure.
        /// </summary>
        private void BtInitialization_Click(object sender, EventArgs e)
        {
            TbInitialization.AppendText("");

            TbInitialization.AppendText("Initializating eeprom...\r\n");

            Int64 initvalue = 16;
            CreateAndRegisterVariables(statusMSB);
            RuntimeValueAttributes attributes;

            Int64 longval;
            // As in iniceprom, the read value is replaced straight away, and the call only
            // supplies the attributes for SetInt64Value.
            longval = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Verbatim);
            longval = initvalue;
            mStatus.SetInt64Value(ValueSelection.Buffer, longval, attributes, ValueTransformation.Verbatim);
            mDriver.WriteItem(mStatusItem);

            // Sleep blocks the UI thread for the full second, and no timer ticks or repaints run
            // meanwhile.
            System.Threading.Thread.Sleep(1000);

            CreateAndRegisterVariables(statusMSB);
            // This time UpdateItem is called before reading, so the value checked is the one
            // refreshed from the device after the wait.
            mDriver.UpdateItem(mStatusItem);
            // The result is turned into a string and back into an Int32 before the bit test, so
            // only values that parse as an integer can be tested.
            String albert = (mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Float64)).ToString();

            if ((Convert.ToInt32(albert) & 0x0400) > 0)
            {
                TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
                // Calibration through kalibruj runs only when the EEPROM check passes and the
                // Pt1000 box is checked.
                if (ChbPt1000.Checked) kalibruj();

            }
            else
            {
                TbInitialization.AppendText("Initialization eeprom: Failed!\r\n");
            }
        }
    }
}
