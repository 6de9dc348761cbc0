/*
 * Reads a controller's temperature, display and serial-port settings through the Modbus driver
 * into the form's text and combo boxes, builds a label table for FormMain.FormResume, and sorts
 * pairs inside the SCHEDULE array. Each read follows the same order: register a variable group on
 * the form, call mDriver.UpdateItem(mStatusItem), then read raw values from m100Variables or
 * mStatus. Signed 16-bit values are shown as hundredths, so a raw 2150 appears as 21.50 and a raw
 * 0xFF38 as -2.00. sortprogram orders seven blocks of six pairs each by the first element of every
 * pair.
 */
namespace Caldelio
{
    using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
    using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
    using ESG.RcWare.SCADA.Runtime.Shared;
    using ESG.RcWare.SCADA.Runtime.Shared.Data;
    using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
    using System;
    using System.Data;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Windows.Forms;

    public partial class FormUIxxx_fw_0206 : Form
    {
        /// <summary>
        /// Builds a 3 by 10 string table and adds it to FormMain.FormResume. Row 0 holds channel,
        /// realadresamoduluUI, the form caption and "10", row 1 holds ten column names, and row 2
        /// is never assigned, so its entries stay null.
        /// </summary>
        private void createresumedata()
        {
            string[,] resumeData = new string[3, 10];
            resumeData[0, 0] = this.channel.ToString();
            resumeData[0, 1] = this.realadresamoduluUI.ToString();
            resumeData[0, 2] = this.Text;
            // "10" matches the number of names set in row 1 below.
            resumeData[0, 3] = "10";
            resumeData[1, 0] = "RELAY1";
            resumeData[1, 1] = "RELAY2";
            resumeData[1, 2] = "RELAY3";
            resumeData[1, 3] = "DI1";
            resumeData[1, 4] = "DI2";
            resumeData[1, 5] = "PUSH";
            resumeData[1, 6] = "SET TEMP";
            resumeData[1, 7] = "ACTUAL TEMP";
            resumeData[1, 8] = "SET RH";
            resumeData[1, 9] = "ACTUAL RH";
            FormMain.FormResume.Add(resumeData);
        }

        /// <summary>
        /// Fills the temperature tab in order: the settemp group, the mintemp group, then settings,
        /// decplaces1, corrtemp and step1 read one at a time through mStatus. The whole method runs
        /// under Monitor on this form. Any other code that locks the same form waits until every
        /// group has been read, so it cannot register a different group between one step's
        /// registration and its reads.
        /// </summary>
        private void readtemperature()
        {
            Monitor.Enter(this);
            try
            {
            // The six m100Variables slots read below hold settemp values only while settemp is the
            // last group registered. The mintemp registration further down reuses the same slots 0
            // to 5.
            this.CreateAndRegisterVariables100(this.settemp, 6);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes attributes;
            // Casting to short sign-extends the low 16 bits. ~x + 1 is -x, and dividing by -100
            // then gives x/100. Example: raw 0xFF38 becomes -200, is negated to 200, and is shown
            // as -2.00. The displayable range is -327.68 to 327.67.
            long setTempRaw = (short) this.m100Variables[0].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            double setTemp = Convert.ToDouble((long) (~setTempRaw + 1L)) / -100.0;
            this.Tb_Temperature_SetTemp.Text = string.Format("{0:F2}", setTemp);
            long dayTempRaw = (short) this.m100Variables[1].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            double dayTemp = Convert.ToDouble((long) (~dayTempRaw + 1L)) / -100.0;
            this.Tb_Temperature_SetDayTemp.Text = string.Format("{0:F2}", dayTemp);
            long nightTempRaw = (short) this.m100Variables[2].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            double nightTemp = Convert.ToDouble((long) (~nightTempRaw + 1L)) / -100.0;
            this.Tb_Temperature_SetNightTemp.Text = string.Format("{0:F2}", nightTemp);
            long outsideTempRaw = (short) this.m100Variables[3].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            double outsideTemp = Convert.ToDouble((long) (~outsideTempRaw + 1L)) / -100.0;
            this.Tb_Temperature_SetOutsideTemp.Text = string.Format("{0:F2}", outsideTemp);
            long dhwTempRaw = (short) this.m100Variables[4].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            double dhwTemp = Convert.ToDouble((long) (~dhwTempRaw + 1L)) / -100.0;
            this.Tb_Temperature_SetDHWTemp.Text = string.Format("{0:F2}", dhwTemp);
            // The heating curve is neither sign-extended nor scaled, so the box shows the raw
            // integer with no decimals.
            long heatingCurve = this.m100Variables[5].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            this.Tb_Temperature_SetHeatingCurve.Text = string.Format("{0:F0}", heatingCurve);
            // Re-registers with mintemp. Slots 0 to 5 now feed the _Min and _Max boxes in pairs,
            // using the same sign extension and division by 100.
            this.CreateAndRegisterVariables100(this.mintemp, 6);
            this.mDriver.UpdateItem(this.mStatusItem);
            long setTempMinRaw = (short) this.m100Variables[0].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            double setTempMin = Convert.ToDouble((long) (~setTempMinRaw + 1L)) / -100.0;
            this.Tb_Temperature_SetTemp_Min.Text = string.Format("{0:F2}", setTempMin);
            long setTempMaxRaw = (short) this.m100Variables[1].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            double setTempMax = Convert.ToDouble((long) (~setTempMaxRaw + 1L)) / -100.0;
            this.Tb_Temperature_SetTemp_Max.Text = string.Format("{0:F2}", setTempMax);
            long outsideTempMinRaw = (short) this.m100Variables[2].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            double outsideTempMin = Convert.ToDouble((long) (~outsideTempMinRaw + 1L)) / -100.0;
            this.Tb_Temperature_SetOutsideTemp_Min.Text = string.Format("{0:F2}", outsideTempMin);
            long outsideTempMaxRaw = (short) this.m100Variables[3].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            double outsideTempMax = Convert.ToDouble((long) (~outsideTempMaxRaw + 1L)) / -100.0;
            this.Tb_Temperature_SetOutsideTemp_Max.Text = string.Format("{0:F2}", outsideTempMax);
            long dhwTempMinRaw = (short) this.m100Variables[4].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            double dhwTempMin = Convert.ToDouble((long) (~dhwTempMinRaw + 1L)) / -100.0;
            this.Tb_Temperature_SetDHWTemp_Min.Text = string.Format("{0:F2}", dhwTempMin);
            long dhwTempMaxRaw = (short) this.m100Variables[5].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            double dhwTempMax = Convert.ToDouble((long) (~dhwTempMaxRaw + 1L)) / -100.0;
            this.Tb_Temperature_SetDHWTemp_Max.Text = string.Format("{0:F2}", dhwTempMax);
            this.CreateAndRegisterVariables(this.settings);
            this.mDriver.UpdateItem(this.mStatusItem);
            // Only bit 0 of the settings word is used: clear shows °C, set shows °F.
            long settingsValue = this.mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            if ((settingsValue & 1L) == 0L)
            {
                this.Cb_Temperature_OperationMode.Text = "°C";
            }
            else
            {
                this.Cb_Temperature_OperationMode.Text = "°F";
            }
            this.CreateAndRegisterVariables(this.decplaces1);
            this.mDriver.UpdateItem(this.mStatusItem);
            settingsValue = this.mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            // decplaces1 packs two fields: bits 0 to 3 feed DecShowPlace and bits 8 to 11 feed
            // DecSetPlace. Only the values 0, 1 and 2 change a box; any other field value leaves
            // its previous text in place. Example: 0x0201 shows 1 and sets 2.
            if ((settingsValue & 15L) == 0L)
            {
                this.Tb_Temperature_DecShowPlace.Text = "0";
            }
            if ((settingsValue & 15L) == 1L)
            {
                this.Tb_Temperature_DecShowPlace.Text = "1";
            }
            if ((settingsValue & 15L) == 2L)
            {
                this.Tb_Temperature_DecShowPlace.Text = "2";
            }
            if ((settingsValue & 0xf00L) == 0L)
            {
                this.Tb_Temperature_DecSetPlace.Text = "0";
            }
            if ((settingsValue & 0xf00L) == 0x100L)
            {
                this.Tb_Temperature_DecSetPlace.Text = "1";
            }
            if ((settingsValue & 0xf00L) == 0x200L)
            {
                this.Tb_Temperature_DecSetPlace.Text = "2";
            }
            this.CreateAndRegisterVariables(this.corrtemp);
            this.mDriver.UpdateItem(this.mStatusItem);
            // Uses the same sign extension and division by 100 as the set temperatures, so raw
            // 0xFFF6 shows -0.10.
            long corrRaw = (short) this.mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            double corr = Convert.ToDouble((long) (~corrRaw + 1L)) / -100.0;
            this.Tb_Temperature_Corr.Text = string.Format("{0:F2}", corr);
            this.CreateAndRegisterVariables(this.step1);
            this.mDriver.UpdateItem(this.mStatusItem);
            // Only the low byte is kept, with no sign extension, so the step ranges from 0.00 to
            // 2.55. A raw 50 shows 0.50.
            settingsValue = this.mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw) & 0xffL;
            double step = Convert.ToDouble(settingsValue) / 100.0;
            this.Tb_Temperature_Step.Text = string.Format("{0:F2}", step);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Reads serialportsettings through mStatus and sets the parity and stop-bit boxes. Unlike
        /// readtemperature, it takes no lock around its register, update and read steps.
        /// </summary>
        private void serialport()
        {
            this.CreateAndRegisterVariables(this.serialportsettings);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes attributes;
            long portSettings = this.mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            // Bit 0 selects Even and bit 1 selects Odd. When both are set, the Odd check runs
            // later and wins. None is chosen only when both bits are clear. Example: 5 gives Even
            // with Two stop bits, and 3 gives Odd with One.
            if ((portSettings & 1L) > 0L)
            {
                this.Cb_Settings_SerialPort_Parity.Text = "Even";
            }
            if ((portSettings & 2L) > 0L)
            {
                this.Cb_Settings_SerialPort_Parity.Text = "Odd";
            }
            if ((portSettings & 3L) == 0L)
            {
                this.Cb_Settings_SerialPort_Parity.Text = "None";
            }
            // Bit 2 alone decides the stop bits: set gives Two, clear gives One.
            if ((portSettings & 4L) > 0L)
            {
                this.Cb_Settings_SerialPort__StopBits.Text = "Two";
            }
            if ((portSettings & 4L) == 0L)
            {
                this.Cb_Settings_SerialPort__StopBits.Text = "One";
            }
        }

        /// <summary>
        /// Bubble-sorts seven consecutive 12-element blocks of SCHEDULE, starting at 54, 66, 78,
        /// 90, 102, 114 and 126. Each block is treated as six pairs, ordered ascending by each
        /// pair's first element, and the second element moves with it. Equal keys are never swapped
        /// because the test is strict, so their order is kept.
        /// </summary>
        private void sortprogram()
        {
            // pass is incremented by both the loop header and the body, so it takes 1, 3, 5, 7 and
            // 9. Those five passes are the n-1 passes bubble sort needs to fully order six pairs.
            for (int pass = 1; pass < 11; pass++)
            {
                // The extra index++ in the body makes index step by 2 through 54, 56, 58, 60 and
                // 62. The last comparison is between the pairs at 62 and 64, reaching element 65.
                for (int index = 0x36; index < 0x40; index++)
                {
                    if (SCHEDULE[index] > SCHEDULE[index + 2])
                    {
                        // Both elements of the two pairs are exchanged, so every time stays next
                        // to its own value.
                        long nextTime = SCHEDULE[index + 2];
                        long nextValue = SCHEDULE[index + 3];
                        SCHEDULE[index + 2] = SCHEDULE[index];
                        SCHEDULE[index] = nextTime;
                        SCHEDULE[index + 3] = SCHEDULE[index + 1];
                        SCHEDULE[index + 1] = nextValue;
                    }
                    index++;
                }
                pass++;
            }
            for (int pass = 1; pass < 11; pass++)
            {
                // Same sort for the block 66 to 77; the keys compared are at even offsets 66
                // through 76.
                for (int index = 0x42; index < 0x4c; index++)
                {
                    if (SCHEDULE[index] > SCHEDULE[index + 2])
                    {
                        long nextTime = SCHEDULE[index + 2];
                        long nextValue = SCHEDULE[index + 3];
                        SCHEDULE[index + 2] = SCHEDULE[index];
                        SCHEDULE[index] = nextTime;
                        SCHEDULE[index + 3] = SCHEDULE[index + 1];
                        SCHEDULE[index + 1] = nextValue;
                    }
                    index++;
                }
                pass++;
            }
            for (int pass = 1; pass < 11; pass++)
            {
                for (int index = 0x4e; index < 0x58; index++)
                {
                    if (SCHEDULE[index] > SCHEDULE[index + 2])
                    {
                        long nextTime = SCHEDULE[index + 2];
                        long nextValue = SCHEDULE[index + 3];
                        SCHEDULE[index + 2] = SCHEDULE[index];
                        SCHEDULE[index] = nextTime;
                        SCHEDULE[index + 3] = SCHEDULE[index + 1];
                        SCHEDULE[index + 1] = nextValue;
                    }
                    index++;
                }
                pass++;
            }
            for (int pass = 1; pass < 11; pass++)
            {
                // The bounds here are written in decimal rather than hex but follow the same
                // pattern, covering elements 90 to 101.
                for (int index = 90; index < 100; index++)
                {
                    if (SCHEDULE[index] > SCHEDULE[index + 2])
                    {
                        long nextTime = SCHEDULE[index + 2];
                        long nextValue = SCHEDULE[index + 3];
                        SCHEDULE[index + 2] = SCHEDULE[index];
                        SCHEDULE[index] = nextTime;
                        SCHEDULE[index + 3] = SCHEDULE[index + 1];
                        SCHEDULE[index + 1] = nextValue;
                    }
                    index++;
                }
                pass++;
            }
            for (int pass = 1; pass < 11; pass++)
            {
                for (int index = 0x66; index < 0x70; index++)
                {
                    if (SCHEDULE[index] > SCHEDULE[index + 2])
                    {
                        long nextTime = SCHEDULE[index + 2];
                        long nextValue = SCHEDULE[index + 3];
                        SCHEDULE[index + 2] = SCHEDULE[index];
                        SCHEDULE[index] = nextTime;
                        SCHEDULE[index + 3] = SCHEDULE[index + 1];
                        SCHEDULE[index + 1] = nextValue;
                    }
                    index++;
                }
                pass++;
            }
            for (int pass = 1; pass < 11; pass++)
            {
                for (int index = 0x72; index < 0x7c; index++)
                {
                    if (SCHEDULE[index] > SCHEDULE[index + 2])
                    {
                        long nextTime = SCHEDULE[index + 2];
                        long nextValue = SCHEDULE[index + 3];
                        SCHEDULE[index + 2] = SCHEDULE[index];
                        SCHEDULE[index] = nextTime;
                        SCHEDULE[index + 3] = SCHEDULE[index + 1];
                        SCHEDULE[index + 1] = nextValue;
                    }
                    index++;
                }
                pass++;
            }
            for (int pass = 1; pass < 11; pass++)
            {
                // The last block spans elements 126 to 137, so SCHEDULE must hold at least 138
                // entries or this comparison throws IndexOutOfRangeException.
                for (int index = 0x7e; index < 0x88; index++)
                {
                    if (SCHEDULE[index] > SCHEDULE[index + 2])
                    {
                        long nextTime = SCHEDULE[index + 2];
                        long nextValue = SCHEDULE[index + 3];
                        SCHEDULE[index + 2] = SCHEDULE[index];
                        SCHEDULE[index] = nextTime;
                        SCHEDULE[index + 3] = SCHEDULE[index + 1];
                        SCHEDULE[index + 1] = nextValue;
                    }
                    index++;
                }
                pass++;
            }
        }
    }
}
