/*
 * Reads live values and settings from one device module and shows them on this form, and also
 * handles menu actions, form resizing and one write path. ReadingTimer_Tick polls numbered
 * registers through a Register object bound to channel and realadresamoduluUC200. It decodes bit
 * flags, signed hundredths, split bytes and BCD clock fields into status-strip and text-box
 * contents, and passes several of the decoded values to a Popis instance by slot index. The
 * per-tab readers each set up a block with CreateAndRegisterVariables100, call
 * mDriver.UpdateItem(mStatusItem), and then read m100Variables by index. Writes go through
 * SetMaskValue, gated by the shared allowwrite flag.
 */
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.Graphs;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using System;
using System.Resources;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Drawing;
using System.Security.Cryptography;
using System.IO.Ports;

namespace Caldelio
{
    public partial class Form_id_0325_fw_0201 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Opens FormRegisterList without blocking, for this module's label, address and channel,
        /// with its final flag false. The settings-file action below differs only by passing true.
        /// </summary>
        private void createRegisterFileToolStripMenuItem_Click(object sender,
            System.EventArgs e)
        {
            FormRegisterList openform;
            openform = new FormRegisterList(frmTransfer, LbModul.Text,
                realadresamoduluUC200, channel, false);
            openform.Show();
        }

        private void openSettingFileToolStripMenuItem_Click(object sender,
            System.EventArgs e)
        {
            FormRegisterList openform;
            openform = new FormRegisterList(frmTransfer, LbModul.Text,
                realadresamoduluUC200, channel, true);
            openform.Show();
        }

        /// <summary>
        /// Re-reads the settings first, then replays both tab-change handlers so that whichever
        /// tabs are currently selected reload their contents after readsettings has run.
        /// </summary>
        private void refreshToolStripMenuItem_Click(object sender,
            System.EventArgs e)
        {
            readsettings();

            tabControl1_SelectedIndexChanged(sender, e);
            tabControl2_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Expands the form to full width. For the service user the second ChangeFormSize replaces
        /// the 720×515 size with a taller 720×630 and shows the initialization group box.
        /// </summary>
        private void PbMaxSize_Click(object sender, System.EventArgs e)
        {
            ChangeFormSize(720, 515);
            PbMaxSize.Visible = false;
            PbMinSize.Visible = true;
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(720, 630);
                GbInitialization.Visible = true;
            }
        }

        /// <summary>
        /// Always hides the initialization group, so it cannot stay visible after a service user
        /// shrinks the form back to the narrow layout.
        /// </summary>
        private void PbMinSize_Click(object sender, System.EventArgs e)
        {
            ChangeFormSize(310, 515);
            PbMinSize.Visible = false;
            PbMaxSize.Visible = true;
            GbInitialization.Visible = false;
        }

        /// <summary>
        /// Runs the whole live-status refresh on each tick. One Register object, created on
        /// register 3 and then moved with Update, carries each value in turn, so every read must
        /// use registername.LongValue before the next Update overwrites it. A second Register on
        /// register 2 is used only for the INIT bit. Values mirrored to the Popis instance go to
        /// fixed slots 0–2 and 4–8: "1" or "0" for bits, and the formatted number otherwise.
        /// </summary>
        private void ReadingTimer_Tick(object sender, System.EventArgs e)
        {
            Register registername = new Register(channel, realadresamoduluUC200, 3);
            Register init = new Register(channel, realadresamoduluUC200, 2);
            Popis registers = new Popis();

            // The connection indicator depends only on the error flag of this first read of
            // register 3.
            if (registername.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }

            // Register 2 bit 8 drives the INIT indicator and register 3 bit 15 COMMISSIONING; the
            // two are tested separately, so both can show at once.
            if ((init.LongValue & 0x0100) == 0)
            {
                toolStripStatusINIT.Visible = false;
            }
            else
            {
                toolStripStatusINIT.Visible = true;
            }

            if ((registername.LongValue & (1 << 15)) > 0)
            {
                toolStripStatusCOMMISSIONING.Visible = true;
            }
            else
            {
                toolStripStatusCOMMISSIONING.Visible = false;
            }

            // Register 4 is stored in the uptime field through Convert.ToInt32, which throws
            // OverflowException if the value is outside the Int32 range. The uptime text on the
            // status strip comes from registers 1000 and 1001 instead.
            registername.Update(channel, realadresamoduluUC200, 4);
            uptime = Convert.ToInt32(registername.LongValue);

            // Register 7 holds the input and output states. Bit 8 lights DI1, bit 9 lights DI2 and
            // bit 0 lights the heating output, and each one also writes "1" or "0" to slot 0, 1 or
            // 2 respectively.
            registername.Update(channel, realadresamoduluUC200, 7);

            if ((registername.LongValue & 0x0100) > 0)
            {
                btdi1.BackColor = Color.LightGreen;
                registers.Update(channel, realadresamoduluUC200, "1", 0);
            }
            else
            {
                btdi1.BackColor = Color.Empty;
                registers.Update(channel, realadresamoduluUC200, "0", 0);
            }

            if ((registername.LongValue & 0x0200) > 0)
            {
                btdi2.BackColor = Color.LightGreen;
                registers.Update(channel, realadresamoduluUC200, "1", 1);
            }
            else
            {
                btdi2.BackColor = Color.Empty;
                registers.Update(channel, realadresamoduluUC200, "0", 1);
            }

            if ((registername.LongValue & 0x01) > 0)
            {
                btoutheat.BackColor = Color.LightGreen;
                registers.Update(channel, realadresamoduluUC200, "1", 2);
            }
            else
            {
                btoutheat.BackColor = Color.Empty;
                registers.Update(channel, realadresamoduluUC200, "0", 2);
            }

            // Register 8 packs two signed percentages, with heating in the low byte. Casting that
            // byte to sbyte makes 0xF6 show as -10% and 0x1E as 30%.
            registername.Update(channel, realadresamoduluUC200, 8);
            long hpid = (short)registername.LongValue & 0xFF;
            sbyte hpid1 = (sbyte)hpid;
            
           TbPIDHeat.Text = Convert.ToString(hpid1) + "%";
            registers.Update(channel, realadresamoduluUC200,
                Convert.ToString(hpid1), 4);

            // The same register is read again for cooling. The high byte is masked, shifted down
            // by 8 and cast to sbyte, so a raw 0xF600 gives 0xF6 and shows -10%.
            registername.Update(channel, realadresamoduluUC200, 8);
            long cpid = (short)registername.LongValue & 0xFF00;
            cpid >>= 8;
            sbyte cpid1 = (sbyte)cpid;
            
            TbPIDCool.Text = Convert.ToString(cpid1) + "%";
            registers.Update(channel, realadresamoduluUC200,
                Convert.ToString(cpid1), 5);

            // Temperatures are signed hundredths of a degree. The (short) cast sign-extends the
            // 16-bit value, ~x + 1 negates it, and dividing by -100 negates it again, so the net
            // result is x / 100. Raw 2150 shows 21.50°C and raw 0xFFCE (-50) shows -0.50°C.
            // Registers 13, 14, 21 and 22 decode the same way.
            registername.Update(channel, realadresamoduluUC200, 12);
            long settempcor = (short)registername.LongValue;
            double sTempCorr = Convert.ToDouble(~settempcor + 1) / -100;
            TbSetTempCorr.Text = String.Format("{0:F2}", sTempCorr) + "°C";

            registername.Update(channel, realadresamoduluUC200, 13);
            long sethtempday = (short)registername.LongValue;
            double heatSetpoint = Convert.ToDouble(~sethtempday + 1) / -100;
            TbSetptHeat.Text = String.Format("{0:F2}", heatSetpoint) + "°C";

            registername.Update(channel, realadresamoduluUC200, 14);
            long setctempday = (short)registername.LongValue;
            double coolSetpoint = Convert.ToDouble(~setctempday + 1) / -100;
            TbSetptCool.Text = String.Format("{0:F2}", coolSetpoint) + "°C";

            // The actual and outside temperatures also go to slots 6 and 7, using the same
            // two-decimal string shown in the text box.
            registername.Update(channel, realadresamoduluUC200, 21);
            long actualtemp = (short)registername.LongValue;
            double actualTemperature = Convert.ToDouble(~actualtemp + 1) / -100;
            TbActTemp.Text = String.Format("{0:F2}", actualTemperature) + "°C";
            registers.Update(channel, realadresamoduluUC200,
                String.Format("{0:F2}", actualTemperature), 6);

            registername.Update(channel, realadresamoduluUC200, 22);
            long outsidetemp = (short)registername.LongValue;
            double outsideTemperature = Convert.ToDouble(~outsidetemp + 1) / -100;
            TbOutsideTemp.Text = String.Format("{0:F2}", outsideTemperature) + "°C";
            registers.Update(channel, realadresamoduluUC200,
                String.Format("{0:F2}", outsideTemperature), 7);

            // Bits 0, 1 and 2 of register 25 select the mode text in that order of priority. If
            // none of them is set, the previous text stays.
            registername.Update(channel, realadresamoduluUC200, 25);
            if ((registername.LongValue & 0x01) > 0)       
            {
                TbActMode.Text = "Comfort/Day";
            }        
            else if ((registername.LongValue & 0x02) > 0)  
            {
                TbActMode.Text = "Precomfort/Night";
            }
            else if ((registername.LongValue & 0x04) > 0)  
            {
                TbActMode.Text = "Economy/Depress";
            }

            // Bit 4 or bit 5 of register 29 shows the output info icon and label. Both are hidden
            // only when both bits are clear.
            registername.Update(channel, realadresamoduluUC200, 29);
            if (((registername.LongValue & 0x0010) > 0) |      
            ((registername.LongValue & 0x0020) > 0))          
            {
                PbOutInfo.Visible = true;
                LbOutInfo.Visible = true;
            }
            else
            {
                PbOutInfo.Visible = false;
                LbOutInfo.Visible = false;
            }

            // Clock fields are BCD with two digits per byte: the low nibble is the units and the
            // high nibble the tens. In register 49 the low byte is seconds and the high byte
            // minutes, so raw 0x3759 gives 59 seconds and 37 minutes.
            registername.Update(channel, realadresamoduluUC200, 49);
            double Cassec = (registername.LongValue & 0x0F) +
            ((registername.LongValue & 0xF0) >> 4) * 10;

            if (Cassec < 10)
            {
                // Values below 10 get a leading "0" through string concatenation, so 5 becomes
                // "05" in the displayed time.
                cassec = System.Convert.ToString("0" + Cassec);
            }
            else
            {
                cassec = Convert.ToString(Cassec);
            }

            double Casmin = ((registername.LongValue & 0x0F00) >> 8) +
            ((registername.LongValue & 0xF000) >> 12) * 10;

            if (Casmin < 10)
            {
                casmin = System.Convert.ToString("0" + Casmin);
            }
            else
            {
                casmin = Convert.ToString(Casmin);
            }

            // The low byte of register 50 is the hour, shown without padding, so 0x09 gives "9:"
            // before the minutes and seconds. Its high byte, decoded into caday, is the
            // day-of-week number.
            registername.Update(channel, realadresamoduluUC200, 50);
            double rtctime = (registername.LongValue & 0x0F) +
                ((registername.LongValue & 0xF0) >> 4) * 10;
            TbRTCTime.Text = System.Convert.ToString(rtctime) + ":" + casmin + ":" + cassec;

            double caday = ((registername.LongValue & 0x0F00) >> 8) +
            ((registername.LongValue & 0xF000) >> 12) * 10;

            // Register 51 holds the day of month in its low byte and the month in its high byte.
            // The low byte of register 52 is a year offset that is added to 2000 when the date is
            // shown.
            registername.Update(channel, realadresamoduluUC200, 51);
            double rtcdate = (registername.LongValue & 0x0F) +
                ((registername.LongValue & 0xF0) >> 4) * 10;

            double rtcmonth = ((registername.LongValue & 0x0F00) >> 8) +
                ((registername.LongValue & 0xF000) >> 12) * 10;

            registername.Update(channel, realadresamoduluUC200, 52);
            double rtcyear = (registername.LongValue & 0x0F) +
                ((registername.LongValue & 0xF0) >> 4) * 10;

            // Day numbers 1 to 7 map to Monday through Sunday. Any other value leaves the previous
            // day name in place.
            if (caday == 1)
            {
                TbRTCDay.Text = "Monday";
            }
            else if (caday == 2)
            {
                TbRTCDay.Text = "Tuesday";
            }
            else if (caday == 3)
            {
                TbRTCDay.Text = "Wednesday";
            }
            else if (caday == 4)
            {
                TbRTCDay.Text = "Thursday";
            }
            else if (caday == 5)
            {
                TbRTCDay.Text = "Friday";
            }
            else if (caday == 6)
            {
                TbRTCDay.Text = "Saturday";
            }
            else if (caday == 7)
            {
                TbRTCDay.Text = "Sunday";
            }
            // The date is shown as day.month.year without zero padding, so day 5 and month 3 give
            // "5.3." followed by the four-digit year.
            TbRTCDate.Text = Convert.ToString(rtcdate.ToString() + "." +
                rtcmonth.ToString() + ".") + Convert.ToString(2000 + rtcyear);

            // While the sync box is checked, the PC clock is copied into the synchronization
            // fields on every tick. Hour, minute and second are padded to two digits; day, month
            // and year are not. The weekday uses the English enum name from DayOfWeek.
            if (ChbSynchronizePCTime.Checked)
            {
                TbSynchronizeSeconds.Text = DateTime.Now.Second.ToString().PadLeft(2, '0');
                TbSynchronizeMinute.Text = DateTime.Now.Minute.ToString().PadLeft(2, '0'); ;
                TbSynchronizeHour.Text = DateTime.Now.Hour.ToString().PadLeft(2, '0');
                TbSynchronizeDaynumber.Text = DateTime.Now.Day.ToString();
                TbSynchronizeMonth.Text = DateTime.Now.Month.ToString();
                TbSynchronizeYear.Text = DateTime.Now.Year.ToString();
                CbSynchronizeDay.Text = DateTime.Now.DayOfWeek.ToString();
            }

            // Register 140 is relative humidity in hundredths of a percent. It is not cast to
            // short, so it is not sign-extended: 4550 shows 45.50%, and the same string goes to
            // slot 8.
            registername.Update(channel, realadresamoduluUC200, 140);
            long rh = registername.LongValue;
            double rhtest = Convert.ToDouble(rh) / 100;
            TbActualRH.Text = String.Format("{0:F2}", rhtest) + "%";
            registers.Update(channel, realadresamoduluUC200,
                String.Format("{0:F2}", rhtest), 8);

            // The uptime count is split over two registers: 1000 is the low word and 1001 the high
            // word, shifted left 16 and added. A high word of 1 and a low word of 2 give 65538.
            registername.Update(channel, realadresamoduluUC200, 1000);
            long uptimeL = registername.LongValue;

            registername.Update(channel, realadresamoduluUC200, 1001);
            long uptimeH = registername.LongValue << 16;

            toolStripStatusUPTIME.Text = "Uptime: " + Convert.ToString(uptimeL + uptimeH);

        }

        /// <summary>
        /// Maps the chosen baud-rate text to a code from 0x0A (1200) to 0x11 (115200) and passes it
        /// to SetMaskValue in the high byte, with mask 0xFF00 and target 3. For example, 9600 gives
        /// 0x0D and the value 0x0D00. Nothing is written while allowwrite is false, so code can
        /// fill the combo box without sending anything. Text that matches no entry leaves br at its
        /// previous value, and that value is passed on.
        /// </summary>
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbBaudrate.Text == "1200")
                {
                    br = 0x0A; 
                }
                if (CbBaudrate.Text == "2400")
                {
                    br = 0x0b; 
                }
                if (CbBaudrate.Text == "4800")
                {
                    br = 0x0C; 
                }
                if (CbBaudrate.Text == "9600")
                {
                    br = 0x0D; 
                }
                if (CbBaudrate.Text == "19200")
                {
                    br = 0x0e; 
                }
                if (CbBaudrate.Text == "38400")
                {
                    br = 0x0F;
                }
                if (CbBaudrate.Text == "57600")
                {
                    br = 0x10; 
                }
                if (CbBaudrate.Text == "115200")
                {
                    br = 0x11;
                }
                ushort maskvalue = (ushort)(br << 8);
                SetMaskValue(0xff00, maskvalue, 3);                             
                CbBaudrate.BackColor = SystemColors.Window;
            }
        }

        /// <summary>
        /// Setting the minimum and maximum to the same size locks the form at that size.
        /// FormMain.BorderWidth is added to the width only, and the height is used as given.
        /// </summary>
        private void ChangeFormSize(int width, int height)
        {

            this.MinimumSize = new System.Drawing.Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            Size = this.MinimumSize;
        }

        /// <summary>
        /// Passes mask 0x0001 and value 0x0001 with target 2 to SetMaskValue, so only bit 0 is
        /// addressed.
        /// </summary>
        private void iniceprom()
        {
            SetMaskValue(0x0001, 0x0001, 2);
        }
        /// <summary>
        /// Fills the temperature tab from two blocks, each read as signed 16-bit hundredths shown
        /// without a unit, so raw 2150 shows "21.50". The first block gives the temperature
        /// correction at index 0 and the six heating and cooling setpoints at indices 3 to 8.
        /// </summary>
        private void temperature()
        {
            // Every reader here calls CreateAndRegisterVariables100 and then
            // mDriver.UpdateItem(mStatusItem) before reading m100Variables with LastKnownValue.
            // Index 0 therefore means a different value after each new block is set up.
            CreateAndRegisterVariables100(11, 9);
            mDriver.UpdateItem(mStatusItem);
            long setptempcorr =
                (short)((CommunicationVariable)m100Variables[0]).GetInt64(
                ValueSelection.LastKnownValue, out RuntimeValueAttributes attributes01);
            double setptempcorrval = Convert.ToDouble(setptempcorr) / 100;
            Tb_Temperature_SetTempCorrection.Text = String.Format("{0:F2}",
                setptempcorrval);

            long setptempheatdaymode =
                (short)((CommunicationVariable)m100Variables[3]).GetInt64(
                ValueSelection.LastKnownValue, out RuntimeValueAttributes attributes04);
            double setptempheatdayval = Convert.ToDouble(setptempheatdaymode) / 100;
            Tb_Temperature_SetDayHeatingTemp.Text = String.Format("{0:F2}",
                setptempheatdayval);

            long setptempheatnightmode =
                (short)((CommunicationVariable)m100Variables[4]).GetInt64(
                ValueSelection.LastKnownValue, out RuntimeValueAttributes attributes05);
            double setptempheatnightval = Convert.ToDouble(setptempheatnightmode) / 100;
            Tb_Temperature_SetNightHeatingTemp.Text = String.Format("{0:F2}",
                setptempheatnightval);

            long setptempheatdepressitonmode =
                (short)((CommunicationVariable)m100Variables[5]).GetInt64(
                ValueSelection.LastKnownValue, out RuntimeValueAttributes attributes06);
            double setptempheatdepressitonval = Convert.ToDouble(setptempheatdepressitonmode) / 100;
            Tb_Temperature_SetDepressionHeatingTemp.Text = String.Format("{0:F2}",
                setptempheatdepressitonval);

            long setptempcooldaymode =
                (short)((CommunicationVariable)m100Variables[6]).GetInt64(
                ValueSelection.LastKnownValue, out RuntimeValueAttributes attributes07);
            double setptempcooldayval = Convert.ToDouble(setptempcooldaymode) / 100;
            Tb_Temperature_SetDayCoolingTemp.Text = String.Format("{0:F2}",
                setptempcooldayval);

            long setptempcoolnightmode =
                (short)((CommunicationVariable)m100Variables[7]).GetInt64(
                ValueSelection.LastKnownValue, out RuntimeValueAttributes attributes08);
            double setptempcoolnightval = Convert.ToDouble(setptempcoolnightmode) / 100;
            Tb_Temperature_SetNightCoolingTemp.Text = String.Format("{0:F2}",
                setptempcoolnightval);

            long setptempcooldepressionmode =
                (short)((CommunicationVariable)m100Variables[8]).GetInt64(
                ValueSelection.LastKnownValue, out RuntimeValueAttributes attributes09);
            double setptempcooldepressionmodeval = Convert.ToDouble(setptempcooldepressionmode) / 100;
            Tb_Temperature_SetDepressionCoolingTemp.Text = String.Format("{0:F2}",
                setptempcooldepressionmodeval);

            // The second block, set up with 32 and 7, holds the relative correction limits and the
            // user setting limits at indices 0 to 3.
            CreateAndRegisterVariables100(32, 7);
            mDriver.UpdateItem(mStatusItem);
            long minreltempcor =
                (short)((CommunicationVariable)m100Variables[0]).GetInt64(
                ValueSelection.LastKnownValue, out RuntimeValueAttributes attributes10);
            // Only this value is divided by -100, so its sign is flipped for display: raw 150
            // shows "-1.50" and raw -150 shows "1.50". The text shown is also kept in
            // valueminreltempcorr, as the maximum's text is kept in valuemaxreltempcorr.
            double minreltempcorval = Convert.ToDouble(minreltempcor) / -100;
            Tb_Temperature_MinRelativeTempCorrection.Text = String.Format("{0:F2}",
                minreltempcorval);
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;

            long maxreltempcor =
                (short)((CommunicationVariable)m100Variables[1]).GetInt64(
                ValueSelection.LastKnownValue, out RuntimeValueAttributes attributes11);
            double maxreltempcorval = Convert.ToDouble(maxreltempcor) / 100;
            Tb_Temperature_MaxRelativeTempCorrection.Text = String.Format("{0:F2}",
                maxreltempcorval);
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;

            long minsettingstemp =
                (short)((CommunicationVariable)m100Variables[2]).GetInt64(
                ValueSelection.LastKnownValue, out RuntimeValueAttributes attributes12);
            double minsettingstempval = Convert.ToDouble(minsettingstemp) / 100;
            Tb_Temperature_MinUserSettingsTemp.Text = String.Format("{0:F2}",
                minsettingstempval);

            long maxsettingstemp =
                (short)((CommunicationVariable)m100Variables[3]).GetInt64(
                ValueSelection.LastKnownValue, out RuntimeValueAttributes attributes13);
            double maxsettingstempval = Convert.ToDouble(maxsettingstemp) / 100;
            Tb_Temperature_MaxUserSettingsTemp.Text = String.Format("{0:F2}",
                maxsettingstempval);
        }

        /// <summary>
        /// Reads a block of two values set up with 9 and 2. Bits 1, 2 and 5 of the first value tick
        /// the manual overheat, overcool and change-over boxes. The second value packs the manual
        /// heat value in its low byte and the cool value in its high byte, so 0x1432 gives 50 and
        /// 20. Neither value is cast to short.
        /// </summary>
        private void outputs()
        {
            CreateAndRegisterVariables100(9, 2);
            mDriver.UpdateItem(mStatusItem);
            long value =
                ((CommunicationVariable)m100Variables[0]).GetInt64(        
                ValueSelection.LastKnownValue, out RuntimeValueAttributes attributes01);

            if ((value & (1 << 1)) > 0)      
            {
                ChbManualOverheat.Checked = true;
            }
            else
            {
                ChbManualOverheat.Checked = false;
            }

            if ((value & (1 << 2)) > 0)     
            {
                ChbManualOverCool.Checked = true;
            }
            else
            {
                ChbManualOverCool.Checked = false;
            }

            if ((value & (1 << 5)) > 0)      
            {
                ChbManualChangeOver.Checked = true;
            }
            else
            {
                ChbManualChangeOver.Checked = false;
            }

            value =
                ((CommunicationVariable)m100Variables[1]).GetInt64(       
                ValueSelection.LastKnownValue, out RuntimeValueAttributes attributes02);

            Tb_Outputs_ManualOverHeat_Value.Text = Convert.ToString(value & 0xFF);         
            Tb_Outputs_ManualOverCool_Value.Text = Convert.ToString((value & 0xFF00) >> 8); 
        }
        /// <summary>
        /// Decodes one value from the block set up with 4 and 1 into parity and stop bits: bit 0
        /// means Even and bit 4 means Mark.
        /// </summary>
        private void serialport()
        {
            CreateAndRegisterVariables100(4, 1);
            mDriver.UpdateItem(mStatusItem);
            long serport =
                ((CommunicationVariable)m100Variables[0]).GetInt64(       
                ValueSelection.LastKnownValue, out RuntimeValueAttributes attributes01);

            // Parity checks run in order, so Mark wins over Even when both bits are set, and None
            // applies when neither parity bit is set.
            if ((serport & 0x01) > 0)          
            {
                CbSerialPortSettingsParity.Text = "Even";
            }
            if ((serport & (1 << 4)) > 0)       
            {
                CbSerialPortSettingsParity.Text = "Mark";
            }
            if ((serport & 0x11) == 0)          
            {
                CbSerialPortSettingsParity.Text = "None";
            }
            // Stop bits depend only on bit 1, so exactly one of the two assignments runs: set
            // gives Two and clear gives One.
            if ((serport & 0x02) > 0)           
            {
                CbSerialPortSettingsStopBits.Text = "Two";
            }
            if ((serport & 0x02) == 0)         
            {
                CbSerialPortSettingsStopBits.Text = "One";
            }
        }
        /// <summary>
        /// Updates the presence-mode radio buttons and their icons in two passes that use the same
        /// bit layout. Bit 0 is Day/Comfort, bit 1 Night/Precomfort, bit 2 Depression/Economy, bit
        /// 3 Auto and bit 4 Party. The value from the block set up with 45 decides what is enabled.
        /// The value from the block set up with 22 decides what is checked, so a mode can be shown
        /// checked while it is disabled.
        /// </summary>
        private void setmodes()
        {
            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);
            long usermodes =
                ((CommunicationVariable)m100Variables[0]).GetInt64(
                ValueSelection.LastKnownValue, out RuntimeValueAttributes attributes01);

            if ((usermodes & 0x0001) > 0)
            {
                Rb_PresenceMode_SET_Day.Enabled = true;
                pictureBox29.Enabled = true;
                pictureBox28.Enabled = true;
                pictureBox30.Enabled = true;
                Rb_PresenceMode_SET_Comfort.Enabled = true;
                pictureBox4.Enabled = true;
                pictureBox1.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Day.Enabled = false;
                pictureBox29.Enabled = false;
                pictureBox28.Enabled = false;
                pictureBox30.Enabled = false;
                Rb_PresenceMode_SET_Comfort.Enabled = false;
                pictureBox4.Enabled = false;
                pictureBox1.Enabled = false;
            }
            if ((usermodes & 0x0002) > 0)
            {
                Rb_PresenceMode_SET_Night.Enabled = true;
                pictureBox27.Enabled = true;
                pictureBox26.Enabled = true;
                pictureBox20.Enabled = true;
                Rb_PresenceMode_SET_Precomfort.Enabled = true;
                pictureBox3.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Night.Enabled = false;
                pictureBox27.Enabled = false;
                pictureBox26.Enabled = false;
                pictureBox20.Enabled = false;
                Rb_PresenceMode_SET_Precomfort.Enabled = false;
                pictureBox3.Enabled = false;
            }
            if ((usermodes & 0x0004) > 0)
            {
                Rb_PresenceMode_SET_Depression.Enabled = true;
                pictureBox9.Enabled = true;
                Rb_PresenceMode_SET_Economy.Enabled = true;
                pictureBox2.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Depression.Enabled = false;
                pictureBox9.Enabled = false;
                Rb_PresenceMode_SET_Economy.Enabled = false;
                pictureBox2.Enabled = false;
            }
            if ((usermodes & 0x0008) > 0)
            {
                Rb_PresenceMode_SET_Auto.Enabled = true;
                pictureBox8.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Enabled = false;
                pictureBox8.Enabled = false;
            }
            if ((usermodes & 0x0010) > 0)
            {
                Rb_PresenceMode_SET_Party.Enabled = true;
                pictureBox7.Enabled = true;
                pictureBox6.Enabled = true;
                pictureBox5.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Party.Enabled = false;
                pictureBox7.Enabled = false;
                pictureBox6.Enabled = false;
                pictureBox5.Enabled = false;
            }

            // usermodes is overwritten here with the value from the second block, after the enable
            // pass has finished with it.
            CreateAndRegisterVariables100(22, 1);
            mDriver.UpdateItem(mStatusItem);
            usermodes =
                ((CommunicationVariable)m100Variables[0]).GetInt64(
                ValueSelection.LastKnownValue, out RuntimeValueAttributes attributes02);

            if ((usermodes & 0x0001) > 0)             
            {
                Rb_PresenceMode_SET_Comfort.Checked = true;
                Rb_PresenceMode_SET_Day.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Comfort.Checked = false;
                Rb_PresenceMode_SET_Day.Checked = false;
            }
            if ((usermodes & 0x0002) > 0)                 
            {
                Rb_PresenceMode_SET_Precomfort.Checked = true;
                Rb_PresenceMode_SET_Night.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Precomfort.Checked = false;
                Rb_PresenceMode_SET_Night.Checked = false;
            }
            if ((usermodes & 0x0004) > 0)                   
            {
                Rb_PresenceMode_SET_Economy.Checked = true;
                Rb_PresenceMode_SET_Depression.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Economy.Checked = false;
                Rb_PresenceMode_SET_Depression.Checked = false;
            }
            if ((usermodes & 0x0008) > 0)                 
            {
                Rb_PresenceMode_SET_Auto.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Checked = false;
            }
            if ((usermodes & 0x0010) > 0)
            {
                Rb_PresenceMode_SET_Party.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Party.Checked = false;
            }
        }
        /// <summary>
        /// Reads the same block as the enable pass in setmodes, but shows each bit as a ticked
        /// allowed-mode check box. Comfort/Day, Night/Precomfort and Depression/Economy are paired
        /// in the same way.
        /// </summary>
        private void allowedmodes()
        {
            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);

            long usermodes =
                ((CommunicationVariable)m100Variables[0]).GetInt64(
                ValueSelection.LastKnownValue, out RuntimeValueAttributes attributes01);

            if ((usermodes & 0x0001) > 0)            
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = true;
                Chb_PresenceMode_Allowed_Day.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = false;
                Chb_PresenceMode_Allowed_Day.Checked = false;
            }
            if ((usermodes & 0x0002) > 0)           
            {
                Chb_PresenceMode_Allowed_Night.Checked = true;
                Chb_PresenceMode_Allowed_Precomfort.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Night.Checked = false;
                Chb_PresenceMode_Allowed_Precomfort.Checked = false;
            }
            if ((usermodes & 0x0004) > 0)           
            {
                Chb_PresenceMode_Allowed_Depression.Checked = true;
                Chb_PresenceMode_Allowed_Economy.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Depression.Checked = false;
                Chb_PresenceMode_Allowed_Economy.Checked = false;
            }
            if ((usermodes & 0x0008) > 0)          
            {
                Chb_PresenceMode_Allowed_Auto.Checked = true;    
            }
            else
            {
                Chb_PresenceMode_Allowed_Auto.Checked = false;
            }
            if ((usermodes & 0x0010) > 0)        
            {
                Chb_PresenceMode_Allowed_Party.Checked = true; 
            }
            else
            {
                Chb_PresenceMode_Allowed_Party.Checked = false;
            }
        }
        /// <summary>
        /// The block set up with 44 says which settings may be edited. Bits 0 to 8 and bit 10 each
        /// tick one box, and any other bit is ignored. For example, 0x0183 ticks temperature
        /// correction, day temperature, time and presence mode.
        /// </summary>
        private void allowedoperationsmodes()
        {
            CreateAndRegisterVariables100(44, 1);
            mDriver.UpdateItem(mStatusItem);

            long allowedmodes =
                ((CommunicationVariable)m100Variables[0]).GetInt64(
                ValueSelection.LastKnownValue, out RuntimeValueAttributes attributes01);

            if ((allowedmodes & 0x0001) > 0)           
            {
                Chb_EditModes_TempCorrection.Checked = true;
            }
            else
            {
                Chb_EditModes_TempCorrection.Checked = false;
            }
            if ((allowedmodes & 0x0002) > 0)
            {
                Chb_EditModes_DayTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_DayTemp.Checked = false;
            }
            if ((allowedmodes & 0x0004) > 0)
            {
                Chb_EditModes_NightTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_NightTemp.Checked = false;
            }
            if ((allowedmodes & 0x0008) > 0)
            {
                Chb_EditModes_DepressTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_DepressTemp.Checked = false;
            }
            if ((allowedmodes & 0x0010) > 0)          
            {
                Chb_EditModes_CoolingDayTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingDayTemp.Checked = false;
            }
            if ((allowedmodes & 0x0020) > 0)
            {
                Chb_EditModes_CoolingNightTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingNightTemp.Checked = false;
            }
            if ((allowedmodes & 0x0040) > 0)
            {
                Chb_EditModes_CoolingDepressTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingDepressTemp.Checked = false;
            }
            if ((allowedmodes & 0x0080) > 0)         
            {
                Chb_EditModes_Time.Checked = true;
            }
            else
            {
                Chb_EditModes_Time.Checked = false;
            }
            if ((allowedmodes & 0x0100) > 0)        
            {
                Chb_EditModes_PresenceMode.Checked = true;
            }
            else
            {
                Chb_EditModes_PresenceMode.Checked = false;
            }
            if ((allowedmodes & 0x0400) > 0)        
            {
                Chb_EditModes_TimeProgram.Checked = true;
            }
            else
            {
                Chb_EditModes_TimeProgram.Checked = false;
            }
        }

        /// <summary>
        /// Clears allowwrite while the group boxes are switched, then restores the earlier value
        /// instead of forcing true. Any handler that checks allowwrite and runs during this update
        /// skips its write, and a caller that had already cleared the flag keeps it cleared.
        /// </summary>
        private void presencemode()
        {
            bool previousAllowWrite = allowwrite;
            allowwrite = false;
            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);
            long setmode =
                ((CommunicationVariable)m100Variables[0]).GetInt64(
                ValueSelection.LastKnownValue, out RuntimeValueAttributes attributes01);
            // When bit 0 of the mode value is set, groupBox10 and groupBox13 are enabled and
            // groupBox9 and groupBox12 are disabled. When it is clear, the pairs swap, so exactly
            // one box of each pair is usable.
            if ((setmode & 0x01) > 0)
            {
                groupBox10.Enabled = true;
                groupBox9.Enabled = false;
                groupBox13.Enabled = true;
                groupBox12.Enabled = false;
            }
            else
            {
                groupBox9.Enabled = true;
                groupBox10.Enabled = false;
                groupBox12.Enabled = true;
                groupBox13.Enabled = false;
            }
            allowwrite = previousAllowWrite;
        }

        /// <summary>
        /// Reads the same block as presencemode. Bits 8 and 9 set the regulation choice for DI1 and
        /// DI2. Bits 10 and 11 select normally open when set and normally close when clear.
        /// </summary>
        private void inputss()
        {
            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);
            long inputs =
                ((CommunicationVariable)m100Variables[0]).GetInt64(        
                ValueSelection.LastKnownValue, out RuntimeValueAttributes attributes01);
            if ((inputs & (1 << 8)) > 0)
            {
                CbInputsDI1regulationDI1.Text = "Regulation enable";
            }
            else
            {
                CbInputsDI1regulationDI1.Text = "Regulation disable";
            }
            if ((inputs & (1 << 9)) > 0)
            {
                CbInputsDI1regulationDI2.Text = "Regulation enable";
            }
            else
            {
                CbInputsDI1regulationDI2.Text = "Regulation disable";
            }
            if ((inputs & (1 << 10)) > 0)
            {
                CbInputsNormalStateDI1.Text = "Normally open";
            }
            else
            {
                CbInputsNormalStateDI1.Text = "Normally close";
            }
            if ((inputs & (1 << 11)) > 0)
            {
                CbInputsNormalStateDI2.Text = "Normally open";
            }
            else
            {
                CbInputsNormalStateDI2.Text = "Normally close";
            }
        }
    }
}
