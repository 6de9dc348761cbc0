using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class Form_id_0334_fw_0107
    {

        private void TimeSynchronize() {
            BtSynchronize.Enabled = false;
            ReadingTimer.Enabled = false;
            Refresh();
            try {
            if (ChbSynchronizePCTime.Checked) {
                if (DateTime.Now.DayOfWeek.ToString() == "Monday") {
                    den = 1;
                }
                else if (DateTime.Now.DayOfWeek.ToString() == "Tuesday") {
                    den = 2;
                }
                else if (DateTime.Now.DayOfWeek.ToString() == "Wednesday") {
                    den = 3;
                }
                else if (DateTime.Now.DayOfWeek.ToString() == "Thursday") {
                    den = 4;
                }
                else if (DateTime.Now.DayOfWeek.ToString() == "Friday") {
                    den = 5;
                }
                else if (DateTime.Now.DayOfWeek.ToString() == "Saturday") {
                    den = 6;
                }
                else if (DateTime.Now.DayOfWeek.ToString() == "Sunday") {
                    den = 7;
                }
                DateTime next = DateTime.Now.AddSeconds(1);
                Int64 cas = next.Minute / 10 << 12 | next.Minute % 10 << 8 | next.Second / 10 << 4 | (next.Second % 10);
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, (UInt16)cas, 48);
                System.Threading.Thread.Sleep(300);

                var dayOfWeekByte = den << 8;
                var hourBcd = DateTime.Now.Hour / 10 << 4 | DateTime.Now.Hour % 10;
                Int64 denacas = dayOfWeekByte + hourBcd;
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, (UInt16)denacas, 49);
                System.Threading.Thread.Sleep(300);

                Int64 rok = ((DateTime.Now.Year - 2000) / 10 << 4) + (DateTime.Now.Year - 2000) % 10;
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, (UInt16)rok, 51);
                System.Threading.Thread.Sleep(300);

                Int64 mesiacadatum = DateTime.Now.Month / 10 << 12 | DateTime.Now.Month % 10 << 8 | DateTime.Now.Day / 10 << 4 | DateTime.Now.Day % 10;
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, (UInt16)mesiacadatum, 50);
                System.Threading.Thread.Sleep(300);
            }
            else {
                TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
                Int64 cas = (entered.Minutes / 10 << 12) + (entered.Minutes % 10 << 8) + (entered.Seconds / 10 << 4) + (entered.Seconds % 10);
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, (UInt16)cas, 48);
                System.Threading.Thread.Sleep(300);


                if (CbSynchronizeDay.Text == "Monday") {
                    den = 1;
                }
                else if (CbSynchronizeDay.Text == "Tuesday") {
                    den = 2;
                }
                else if (CbSynchronizeDay.Text == "Wednesday") {
                    den = 3;
                }
                else if (CbSynchronizeDay.Text == "Thursday") {
                    den = 4;
                }
                else if (CbSynchronizeDay.Text == "Friday") {
                    den = 5;
                }
                else if (CbSynchronizeDay.Text == "Saturday") {
                    den = 6;
                }
                else if (CbSynchronizeDay.Text == "Sunday") {
                    den = 7;
                }
                var dayOfWeekByte = den << 8;
                var hourBcd = (Convert.ToInt16(TbSynchronizeHour.Text) / 10 << 4) + Convert.ToInt16(TbSynchronizeHour.Text) % 10;
                cas = dayOfWeekByte + hourBcd;
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, (UInt16)cas, 49);
                System.Threading.Thread.Sleep(500);

                cas = (Convert.ToInt16(TbSynchronizeMonth.Text) / 10 << 12) + (Convert.ToInt16(TbSynchronizeMonth.Text) % 10 << 8) + ((Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10 << 4) + Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10);
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, (UInt16)cas, 50);
                System.Threading.Thread.Sleep(500);

                cas = ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10 << 4) + (Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10;
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, (UInt16)cas, 51);
                System.Threading.Thread.Sleep(500);
            }
            } catch (FormatException) {
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            } catch (OverflowException) {
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            } finally {
                BtSynchronize.Enabled = true;
                ReadingTimer.Enabled = true;
            }
        }

        private void ReadingTimer_Tick(object sender, EventArgs e) {

            Register reg60e = new Register(channel, realadresamoduluUC300, 3);
            Register init = new Register(channel, realadresamoduluUC300, 2);
            Popis pop = new Popis();

            if (reg60e.ErrorValue == 1) {
                toolStripStatusSTATUS.BackColor = Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else {
                toolStripStatusSTATUS.BackColor = Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }
            if ((init.LongValue & 0x0100) == 0) {
                toolStripStatusINIT.Visible = false;
            }
            else {
                toolStripStatusINIT.Visible = true;
            }
            if ((reg60e.LongValue & 0x8000) > 0) {
                toolStripStatusCOMMISSIONING.Visible = true;
            }
            else {
                toolStripStatusCOMMISSIONING.Visible = false;
            }
            reg60e.Update(channel, realadresamoduluUC300, (UInt16)(7));

            if ((reg60e.LongValue & 0x0100) > 0) {
                btdi1.BackColor = Color.LightGreen;
                pop.Update(channel, realadresamoduluUC300, "1", 0);
            }
            else {
                btdi1.BackColor = Color.Empty;
                pop.Update(channel, realadresamoduluUC300, "0", 0);
            }
            reg60e.Update(channel, realadresamoduluUC300, (UInt16)(7));

            if ((reg60e.LongValue & 0x0001) > 0) {
                btoutheat.BackColor = Color.LightGreen;
                pop.Update(channel, realadresamoduluUC300, "1", 2);
            }
            else {
                btoutheat.BackColor = Color.Empty;
                pop.Update(channel, realadresamoduluUC300, "0", 2);
            }


            reg60e.Update(channel, realadresamoduluUC300, (UInt16)(49));
            Double Sekundy = ((reg60e.LongValue & 0x000F) + ((reg60e.LongValue & 0x00F0) >> 4) * 10);
            cassec = Sekundy.ToString().PadLeft(2, '0');

            Double Minuty = (((reg60e.LongValue & 0x0F00) >> 8) + ((reg60e.LongValue & 0xF000) >> 12) * 10);
            casmin = Minuty.ToString().PadLeft(2, '0');

            reg60e.Update(channel, realadresamoduluUC300, (UInt16)(50));
            Double Hodiny = (reg60e.LongValue & 0x000F) + ((reg60e.LongValue & 0x00F0) >> 4) * 10;
            cashod = Hodiny.ToString().PadLeft(2, '0');
            TbTime.Text = Convert.ToString(Hodiny)
                + ":" + casmin
                + ":" + cassec;

            Double Den = ((reg60e.LongValue & 0x0F00) >> 8) + ((reg60e.LongValue & 0xF000) >> 12) * 10;

            reg60e.Update(channel, realadresamoduluUC300, (UInt16)(51));
            Double DatumJenekoniec = (reg60e.LongValue & 0x000F) + ((reg60e.LongValue & 0x00F0) >> 4) * 10;

            Double Mesiac = ((reg60e.LongValue & 0x0F00) >> 8) + ((reg60e.LongValue & 0xF000) >> 12) * 10;

            reg60e.Update(channel, realadresamoduluUC300, (UInt16)(52));
            Double RokJenekoniec = (reg60e.LongValue & 0x000F) + ((reg60e.LongValue & 0x00F0) >> 4) * 10;

            if (Den == 1) {
                TbDay.Text = "Monday";
            }
            else if (Den == 2) {
                TbDay.Text = "Tuesday";
            }
            else if (Den == 3) {
                TbDay.Text = "Wednesday";
            }
            else if (Den == 4) {
                TbDay.Text = "Thursday";
            }
            else if (Den == 5) {
                TbDay.Text = "Friday";
            }
            else if (Den == 6) {
                TbDay.Text = "Saturday";
            }
            else if (Den == 7) {
                TbDay.Text = "Sunday";
            }

            TbDate.Text = Convert.ToString(DatumJenekoniec.ToString()
                + "." + Mesiac.ToString() + ".") + Convert.ToString((2000 + RokJenekoniec));

            if (ChbSynchronizePCTime.Checked) {
                TbSynchronizeSeconds.Text = DateTime.Now.Second.ToString().PadLeft(2, '0');
                TbSynchronizeMinute.Text = DateTime.Now.Minute.ToString().PadLeft(2, '0');
                TbSynchronizeHour.Text = DateTime.Now.Hour.ToString().PadLeft(2, '0');
                TbSynchronizeDaynumber.Text = DateTime.Now.Day.ToString();
                TbSynchronizeMonth.Text = DateTime.Now.Month.ToString();
                TbSynchronizeYear.Text = DateTime.Now.Year.ToString();
                CbSynchronizeDay.Text = DateTime.Now.DayOfWeek.ToString();
            }

            reg60e.Update(channel, realadresamoduluUC300, (UInt16)(8));
            Int64 manualhvac = (Int16)reg60e.LongValue;
            var PIDHeat = manualhvac & 0xFF;
            sbyte Heat3 = (sbyte)PIDHeat;
            TbPIDHeat.Text = Convert.ToString(Heat3) + "%";
            pop.Update(channel, realadresamoduluUC300, Convert.ToString(Heat3), 3);

            reg60e.Update(channel, realadresamoduluUC300, (UInt16)(21));

            Int64 Integer2 = (Int16)reg60e.LongValue;
            Double TeplotaApraveleBodu = Convert.ToDouble(((~Integer2) + 1)) / (-100);
            textBox23.Text = string.Format("{0:F2}", TeplotaApraveleBodu) + "°C";
            pop.Update(channel, realadresamoduluUC300, string.Format("{0:F2}", TeplotaApraveleBodu), 4);

            reg60e.Update(channel, realadresamoduluUC300, (UInt16)(22));
            Int64 Integer7 = (Int16)reg60e.LongValue;
            Double TeplotaApraveleBodu8 = Convert.ToDouble(((~Integer7) + 1)) / (-100);
            textBox24.Text = string.Format("{0:F2}", TeplotaApraveleBodu8);
            pop.Update(channel, realadresamoduluUC300, string.Format("{0:F2}", TeplotaApraveleBodu8), 5);

            reg60e.Update(channel, realadresamoduluUC300, (UInt16)(140));
            Int64 Integer90 = (Int16)reg60e.LongValue;
            Double TeplotaApraveleBodu90 = Convert.ToDouble(((~Integer90) + 1)) / (-100);
            TbActRH.Text = string.Format("{0:F2}", TeplotaApraveleBodu90) + "%";

            reg60e.Update(channel, realadresamoduluUC300, (UInt16)(25));
            if ((reg60e.LongValue & 0x01) > 0) {
                textBox42.Text = "Comfort/Day";
            }
            else if ((reg60e.LongValue & 0x02) > 0) {
                textBox42.Text = "Precomfort/Night";
            }
            else if ((reg60e.LongValue & 0x04) > 0) {
                textBox42.Text = "Economy/Depress";
            }

            reg60e.Update(channel, realadresamoduluUC300, (UInt16)(13));
            Int64 Integer5 = (Int16)reg60e.LongValue;
            Double TeplotaApraveleBodu5 = Convert.ToDouble(((~Integer5) + 1)) / (-100);
            textBox19.Text = string.Format("{0:F2}", TeplotaApraveleBodu5) + "°C";

            reg60e.Update(channel, realadresamoduluUC300, (UInt16)(12));
            Int64 Integer6 = (Int16)reg60e.LongValue;
            Double TeplotaApraveleBodu6 = Convert.ToDouble(((~Integer6) + 1)) / (-100);
            textBox36.Text = string.Format("{0:F2}", TeplotaApraveleBodu6) + "°C";

            reg60e.Update(channel, realadresamoduluUC300, (UInt16)(6));
            PictureEepromWrite.Text = reg60e.LongValue.ToString();
            reg60e.Update(channel, realadresamoduluUC300, 1000);
            var L0 = reg60e.LongValue;
            reg60e.Update(channel, realadresamoduluUC300, 1001);
            var L1 = reg60e.LongValue << 16;


            toolStripStatusUPTIME.Text = "Uptime: " + Convert.ToString(L0 + L1);
        }

        private void ChangeFormSize(int width, int height) {
            MinimumSize = new Size(width + FormMain.BorderWidth, height);
            MaximumSize = MinimumSize;
            Size = MinimumSize;
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each tab refreshes its controls from the device when it is selected. Apart from
            // index 3, every read runs with allowwrite cleared, so that setting checkboxes and
            // combo boxes from the registers does not fire their change handlers and write the
            // values back to the device.
            if (tabControl1.SelectedIndex == 3)
            {
                temperature();
            }

            if (tabControl1.SelectedIndex == 5)
            {
                allowwrite = false;
                outputs();
                allowwrite = true;
            }

            if (tabControl1.SelectedIndex == 0)
            {
                allowwrite = false;
                presencemode();
                allowedmodes();
                allowwrite = true;
            }

            if (tabControl1.SelectedIndex == 2)
            {
                allowwrite = false;
                readnastaveni();
                allowwrite = true;
            }

            if (tabControl1.SelectedIndex == 6)
            {
                allowwrite = false;
                serialport();
                allowwrite = true;
            }

            if (tabControl1.SelectedIndex == 4)
            {
                allowwrite = false;
                inputss();
                allowwrite = true;
            }

            if (tabControl1.SelectedIndex == 1)
            {
                allowwrite = false;
                allowedoperationsmodes();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 7)
            {
                allowwrite = false;
                readBacklight();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 8)
            {
                allowwrite = false;
                RHsett();
                allowwrite = true;
            }
        }

        private class Register
        {
            private int channel;
            private int adress;
            private int register;
            private long longvalue;
            private string stringvalue;
            private int errorvalue;
                
            public Register(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;
                
                // The first matching block wins. If none matches, the values stay 0, null and 0.
                foreach (long[,] Bl in FormMain.Blocks[this.channel])
                {
                    if (Bl[0,0] == Convert.ToInt64(adress))
                    {
                        // Row 0 of a block holds the device address, first register, register
                        // count and error code. The register becomes a column offset: with first
                        // register 100, register 105 reads column 5.
                        if(Bl[0,1] <= register & register < (Bl[0,2]+Bl[0,1]))
                        {
                            // Row 1 holds the numeric values and row 2 their text form, both at
                            // the same column.
                            longvalue = Bl[1,register - Bl[0,1]];
                            stringvalue = Convert.ToString(Bl[2, register - Bl[0, 1]]);
                   
                            errorvalue = Convert.ToInt32(Bl[0, 3]);
                            break;
                        }
                    }
                }
            }

            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                foreach (long[,] Bl in FormMain.Blocks[channel])
                {
                    if (Bl[0,0] == Convert.ToInt64(adress))
                    {
                        // If no block matches, the previous values are kept.
                        if(Bl[0,1] <= register & register < (Bl[0,2]+Bl[0,1]))
                        {
                            longvalue = Bl[1, register - Bl[0, 1]];
                            stringvalue = Convert.ToString(Bl[2, register - Bl[0, 1]]);
                            
                            errorvalue = Convert.ToInt32(Bl[0, 3]);
                            break;
                        }
                    }
                }
            }

            public long LongValue
            {
                get { return longvalue; }
            }

            public string StringValue
            {
                get { return stringvalue; }
            }

            public int ErrorValue
            {
                get { return errorvalue; }
            }
        }

        private class Popis
        {
            private int channel;
            private int adress;
            private string statusvalue;
            private int statusindex;
            
            public Popis()
            {
            }

            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                // This value is stored even when no line matches and nothing is written.
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;
                
                foreach (string[,] str in FormMain.FormResume)
                {
                    // Lines are matched by channel and address written as decimal text in row 0.
                    // Row 2 holds the status texts by index.
                    if (str[0,0] == System.Convert.ToString(channel))
                    {
                        if (str[0, 1] == System.Convert.ToString(adress))
                        {
                            str[2, statusindex] = statusvalue;
                            break;
                        }
                    }
                }
            }

            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;
                foreach (string[,] str in FormMain.FormResume)
                {
                    if (str[0,0] == System.Convert.ToString(channel))
                    {
                        if (str[0,1] == System.Convert.ToString(adress))
                        {
                            // The loop must stop right after Remove, because standard .NET
                            // collections throw if enumeration continues after the collection
                            // changes.
                            FormMain.FormResume.Remove(str);
                            break;
                        }
                    }
                }
            }
            
            public string StringValue
            {
                get { return statusvalue; }
            }
        }

        private void presencemode() {
            // allowwrite stays false while the group boxes are toggled, so change handlers that
            // check it do not write back to the controller. The flag is not restored if the read
            // throws.
            bool previousAllowWrite = allowwrite;
            allowwrite = false;
            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long maska = m100Variables[0].GetInt64(ValueSelection.Timestamps, out attributes);

            // Bit 0x01 of register 25 chooses which set of group boxes is active: 10 and 13, or 9
            // and 12. The two sets are always opposite each other.
            if ((maska & 0x01) > 0) {      //presence button source --------------- 1 = ovladaci panel

                groupBox10.Enabled = true;
                groupBox9.Enabled = false;

                groupBox13.Enabled = true;
                groupBox12.Enabled = false;
            }
            else {

                groupBox9.Enabled = true;
                groupBox10.Enabled = false;

                groupBox12.Enabled = true;
                groupBox13.Enabled = false;
            }
            allowwrite = previousAllowWrite;
        }

        private void allowedmodes() {
            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long maska = m100Variables[0].GetInt64(ValueSelection.Timestamps, out attributes);

            if ((maska & 0x1) > 0) {                        // 1 - Comfort, Day
                Chb_PresenceMode_Allowed_Comfort.Checked = true;
                Chb_PresenceMode_Allowed_Day.Checked = true;
            }
            else {
                Chb_PresenceMode_Allowed_Comfort.Checked = false;
                Chb_PresenceMode_Allowed_Day.Checked = false;
            }

            if ((maska & 0x2) > 0) {                       // 2 - Precomfort, Night
                Chb_PresenceMode_Allowed_Night.Checked = true;
                Chb_PresenceMode_Allowed_Precomfort.Checked = true;
            }
            else {
                Chb_PresenceMode_Allowed_Night.Checked = false;
                Chb_PresenceMode_Allowed_Precomfort.Checked = false;
            }

            if ((maska & 0x4) > 0) {                        // 4 - Economy
                Chb_PresenceMode_Allowed_Depression.Checked = true;
                Chb_PresenceMode_Allowed_Economy.Checked = true;
            }
            else {
                Chb_PresenceMode_Allowed_Depression.Checked = false;
                Chb_PresenceMode_Allowed_Economy.Checked = false;
            }

            if ((maska & 0x8) > 0) {                        // 8 - Auto
                Chb_PresenceMode_Allowed_Auto.Checked = true;

            }
            else {
                Chb_PresenceMode_Allowed_Auto.Checked = false;
            }

            if ((maska & 0x10) > 0) {                       // 16 - Party
                Chb_PresenceMode_Allowed_Party.Checked = true;
            }
            else {
                Chb_PresenceMode_Allowed_Party.Checked = false;
            }
        }

        private void inputss() {

            // Register 25 is also read by presencemode, and here only bits 0x100 and 0x400 are
            // used. When a bit is clear, the else branch shows the opposite text.
            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long maska = m100Variables[0].GetInt64(ValueSelection.Timestamps, out attributes);

            if ((maska & 0x100) > 0) {


                Cb_Inputs_DI1_regulation.Text = "Regulation enable";

            }
            else {


                Cb_Inputs_DI1_regulation.Text = "Regulation disable";

            }

            if ((maska & 0x400) > 0) {

                Cb_Inputs_DI1_NormalState.Text = "Normally open";

            }
            else {

                Cb_Inputs_DI1_NormalState.Text = "Normally close";

            }

        }

        private void allowedoperationsmodes() {
            CreateAndRegisterVariables100(44, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long maska = m100Variables[0].GetInt64(ValueSelection.Timestamps, out attributes);

            if ((maska & 0x1) > 0) {
                Chb_EditModes_TempCorrection.Checked = true;
            }
            else {
                Chb_EditModes_TempCorrection.Checked = false;
            }

            if ((maska & 0x2) > 0) {
                Chb_EditModes_DayTemp.Checked = true;
            }
            else {
                Chb_EditModes_DayTemp.Checked = false;
            }

            if ((maska & 0x4) > 0) {
                Chb_EditModes_NightTemp.Checked = true;
            }
            else {
                Chb_EditModes_NightTemp.Checked = false;
            }

            if ((maska & 0x8) > 0) {
                Chb_EditModes_DepressTemp.Checked = true;

            }
            else {
                Chb_EditModes_DepressTemp.Checked = false;
            }

            if ((maska & 0x80) > 0) {
                Chb_EditModes_Time.Checked = true;
            }
            else {
                Chb_EditModes_Time.Checked = false;
            }

            if ((maska & 0x100) > 0) {
                Chb_EditModes_PresenceMode.Checked = true;
            }
            else {
                Chb_EditModes_PresenceMode.Checked = false;
            }

            if ((maska & 0x400) > 0) {
                Chb_EditModes_TimeProgram.Checked = true;
            }
            else {
                Chb_EditModes_TimeProgram.Checked = false;
            }


        }

        private void readBacklight()
        {
            CreateAndRegisterVariables(142);
            mDriver.UpdateItem(mStatusItem);
            long state = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Operational);
            // Each bit selects item 1 (set) or item 0 (clear) in its combo box. Bit 0 is the mode,
            // bit 1 the LCD, bit 2 the knob and bit 3 the afterglow.
            if ((state & 0x0001) > 0)
            {
                Cb_Backlight_Mode.SelectedIndex = 1;
            }
            else
            {
                Cb_Backlight_Mode.SelectedIndex = 0;
            }
            if ((state & 0x0002) > 0)
            {
                Cb_Backlight_LCD.SelectedIndex = 1;
            }
            else
            {
                Cb_Backlight_LCD.SelectedIndex = 0;
            }
            if ((state & 0x0004) > 0)
            {
                Cb_Backlight_Knob.SelectedIndex = 1;
            }
            else
            {
                Cb_Backlight_Knob.SelectedIndex = 0;
            }
            if ((state & 0x0008) > 0)
            {
                Cb_Backlight_Afterglow.SelectedIndex = 1;
            }
            else
            {
                Cb_Backlight_Afterglow.SelectedIndex = 0;
            }

            //Intensity
            CreateAndRegisterVariables(143);
            mDriver.UpdateItem(mStatusItem);
            state = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Operational);
            // The low byte goes to the "Hight" box and the high byte to the "Low" box. For
            // example, a register value of 0x3264 shows 100 as high and 50 as low.
            var b_high = System.Convert.ToDouble(state & 0x00FF);
            Tb_Backlight_LCDIntensityHight.Text = string.Format("{0:F0}", b_high);
            b_high = System.Convert.ToDouble((state & 0xFF00) >> 8);
            Tb_Backlight_LCDIntensityLow.Text = string.Format("{0:F0}", b_high);

            CreateAndRegisterVariables(144);
            mDriver.UpdateItem(mStatusItem);
            state = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Operational);
            b_high = System.Convert.ToDouble(state & 0x00FF);
            Tb_Backlight_KNOBIntensityHight.Text = string.Format("{0:F0}", b_high);
            b_high = System.Convert.ToDouble((state & 0xFF00) >> 8);
            Tb_Backlight_KNOBIntensityLow.Text = string.Format("{0:F0}", b_high);

            //Afterglow
            CreateAndRegisterVariables(145);
            mDriver.UpdateItem(mStatusItem);
            state = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Operational);
            // In register 145 the low byte is the LCD afterglow and the high byte is the knob
            // afterglow.
            b_high = System.Convert.ToDouble(state & 0x00FF);
            Tb_Backlight_LCDAfterglow.Text = string.Format("{0:F0}", b_high);
            b_high = System.Convert.ToDouble((state & 0xFF00) >> 8);
            Tb_Backlight_KNOBAfterglow.Text = string.Format("{0:F0}", b_high);

            // This sets allowwrite to true here as well as in the tab handler.
            allowwrite = true;
        }

        private void RHsett()
        {
            CreateAndRegisterVariables100(141, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;
            // The cast to short makes the register signed, so 0xFFCE reads as -50. Dividing by 100
            // then shows it as -0.50, with two decimals.
            var integ = (short)m100Variables[0].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Operational);
            var d = System.Convert.ToDouble(integ) / 100D;
            TbRHCorr.Text = string.Format("{0:F2}", d);
        }
    }
}
