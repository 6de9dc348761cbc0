/*
 * Reads a device module's registers through the SCADA communication driver and shows the values on
 * the form's controls. The configuration readers share one pattern and one piece of state:
 * CreateAndRegisterVariables points the shared mStatus/mStatusItem pair at a register number,
 * mDriver.UpdateItem refreshes it, and GetInt64 returns its value, so each value must be taken
 * before the next register is selected. The same pair writes values back through SetInt64Value
 * followed by mDriver.WriteItem, and three of the readers set the shared allowwrite flag when they
 * finish. ReadingTimer_Tick polls live status, I/O bits, temperatures, humidity, CO2, counters and
 * a BCD clock through a reused Register object under a lock on the form. sortprogram reorders
 * seven blocks of the SCHEDULE array in place.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using ESG.Graphs.Implementation.Base;
using System.Drawing.Drawing2D;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using System.Threading;

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0217 : System.Windows.Forms.Form
    {

        //----------------------------------
        #region big functions

        private void readTPCO2()
        {
            //0069
            CreateAndRegisterVariables(69);
            // The refresh must come after CreateAndRegisterVariables and before GetInt64; without
            // it the read returns whatever mStatus last held rather than register 69.
            mDriver.UpdateItem(mStatusItem);
            // attributes here is the shared field, not a local, so every reader in this class that
            // uses it overwrites the same value.
            long val = ((CommunicationVariable)this.mStatus).GetInt64(ValueSelection.RawOrActual, out attributes, ValueTransformation.UnsignedToSigned);

            // The raw integer is shown with no scaling; F0 only drops the fraction, so 800 is
            // shown as "800".
            double realval1 = System.Convert.ToDouble(val);
            Tb_CO2_CO2set.Text = string.Format("{0:F0}", realval1);

            //0201
            CreateAndRegisterVariables(201);
            mDriver.UpdateItem(mStatusItem);
            // Same select, refresh, read sequence as above; val is reused, so register 69's value
            // is already in the text box by now.
            val = ((CommunicationVariable)this.mStatus).GetInt64(ValueSelection.RawOrActual, out attributes, ValueTransformation.UnsignedToSigned);

            double realval2 = System.Convert.ToDouble(val);
            Tb_CO2_100percentCO2.Text = string.Format("{0:F0}", realval2);

            //0202
            CreateAndRegisterVariables(202);
            mDriver.UpdateItem(mStatusItem);
            val = ((CommunicationVariable)this.mStatus).GetInt64(ValueSelection.RawOrActual, out attributes, ValueTransformation.UnsignedToSigned);

            double realval3 = System.Convert.ToDouble(val);
            Tb_CO2_0percentCO2.Text = string.Format("{0:F0}", realval3);
            //0203
            CreateAndRegisterVariables(203);
            mDriver.UpdateItem(mStatusItem);
            val = ((CommunicationVariable)this.mStatus).GetInt64(ValueSelection.RawOrActual, out attributes, ValueTransformation.UnsignedToSigned);

            // The cast keeps only the low 16 bits and reads them as signed, so a raw 65526 is
            // shown as -10; this lets a correction value be negative.
            Tb_CO2_CO2corr.Text = Convert.ToString((short)val);

            CreateAndRegisterVariables(22);
            mDriver.UpdateItem(mStatusItem);
            // longvalue is a shared field, not a local, so this read replaces whatever another
            // method left there.
            longvalue = ((CommunicationVariable)this.mStatus).GetInt64(ValueSelection.RawOrActual, out attributes, ValueTransformation.UnsignedToSigned);
            // Bit 0x20 of register 22 picks the unit: for example 0x0024 has it set and shows
            // "ppm", 0x0004 does not and shows "%".
            if ((longvalue & 32) > 0)
            {
                Cb_CO2_OperationMode.Text = "ppm";
            }
            else
            {
                Cb_CO2_OperationMode.Text = "%";
            }
            
            CreateAndRegisterVariables(5);
            mDriver.UpdateItem(mStatusItem);
            longvalue = ((CommunicationVariable)this.mStatus).GetInt64(ValueSelection.RawOrActual, out attributes, ValueTransformation.UnsignedToSigned);
            // The low byte of register 5 is the hysteresis, 0 to 255; the cast to short does not
            // change a value in that range.
            long cO2Hysteresis = Convert.ToInt64((short)(longvalue & 0xff));
            Tb_CO2_CO2Hysteresis.Text = Convert.ToString(cO2Hysteresis);

            // The high byte of register 5 selects the DO1 mode: 0 Remote, 1 CO2Stat, 2 Thermostat,
            // 3 Hygrostat. For 0x0214 the high byte is 2, giving "Thermostat", with hysteresis
            // 0x14 = 20. Any other high byte leaves the combo text as it was.
            if (((longvalue & 0xFF00) >> 8) == 0)
            {
                Cb_CO2_DO1settings.Text = "Remote";
            }
            else
            {
                if (((longvalue & 0xFF00) >> 8) == 1)
                {
                    Cb_CO2_DO1settings.Text = "CO2Stat";
                }
                else
                {
                    if (((longvalue & 0xFF00) >> 8) == 2)
                    {
                        Cb_CO2_DO1settings.Text = "Thermostat";
                    }
                    else
                    {
                        if (((longvalue & 0xFF00) >> 8) == 3)
                        {
                            Cb_CO2_DO1settings.Text = "Hygrostat";
                        }
                    }
                }
            }

            //0199
            CreateAndRegisterVariables(199);
            mDriver.UpdateItem(mStatusItem);
            longvalue = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.RawOrActual, out attributes, ValueTransformation.UnsignedToSigned);

            double realval4 = Convert.ToDouble(longvalue);
            Tb_CO2_CO2calib.Text = string.Format("{0:F0}", realval4);

            // allowwrite is set only after every CO2 control holds the device values, so code that
            // checks the flag sees it true only once loading is done.
            allowwrite = true;
        }
 
        /// <summary>
        /// Fills the backlight controls from four registers. Register 208 holds one flag per bit,
        /// and registers 209 to 211 each pack two byte-sized values.
        /// </summary>
        private void readBacklight()
        {
            //0208
            CreateAndRegisterVariables(208);
            mDriver.UpdateItem(mStatusItem);
            longvalue = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.RawOrActual, out attributes, ValueTransformation.UnsignedToSigned);
            // Bits 0 to 3 of register 208 each map to one combo box, index 1 when set and 0 when
            // clear. For 0x0005 Mode and Knob get index 1, while LCD and Afterglow get 0.
            if ((longvalue & 1) > 0)
            {
                Cb_Backlight_Mode.SelectedIndex = 1;
            }
            else
            {
                Cb_Backlight_Mode.SelectedIndex = 0;
            }

            if ((longvalue & 2) > 0)
            {
                Cb_Backlight_LCD.SelectedIndex = 1;
            }
            else
            {
                Cb_Backlight_LCD.SelectedIndex = 0;
            }

            if ((longvalue & 4) > 0)
            {
                Cb_Backlight_Knob.SelectedIndex = 1;
            }
            else
            {
                Cb_Backlight_Knob.SelectedIndex = 0;
            }

            if ((longvalue & 8) > 0)
            {
                Cb_Backlight_Afterglow.SelectedIndex = 1;
            }
            else
            {
                Cb_Backlight_Afterglow.SelectedIndex = 0;
            }

            //0209
            CreateAndRegisterVariables(209);
            mDriver.UpdateItem(mStatusItem);
            long val = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.RawOrActual, out attributes, ValueTransformation.UnsignedToSigned);

            // Low byte is the high intensity and high byte the low intensity; 0x1E64 gives High
            // 100 (0x64) and Low 30 (0x1E).
            double realval = Convert.ToDouble(val & 0xFF);
            Tb_Backlight_LCDIntensityHight.Text = string.Format("{0:F0}", realval);

            realval = Convert.ToDouble((val & 0xFF00) >> 8);
            Tb_Backlight_LCDIntensityLow.Text = string.Format("{0:F0}", realval);

            //0210
            CreateAndRegisterVariables(210);
            mDriver.UpdateItem(mStatusItem);
            val = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.RawOrActual, out attributes, ValueTransformation.UnsignedToSigned);

            // Same byte split as register 209, applied to the knob: low byte high intensity, high
            // byte low intensity.
            double realval1 = Convert.ToDouble(val & 0xFF);
            Tb_Backlight_KNOBIntensityHight.Text = string.Format("{0:F0}", realval1);

            realval1 = Convert.ToDouble((val & 0xFF00) >> 8);
            Tb_Backlight_KNOBIntensityLow.Text = string.Format("{0:F0}", realval1);

            //0211
            CreateAndRegisterVariables(211);
            mDriver.UpdateItem(mStatusItem);
            val = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.RawOrActual, out attributes, ValueTransformation.UnsignedToSigned);

            // Register 211 carries both afterglow values: low byte for the LCD, high byte for the
            // knob.
            double realval2 = Convert.ToDouble(val & 0xFF);
            Tb_Backlight_LCDAfterglow.Text = string.Format("{0:F0}", realval2);

            realval2 = Convert.ToDouble((val & 0xFF00) >> 8);
            Tb_Backlight_KNOBAfterglow.Text = string.Format("{0:F0}", realval2);

            // Set only after all backlight controls have been filled from the device.
            allowwrite = true;
        }

        private void readTPAI()
        {
            // Register 217 is first set up through CreateAndRegisterVariables100 and refreshed,
            // then selected again with the regular call below before it is read.
            CreateAndRegisterVariables100(217, 1);
            mDriver.UpdateItem(mStatusItem);

            //0217
            CreateAndRegisterVariables(217);
            mDriver.UpdateItem(mStatusItem);
            // A local attributes here hides the shared field, so this method does not change it.
            RuntimeValueAttributes attributes;
            // The short cast sign-extends the 16-bit register, so 0xFF38 becomes -200.
            long val = (short)((CommunicationVariable)mStatus).GetInt64(ValueSelection.RawOrActual, out attributes, ValueTransformation.UnsignedToSigned);

            // ~val + 1 is -val in two's complement, and dividing by -100 cancels the sign, so the
            // result is val / 100: -200 gives -2.00 and 2450 gives 24.50.
            double realval = Convert.ToDouble(~val + 1) / -100.0;
            TbAIExternalTempCorr.Text = string.Format("{0:F2}", realval);
        }
        /// <summary>
        /// Reads the presence/day-night configuration and the timer settings. allowwrite is false
        /// only while the radio buttons are set, then true again for the rest.
        /// </summary>
        private void readTPG()
        {
            // Cleared first so that setting Checked below runs with allowwrite false in any
            // handler that checks the flag.
            allowwrite = false;

            //0022
            CreateAndRegisterVariables(22);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long val = ((CommunicationVariable)this.mStatus).GetInt64(ValueSelection.RawOrActual, out attributes, ValueTransformation.UnsignedToSigned);

            // Bit 0x04 of register 22 marks presence and bit 0x08 day/night; when neither is set,
            // no radio button is changed.
            if ((val & 4) > 0)
            {
                Rb_TPG_Presence.Checked = true;
            }

            if ((val & 8) > 0)
            {
                Rb_TPG_DayNight.Checked = true;
            }

            // When both bits are set, Analog is checked last, after Presence and DayNight, so it
            // is the final one set.
            if (((val & 4) > 0) && ((val & 8) > 0))
            {
                Rb_TPG_Analog.Checked = true;
            }
            allowwrite = true;

            //0046
            CreateAndRegisterVariables(46);
            mDriver.UpdateItem(mStatusItem);
            val = ((CommunicationVariable)this.mStatus).GetInt64(ValueSelection.RawOrActual, out attributes, ValueTransformation.UnsignedToSigned);
            // Register 46 is in hundredths: 150 becomes 1.50.
            double realval = Convert.ToDouble(val / 100.0);

            Tb_TPG_MinTime.Text = string.Format("{0:F2}", realval);

            //0047
            CreateAndRegisterVariables(47);
            mDriver.UpdateItem(mStatusItem);
            val = ((CommunicationVariable)this.mStatus).GetInt64(ValueSelection.RawOrActual, out attributes, ValueTransformation.UnsignedToSigned);
            double realval1 = Convert.ToDouble(val / 100.0);

            Tb_TPG_MaxTime.Text = string.Format("{0:F2}", realval1);

            //0055
            CreateAndRegisterVariables(55);
            mDriver.UpdateItem(mStatusItem);
            val = ((CommunicationVariable)this.mStatus).GetInt64(ValueSelection.RawOrActual, out attributes, ValueTransformation.UnsignedToSigned);

            // The low nibble of register 55 gives the number of decimal places; only 0, 1 and 2
            // are shown, and any other value leaves the text unchanged.
            if ((val & 15) == 0)
            {
                Tb_TPG_TimeDecPlaces.Text = "0";
            }

            if ((val & 15) == 1)
            {
                Tb_TPG_TimeDecPlaces.Text = "1";
            }

            if ((val & 15) == 2)
            {
                Tb_TPG_TimeDecPlaces.Text = "2";
            }

            //0059
            CreateAndRegisterVariables(59);
            mDriver.UpdateItem(mStatusItem);
            val = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.RawOrActual, out attributes, ValueTransformation.UnsignedToSigned);
            // Only the high byte of register 59 is used, in hundredths: 0x3200 has high byte 50,
            // shown as 0.50.
            double realval2 = Convert.ToDouble(((val & 0xFF00) >> 8)) / 100;
            Tb_TPG_TimeStep.Text = string.Format("{0:F2}", realval2);

            //0055 Step minutes
            CreateAndRegisterVariables(55);
            // Register 55 is selected and read again so that its high byte can give the step in
            // minutes, as a whole number; 0x0A01 gives 10 minutes, with 1 in the low nibble read
            // above.
            mDriver.UpdateItem(mStatusItem);
            long val1 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.RawOrActual, out attributes, ValueTransformation.UnsignedToSigned);
            double realval3 = Convert.ToDouble(((val1 & 0xFF00) >> 8));
            TPG_Step_Minutes.Text = realval3.ToString();
        }

        /// <summary>
        /// Shows the serial link settings held in the register whose number is in
        /// serialportsettings.
        /// </summary>
        private void serialport()
        {
            CreateAndRegisterVariables(serialportsettings);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long val = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.RawOrActual, out attributes, ValueTransformation.UnsignedToSigned);

            // Bits 0 and 1 encode parity: 0 None, 1 Even, 2 Odd. A value of 3 matches no branch
            // and leaves the combo text unchanged.
            if ((val & 3) == 1)/* parita*/
            {
                Cb_Settings_SerialPort_Parity.Text = "Even";
            }
            if ((val & 3) == 2)
            {
                Cb_Settings_SerialPort_Parity.Text = "Odd";
            }
            if ((val & 3) == 0)
            {
                Cb_Settings_SerialPort_Parity.Text = "None";
            }

            // Bit 0x04 sets the stop bits, the bit the stop-bits handler writes.
            if ((val & 4) > 0)/* bity */
            {
                Cb_Settings_SerialPort__StopBits.Text = "Two";
            }
            if ((val & 4) == 0)
            {
                Cb_Settings_SerialPort__StopBits.Text = "One";
            }
        }
        /// <summary>
        /// Sorts seven blocks of SCHEDULE in place, each starting at 54, 66, 78, 90, 102, 114 and
        /// 126 and holding six two-entry pairs, 12 longs per block. Pairs are ordered by their
        /// first entry, and the second entry moves with it. The highest index touched is 137, so
        /// SCHEDULE needs at least 138 elements.
        /// </summary>
        private void sortprogram()
        {
            // j advances by 2 here and once more in the loop header, so it takes 1, 3, 5, 7, 9:
            // five passes, enough for a bubble sort of six pairs.
            for (int j = 1; j < 11; j++)
            {
                // With the extra i++ in the body, i takes 54, 56, 58, 60, 62, comparing each pair
                // with the next one; the last comparison reaches index 65, the end of the block.
                for (int i = 54; i < 64; i++)
                {
                    // Only a strict greater-than swaps, so pairs with equal keys keep their order.
                    // For example keys 9 and 4 at 54 and 56 swap, and their partners at 55 and 57
                    // swap with them.
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long pom1 = SCHEDULE[i + 2];
                        long pom2 = SCHEDULE[i + 3];

                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = pom1;

                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = pom2;
                    }
                    i++;

                }
                // Together with the loop's own j++ this gives five passes; every block below
                // follows the same pattern with a base 12 higher.
                j++;
            }
            for (int j = 1; j < 11; j++)
            {
                for (int i = 66; i < 76; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long pom1 = SCHEDULE[i + 2];
                        long pom2 = SCHEDULE[i + 3];

                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = pom1;

                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = pom2;
                    }
                    i++;
                }
                j++;
            }
            for (int j = 1; j < 11; j++)
            {
                for (int i = 78; i < 88; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long pom1 = SCHEDULE[i + 2];
                        long pom2 = SCHEDULE[i + 3];

                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = pom1;

                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = pom2;
                    }
                    i++;
                }
                j++;
            }
            for (int j = 1; j < 11; j++)
            {
                for (int i = 90; i < 100; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long pom1 = SCHEDULE[i + 2];
                        long pom2 = SCHEDULE[i + 3];

                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = pom1;

                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = pom2;
                    }
                    i++;
                }
                j++;
            }
            for (int j = 1; j < 11; j++)
            {
                for (int i = 102; i < 112; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long pom1 = SCHEDULE[i + 2];
                        long pom2 = SCHEDULE[i + 3];

                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = pom1;

                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = pom2;
                    }
                    i++;
                }
                j++;
            }
            for (int j = 1; j < 11; j++)
            {
                for (int i = 114; i < 124; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long pom1 = SCHEDULE[i + 2];
                        long pom2 = SCHEDULE[i + 3];

                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = pom1;

                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = pom2;
                    }
                    i++;
                }
                j++;
            }
            for (int j = 1; j < 11; j++)
            {
                for (int i = 126; i < 136; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long pom1 = SCHEDULE[i + 2];
                        long pom2 = SCHEDULE[i + 3];

                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = pom1;

                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = pom2;
                    }
                    i++;
                }
                j++;
            }
        }

        /// <summary>
        /// Writes 1 to the register in statusLSB. The value is read first only to obtain the
        /// attributes that SetInt64Value needs, and is then discarded.
        /// </summary>
        private void iniceprom()
        {
            // Also leaves the shared longvalue field set to 1, which later readers overwrite.
            longvalue = 1;
            CreateAndRegisterVariables(statusLSB);
            RuntimeValueAttributes attributes;
            // No UpdateItem is called before this read; the value is not used beyond the
            // assignment on the next line.
            long val = ((CommunicationVariable)this.mStatus).GetInt64(ValueSelection.RawOrActual, out attributes, ValueTransformation.UnsignedToSigned);
            val = longvalue;
            ((CommunicationVariable)mStatus).SetInt64Value(ValueSelection.DisplayOrSet, val, attributes, ValueTransformation.UnsignedToSigned);
            // WriteItem sends the value set just above to the device.
            mDriver.WriteItem(mStatusItem);
        }

        #endregion
        //----------------------------------
        /// <summary>
        /// Main Timer for reading state of modul and look up on changes..
        /// </summary>
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            // r is reused for every read through Update, so each value must be taken from
            // r.LongValue before the next Update replaces it.
            Register r = new Register(channel, realadresamoduluUI, 1);
            Popis p = new Popis();
            
            // Holds a lock on the form instance for all reads below, so other code that locks on
            // the same form cannot run between them; it is released before DoEvents.
            System.Threading.Monitor.Enter(this);
            // Register 3 carries the controller status word: the link error flag comes from this
            // read, and bits 0x0800 and 0x1000 drive the write-lock picture; the init picture comes
            // from bit 0x0100 of register 2.
            r.Update(channel, realadresamoduluUI, 3);//STAV-controler
            Register initRegister = new Register(channel, realadresamoduluUI, 2);
            // ErrorValue 1 from the register 3 read marks the link as down; the status word bits
            // below are still tested whatever this shows.
            if (r.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }

            if ((initRegister.LongValue & 0x0100) == 0)
            {
                PictureInit.Visible = false;
            }
            else
            {
                PictureInit.Visible = true;
            }
            // The write-lock picture shows if either bit 0x0800 or 0x1000 is set; both tests run
            // because & is used on the two booleans.
            if (((r.LongValue & 0x0800) == 0 & (r.LongValue & 0x1000) == 0))
            {
                PictureWriteLock.Visible = false;
            }
            else
            {
                PictureWriteLock.Visible = true;
            }


            // Uptime spans two 16-bit registers: 1000 is the low word and 1001 the high word.
            r.Update(channel, realadresamoduluUI, 1000);

            //-------------------
            uptime = Convert.ToInt64(r.LongValue);
            r.Update(channel, realadresamoduluUI, 1001);
            // The high word is shifted 16 bits and added: a low word of 5 and a high word of 2
            // give 5 + 131072 = 131077.
            toolStripStatusUPTIME.Text = Convert.ToString(uptime + (Convert.ToInt64(r.LongValue) << 16));
            //---------------------
            r.Update(channel, realadresamoduluUI, 9);
            // Register 9 is shown as a plain number in the eeprom-write picture control's text.
            PictureEepromWrite.Text = r.LongValue.ToString();
            
            r.Update(channel, realadresamoduluUI, 10);//SYSTEM
            // Bits 0 to 3 of register 10 are DI1, DI2, push and PIR. Each one colours its button
            // and is passed to p as "1" or "0" with its own index: 3, 4, 5 and 13.
            if ((r.LongValue & 0x0001) > 0)
            {
                BtDI1.BackColor = Color.LightGreen;
                
                p.Update(channel, realadresamoduluUI, "1",3);

            }
            else
            {
                // new Color() is Color.Empty, which sets the button back to its default background
                // instead of leaving it green.
                BtDI1.BackColor = new Color();
                p.Update(channel, realadresamoduluUI, "0", 3);
            }
            if ((r.LongValue & 0x0002) > 0)
            {
                BtDI2.BackColor = Color.LightGreen;
                p.Update(channel, realadresamoduluUI, "1", 4);
            }
            else
            {
                BtDI2.BackColor = new Color();
                p.Update(channel, realadresamoduluUI, "0", 4);
            }
            if ((r.LongValue & 0x0004) > 0)
            {
                BtPush.BackColor = Color.LightGreen;
                p.Update(channel, realadresamoduluUI, "1", 5);
            }
            else
            {
                BtPush.BackColor = new Color();
                p.Update(channel, realadresamoduluUI, "0", 5);
            }
            if ((r.LongValue & 0x0008) > 0)
            {
                BtPIR.BackColor = Color.LightGreen;
                p.Update(channel, realadresamoduluUI, "1", 13);
            }
            else
            {
                BtPIR.BackColor = new Color();
                p.Update(channel, realadresamoduluUI, "0", 13);
            }

            // The latch bits 0x100 to 0x800 of the same register 10 value are shown only while tab
            // index 2 is selected; on other tabs these buttons keep their last colour.
            if (tabControl1.SelectedIndex == 2)
            {
                if ((r.LongValue & 0x100) > 0)
                {
                    BtLatchDI1.BackColor = Color.LightGreen;
                }
                else
                {
                    BtLatchDI1.BackColor = new Color();
                }
                if ((r.LongValue & 0x0200) > 0)
                {
                    BtLatchDI2.BackColor = Color.LightGreen;
                }
                else
                {
                    BtLatchDI2.BackColor = new Color();
                }
                if ((r.LongValue & 0x0400) > 0)
                {
                    BtLatchPush.BackColor = Color.LightGreen;
                }
                else
                {
                    BtLatchPush.BackColor = new Color();
                }
                if ((r.LongValue & 0x0800) > 0)
                {
                    BtLatchPIR.BackColor = Color.LightGreen;
                }
                else
                {
                    BtLatchPIR.BackColor = new Color();
                }
            }


            // Register 7 holds the relay states, bit 0 for relay 1 and bit 1 for relay 2, passed
            // to p with indices 0 and 1.
            r.Update(channel, realadresamoduluUI, 7);//UI
            //-------------------
            if ((r.LongValue & 0x0001) > 0)
            {
                BTRelay1.BackColor = Color.LightGreen;
                p.Update(channel, realadresamoduluUI, "1", 0);
            }
            else
            {
                BTRelay1.BackColor = new Color();
                p.Update(channel, realadresamoduluUI, "0", 0);
            }
            //-------------------
            if ((r.LongValue & 0x0002) > 0)
            {
                BtRelay2.BackColor = Color.LightGreen;
                p.Update(channel, realadresamoduluUI, "1", 1);
            }
            else
            {
                BtRelay2.BackColor = new Color();
                p.Update(channel, realadresamoduluUI, "0", 1);
            }

            r.Update(channel, realadresamoduluUI, 11);
             

            // Temperatures are signed hundredths of a degree: the short cast sign-extends, and the
            // negate then divide by -100 step equals dividing by 100, so 2400 shows 24.00°C and
            // 0xFF9C shows -1.00°C.
            int val1 = (short)r.LongValue;
            double realval1 = Convert.ToDouble(~val1 + 1) / -100.0;
            TbTimeSetTemp.Text = string.Format("{0:F2}", realval1) + "°C";
            p.Update(channel, realadresamoduluUI, string.Format("{0:F2}", realval1),6);
            r.Update(channel, realadresamoduluUI, 17);
            int val3 = (short)r.LongValue;
            double realval3 = Convert.ToDouble(~val3 + 1) / -100.0;
            TbTimeActualTemp.Text = string.Format("{0:F2}", realval3) + "°C";
            p.Update(channel, realadresamoduluUI, string.Format("{0:F2}", realval3), 7);
            //--------------------
               
            r.Update(channel, realadresamoduluUI, 18);
            // Humidity is unsigned hundredths, with no sign extension: 4550 gives 45.50%.
            double realval4 = Convert.ToDouble(r.LongValue) / 100;
            TbRHSetRH.Text = string.Format("{0:F2}", realval4) + "%";
            p.Update(channel, realadresamoduluUI, string.Format("{0:F2}", realval4), 8);
            //---------------------

            //RHToTemperMax(NV_HR1, OV_Change1)        -addr0x13
            r.Update(channel, realadresamoduluUI, 19);
            double realval5 = Convert.ToDouble(r.LongValue) / 100;
            TbRHActualRH.Text = string.Format("{0:F2}", realval5) + "%";
            p.Update(channel, realadresamoduluUI, string.Format("{0:F2}", realval5), 9);
            //--------------------
            r.Update(channel, realadresamoduluUI, 200);
            long int8 = r.LongValue;
            double realval6 = Convert.ToDouble(int8);
            // The CO2 readings are shown with no decimals, but p receives the same value formatted
            // with two decimals.
            Tb_CO2_ActualCO2ppm.Text = string.Format("{0:F0}", realval6) + " ppm";
            p.Update(channel, realadresamoduluUI, string.Format("{0:F2}", realval6), 10);
            //-------------------
           
            r.Update(channel, realadresamoduluUI, 201);
            long int9 = r.LongValue;
            double realval7 = Convert.ToDouble(int9);
            Tb_CO2_ActualCO2percent.Text = string.Format("{0:F0}", realval7) + " %";
            p.Update(channel, realadresamoduluUI, string.Format("{0:F2}", realval7), 11);


            // Clock registers are read at each rtc* base plus one and hold BCD digits. Seconds
            // come from the low byte and minutes from the high byte of this register: 0x0537 gives
            // 37 seconds and 5 minutes, padded to "05".
            r.Update(channel, realadresamoduluUI, rtcsekundy + 1);
            double int1 = (r.LongValue & 0X000F) + ((r.LongValue & 0X00f0) >> 4) * 10;
            if (int1 < 10)
            { cassec = "0" + Convert.ToString(int1); }
            else
            {
                cassec = Convert.ToString(int1);
            }

            double int2 = ((r.LongValue & 0X0f00) >> 8) + ((r.LongValue & 0Xf000) >> 12) * 10;
            if (int2 < 10)
            { casmin = "0" + Convert.ToString(int2); }
            else
            {
                casmin = Convert.ToString(int2);
            }


            r.Update(channel, realadresamoduluUI, rtchodiny + 1);
            // Hours come from the low BCD byte of the rtchodiny register and are not zero-padded,
            // so 0x09 shows "9".
            double int3 = (r.LongValue & 0X000F) + ((r.LongValue & 0X00f0) >> 4) * 10;


            TbTime.Text = Convert.ToString(int3) + ":" + casmin + ":" + cassec;
            

            r.Update(channel, realadresamoduluUI, rtcden + 1);
            // Day of week is the high BCD byte; 1 to 7 map to Monday through Sunday, and any other
            // value leaves TbDay unchanged.
            double int4 = ((r.LongValue & 0X0f00) >> 8) + ((r.LongValue & 0Xf000) >> 12) * 10;

            r.Update(channel, realadresamoduluUI, rtcdatum + 1);
            double int5 = (r.LongValue & 0X000F) + ((r.LongValue & 0X00f0) >> 4) * 10;

            r.Update(channel, realadresamoduluUI, rtcmesic + 1);
            double int6 = ((r.LongValue & 0X0f00) >> 8) + ((r.LongValue & 0Xf000) >> 12) * 10;

            r.Update(channel, realadresamoduluUI, rtcrok + 1);
            // The year is a two-digit BCD low byte; 2000 is added to it when the date is built
            // below.
            double int7 = (r.LongValue & 0X000F) + ((r.LongValue & 0X00f0) >> 4) * 10;
            
            if (int4 == 1)
            {
                TbDay.Text = "Monday";
            }
            else if (int4 == 2)
            {
                TbDay.Text = "Tuesday";
            }
            else if (int4 == 3)
            {
                TbDay.Text = "Wednesday";
            }
            else if (int4 == 4)
            {
                TbDay.Text = "Thursday";
            }
            else if (int4 == 5)
            {
                TbDay.Text = "Friday";
            }
            else if (int4 == 6)
            {
                TbDay.Text = "Saturday";
            }
            else if (int4 == 7)
            {
                TbDay.Text = "Sunday";
            }

           

            // The date is day.month.year with no zero padding: day 0x07, month 0x03 and year 0x19
            // show "7.3.2019".
            TbDate.Text = Convert.ToString(int5.ToString() + "." + int6.ToString() + ".") + Convert.ToString(2000 + int7);
            //---------------------------------------------------------------

            if (ChbSynchronizePCTime.Checked)
            {
                // DateTime.Now is read separately for each field, so a tick that falls on a second
                // boundary can mix two moments.
                TbSynchronizeSeconds.Text = System.DateTime.Now.Second.ToString().PadLeft(2, '0');
                TbSynchronizeMinute.Text = System.DateTime.Now.Minute.ToString().PadLeft(2, '0');
                TbSynchronizeHour.Text = System.DateTime.Now.Hour.ToString().PadLeft(2, '0');
                TbSynchronizeHour.Text = System.DateTime.Now.Hour.ToString();
                TbSynchronizeDaynumber.Text = System.DateTime.Now.Day.ToString();
                TbSynchronizeMonth.Text = System.DateTime.Now.Month.ToString();
                TbSynchronizeYear.Text = System.DateTime.Now.Year.ToString();
                CbSynchronizeDay.Text = System.DateTime.Now.DayOfWeek.ToString();
            }

            //------------------------
            r.Update(channel, realadresamoduluUI, 205);
            // Registers 205 and 206 each pack two 8-bit counters: low byte DI1 or push, high byte
            // DI2 or PIR.
            LbCountDI1.Text = (r.LongValue & 0X00FF).ToString();
            r.Update(channel, realadresamoduluUI, 205);
            LbCountDI2.Text = ((r.LongValue & 0X00FF00) >> 8).ToString();

            r.Update(channel, realadresamoduluUI, 206);
            LbCountPUSH.Text = (r.LongValue & 0X00FF).ToString();
            r.Update(channel, realadresamoduluUI, 206);
            LbCountPIR.Text = ((r.LongValue & 0X00FF00) >> 8).ToString();
            //------------------------
            r.Update(channel, realadresamoduluUI, 217);
            // The external temperature uses the same signed-hundredths decoding as register 11,
            // and p receives it with index 12.
            int val9 = (short)r.LongValue;
            double realval9 = Convert.ToDouble(~val9 + 1) / -100.0;
            TbActualExternalTemp.Text = string.Format("{0:F2}", realval9) + "°C";
            p.Update(channel, realadresamoduluUI, string.Format("{0:F2}", realval9), 12);
        //---------------------
            System.Threading.Monitor.Exit(this);

            // Lets queued window messages run after the lock is released, so the form stays
            // responsive between ticks.
            Application.DoEvents();
        }

        
        //----------------------------------
        /// <summary>
        /// Prenastavi velkost okna
        /// </summary>
        private void ChangeFormSize(int width, int height)
        {
            // Setting MinimumSize and MaximumSize to the same size fixes the window at that size.
            // The width adds FormMain.BorderWidth and the height is used as given.
            this.MinimumSize = new Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
        }
 
        //----------------------------------

        //----------------------------------
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            // Both picture boxes call SetMaskValue on remote1symbols0 with the full 0xFFFF mask;
            // this one passes 0xFFFF as the value and pictureBox1 passes 0x0000.
            SetMaskValue(0xFFFF, 0xFFFF, remote1symbols0);
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            SetMaskValue(0xFFFF, 0x0000, remote1symbols0);
        }

        //----------------------------------
        //----------------------------------
        private void BtInitialization_Click(object sender, EventArgs e)
        {
            TbInitialization.AppendText("" +
       "");

            TbInitialization.AppendText("Initializating eeprom...\r\n");

            // 0x10 is written to the statusMSB register. The read just below only supplies the
            // attributes for SetInt64Value, and its value is then replaced.
            long newvalue = 0x10;
            CreateAndRegisterVariables(statusMSB);
            RuntimeValueAttributes attributes;
            long longinvalue = ((CommunicationVariable)this.mStatus).GetInt64(ValueSelection.RawOrActual, out attributes, ValueTransformation.UnsignedToSigned);
            longinvalue = newvalue;
            ((CommunicationVariable)this.mStatus).SetInt64Value(ValueSelection.DisplayOrSet, longinvalue, attributes, ValueTransformation.UnsignedToSigned);
            mDriver.WriteItem(mStatusItem);

            // Blocks the UI thread for one second before reading back, so the form does not
            // respond during that wait.
            Thread.Sleep(1000);
            CreateAndRegisterVariables(statusMSB);
            mDriver.UpdateItem(mStatusItem);
            // The read-back uses SignedToUnsigned, so the value is non-negative before it is
            // turned into text and parsed back to an int.
            string rchstat = ((CommunicationVariable)this.mStatus).GetInt64(ValueSelection.RawOrActual, out attributes, ValueTransformation.SignedToUnsigned).ToString();

            // Bit 0x0400 of the read-back marks success. Only then, and only if the Pt1000 box is
            // ticked, does kalibruj run; otherwise the failure is reported in the text box.
            if ((Convert.ToInt32(rchstat) & 0x0400) > 0)
            {
                TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
                if (ChbPt1000.Checked)
                {
                    kalibruj();// ak ma tick kalibrovat
                }
            }
            else
            {
                TbInitialization.AppendText("Initialization eeprom: Failed!\r\n");
            }
    }
    }
}
