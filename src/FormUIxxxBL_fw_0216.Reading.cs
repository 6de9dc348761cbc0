/*
 * Reads device settings and live values and shows them in the form's controls. The read* methods
 * and serialport share one driver item: each value is registered with CreateAndRegisterVariables,
 * fetched with mDriver.UpdateItem(mStatusItem), then read from mStatus as an unsigned Int64, in
 * that order. ReadingTimer_Tick uses a Register object instead. That object is re-pointed with
 * Update before each read, and the whole tick runs inside a Monitor lock on the form. Packed words
 * are split with masks and shifts, signed readings are recovered through Int16 casts, and many are
 * scaled by 100. Writes go through SetInt64Value with STATUS_ONLY followed by mDriver.WriteItem,
 * and sortprogram reorders pairs in the SCHEDULE array in place.
 */
#region Used namespaces

using ESG.RcWare.SCADA.Runtime.Shared.Data;
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Threading;

#endregion

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0216 : Form
    {
        /// <summary>
        /// Fills the CO2 tab from eight device values, each fetched with the same three calls on
        /// the shared mStatusItem and mStatus. allowwrite is set true only at the end, after every
        /// CO2 control holds a value read here.
        /// </summary>
        private void readTPCO2()
        {
            // CO2set
            CreateAndRegisterVariables(69);
            mDriver.UpdateItem(mStatusItem);
            // The unsigned value is shown with no decimals; for example, raw 800 displays as 800.
            Int64 _longvalue = (mStatus.GetInt64(ValueSelection.VALUE, out attributes, ValueTransformation.Unsigned));
            double dcislo1 = Convert.ToDouble(_longvalue);
            Tb_CO2_CO2set.Text = string.Format("{0:F0}", dcislo1);

            // 100%CO2
            CreateAndRegisterVariables(201);
            mDriver.UpdateItem(mStatusItem);
            _longvalue = (mStatus.GetInt64(ValueSelection.VALUE, out attributes, ValueTransformation.Unsigned));
            double dcislo2 = Convert.ToDouble(_longvalue);
            Tb_CO2_100percentCO2.Text = string.Format("{0:F0}", dcislo2);

            // 0%CO2
            CreateAndRegisterVariables(202);
            mDriver.UpdateItem(mStatusItem);
            _longvalue = (mStatus.GetInt64(ValueSelection.VALUE, out attributes, ValueTransformation.Unsigned));
            double dcislo3 = Convert.ToDouble(_longvalue);
            Tb_CO2_0percentCO2.Text = string.Format("{0:F0}", dcislo3);

            // CO2corr
            CreateAndRegisterVariables(203);
            mDriver.UpdateItem(mStatusItem);
            _longvalue = (mStatus.GetInt64(ValueSelection.VALUE, out attributes, ValueTransformation.Unsigned));
            // Casting to short reinterprets the low 16 bits as signed, so a negative correction
            // shows correctly: raw 0xFFF6 becomes -10, and raw 0x000A stays 10.
            _longvalue = (short)(_longvalue);
            Tb_CO2_CO2corr.Text = Convert.ToString(_longvalue);

            // Unit
            CreateAndRegisterVariables(22);
            mDriver.UpdateItem(mStatusItem);
            // This read and the ones after it store into the field longvalue rather than the local
            // _longvalue, so the last value read stays in that field after the method returns.
            longvalue = (mStatus.GetInt64(ValueSelection.VALUE, out attributes, ValueTransformation.Unsigned));
            // Bit 0x20 of value 22 picks the unit: set shows ppm, clear shows %. For example,
            // 0x0024 has the bit set and 0x0004 does not.
            if ((longvalue & 32) > 0)
            {
                Cb_CO2_OperationMode.Text = "ppm";
            }
            else
            {
                Cb_CO2_OperationMode.Text = "%";
            }
            // HYSTERESIS
            CreateAndRegisterVariables(5);
            mDriver.UpdateItem(mStatusItem);
            longvalue = (mStatus.GetInt64(ValueSelection.VALUE, out attributes, ValueTransformation.Unsigned));
            // Value 5 packs two bytes: the low byte is the hysteresis and the high byte is the DO1
            // mode. For example, 0x0214 gives hysteresis 20 and mode 2, shown as Thermostat.
            Int64 ll1 = (Int16)(longvalue & 0x00FF);
            Tb_CO2_CO2Hysteresis.Text = Convert.ToString(ll1);

            // Only modes 0 to 3 have a name; any other high byte leaves Cb_CO2_DO1settings with
            // whatever text it already had.
            if (((longvalue & 0xFF00) >> 8) == 0)
            {
                Cb_CO2_DO1settings.Text = "Remote";
            }

            if (((longvalue & 0xFF00) >> 8) == 1)
            {
                Cb_CO2_DO1settings.Text = "CO2Stat";
            }
            if (((longvalue & 0xFF00) >> 8) == 2)
            {
                Cb_CO2_DO1settings.Text = "Thermostat";
            }
            if (((longvalue & 0xFF00) >> 8) == 3)
            {
                Cb_CO2_DO1settings.Text = "Hygrostat";
            }
            // CAL
            CreateAndRegisterVariables(199);
            mDriver.UpdateItem(mStatusItem);
            longvalue = (mStatus.GetInt64(ValueSelection.VALUE, out attributes, ValueTransformation.Unsigned));
            double dcislo4 = Convert.ToDouble(longvalue);
            Tb_CO2_CO2calib.Text = string.Format("{0:F0}", dcislo4);

            allowwrite = true;
        }

        /// <summary>
        /// Reads the backlight flags from value 208 and three packed byte pairs from values 209 to
        /// 211. Each flag bit sets a combo box to index 1 when set and 0 when clear, so every one
        /// of these combo boxes needs at least two items.
        /// </summary>
        private void readBacklight()
        {
            CreateAndRegisterVariables(208);
            mDriver.UpdateItem(mStatusItem);
            longvalue = (mStatus.GetInt64(ValueSelection.VALUE, out attributes, ValueTransformation.Unsigned));
            // Bits 0x1, 0x2, 0x4 and 0x8 drive Mode, LCD, Knob and Afterglow in that order. For
            // example, 0x0005 selects index 1 for Mode and Knob and index 0 for LCD and Afterglow.
            if ((longvalue & 1) > 0)
            {
                this.Cb_Backlight_Mode.SelectedIndex = 1;
            }
            else
            {
                this.Cb_Backlight_Mode.SelectedIndex = 0;
            }

            if ((longvalue & 2) > 0)
            {
                this.Cb_Backlight_LCD.SelectedIndex = 1;
            }
            else
            {
                this.Cb_Backlight_LCD.SelectedIndex = 0;
            }

            if ((longvalue & 4) > 0)
            {
                this.Cb_Backlight_Knob.SelectedIndex = 1;
            }
            else
            {
                this.Cb_Backlight_Knob.SelectedIndex = 0;
            }

            if ((longvalue & 8) > 0)
            {
                this.Cb_Backlight_Afterglow.SelectedIndex = 1;
            }
            else
            {
                this.Cb_Backlight_Afterglow.SelectedIndex = 0;
            }

            // intensity
            CreateAndRegisterVariables(209);
            mDriver.UpdateItem(mStatusItem);
            Int64 _longvalue = (mStatus.GetInt64(ValueSelection.VALUE, out attributes, ValueTransformation.Unsigned));//nacteni hodnoty _longvalue
            // Each of values 209 to 211 holds two 8-bit settings: the low byte goes to the first
            // text box, and the high byte, shifted down by 8, goes to the second. For example,
            // 0x1E64 shows 100 and 30.
            double dcislo16 = Convert.ToDouble(_longvalue & 0x00FF);//pro decimal 255=1111 1111
            Tb_Backlight_LCDIntensityHight.Text = string.Format("{0:F0}", dcislo16);

            double dcislo17 = Convert.ToDouble(((_longvalue & 0xFF00)>>8));
            Tb_Backlight_LCDIntensityLow.Text = string.Format("{0:F0}", dcislo17);


            CreateAndRegisterVariables(210);
            mDriver.UpdateItem(mStatusItem);
            _longvalue = (mStatus.GetInt64(ValueSelection.VALUE, out attributes, ValueTransformation.Unsigned));
            double dcislo18 = Convert.ToDouble(_longvalue & 0x00FF);
            Tb_Backlight_KNOBIntensityHight.Text = string.Format("{0:F0}", dcislo18);

            double dcislo19 = Convert.ToDouble(((_longvalue & 0xFF00) >> 8));
            Tb_Backlight_KNOBIntensityLow.Text = string.Format("{0:F0}", dcislo19);


            CreateAndRegisterVariables(211);
            mDriver.UpdateItem(mStatusItem);
            _longvalue = (mStatus.GetInt64(ValueSelection.VALUE, out attributes, ValueTransformation.Unsigned));
            double dcislo20 = Convert.ToDouble(_longvalue & 0x00FF);
            Tb_Backlight_LCDAfterglow.Text = string.Format("{0:F0}", dcislo20);

            double dcislo21 = Convert.ToDouble(((_longvalue & 0xFF00) >> 8));
            Tb_Backlight_KNOBAfterglow.Text = string.Format("{0:F0}", dcislo21);

            allowwrite = true;
        }

        /// <summary>
        /// Reads the external temperature correction from value 217. That value is first registered
        /// through CreateAndRegisterVariables100 with a second argument of 1 and updated, and only
        /// after that update is it registered the ordinary way, updated again and read.
        /// </summary>
        private void readTPAI()
        {
            //Force conversion
            CreateAndRegisterVariables100(217, 1);
            mDriver.UpdateItem(mStatusItem);

            //Real readout
            CreateAndRegisterVariables(217);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes runtimeValueAttributes;
            // The Int16 cast keeps the low 16 bits as a signed number, and -1 * (~x + 1) equals x,
            // so the displayed result is the signed raw value divided by 100. For example, raw
            // 0xFF9C is -100 and shows -1.00, while raw 250 shows 2.50.
            Int64 _longvalue = (Int16)(mStatus.GetInt64(ValueSelection.VALUE, out runtimeValueAttributes, ValueTransformation.Unsigned));
            double dcislo17 = -1* Convert.ToDouble(~_longvalue + 1) / 100;
            TbAIExternalTempCorr.Text = string.Format("{0:F2}", dcislo17);
        }

        /// <summary>
        /// Reads the time-program settings. allowwrite is cleared only while the radio buttons are
        /// being set and is restored straight after, so the text boxes further down are filled with
        /// allowwrite already true.
        /// </summary>
        private void readTPG()
        {
            allowwrite = false;
            CreateAndRegisterVariables(22);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes runtimeValueAttributes;
            Int64 _longvalue = (mStatus.GetInt64(ValueSelection.VALUE, out runtimeValueAttributes, ValueTransformation.Unsigned));
            // Bits 0x4 and 0x8 of value 22 select the mode. The buttons are only ever checked
            // here, never unchecked, so with both bits clear the radio buttons keep their earlier
            // state.
            if ((_longvalue & 4) > 0)
            {
                Rb_TPG_Presence.Checked = true;
            }

            if ((_longvalue & 8) > 0)
            {
                Rb_TPG_DayNight.Checked = true;
            }
            // With both bits set, Analog is checked last, after Presence and DayNight. For
            // example, 0x000C checks all three in turn, and Analog is the final assignment.
            if ((_longvalue & 4) > 0 & (_longvalue & 8) > 0)
            {
                Rb_TPG_Analog.Checked = true;
            }
            allowwrite = true;

            CreateAndRegisterVariables(46);
            mDriver.UpdateItem(mStatusItem);
            _longvalue = (mStatus.GetInt64(ValueSelection.VALUE, out runtimeValueAttributes, ValueTransformation.Unsigned));
            // Times are stored in hundredths: raw 150 shows 1.50.
            double dcislo12 = Convert.ToDouble(_longvalue) / 100;
            Tb_TPG_MinTime.Text = string.Format("{0:F2}", dcislo12);

            CreateAndRegisterVariables(47);
            mDriver.UpdateItem(mStatusItem);
            _longvalue = (mStatus.GetInt64(ValueSelection.VALUE, out runtimeValueAttributes, ValueTransformation.Unsigned));
            double dcislo13 = Convert.ToDouble(_longvalue) / 100;
            Tb_TPG_MaxTime.Text = string.Format("{0:F2}", dcislo13);

            // Decplaces
            CreateAndRegisterVariables(55);
            mDriver.UpdateItem(mStatusItem);
            _longvalue = (mStatus.GetInt64(ValueSelection.VALUE, out runtimeValueAttributes, ValueTransformation.Unsigned));

            // Only the low four bits of value 55 hold the decimal places. Values 0 to 2 are shown,
            // and 3 to 15 leave the text box as it was.
            if ((_longvalue & 0x0F) == 0)
            {
                Tb_TPG_TimeDecPlaces.Text = "0";
            }

            if ((_longvalue & 0x0F) == 1)
            {
                Tb_TPG_TimeDecPlaces.Text = "1";
            }
            if ((_longvalue & 0x0F) == 2)
            {
                Tb_TPG_TimeDecPlaces.Text = "2";
            }

            // Step_seconds
            CreateAndRegisterVariables(59);
            mDriver.UpdateItem(mStatusItem);
            _longvalue = (mStatus.GetInt64(ValueSelection.VALUE, out runtimeValueAttributes, ValueTransformation.Unsigned));
            // The step comes from the high byte of value 59, in hundredths: 0x3200 gives byte 50
            // and shows 0.50.
            double dcislo14 = Convert.ToDouble(((_longvalue & 0xFF00) >> 8)) / 100;
            Tb_TPG_TimeStep.Text = string.Format("{0:F2}", dcislo14);

            //minuty
            CreateAndRegisterVariables(55);
            mDriver.UpdateItem(mStatusItem);
            _longvalue = (mStatus.GetInt64(ValueSelection.VALUE, out runtimeValueAttributes, ValueTransformation.Unsigned));//nacteni hodnoty _longvalue
            double dcislo15 = Convert.ToDouble(((_longvalue & 0xFF00) >> 8));
            TPG_Step_Minutes.Text = dcislo15.ToString();
        }

        /// <summary>
        /// Decodes the value selected by serialportsettings: bits 0 and 1 give the parity, and bit
        /// 0x4 gives the stop bits.
        /// </summary>
        private void serialport()
        {
            CreateAndRegisterVariables(serialportsettings);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes runtimeValueAttributes;
            Int64 _longvalue = (mStatus.GetInt64(ValueSelection.VALUE, out runtimeValueAttributes, ValueTransformation.Unsigned));

            //paritni bit
            if ((_longvalue & 0x0003) == 1)
            {
                this.Cb_Settings_SerialPort_Parity.Text = "Even"; // Even
            }

            // A parity field of 3 matches none of the three checks and leaves
            // Cb_Settings_SerialPort_Parity unchanged.
            if ((_longvalue & 0x0003) == 2)
            {
                this.Cb_Settings_SerialPort_Parity.Text = "Odd"; //Odd
            }

            // None is shown when both parity bits are clear, whatever the stop bit 0x04 holds.
            if ((_longvalue & 0x0003) == 0)
            {
                this.Cb_Settings_SerialPort_Parity.Text = "None"; // None
            }

            //stop bity
            if ((_longvalue & 0x0004) > 0)
            {
                this.Cb_Settings_SerialPort__StopBits.Text = "Two";
            }

            // Exactly one of the two stop-bit checks matches, so the stop-bit box is always
            // written.
            if ((_longvalue & 0x0004) == 0)
            {
                this.Cb_Settings_SerialPort__StopBits.Text = "One";
            }
        }

        /// <summary>
        /// Sorts seven blocks of SCHEDULE in place, each made of six two-entry pairs, into
        /// ascending order by each pair's first entry. This is done with a bubble sort that swaps
        /// whole pairs.
        /// </summary>
        private void sortprogram()
        {
            // i also advances inside the body, so it takes the values 1, 3, 5, 7 and 9. That gives
            // five passes, which is the number of passes a bubble sort of six pairs needs.
            for (int i = 1; i < 11; i++)
            {
                // The extra j++ makes j visit 54, 56, 58, 60 and 62, comparing each pair's first
                // entry with the next pair's. At j = 62 it compares index 62 with 64, so the block
                // ends at index 65.
                for (int j = 54; j < 64; j++)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        // The swap moves both entries of a pair together, so each second entry
                        // stays with its first. For example, pairs (600, 5) and (300, 7) become
                        // (300, 7) and (600, 5).
                        long tmpTime = SCHEDULE[j + 2];
                        long tmpTime2 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = tmpTime;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = tmpTime2;
                    }
                    j++;
                }
                i++;
            }
            // The same sort repeats for the blocks starting at 66, 78, 90, 102, 114 and 126, each
            // 12 entries apart, so SCHEDULE needs at least 138 entries. Pairs are never exchanged
            // between blocks.
            for (int i = 1; i < 11; i++)
            {
                for (int j = 66; j < 76; j++)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long tmpTime = SCHEDULE[j + 2];
                        long tmpTime2 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = tmpTime;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = tmpTime2;
                    }
                    j++;
                }
                i++;
            }

            for (int i = 1; i < 11; i++)
            {
                for (int j = 78; j < 88; j++)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long tmpTime = SCHEDULE[j + 2];
                        long tmpTime2 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = tmpTime;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = tmpTime2;
                    }
                    j++;
                }
                i++;
            }

            for (int i = 1; i < 11; i++)
            {
                for (int j = 90; j < 100; j++)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long tmpTime = SCHEDULE[j + 2];
                        long tmpTime2 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = tmpTime;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = tmpTime2;
                    }
                    j++;
                }
                i++;
            }

            for (int i = 1; i < 11; i++)
            {
                for (int j = 102; j < 112; j++)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long tmpTime = SCHEDULE[j + 2];
                        long tmpTime2 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = tmpTime;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = tmpTime2;
                    }
                    j++;
                }
                i++;
            }

            for (int i = 1; i < 11; i++)
            {
                for (int j = 114; j < 124; j++)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long tmpTime = SCHEDULE[j + 2];
                        long tmpTime2 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = tmpTime;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = tmpTime2;
                    }
                    j++;
                }
                i++;
            }

            for (int i = 1; i < 11; i++)
            {
                for (int j = 126; j < 136; j++)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long tmpTime = SCHEDULE[j + 2];
                        long tmpTime2 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = tmpTime;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = tmpTime2;
                    }
                    j++;
                }
                i++;
            }
        }

        /// <summary>
        /// Writes 0x0001 to the item selected by statusLSB. The GetInt64 call supplies
        /// runtimeValueAttributes for the write, and the value it returns is replaced by longvalue;
        /// no UpdateItem precedes it. The field longvalue is left at 1 afterwards.
        /// </summary>
        private void iniceprom()
        {
            longvalue = 0x0001;
            CreateAndRegisterVariables(statusLSB);
            RuntimeValueAttributes runtimeValueAttributes;
            Int64 _longvalue = (mStatus.GetInt64(ValueSelection.VALUE, out runtimeValueAttributes, ValueTransformation.Unsigned));
            _longvalue = longvalue;

            mStatus.SetInt64Value(ValueSelection.STATUS_ONLY, _longvalue, runtimeValueAttributes, ValueTransformation.Unsigned);
            mDriver.WriteItem(mStatusItem);
        }

        /// <summary>
        /// Refreshes the live view on each tick through one Register object, re-pointed with Update
        /// before each read, so every LongValue use refers to the most recent Update.
        /// Monitor.Enter(this), with Exit in finally, keeps out other code that locks this form and
        /// releases the lock even if a read throws.
        /// </summary>
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            Register reg = new Register(channel, realadresamoduluUI, 1);
            // Many values below are also passed to popis.Update with a fixed index: relays 0 and
            // 1, DI1, DI2 and PUSH 3 to 5, and set and actual temperature 6 and 7. The rest are
            // set and actual RH 8 and 9, CO2 ppm and percent 10 and 11, external temperature 12
            // and PIR 13.
            Popis popis = new Popis();

            #region zbardit status connection, setInit and write protected
            System.Threading.Monitor.Enter(this);
            try
            {
            // Register 3 supplies both the connection state, through ErrorValue, and the
            // write-lock bits checked below. An ErrorValue of 1 shows the status as disconnected.
            reg.Update(channel, realadresamoduluUI, 3);
            Register initRegister = new Register(channel, realadresamoduluUI, 2);

            if (reg.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }

            // Bit 0x100 of register 2 shows the init picture.
            if ((initRegister.LongValue & 0x100) == 0)
            {
                this.PictureInit.Visible = false;
            }
            else
            {
                this.PictureInit.Visible = true;
            }

            // The write-lock picture shows when bit 0x0800 or bit 0x1000 of register 3 is set. For
            // example, 0x1000 alone shows it, and 0x0000 hides it.
            if ((reg.LongValue & 0x0800) == 0 & (reg.LongValue & 0x1000) == 0)
            {
                this.PictureWriteLock.Visible = false;
            }
            else
            {
                this.PictureWriteLock.Visible = true;
            }
            #endregion

            #region uptime

            // Uptime is split over two 16-bit registers: 1000 is the low word and 1001 is the high
            // word, shifted up 16 bits. For example, 1000 = 5 and 1001 = 2 give 5 + 131072 =
            // 131077. The field uptime keeps only the low word.
            reg.Update(channel, realadresamoduluUI, 1000);
            uptime = Convert.ToInt64(reg.LongValue);
            reg.Update(channel, realadresamoduluUI, 1001);
            toolStripStatusUPTIME.Text = Convert.ToString(uptime + Convert.ToInt64(reg.LongValue << 16));
            #endregion


            #region PictureEepromWrite
            reg.Update(channel, realadresamoduluUI, 9);
            // Register 9 is shown as its raw decimal number.
            PictureEepromWrite.Text = reg.LongValue.ToString();            
            #endregion

            #region centrala -popis BT nebo DI, DO; 
            // BT
            reg.Update(channel, realadresamoduluUI, 10);     //DI1 = 0x0001; DI2 = 0x0002; PUSH = 0x0004; PIR = 0x0008;
            // Bits 0x1 to 0x8 of register 10 colour DI1, DI2, PUSH and PIR green when set and
            // clear the colour otherwise. For example, 0x0005 lights DI1 and PUSH.
            if ((reg.LongValue & 0x0001) > 0)
            {
                this.BtDI1.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamoduluUI, "1", 3);
            }
            else
            {
                this.BtDI1.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamoduluUI, "0", 3);
            }
            if ((reg.LongValue & 0x0002) > 0)
            {
                this.BtDI2.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamoduluUI, "1", 4);
            }
            else
            {
                this.BtDI2.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamoduluUI, "0", 4);
            }
            if ((reg.LongValue & 0x0004) > 0)
            {
                this.BtPush.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamoduluUI, "1", 5);
            }
            else
            {
                this.BtPush.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamoduluUI, "0", 5);
            }
            if ((reg.LongValue & 0x0008) > 0)
            {
                this.BtPIR.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamoduluUI, "1", 13);
            }
            else
            {
                this.BtPIR.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamoduluUI, "0", 13);
            }

            //BT -latch (0x100,0x200,0x400,0x800,)
            if (tabControl1.SelectedIndex == 2)
            {
                // The latch bits 0x100 to 0x800 of the same register 10 value are redrawn only
                // while tab index 2 is selected. On other tabs these buttons keep their last
                // colour.
                if ((reg.LongValue & 0x0100) > 0)
                {
                    this.BtLatchDI1.BackColor = System.Drawing.Color.LightGreen;
                }
                else
                {
                    this.BtLatchDI1.BackColor = System.Drawing.Color.Empty;
                }

                if ((reg.LongValue & 0x0200) > 0)
                {
                    this.BtLatchDI2.BackColor = System.Drawing.Color.LightGreen;
                }
                else
                {
                    this.BtLatchDI2.BackColor = System.Drawing.Color.Empty;
                }

                if ((reg.LongValue & 0x0400) > 0)
                {
                    this.BtLatchPush.BackColor = System.Drawing.Color.LightGreen;
                }
                else
                {
                    this.BtLatchPush.BackColor = System.Drawing.Color.Empty;
                }

                if ((reg.LongValue & 0x0800) > 0)
                {
                    this.BtLatchPIR.BackColor = System.Drawing.Color.LightGreen;
                }
                else
                {
                    this.BtLatchPIR.BackColor = System.Drawing.Color.Empty;
                }
            }

            //  DO
            reg.Update(channel, realadresamoduluUI, 7);  //  REL1 = 0x0001;  REL2 = 0x0002; 
            // Bits 0x1 and 0x2 of register 7 give the two relay states, which are coloured and
            // passed to popis.Update the same way as the inputs.
            if ((reg.LongValue & 0x0001) > 0)
            {
                this.BTRelay1.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamoduluUI, "1", 0);
            }
            else
            {
                this.BTRelay1.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamoduluUI, "0", 0);
            }
            if ((reg.LongValue & 0x0002) > 0)
            {
                this.BtRelay2.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamoduluUI, "1", 1);
            }
            else
            {
                this.BtRelay2.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamoduluUI, "0", 1);
            }
            #endregion

            #region Thermostat
            reg.Update(channel, realadresamoduluUI, 11);   //ThermostatSetTemp

            // Temperatures are signed hundredths of a degree: the Int16 cast sign-extends, and -1
            // * (~x + 1) gives x back. For example, raw 0xF830 is -2000 and shows -20.00°C, and
            // raw 2150 shows 21.50°C.
            Int64 _longvalue = (Int16)reg.LongValue;
            double dcislo17 = -1 * Convert.ToDouble(~_longvalue + 1) / 100;
            TbTimeSetTemp.Text = string.Format("{0:F2}", dcislo17) + "°C";
            popis.Update(channel, realadresamoduluUI, string.Format("{0:F2}", dcislo17), 6);

            reg.Update(channel, realadresamoduluUI, 17);  //ThermostatActualTemp
            _longvalue = (Int16)reg.LongValue;
            double dcislo18 = -1 * Convert.ToDouble(~_longvalue + 1) / 100;
            TbTimeActualTemp.Text = string.Format("{0:F2}", dcislo18) + "°C";
            popis.Update(channel, realadresamoduluUI, string.Format("{0:F2}", dcislo18), 7);

            reg.Update(channel, realadresamoduluUI, 18);   //HygrostatSetRH
            // Humidity is read unsigned and in hundredths: raw 4550 shows 45.50%.
            _longvalue = reg.LongValue;
            double dcislo19 = Convert.ToDouble(_longvalue) / 100;
            TbRHSetRH.Text = string.Format("{0:F2}", dcislo19) + "%";
            popis.Update(channel, realadresamoduluUI, string.Format("{0:F2}", dcislo19), 8);

            reg.Update(channel, realadresamoduluUI, 19);   //HygrostatActualRH
            _longvalue = reg.LongValue;
            double dcislo20 = Convert.ToDouble(_longvalue) / 100;
            TbRHActualRH.Text = string.Format("{0:F2}", dcislo20) + "%";
            popis.Update(channel, realadresamoduluUI, string.Format("{0:F2}", dcislo20), 9);


            reg.Update(channel, realadresamoduluUI, 200);  //ACTUAL VALUE CO2
            _longvalue = (reg.LongValue);
            // The CO2 values are shown as whole numbers in the text boxes, but with two decimals,
            // such as 800.00, in the text passed to popis.Update.
            double dcislo21 = Convert.ToDouble(_longvalue);
            Tb_CO2_ActualCO2ppm.Text = string.Format("{0:F0}", dcislo21) + " ppm";
            popis.Update(channel, realadresamoduluUI, string.Format("{0:F2}", dcislo21), 10);

            reg.Update(channel, realadresamoduluUI, 201);   //ACTUAL VALUE CO2
            _longvalue = (reg.LongValue);
            double dcislo22 = Convert.ToDouble(_longvalue);
            Tb_CO2_ActualCO2percent.Text = string.Format("{0:F0}", dcislo22) + " %";
            popis.Update(channel, realadresamoduluUI, string.Format("{0:F2}", dcislo22), 11);
            #endregion

            #region rtc
            reg.Update(channel, realadresamoduluUI, rtcsekundy + 1);   //RTCSekundy 
            // The RTC registers hold packed BCD bytes: each nibble is one decimal digit, so the
            // tens nibble is multiplied by 10. At rtcsekundy + 1 the low byte is seconds and the
            // high byte is minutes; for example, 0x3725 gives 25 seconds and 37 minutes.
            double a_rtcSekundy = (reg.LongValue & 0x0F) + ((reg.LongValue & 0xF0) >> 4) * 10;
            // Seconds and minutes are padded to two digits by hand. Hours, taken from the low byte
            // of rtchodiny + 1, are not padded, so 7:05:09 is shown rather than 07:05:09.
            if (a_rtcSekundy < 10)
            {
                cassec = "0" + Convert.ToString(a_rtcSekundy);
            }
            else
            {
                cassec = Convert.ToString(a_rtcSekundy);
            }

            //RTCMinuty
            double a_rtcMinuty = ((reg.LongValue & 0x0F00) >> 8) + ((reg.LongValue & 0xF000) >> 12) * 10;
            if (a_rtcMinuty < 10)
            {
                casmin = "0" + Convert.ToString(a_rtcMinuty);
            }
            else
            {
                casmin = Convert.ToString(a_rtcMinuty);
            }

            reg.Update(channel, realadresamoduluUI, rtchodiny + 1);   //RTCHodiny
            double a_rtcHodiny = (reg.LongValue & 0x0F) + ((reg.LongValue & 0xF0) >> 4) * 10;
            TbTime.Text = Convert.ToString(a_rtcHodiny) + ":" + casmin + ":" + cassec;


            reg.Update(channel, realadresamoduluUI, rtcden + 1);      //RTCDen
            // Day of week and month come from the high byte of their registers, and date and year
            // from the low byte. Each is decoded from BCD like the time fields.
            double a_rtcDen = ((reg.LongValue & 0x0F00) >> 8) + ((reg.LongValue & 0xF000) >> 12) * 10;

            reg.Update(channel, realadresamoduluUI, rtcdatum + 1);     //RTCDatum
            double a_rtcDatum = (reg.LongValue & 0x0F) + ((reg.LongValue & 0xF0) >> 4) * 10;

            reg.Update(channel, realadresamoduluUI, rtcmesic + 1);   //RTCMesic
            double a_rtcMesic = ((reg.LongValue & 0x0F00) >> 8) + ((reg.LongValue & 0xF000) >> 12) * 10;

            reg.Update(channel, realadresamoduluUI, rtcrok + 1);     //RTCRok
            double a_rtcRok = (reg.LongValue & 0x0F) + ((reg.LongValue & 0xF0) >> 4) * 10;

            // Day values 1 to 7 map to Monday through Sunday; any other value leaves TbDay as it
            // was.
            if (a_rtcDen == 1)
            {
                TbDay.Text = "Monday";
            }
            else if (a_rtcDen == 2)
            {
                TbDay.Text = "Tuesday";
            }
            else if (a_rtcDen == 3)
            {
                TbDay.Text = "Wednesday";
            }
            else if (a_rtcDen == 4)
            {
                TbDay.Text = "Thursday";
            }
            else if (a_rtcDen == 5)
            {
                TbDay.Text = "Friday";
            }
            else if (a_rtcDen == 6)
            {
                TbDay.Text = "Saturday";
            }
            else if (a_rtcDen == 7)
            {
                TbDay.Text = "Sunday";
            }

            // The date is shown as day.month.year with no padding, where the year is the two BCD
            // digits plus 2000.
            TbDate.Text = Convert.ToString(a_rtcDatum.ToString() + "." + a_rtcMesic.ToString() + ".") + Convert.ToString(2000 + a_rtcRok);
            #endregion

            #region SynchronizeTime
            // While the checkbox is ticked, the synchronize fields follow the PC clock on every
            // tick, and DateTime.Now is read anew for each field. CbSynchronizeDay gets the
            // English DayOfWeek name, such as Monday.
            if (ChbSynchronizePCTime.Checked)
            {
                TbSynchronizeSeconds.Text = DateTime.Now.Second.ToString().PadLeft(2, '0');
                TbSynchronizeMinute.Text = DateTime.Now.Minute.ToString().PadLeft(2, '0');
                TbSynchronizeHour.Text = DateTime.Now.Hour.ToString().PadLeft(2, '0');
                TbSynchronizeHour.Text = DateTime.Now.Hour.ToString();
                TbSynchronizeDaynumber.Text = DateTime.Now.Day.ToString();
                TbSynchronizeMonth.Text = DateTime.Now.Month.ToString();
                TbSynchronizeYear.Text = DateTime.Now.Year.ToString();
                CbSynchronizeDay.Text = System.DateTime.Now.DayOfWeek.ToString();
            }
            #endregion

            #region Pocitadla

            reg.Update(channel, realadresamoduluUI, 205);       //counter DI1
            // Each counter is one byte: register 205 holds DI1 in the low byte and DI2 in the high
            // byte, and register 206 holds PUSH and PIR the same way. For example, 205 = 0x0312
            // shows DI1 as 18 and DI2 as 3. Each register is read twice, once per byte.
            LbCountDI1.Text = (reg.LongValue & 0x00FF).ToString();

            reg.Update(channel, realadresamoduluUI, 205);       //counter DI2
            LbCountDI2.Text = ((reg.LongValue & 0xFF00) >> 8).ToString();

            reg.Update(channel, realadresamoduluUI, 206);       //counter PUSH
            LbCountPUSH.Text = (reg.LongValue & 0x00FF).ToString();

            reg.Update(channel, realadresamoduluUI, 206);       //counter PIR
            LbCountPIR.Text = ((reg.LongValue & 0xFF00) >> 8).ToString();
            #endregion

            reg.Update(channel, realadresamoduluUI, 217);

            // Register 217 is decoded as signed hundredths, the same way as the thermostat
            // temperatures, into its own locals.
            Int64 _alongvalue = (Int16)reg.LongValue;
            double adcislo17 = -1 * Convert.ToDouble(~_alongvalue + 1) / 100;
            TbActualExternalTemp.Text = string.Format("{0:F2}", adcislo17) + "°C";
            popis.Update(channel, realadresamoduluUI, string.Format("{0:F2}", adcislo17), 12);

            // Application.DoEvents processes pending window messages while the lock is still held.
            // Monitor locks are re-entrant for the same thread, so a handler that locks this form
            // during those messages enters at once rather than waiting.
            Application.DoEvents();
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Fixes the window at one size by setting the minimum, maximum and current size to the
        /// same value. FormMain.BorderWidth is added to the width only, and the height is used as
        /// given.
        /// </summary>
        private void ChangeFormSize(int width, int height)
        {
            this.MinimumSize = new System.Drawing.Size(width + Caldelio.FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
        }

        /// <summary>
        /// The two picture-box handlers differ only in the second argument to SetMaskValue: 0xffff
        /// here and 0x0000 in pictureBox1_Click. Both pass 0xffff first and remote1symbols0 third.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            SetMaskValue(0xffff, 0xffff, remote1symbols0);
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            SetMaskValue(0xffff, 0x0000, remote1symbols0);
        }

        /// <summary>
        /// Writes 0x0010 to the item selected by statusMSB, waits one second, reads it back and
        /// reports OK when bit 1024 (0x400) is set. kalibruj runs only after an OK and only if
        /// ChbPt1000 is ticked. Thread.Sleep(1000) blocks the click handler, so the form does not
        /// respond during that second.
        /// </summary>
        private void BtInitialization_Click(object sender, EventArgs e)
        {
            TbInitialization.AppendText("");
            TbInitialization.AppendText("Initializating eeprom...\r\n");
            
            #region zapis
            long longstatusmsb = 0x0010; //status state - initializatio eeprom

            CreateAndRegisterVariables(statusMSB);
            RuntimeValueAttributes runtimeValueAttributes;
            // This read only supplies runtimeValueAttributes for the write; its value is replaced
            // by 0x0010.
            Int64 _longvalue1 = (mStatus.GetInt64(ValueSelection.VALUE, out runtimeValueAttributes, ValueTransformation.Unsigned));
            _longvalue1 = longstatusmsb;
            mStatus.SetInt64Value(ValueSelection.STATUS_ONLY, _longvalue1, runtimeValueAttributes, ValueTransformation.Unsigned);
            mDriver.WriteItem(mStatusItem);

            System.Threading.Thread.Sleep(1000);
            #endregion

            CreateAndRegisterVariables(statusMSB);
            mDriver.UpdateItem(mStatusItem);
            // The value is read with the HEX transformation, turned into a string and parsed back
            // with Convert.ToInt32 before the bit test. A string that Convert.ToInt32 cannot parse
            // throws FormatException here.
            string _status = (mStatus.GetInt64(ValueSelection.VALUE, out runtimeValueAttributes, ValueTransformation.HEX).ToString());
            if ((Convert.ToInt32(_status) & 1024) > 0)
            {
                TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
                if (ChbPt1000.Checked)
                {
                    kalibruj();
                }
            }
            else
            {
                TbInitialization.AppendText("Initialization eeprom: Failed!\r\n");
            }
        }
    }
}
