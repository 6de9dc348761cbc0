/*
 * Polls one controller, addressed by channel and realadresamoduluUC300, on each timer tick. It
 * shows link status, digital states, the clock, temperatures, PID heat and uptime on the form, and
 * passes several values with a slot index to a Popis object. Each tick reuses one Register object:
 * it calls Update with a register number and then decodes LongValue before the next Update. The
 * mode and input methods read bit masks through CreateAndRegisterVariables100, mDriver.UpdateItem
 * and m100Variables[0], then set checkboxes, radio buttons and enabled states from them. Changing
 * tabs clears allowwrite around these refreshes, and sortprogram orders the SCHEDULE array in
 * fixed blocks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
    public partial class Form_id_0337_fw_0208
    {
        /// <summary>
        /// Every block below decodes reg60e.LongValue right after its own Update, so moving a
        /// decode below a later Update would show another register's value. The cassec, casmin and
        /// cashod fields are rewritten on every tick.
        /// </summary>
        private void ReadingTimer_Tick(object sender, EventArgs e) {

            // reg60e starts on register 3 and init on register 2, both built with the same channel
            // and module address used for every later read.
            Register reg60e = new Register(channel, realadresamoduluUC300, 3);
            Register init = new Register(channel, realadresamoduluUC300, 2);
            // pop receives text with a slot index: 0 for DI1, 2 for the heat output, 3 for PID
            // heat, and 4 and 5 for the values of registers 21 and 22.
            Popis pop = new Popis();

            // An ErrorValue of 1 on the first read shows Disconnected, and any other value shows
            // Connected. The rest of the tick runs in both cases.
            if (reg60e.ErrorValue == 1) {
                toolStripStatusSTATUS.BackColor = Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else {
                toolStripStatusSTATUS.BackColor = Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }
            // Bit 0x0100 of register 2 alone decides whether the INIT indicator shows.
            if ((init.LongValue & 0x0100) == 0) {
                toolStripStatusINIT.Visible = false;
            }
            else {
                toolStripStatusINIT.Visible = true;
            }
            // Bit 0x8000 of register 3 shows the commissioning indicator; for example 0x8001 AND
            // 0x8000 is nonzero, so it is shown.
            if ((reg60e.LongValue & 0x8000) > 0) {
                toolStripStatusCOMMISSIONING.Visible = true;
            }
            else {
                toolStripStatusCOMMISSIONING.Visible = false;
            }
            // Register 7 carries DI1 in bit 0x0100 and the heat output in bit 0x0001. It is read
            // again before the heat-output test, so each bit comes from its own fresh read.
            reg60e.Update(channel, realadresamoduluUC300, (UInt16)(7));

            if ((reg60e.LongValue & 0x0100) > 0) {
                btdi1.BackColor = Color.LightGreen;
                // Slot 0 gets "1" or "0" as text, matching the button colour.
                pop.Update(channel, realadresamoduluUC300, "1", 0);
            }
            else {
                btdi1.BackColor = Color.Empty;
                pop.Update(channel, realadresamoduluUC300, "0", 0);
            }
            reg60e.Update(channel, realadresamoduluUC300, (UInt16)(7));

            if ((reg60e.LongValue & 0x0001) > 0) {
                btoutheat.BackColor = Color.LightGreen;
                // Slot 2 gets the heat output state as "1" or "0", the same way as DI1.
                pop.Update(channel, realadresamoduluUC300, "1", 2);
            }
            else {
                btoutheat.BackColor = Color.Empty;
                pop.Update(channel, realadresamoduluUC300, "0", 2);
            }


            // Registers 49 to 52 are packed BCD, one decimal digit per nibble with the tens in the
            // upper nibble of each byte. Register 49 has seconds in the low byte and minutes in
            // the high byte; for example 0x3059 gives 5*10+9 = 59 seconds and 3*10+0 = 30 minutes.
            reg60e.Update(channel, realadresamoduluUC300, (UInt16)(49));
            Double Sekundy = ((reg60e.LongValue & 0x000F) + ((reg60e.LongValue & 0x00F0) >> 4) * 10);
            cassec = Sekundy.ToString().PadLeft(2, '0');

            Double Minuty = (((reg60e.LongValue & 0x0F00) >> 8) + ((reg60e.LongValue & 0xF000) >> 12) * 10);
            casmin = Minuty.ToString().PadLeft(2, '0');

            // Register 50 has the hour in the low byte and the day number in the high byte; 0x0314
            // gives hour 14 and Den 3.
            reg60e.Update(channel, realadresamoduluUC300, (UInt16)(50));
            Double Hodiny = (reg60e.LongValue & 0x000F) + ((reg60e.LongValue & 0x00F0) >> 4) * 10;
            cashod = Hodiny.ToString().PadLeft(2, '0');
            // The hour comes from Hodiny, not cashod, so it has no leading zero (for example
            // 9:05:07), while minutes and seconds always have two digits.
            TbTime.Text = Convert.ToString(Hodiny)
                + ":" + casmin
                + ":" + cassec;

            Double Den = ((reg60e.LongValue & 0x0F00) >> 8) + ((reg60e.LongValue & 0xF000) >> 12) * 10;

            // Register 51 has the day of month in the low byte and the month in the high byte.
            // Register 52's low byte is a two-digit year, shown as 2000 plus that value.
            reg60e.Update(channel, realadresamoduluUC300, (UInt16)(51));
            Double DatumJenekoniec = (reg60e.LongValue & 0x000F) + ((reg60e.LongValue & 0x00F0) >> 4) * 10;

            Double Mesiac = ((reg60e.LongValue & 0x0F00) >> 8) + ((reg60e.LongValue & 0xF000) >> 12) * 10;

            reg60e.Update(channel, realadresamoduluUC300, (UInt16)(52));
            Double RokJenekoniec = (reg60e.LongValue & 0x000F) + ((reg60e.LongValue & 0x00F0) >> 4) * 10;

            // Day numbers 1 to 7 map to Monday through Sunday. Any other value, including 0,
            // leaves TbDay showing its previous text.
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

            // Day and month are not padded, so day 5 and month 3 show as 5.3. followed by the
            // four-digit year.
            TbDate.Text = Convert.ToString(DatumJenekoniec.ToString()
                + "." + Mesiac.ToString() + ".") + Convert.ToString((2000 + RokJenekoniec));

            // While the box is checked, these fields are refilled from the PC clock on every tick,
            // so anything typed into them is replaced on the next tick. Only the time parts are
            // padded. DayOfWeek gives English names such as Monday, the same names written to
            // TbDay.
            if (ChbSynchronizePCTime.Checked) {
                TbSynchronizeSeconds.Text = DateTime.Now.Second.ToString().PadLeft(2, '0');
                TbSynchronizeMinute.Text = DateTime.Now.Minute.ToString().PadLeft(2, '0');
                TbSynchronizeHour.Text = DateTime.Now.Hour.ToString().PadLeft(2, '0');
                TbSynchronizeDaynumber.Text = DateTime.Now.Day.ToString();
                TbSynchronizeMonth.Text = DateTime.Now.Month.ToString();
                TbSynchronizeYear.Text = DateTime.Now.Year.ToString();
                CbSynchronizeDay.Text = DateTime.Now.DayOfWeek.ToString();
            }

            // Register 8 is cast to Int16, and its low byte is reinterpreted as sbyte, so the
            // percentage is signed in -128..127. For example, a low byte of 0xFB is 251, which
            // becomes -5 and shows as -5%.
            reg60e.Update(channel, realadresamoduluUC300, (UInt16)(8));
            Int64 manualhvac = (Int16)reg60e.LongValue;
            var PIDHeat = manualhvac & 0xFF;
            sbyte Heat3 = (sbyte)PIDHeat;
            TbPIDHeat.Text = Convert.ToString(Heat3) + "%";
            pop.Update(channel, realadresamoduluUC300, Convert.ToString(Heat3), 3);

            // ~x + 1 is the two's-complement negation -x, and dividing by -100 gives x/100, so the
            // value is the signed raw count in hundredths. For example, raw 0xFF38 is -200 as
            // Int16 and shows -2.00°C.
            reg60e.Update(channel, realadresamoduluUC300, (UInt16)(21));

            Int64 Integer2 = (Int16)reg60e.LongValue;
            Double TeplotaApraveleBodu = Convert.ToDouble(((~Integer2) + 1)) / (-100);
            textBox23.Text = string.Format("{0:F2}", TeplotaApraveleBodu) + "°C";
            pop.Update(channel, realadresamoduluUC300, string.Format("{0:F2}", TeplotaApraveleBodu), 4);

            // Register 22 uses the same hundredths scaling. Its box gets no unit suffix, and the
            // same formatted text goes to pop slot 5.
            reg60e.Update(channel, realadresamoduluUC300, (UInt16)(22));
            Int64 Integer7 = (Int16)reg60e.LongValue;
            Double TeplotaApraveleBodu8 = Convert.ToDouble(((~Integer7) + 1)) / (-100);
            textBox24.Text = string.Format("{0:F2}", TeplotaApraveleBodu8);
            pop.Update(channel, realadresamoduluUC300, string.Format("{0:F2}", TeplotaApraveleBodu8), 5);

            // Register 140 is scaled the same way and shown with a % sign, so raw 4550 shows
            // 45.50%. It is not sent to pop.
            reg60e.Update(channel, realadresamoduluUC300, (UInt16)(140));
            Int64 Integer90 = (Int16)reg60e.LongValue;
            Double TeplotaApraveleBodu90 = Convert.ToDouble(((~Integer90) + 1)) / (-100);
            TbActRH.Text = string.Format("{0:F2}", TeplotaApraveleBodu90) + "%";

            // Bits 0x01, 0x02 and 0x04 are tested in that order and the first set bit names the
            // mode, so 0x03 shows Comfort/Day. If none is set, textBox42 keeps its last text.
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

            // Registers 13 and 12 use the same hundredths scaling and are only displayed.
            reg60e.Update(channel, realadresamoduluUC300, (UInt16)(13));
            Int64 Integer5 = (Int16)reg60e.LongValue;
            Double TeplotaApraveleBodu5 = Convert.ToDouble(((~Integer5) + 1)) / (-100);
            textBox19.Text = string.Format("{0:F2}", TeplotaApraveleBodu5) + "°C";

            reg60e.Update(channel, realadresamoduluUC300, (UInt16)(12));
            Int64 Integer6 = (Int16)reg60e.LongValue;
            Double TeplotaApraveleBodu6 = Convert.ToDouble(((~Integer6) + 1)) / (-100);
            textBox36.Text = string.Format("{0:F2}", TeplotaApraveleBodu6) + "°C";

            // Register 6 is shown as a plain decimal number in PictureEepromWrite's Text.
            reg60e.Update(channel, realadresamoduluUC300, (UInt16)(6));
            PictureEepromWrite.Text = reg60e.LongValue.ToString();
            // Registers 1000 and 1001 form one 32-bit count: 1000 is the low word and 1001 is
            // shifted up 16 bits. Low 5 and high 2 give 2*65536 + 5 = 131077. L0 must be taken
            // before the next Update.
            reg60e.Update(channel, realadresamoduluUC300, 1000);
            var L0 = reg60e.LongValue;
            reg60e.Update(channel, realadresamoduluUC300, 1001);
            var L1 = reg60e.LongValue << 16;


            toolStripStatusUPTIME.Text = "Uptime: " + Convert.ToString(L0 + L1);
        }

        /// <summary>
        /// Setting the minimum, maximum and current size to one value locks the form at that size.
        /// The width gets FormMain.BorderWidth added; the height is used as given.
        /// </summary>
        private void ChangeFormSize(int width, int height) {
            MinimumSize = new Size(width + FormMain.BorderWidth, height);
            MaximumSize = MinimumSize;
            Size = MinimumSize;
        }

        /// <summary>
        /// Tab 0 refreshes the allowed-mode checkboxes and tab 1 the mode buttons, with allowwrite
        /// false so change handlers that check it skip writing. Other tabs do nothing here.
        /// Afterwards allowwrite is set to true rather than restored to its earlier value.
        /// </summary>
        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e) {
            if (tabControl2.SelectedIndex == 0) {
                allowwrite = false;
                allowedmodes();
                allowwrite = true;
            }
            if (tabControl2.SelectedIndex == 1) {
                allowwrite = false;
                setmodes();
                allowwrite = true;
            }
        }

        /// <summary>
        /// Shows register 45 as checkboxes, using the same bit-to-mode mapping as setmodes.
        /// </summary>
        private void allowedmodes() {
            // The same three steps serve every mask read in this file: register one variable,
            // refresh it through mDriver.UpdateItem, then read it from m100Variables[0].
            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long maska = m100Variables[0].GetInt64(ValueSelection.Timestamps, out attributes);

            // Every bit sets or clears its boxes, so a bit now clear on the controller unchecks
            // boxes left from an earlier read. Bits above 0x10 are ignored.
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

        /// <summary>
        /// Register 44 bits map to the editable items 0x1, 0x2, 0x4, 0x8, 0x80, 0x100 and 0x400. No
        /// checkbox reads bits 0x10 to 0x40 or 0x200.
        /// </summary>
        private void allowedoperationsmodes() {
            // Uses the same register, update and read steps as allowedmodes, here on register 44.
            CreateAndRegisterVariables100(44, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long maska = m100Variables[0].GetInt64(ValueSelection.Timestamps, out attributes);

            // Each tested bit drives one checkbox, checked when set and cleared otherwise. For
            // example, 0x181 checks TempCorrection, Time and PresenceMode and unchecks the other
            // four.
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

        /// <summary>
        /// When called from tabControl2_SelectedIndexChanged, allowwrite is false throughout, so
        /// the Checked changes below are not written back.
        /// </summary>
        private void setmodes() {
            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            // Register 45 is read first and only enables or disables the mode buttons. Register 22
            // is read afterwards to check the current ones, so a disabled button can still end up
            // checked.
            long maska = m100Variables[0].GetInt64(ValueSelection.Timestamps, out attributes);

            // Bit 0x1 drives both the Comfort and the Day controls, and the same pairing holds for
            // bits 0x2 and 0x4. Each mode therefore shows under two names.
            if ((maska & 0x1) > 0) {            // 1 - Comfort, Day
                // Each mode bit also enables or disables the picture boxes listed with it. For bit
                // 0x1 these are pictureBox29, 28, 30, 4 and 1.
                Rb_PresenceMode_SET_Day.Enabled = true;             //labely okolo rbutton pro povoleni
                pictureBox29.Enabled = true;
                pictureBox28.Enabled = true;
                pictureBox30.Enabled = true;
                Rb_PresenceMode_SET_Comfort.Enabled = true;
                pictureBox4.Enabled = true;
                pictureBox1.Enabled = true;
            }
            else {
                Rb_PresenceMode_SET_Day.Enabled = false;
                pictureBox29.Enabled = false;
                pictureBox28.Enabled = false;
                pictureBox30.Enabled = false;
                Rb_PresenceMode_SET_Comfort.Enabled = false;
                pictureBox4.Enabled = false;
                pictureBox1.Enabled = false;
            }

            if ((maska & 0x2) > 0) {            // 2 - Precomfort, Night
                Rb_PresenceMode_SET_Night.Enabled = true;               //labely okolo rbutton pro povoleni
                pictureBox27.Enabled = true;
                pictureBox26.Enabled = true;
                pictureBox20.Enabled = true;
                Rb_PresenceMode_SET_Precomfort.Enabled = true;
                pictureBox3.Enabled = true;
            }
            else {
                Rb_PresenceMode_SET_Night.Enabled = false;
                pictureBox27.Enabled = false;
                pictureBox26.Enabled = false;
                pictureBox20.Enabled = false;
                Rb_PresenceMode_SET_Precomfort.Enabled = false;
                pictureBox3.Enabled = false;
            }

            if ((maska & 0x4) > 0) {            // 4 - Economy
                Rb_PresenceMode_SET_Depression.Enabled = true;          //labely okolo rbutton pro povoleni
                pictureBox9.Enabled = true;
                Rb_PresenceMode_SET_Economy.Enabled = true;
                pictureBox2.Enabled = true;
            }
            else {
                Rb_PresenceMode_SET_Depression.Enabled = false;
                pictureBox9.Enabled = false;
                Rb_PresenceMode_SET_Economy.Enabled = false;
                pictureBox2.Enabled = false;
            }

            if ((maska & 0x8) > 0) {            // 8 - Auto
                Rb_PresenceMode_SET_Auto.Enabled = true;                //labely okolo rbutton pro povoleni
                pictureBox8.Enabled = true;
            }
            else {
                Rb_PresenceMode_SET_Auto.Enabled = false;
                pictureBox8.Enabled = false;
            }

            if ((maska & 0x10) > 0) {           // 16 - Party
                Rb_PresenceMode_SET_Party.Enabled = true;               //labely okolo rbutton pro povoleni
                pictureBox7.Enabled = true;
                pictureBox6.Enabled = true;
                pictureBox5.Enabled = true;
            }
            else {
                Rb_PresenceMode_SET_Party.Enabled = false;
                pictureBox7.Enabled = false;
                pictureBox6.Enabled = false;
                pictureBox5.Enabled = false;
            }




            // This call reuses index 0 of m100Variables, and maska is overwritten, so the enable
            // pass above must finish before this point.
            CreateAndRegisterVariables100(22, 1);
            mDriver.UpdateItem(mStatusItem);
           // Register 22 uses the same bit layout as register 45: 0x1, 0x2, 0x4, 0x8 and 0x10.
           maska = m100Variables[0].GetInt64(ValueSelection.Timestamps, out attributes);

            // Several bits can be set at once, and every matching radio button is set Checked.
            // Setting Checked on a radio button clears the others in its group, so when bits
            // overlap the last one assigned wins.
            if ((maska & 0x1) > 0) {                        // 1 - Comfort, Day
                Rb_PresenceMode_SET_Comfort.Checked = true;
                Rb_PresenceMode_SET_Day.Checked = true;
            }
            else {
                Rb_PresenceMode_SET_Comfort.Checked = false;
                Rb_PresenceMode_SET_Day.Checked = false;
            }

            if ((maska & 0x2) > 0) {                       // 2 - Precomfort, Night
                Rb_PresenceMode_SET_Precomfort.Checked = true;
                Rb_PresenceMode_SET_Night.Checked = true;
            }
            else {
                Rb_PresenceMode_SET_Precomfort.Checked = false;
                Rb_PresenceMode_SET_Night.Checked = false;
            }

            if ((maska & 0x4) > 0) {                        // 4 - Economy
                Rb_PresenceMode_SET_Economy.Checked = true;
                Rb_PresenceMode_SET_Depression.Checked = true;
            }
            else {
                Rb_PresenceMode_SET_Economy.Checked = false;
                Rb_PresenceMode_SET_Depression.Checked = false;
            }

            if ((maska & 0x8) > 0) {                        // 8 - Auto
                Rb_PresenceMode_SET_Auto.Checked = true;

            }
            else {
                Rb_PresenceMode_SET_Auto.Checked = false;
            }

            if ((maska & 0x10) > 0) {                       // 16 - Party
                Rb_PresenceMode_SET_Party.Checked = true;
            }
            else {
                Rb_PresenceMode_SET_Party.Checked = false;
            }
        }

        private void inputss() {

            // Register 25 is also read by presencemode, and here only bits 0x100 and 0x400 are
            // used. When a bit is clear, the else branch shows the opposite text.
            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long maska = m100Variables[0].GetInt64(ValueSelection.Timestamps, out attributes);

            // A mask of 0x500 sets both bits, giving Regulation enable and Normally open. A mask
            // of 0 gives Regulation disable and Normally close.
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

                // A mask of 0x03 has bit 0x01 set, so groupBox10 and 13 are enabled and 9 and 12
                // disabled. The other bits play no part here.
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
            // Restores the value saved on entry, so a caller that had allowwrite false still has
            // it false.
            allowwrite = previousAllowWrite;
        }

        /// <summary>
        /// Sorts SCHEDULE in place. Indices up to 137 are read, so the array must hold at least 138
        /// entries.
        /// </summary>
        private void sortprogram() {


            // The i++ in the body doubles the outer step, so i takes 1, 3, 5, 7, 9 and each block
            // gets five bubble passes. Five passes fully order the six pairs at 54..65, since a
            // bubble sort over n items needs at most n-1 passes.
            for (int i = 1; i < 11; i++)
            {
                // j takes 54, 56 … 62, so the last compare reads SCHEDULE[64] and the swap reaches
                // SCHEDULE[65]. This block spans slots 54 to 65.
                for (int j = 54; j < 64; j++)
                {


                    // Each schedule entry is a pair of adjacent slots, the first being the sort
                    // key. The j++ in the body plus the loop's own increment step j by two, so
                    // only the even offsets 54, 56 ... 62 are compared with the next pair, and
                    // slots j+1 and j+3 travel with their keys.
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        // A key and its companion slot move together. Slots 54..57 holding 30, a,
                        // 10, b become 10, b, 30, a. Equal keys are not swapped, so their pairs
                        // keep their order.
                        long tmp = SCHEDULE[j + 2];
                        long tmp2 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = tmp;

                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = tmp2;
                    }
                    j++;
                }
                i++;
            }

            // The same pairwise sort as above, repeated for each block of twelve slots starting at
            // 66, 78, 90, 102, 114 and 126. Each block holds six pairs and is sorted on its own,
            // never across block boundaries.
            for (int i = 1; i < 11; i++)
            {
                // This block covers slots 66 to 77, and its last compare is slot 74 against 76.
                for (int j = 66; j < 76; j++)
                {


                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long tmp = SCHEDULE[j + 2];
                        long tmp2 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = tmp;

                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = tmp2;
                    }
                    j++;
                }
                i++;
            }


            for (int i = 1; i < 11; i++)
            {
                // This block covers slots 78 to 89.
                for (int j = 78; j < 88; j++)
                {


                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long tmp = SCHEDULE[j + 2];
                        long tmp2 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = tmp;

                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = tmp2;
                    }
                    j++;
                }
                i++;
            }

            for (int i = 1; i < 11; i++)
            {
                // This block covers slots 90 to 101.
                for (int j = 90; j < 100; j++)
                {


                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long tmp = SCHEDULE[j + 2];
                        long tmp2 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = tmp;

                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = tmp2;
                    }
                    j++;
                }
                i++;
            }


            for (int i = 1; i < 11; i++)
            {
                // This block covers slots 102 to 113.
                for (int j = 102; j < 112; j++)
                {


                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long tmp = SCHEDULE[j + 2];
                        long tmp2 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = tmp;

                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = tmp2;
                    }
                    j++;
                }
                i++;
            }


            for (int i = 1; i < 11; i++)
            {
                // This block covers slots 114 to 125.
                for (int j = 114; j < 124; j++)
                {


                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long tmp = SCHEDULE[j + 2];
                        long tmp2 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = tmp;

                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = tmp2;
                    }
                    j++;
                }
                i++;
            }


            for (int i = 1; i < 11; i++)
            {
                // The last block covers slots 126 to 137. When j is 134, j + 3 reaches
                // SCHEDULE[137], which sets the minimum array length.
                for (int j = 126; j < 136; j++)
                {


                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long tmp = SCHEDULE[j + 2];
                        long tmp2 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = tmp;

                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = tmp2;
                    }
                    j++;
                }
                i++;
            }
        }	

    }
}
