/*
 * Polls the module's registers over the shared channel on each timer tick and turns them into
 * status-bar flags, input and output colours, PID percentages, temperatures, mode text, RTC time
 * and date, and uptime. It also pushes selected values to Popis by index. Menu handlers open
 * FormRegisterList or reload settings and the visible tab pages. The size buttons switch between a
 * narrow and a wide fixed layout. The baudrate handler and iniceprom write masked bits back
 * through SetMaskValue, to the same channel and module address realadresamoduluUC200.
 */
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using System;
using System.Windows.Forms;
using System.Drawing;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using System.Xml.Serialization;
using ESG.RcWare.SCADA.Runtime;
using System.Resources;


namespace Caldelio
{
    public partial class FormUC102BL_fw_0200 : Form
    {
        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The final false argument is the only difference from the open-setting-file handler,
            // which passes true.
            FormRegisterList form = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluUC200, channel, false);
            form.Show();
        }
        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList form = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluUC200, channel, true);
            form.Show();
        }
        //**************************** OBDRZENI NASTAVENI REGISTRU ************************************************
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Settings are reloaded first so that the two tab handlers, called next with the same
            // sender and arguments, repaint their pages from fresh values.
            readsettings();
            tabControl1_SelectedIndexChanged(sender, e);
            tabControl2_SelectedIndexChanged(sender, e);
        }
        // **************************** RUNTIME CHANGE SIZE ************************************************
        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            // The wide layout is applied first; only the service user then gets the taller 630
            // form with the initialization group shown, while every other user keeps 515.
            ChangeFormSize(720, 515);
            PbMaxSize.Visible = false;
            PbMinSize.Visible = true;
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(720, 630);
                GbInitialization.Visible = true;
            }
        }
        private void PbMinSize_Click(object sender, EventArgs e)
        {
            // Collapsing always hides the initialization group, so it reappears only when the
            // service user widens the form again.
            ChangeFormSize(310, 515);
            PbMinSize.Visible = false;
            PbMaxSize.Visible = true;
            GbInitialization.Visible = false;
        }
        /// <summary>
        /// Runs on every poll. Register 3 gives link state through ErrorValue and also carries
        /// flags: 0x8000 shows commissioning, register 2's 0x0100 INIT. The one Register object is
        /// re-pointed with Update for every later address. pop.Update publishes values under
        /// indexes 0 to 8.
        /// </summary>
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            // Both registers are read as the objects are built; status is then reused for every
            // later address, so each Update overwrites its LongValue and the register 3 flags must
            // be tested before the first Update.
            Register status = new Register(channel, realadresamoduluUC200, 3);
            Register init = new Register(channel, realadresamoduluUC200, 2);
            Popis pop = new Popis();
            // An ErrorValue of 1 is taken as a lost link; any other value shows Connected.
            if (status.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";

            }
            //INIT
            if ((init.LongValue & 0x0100) == 0)
            {
                toolStripStatusINIT.Visible = false;
            }
            else
            {
                toolStripStatusINIT.Visible = true;
            }
            if ((status.LongValue & 0x8000) > 0)
            {
                toolStripStatusCOMMISSIONING.Visible = true;
            }
            else
            {
                toolStripStatusCOMMISSIONING.Visible = false;
            }

            //UPTIMe
            status.Update(channel, realadresamoduluUC200, 4);
            // The raw register 4 value goes to the uptime field; the status-bar uptime text below
            // comes from registers 1000 and 1001 instead.
            uptime = Convert.ToInt32(status.LongValue);

            status.Update(channel, realadresamoduluUC200, 7);  // stav readu
            // Register 7 drives three indicators: bit 0x0100 for btdi1, 0x0200 for btdi2 and
            // 0x0001 for btoutheat, each also publishing "1" or "0" to Popis at indexes 0, 1 and
            // 2.
            if ((status.LongValue & 0x0100) > 0) { btdi1.BackColor = Color.LightGreen; pop.Update(channel, realadresamoduluUC200, "1", 0); }//VZDY VYSIE JEDNOTKA
            else { btdi1.BackColor = Color.Empty; pop.Update(channel, realadresamoduluUC200, "0", 0); }
            if ((status.LongValue & 0x0200) > 0) { btdi2.BackColor = Color.LightGreen; pop.Update(channel, realadresamoduluUC200, "1", 1); }
            else { btdi2.BackColor = Color.Empty; pop.Update(channel, realadresamoduluUC200, "0", 1); }
            if ((status.LongValue & 0x0001) > 0) { btoutheat.BackColor = Color.LightGreen; pop.Update(channel, realadresamoduluUC200, "1", 2); }
            else { btoutheat.BackColor = Color.Empty; pop.Update(channel, realadresamoduluUC200, "0", 2); }

            //TbPIDHeat
            status.Update(channel, realadresamoduluUC200, 8);  // stav readu

            // The low byte is the heat output as a signed byte: 0x00F6 masks to 246, and the sbyte
            // cast gives -10, shown as "-10%" and published at index 4.
            long hodnotaL = (UInt16)status.LongValue & 0xFF;
            sbyte hodnota = (sbyte)hodnotaL;
            TbPIDHeat.Text = Convert.ToString(hodnota) + "%";
            pop.Update(channel, realadresamoduluUC200, Convert.ToString(hodnota), 4);

            //TbPIDCool
            status.Update(channel, realadresamoduluUC200, 8);  // stav readu

            // The high byte holds the cool output: 0x3200 shifts to 0x32 and casts to 50, shown as
            // "50%" and published at index 5; bytes from 0x80 up come out negative.
            hodnotaL = (UInt16)status.LongValue & 0xFF00;
            hodnotaL = hodnotaL >> 8;
            hodnota = (sbyte)hodnotaL;
            TbPIDCool.Text = Convert.ToString(hodnota) + "%";
            pop.Update(channel, realadresamoduluUC200, Convert.ToString(hodnota), 5);


            //ChbSetTempCorr
            status.Update(channel, realadresamoduluUC200, 12);  // stav readu
            // The short cast sign-extends the 16-bit register, and ~x + 1 equals -x, so dividing
            // by -100 yields x / 100: 0xFF38 becomes -200, then 200, then -2.00°C, while 2150
            // gives 21.50°C. The setpoints and temperatures below use the same conversion.
            long tempCorrRaw = (short)status.LongValue;
            double tempCorr = Convert.ToDouble((~(tempCorrRaw) + 0x01)) / (-100);
            TbSetTempCorr.Text = String.Format("{0:F2}", tempCorr) + "°C";

            //TbSetptHeat
            status.Update(channel, realadresamoduluUC200, 13);  // stav readu
            long setptHeatRaw = (short)status.LongValue;
            double setptHeat = Convert.ToDouble((~setptHeatRaw + 0x01)) / (-100);
            TbSetptHeat.Text = String.Format("{0:F2}", setptHeat) + "°C";

            //TbSetptCool
            status.Update(channel, realadresamoduluUC200, 14);  // stav readu
            long setptCoolRaw = (short)status.LongValue;
            double setptCool = (Convert.ToDouble(~setptCoolRaw + 0x01)) / (-100);
            TbSetptCool.Text = String.Format("{0:F2}", setptCool) + "°C";

            //TbActTemp
            status.Update(channel, realadresamoduluUC200, 21);  // stav readu
            long actTempRaw = (short)status.LongValue;
            double actTemp = (Convert.ToDouble(~actTempRaw + 0x01)) / (-100);
            TbActTemp.Text = String.Format("{0:F2}", actTemp) + "°C";
            // Only the actual and outside temperatures are published, at indexes 6 and 7; the
            // correction and setpoints are shown on screen only.
            pop.Update(channel, realadresamoduluUC200, String.Format("{0:F2}", actTemp), 6);

            //TbOutsideTemp
            status.Update(channel, realadresamoduluUC200, 22);  // stav readu
            long outsideTempRaw = (short)status.LongValue;
            double outsideTemp = (Convert.ToDouble(~outsideTempRaw + 0x01)) / (-100);
            TbOutsideTemp.Text = String.Format("{0:F2}", outsideTemp) + "°C";
            pop.Update(channel, realadresamoduluUC200, String.Format("{0:F2}", outsideTemp), 7);

            //TbActMode
            status.Update(channel, realadresamoduluUC200, 25);  // stav readu
            // Bit 0x0001 wins over 0x0002, which wins over 0x0004; if none of the three is set the
            // previous mode text stays.
            if ((status.LongValue & 0x0001) > 0) { TbActMode.Text = "Comfort/Day"; }
            else if ((status.LongValue & 0x0002) > 0) { TbActMode.Text = "Precomfort/Night"; }
            else if ((status.LongValue & 0x0004) > 0) { TbActMode.Text = "Economy/Depress"; }

            //TbInfoAlarmOut
            status.Update(channel, realadresamoduluUC200, 29);  // stav readu
            // Either bit 0x0010 or 0x0020 of register 29 shows the output info icon and label;
            // both clear hides them.
            if (((status.LongValue & 0x0010) > 0) | ((status.LongValue & 0x0020) > 0))
            {
                PbOutInfo.Visible = true;
                LbOutInfo.Visible = true;
            }
            else
            {
                PbOutInfo.Visible = false;
                LbOutInfo.Visible = false;
            }

            //rtc
            status.Update(channel, realadresamoduluUC200, 49);  // stav readu
            // Register 49 holds BCD digits, low byte seconds and high byte minutes, so 0x3045
            // gives 45 seconds and 30 minutes; values under 10 get a leading zero and are kept in
            // the cassec and casmin fields.
            double casint = ((status.LongValue & 0x0F) + ((status.LongValue & 0xF0) >> 4) * 0x0A);
            if (casint < 10)
            {
                cassec = "0" + Convert.ToString(casint);
            }
            else
            {
                cassec = Convert.ToString(casint);
            }
            double minint = ((status.LongValue & 0xF00) >> 8) + ((status.LongValue & 0xF000) >> 12) * 0x0A;
            if (minint < 10)
            {
                casmin = "0" + Convert.ToString(minint);
            }
            else
            {
                casmin = Convert.ToString(minint);
            }
            status.Update(channel, realadresamoduluUC200, 50);  // stav readu
            // The low byte of register 50 is the BCD hour, written without padding, so nine
            // o'clock shows as "9:05:07" rather than "09:05:07".
            double hodint = ((status.LongValue & 0x0F) + ((status.LongValue & 0xF0) >> 4) * 0x0A);
            TbRTCTime.Text = Convert.ToString(hodint) + @":" + casmin + @":" + cassec;

            // The high byte of register 50 is the day of week, mapped 1 = Monday to 7 = Sunday
            // below; any other value leaves TbRTCDay unchanged.
            double day = ((status.LongValue & 0xF00) >> 8) + ((status.LongValue & 0xF000) >> 12) * 0x0A;
            status.Update(channel, realadresamoduluUC200, 51);  // stav readu
            // Register 51 carries the BCD month in its low byte and the day in its high byte, and
            // the low byte of register 52 is the year after 2000: 0x1503 and 0x0024 give
            // "3.15.2024".
            double monthint = ((status.LongValue & 0x0F) + ((status.LongValue & 0xF0) >> 4) * 0x0A);
            double dayint = ((status.LongValue & 0xF00) >> 8) + ((status.LongValue & 0xF000) >> 12) * 0x0A;
            status.Update(channel, realadresamoduluUC200, 52);  // stav readu
            double yearint = ((status.LongValue & 0x0F) + ((status.LongValue & 0xF0) >> 4) * 0x0A);

            //RTC day of week
            if (day == 1) { TbRTCDay.Text = "Monday"; }
            else if (day == 2) { TbRTCDay.Text = "Tuesday"; }
            else if (day == 3) { TbRTCDay.Text = "Wednesday"; }
            else if (day == 4) { TbRTCDay.Text = "Thursday"; }
            else if (day == 5) { TbRTCDay.Text = "Friday"; }
            else if (day == 6) { TbRTCDay.Text = "Saturday"; }
            else if (day == 7) { TbRTCDay.Text = "Sunday"; }

            //RTC date
            TbRTCDate.Text = Convert.ToString(monthint.ToString() + "." + dayint.ToString()  + ".") + Convert.ToString(2000 + yearint);

            // XP2 synchronize time with PC time
            if (ChbSynchronizePCTime.Checked)
            {
                // While the box is checked, the sync fields follow the PC clock every tick. Time
                // parts are padded to two digits; day, month and year are not. The weekday uses
                // the DayOfWeek name, such as "Monday".
                TbSynchronizeSeconds.Text = DateTime.Now.Second.ToString().PadLeft(2, '0');
                TbSynchronizeMinute.Text = DateTime.Now.Minute.ToString().PadLeft(2, '0');
                TbSynchronizeHour.Text = DateTime.Now.Hour.ToString().PadLeft(2, '0');
                TbSynchronizeDaynumber.Text = DateTime.Now.Day.ToString();
                TbSynchronizeMonth.Text = DateTime.Now.Month.ToString();
                TbSynchronizeYear.Text = DateTime.Now.Year.ToString();
                CbSynchronizeDay.Text = DateTime.Now.DayOfWeek.ToString();
            }

            //TbActualRH
            status.Update(channel, realadresamoduluUC200, 140);  // stav readu
            // Humidity is read unsigned in hundredths: 4550 shows as "45.50%" and is published at
            // index 8.
            long hlong = status.LongValue;
            double h = Convert.ToDouble((hlong)) / 100;
            TbActualRH.Text = String.Format("{0:F2}", h) + "%";
            pop.Update(channel, realadresamoduluUC200, String.Format("{0:F2}", h), 8);

            //Uptime
            status.Update(channel, realadresamoduluUC200, 1000);  // stav readu
            // Registers 1000 and 1001 form one 32-bit count, low word first: low 0x0010 and high
            // 0x0001 give 65536 + 16 = 65552.
            long uptimel = status.LongValue;
            status.Update(channel, realadresamoduluUC200, 1001);  // stav readu
            long uptimeh = status.LongValue << 16;
            toolStripStatusUPTIME.Text = "Uptime: " + Convert.ToString((uptimel + uptimeh));

        }

        //****************************************** USER SETTINGS ***************************************************

        // **************************** BAUDRATE ************************************************
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When allowwrite is false, as presencemode sets it while updating controls, the
            // selection is not written to the module.
            if (allowwrite == true)
            {
                // Each listed rate maps to a code from 0x0A (1200) to 0x11 (115200); an unlisted
                // text leaves br at its previous value, which is then written anyway.
                if (CbBaudrate.Text == "1200") br = 0x0A;
                if (CbBaudrate.Text == "2400") br = 0x0B;
                if (CbBaudrate.Text == "4800") br = 0x0C;
                if (CbBaudrate.Text == "9600") br = 0x0D;
                if (CbBaudrate.Text == "19200") br = 0x0E;
                if (CbBaudrate.Text == "38400") br = 0x0F;
                if (CbBaudrate.Text == "57600") br = 0x10;
                if (CbBaudrate.Text == "115200") br = 0x11;
                // The code goes into the high byte, so 9600 gives 0x0D and then 0x0D00, passed
                // with mask 0xFF00 for register 3.
                ushort value = (ushort)(br << 8);//prevod
                SetMaskValue(0xFF00, value, 3);
                CbBaudrate.BackColor = SystemColors.Window;
            }
        }

        private void ChangeFormSize(int width, int height)
        {
            // Equal minimum and maximum sizes pin the form so the user cannot resize it; only the
            // width gets FormMain.BorderWidth added.
            this.MinimumSize = new System.Drawing.Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            this.Size = MinimumSize;
        }

        private void iniceprom()
        {
            // Passes mask 0x0001 and value 0x0001 for register 2, through the same SetMaskValue
            // path the baudrate handler uses for register 3.
            SetMaskValue(0x0001, 0x0001, 2);
        }
    }
}
