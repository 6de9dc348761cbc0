/*
 * Reads values from the device and shows them on the form: bit masks for presence modes, edit
 * modes and digital input settings are turned into the Enabled, Checked and Text states of
 * controls, a resistance calibrator is driven over serialPort1, and SCHEDULE entries are
 * reordered. Every reading method follows the same order: CreateAndRegisterVariables100 with a
 * number, then mDriver.UpdateItem(mStatusItem), then m100Variables[0] is read as Int64. The
 * methods share m100Variables[0], so each value must be read before the next registration replaces
 * it. presencemode also saves, clears and restores the shared allowwrite flag.
 */
using System;
using System.Data;
using System.Windows.Forms;

using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;

namespace Caldelio
{
    public partial class Form_id_F060_fw_0210 : Form   // modcom
    {
        /// <summary>
        /// Makes two reads. The value from 45 decides which set-mode radio buttons and their icons
        /// are enabled, and the value from 22 decides which of them are checked. Each bit from 0x1
        /// to 0x10 drives one Residential radio and, for the three lowest bits, one Hotel radio.
        /// Higher bits are not looked at.
        /// </summary>
        private void setmodes() {
            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long maska = m100Variables[0].GetInt64(ValueSelection.Timestamps, out attributes);

            // Example: maska 0x0B (1+2+8) enables the Day/Comfort, Night/Precomfort and Auto
            // groups and disables the Economy/Depression and Party groups.
            if ((maska & 0x1) > 0) {            // 1 - Comfort, Day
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




            // This second registration reuses m100Variables[0], so the first mask has to be fully
            // used before this point.
            CreateAndRegisterVariables100(22, 1);
            mDriver.UpdateItem(mStatusItem);
           maska = m100Variables[0].GetInt64(ValueSelection.Timestamps, out attributes);

            // These radio buttons sit in one group box per type, and checking one clears the
            // others in that box. If several bits are set, the last one checked wins. For example,
            // 0x03 checks Day and then Night, which leaves only Night checked. Each change of
            // state also raises the CheckedChanged handlers wired in the designer.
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

        /// <summary>
        /// Reads the same value (45) that setmodes uses for enabling, and shows it as the checked
        /// state of the Allowed check boxes. Bits 0x1, 0x2 and 0x4 each set one Residential box and
        /// one Hotel box, while 0x8 and 0x10 set only Auto and Party.
        /// </summary>
        private void allowedmodes() {
            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long maska = m100Variables[0].GetInt64(ValueSelection.Timestamps, out attributes);

            // Unlike radio buttons, these check boxes are independent, so every set bit stays
            // checked. Changing a state raises the wired CheckedChanged handler.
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
        /// Reads value 44 and maps seven single bits to the edit-mode check boxes. Bits 0x10 to
        /// 0x40, bit 0x200 and bits above 0x400 have no box. Example: 0x181 checks TempCorrection,
        /// Time and PresenceMode and clears the rest.
        /// </summary>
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

            // This test moves straight from bit 0x8 to bit 0x80.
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
        /// Reads value 25. Bit 0x1 selects which pair of group boxes is enabled: the Residential
        /// boxes (groupBox10 and groupBox13) or the Hotel boxes (groupBox9 and groupBox12). Exactly
        /// one box of each Allowed/Set pair ends up enabled.
        /// </summary>
        private void presencemode() {
            // allowwrite is kept false while the group boxes change, and its earlier value is put
            // back at the end of the method.
            bool previousAllowWrite = allowwrite;
            allowwrite = false;
            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long maska = m100Variables[0].GetInt64(ValueSelection.Timestamps, out attributes);

            // Example: maska 0x01 enables the Residential boxes, while 0x00 or 0x100 enables the
            // Hotel boxes, because only the lowest bit is tested.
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

        /// <summary>
        /// Reads the same value (25) as presencemode but uses bits 0x100 and 0x400. These set the
        /// DI1 regulation and normal-state combo boxes by text. The strings match the item lists
        /// given to these combo boxes in the designer.
        /// </summary>
        private void inputss() {

            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long maska = m100Variables[0].GetInt64(ValueSelection.Timestamps, out attributes);

            // Example: 0x500 gives "Regulation enable" and "Normally open", and 0x001 gives
            // "Regulation disable" and "Normally close".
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

        /// <summary>
        /// Runs one calibration check of AI1 against an external calibrator on serialPort1. It
        /// sends REM, sets the range and the resistance output in steps, calls SetMaskValue between
        /// the steps, then reads value 21 and grades its absolute size against 250. The
        /// Thread.Sleep calls add up to 18000 ms, during which the calling thread is blocked.
        /// </summary>
        private void kalibruj() {
            string poveda1 = "Connect calibrator on AI1.";
            string poveda2 = "Connect calibrator on AI1.";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;
            // The dialog offers only OK, so the sequence continues once it is closed.
            result = MessageBox.Show(poveda1, poveda2, buttons);

            // Open throws if the port cannot be opened. In that case none of the later calibrator
            // or device steps run.
            serialPort1.Open();
            System.Threading.Thread.Sleep(1000);
            serialPort1.Write("REM\n");
            TbInitialization.AppendText("Calibrator connected\r\n");
            TbInitialization.AppendText("Calibrating...\r\n");
            //range
            serialPort1.Write("RANGE_OUT OHM5000\n");
            //kalibracia
            serialPort1.Write("OUT 0.0000e+0000\n");
            // Each output change is separated from the device calls by a 3000 ms pause. The last
            // output change gets 5000 ms before the read.
            System.Threading.Thread.Sleep(3000);
            // Each step makes a pair of calls. The 0x0080 call comes first, then a value in the
            // 0x00f0 mask: 0x0020 after the 0 output and 0x0040 after the 1600 output.
            SetMaskValue(0x0080, 0x0080, 2);
            SetMaskValue(0x00f0, 0x0020, 2);
            System.Threading.Thread.Sleep(3000);
            serialPort1.Write("OUT +1.6000e+0003\n");
            System.Threading.Thread.Sleep(3000);
            SetMaskValue(0x0080, 0x0080, 2);
            SetMaskValue(0x00f0, 0x0040, 2);
            System.Threading.Thread.Sleep(3000);
            serialPort1.Write("OUT +1.0000e+0003\n");
            System.Threading.Thread.Sleep(5000);

            // Uses CreateAndRegisterVariables rather than the 100 variant, and the result is read
            // from mStatus, not m100Variables.
            CreateAndRegisterVariables(21);
            mDriver.UpdateItem(mStatusItem);


            RuntimeValueAttributes attributes;

            // The cast keeps only the low 16 bits as a signed number. For example, 0xFF38 becomes
            // -200, whose absolute value 200 is below 250 and passes as OK, while 0x012C gives 300
            // and is marked BAD.
            long zaris = (Int16)(mStatus.GetInt64(ValueSelection.Timestamps, out attributes));
            double TeplotaApraveleBodu = Math.Abs(zaris);
            if (TeplotaApraveleBodu < 250) {
                TbInitialization.AppendText("AI1 Range: Pt1000   , Deviation: " + TeplotaApraveleBodu + "|OK|\r\n");
            }
            else {
                TbInitialization.AppendText("AI1 Range: Pt1000    , Deviation: " + TeplotaApraveleBodu + "|BAD|\r\n");
            }
            // LOC pairs with the REM sent after opening, and it is sent before the port is closed.
            serialPort1.Write("LOC\n");
            serialPort1.Close();
        }		

        /// <summary>
        /// Sorts seven blocks of SCHEDULE in place. The blocks start at 54, 66, 78, 90, 102, 114
        /// and 126, and each holds six pairs: a key at the even offset and its partner at the next
        /// index. Pairs are bubble-sorted by key in ascending order. Because the comparison is
        /// strict, pairs with equal keys keep their order. The last block reaches SCHEDULE[137], so
        /// the array needs at least 138 entries.
        /// </summary>
        private void sortprogram() {


            for (int i = 1; i < 11; i++)
            {
                // j takes the values 54, 56, 58, 60 and 62. Each is compared with the key two
                // places on, so the highest index touched is 65.
                for (int j = 54; j < 64; j++)
                {


                    // Example: keys 30 at 54 and 10 at 56 are swapped together with their partners
                    // at 55 and 57, so each pair stays intact.
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long tmp = SCHEDULE[j + 2];
                        long tmp2 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = tmp;

                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = tmp2;
                    }
                    // Together with the loop's own increment, this extra step moves j by 2, from
                    // one pair to the next.
                    j++;
                }
                // This extra step makes i run 1, 3, 5, 7, 9, which gives five passes. That is
                // enough for bubble sort to order six pairs.
                i++;
            }

            // Same sort over the block at 66 to 77.
            for (int i = 1; i < 11; i++)
            {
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


            // Same sort over the block at 78 to 89.
            for (int i = 1; i < 11; i++)
            {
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

            // Same sort over the block at 90 to 101.
            for (int i = 1; i < 11; i++)
            {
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


            // Same sort over the block at 102 to 113.
            for (int i = 1; i < 11; i++)
            {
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


            // Same sort over the block at 114 to 125.
            for (int i = 1; i < 11; i++)
            {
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


            // Same sort over the last block, 126 to 137.
            for (int i = 1; i < 11; i++)
            {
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
