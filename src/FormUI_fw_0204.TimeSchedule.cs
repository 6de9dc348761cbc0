/*
 * Reads a module's time-schedule values through the Modbus driver and opens a schedule editor form
 * for them, as one part of the FormUI_fw_0204 form class. The method first updates and reads a
 * status value and decodes a two-bit mode from it. Mode 0 stops with an error box, while modes 1
 * to 3 go on. Under a lock on the form instance it reads 84 values in four contiguous blocks into
 * SCHEDULE, runs sortprogram on them, and hands the module address, driver, SCHEDULE and a module
 * tag to static fields of Grafy.FormTimeprogram. The decoded mode then picks the program type
 * string before one editor form is created and shown.
 */
namespace Caldelio
{
    using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
    using ESG.RcWare.SCADA.Runtime.Shared.Data;
    using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
    using System.Threading;
    using System.Windows.Forms;

    public partial class FormUI_fw_0204 : Form
    {
        /// <summary>
        /// Returns nothing. Its results are the filled SCHEDULE entries 54 to 137, the static
        /// fields set on Grafy.FormTimeprogram and, for modes 1 to 3, a newly shown editor form.
        /// </summary>
        private void TimeSchedule()
        {
            // Must come before the status read below, because mStatus and mStatusItem are used
            // right after this call with no other setup in this method.
            CreateAndRegisterVariables(settings);
            // The status item is updated through the driver before GetInt64 reads its current
            // value. Each later block repeats this order: register, then update, then read.
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes num;
            // status is read once here and decoded again for each of the mode checks below, so
            // every check uses the same status value.
            long status = this.mStatus.GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
            // The mode is bits 2 and 3 of status. Masking with 15 keeps the low four bits and
            // shifting right by 2 drops bits 0 and 1, which gives 0 to 3. For example, status 6
            // (binary 0110) gives 1, status 11 (1011) gives 2, and status 3 (0011) gives 0, which
            // lands here. Bits above bit 3 never affect the mode.
            if (((int)((status & 15L) >> 2)) == 0)
            {
                string message = "Time schedule is not allowed!";
                string caption = "Time schedule is not allowed!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBoxIcon icon = MessageBoxIcon.Hand;
                // Mode 0 ends the method here. Nothing is read into SCHEDULE, no lock is taken and
                // no editor form is opened.
                DialogResult result = MessageBox.Show(message, caption, buttons, icon);
            }
            else
            {
                // The lock on this form instance is held from the first block read through
                // sortprogram. Other code that locks the same instance cannot run between the
                // block reads or see SCHEDULE half filled.
                Monitor.Enter(this);
                // The schedule is read in four blocks whose start addresses follow each other: 100
                // plus 24 is 124, 124 plus 24 is 148, 148 plus 24 is 172, and the last block takes
                // 12. Together they cover 100 to 183, 84 values in all. Each value goes to
                // SCHEDULE at its address minus 46, so address 100 lands in SCHEDULE[54].
                CreateAndRegisterVariables100(100, 24);
                this.mDriver.UpdateItem(this.mStatusItem);
                // m100Variables is read from index 0 again after each
                // CreateAndRegisterVariables100 call, so each block is copied into SCHEDULE before
                // the next call. SCHEDULE entries below 54 are not written by this method.
                SCHEDULE[54] = this.m100Variables[0].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[55] = this.m100Variables[1].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[56] = this.m100Variables[2].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[57] = this.m100Variables[3].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[58] = this.m100Variables[4].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[59] = this.m100Variables[5].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[60] = this.m100Variables[6].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[61] = this.m100Variables[7].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[62] = this.m100Variables[8].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[63] = this.m100Variables[9].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[64] = this.m100Variables[10].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[65] = this.m100Variables[11].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[66] = this.m100Variables[12].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[67] = this.m100Variables[13].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[68] = this.m100Variables[14].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[69] = this.m100Variables[15].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[70] = this.m100Variables[16].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[71] = this.m100Variables[17].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[72] = this.m100Variables[18].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[73] = this.m100Variables[19].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[74] = this.m100Variables[20].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[75] = this.m100Variables[21].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[76] = this.m100Variables[22].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[77] = this.m100Variables[23].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                // In the second block, index i of m100Variables goes to SCHEDULE[78 + i]. For i =
                // 0 that is address 124 minus 46.
                CreateAndRegisterVariables100(124, 24);
                this.mDriver.UpdateItem(this.mStatusItem);
                SCHEDULE[78] = this.m100Variables[0].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[79] = this.m100Variables[1].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[80] = this.m100Variables[2].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[81] = this.m100Variables[3].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[82] = this.m100Variables[4].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[83] = this.m100Variables[5].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[84] = this.m100Variables[6].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[85] = this.m100Variables[7].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[86] = this.m100Variables[8].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[87] = this.m100Variables[9].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[88] = this.m100Variables[10].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[89] = this.m100Variables[11].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[90] = this.m100Variables[12].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[91] = this.m100Variables[13].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[92] = this.m100Variables[14].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[93] = this.m100Variables[15].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[94] = this.m100Variables[16].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[95] = this.m100Variables[17].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[96] = this.m100Variables[18].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[97] = this.m100Variables[19].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[98] = this.m100Variables[20].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[99] = this.m100Variables[21].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[100] = this.m100Variables[22].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[101] = this.m100Variables[23].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                // The third block, addresses 148 to 171, fills SCHEDULE[102] to SCHEDULE[125].
                CreateAndRegisterVariables100(148, 24);
                this.mDriver.UpdateItem(this.mStatusItem);
                SCHEDULE[102] = this.m100Variables[0].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[103] = this.m100Variables[1].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[104] = this.m100Variables[2].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[105] = this.m100Variables[3].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[106] = this.m100Variables[4].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[107] = this.m100Variables[5].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[108] = this.m100Variables[6].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[109] = this.m100Variables[7].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[110] = this.m100Variables[8].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[111] = this.m100Variables[9].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[112] = this.m100Variables[10].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[113] = this.m100Variables[11].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[114] = this.m100Variables[12].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[115] = this.m100Variables[13].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[116] = this.m100Variables[14].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[117] = this.m100Variables[15].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[118] = this.m100Variables[16].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[119] = this.m100Variables[17].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[120] = this.m100Variables[18].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[121] = this.m100Variables[19].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[122] = this.m100Variables[20].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[123] = this.m100Variables[21].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[124] = this.m100Variables[22].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[125] = this.m100Variables[23].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                // The last block is only 12 long, so only indexes 0 to 11 are read below. They
                // fill SCHEDULE[126] to SCHEDULE[137], the highest index this method writes.
                CreateAndRegisterVariables100(172, 12);
                this.mDriver.UpdateItem(this.mStatusItem);
                SCHEDULE[126] = this.m100Variables[0].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[127] = this.m100Variables[1].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[128] = this.m100Variables[2].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[129] = this.m100Variables[3].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[130] = this.m100Variables[4].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[131] = this.m100Variables[5].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[132] = this.m100Variables[6].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[133] = this.m100Variables[7].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[134] = this.m100Variables[8].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[135] = this.m100Variables[9].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[136] = this.m100Variables[10].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                SCHEDULE[137] = this.m100Variables[11].GetInt64(ValueSelection.Current, out num, ValueTransformation.Unscale);
                // Runs after all 84 entries are in place and before the lock is released, so
                // SCHEDULE is passed on below only after sortprogram has run on the full set.
                sortprogram();
                // The lock is released before the static fields are set and the form is shown, so
                // it is not held while the editor form is created.
                Monitor.Exit(this);
                // These static fields are set before any editor form is constructed below, so each
                // new form is created after they hold this module's address, driver and schedule.
                // Because they are static, a later call of this method overwrites them.
                Grafy.FormTimeprogram.adresamodulubuffer = this.realadresamoduluUI;
                Grafy.FormTimeprogram.mDriverBuffer = this.mDriver;
                Grafy.FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;
                // module is the fixed text "UI" for this form, while programtype is set separately
                // for each mode below.
                Grafy.FormTimeprogram.module = "UI";
                // The three mode checks decode the same status value, so at most one of them
                // matches and only one editor form is opened. The else branch is only reached with
                // a mode of 1 to 3, so one of these checks always matches.
                if (((int)((status & 15L) >> 2)) == 1)
                {
                    // Mode 1, for example status 4 (binary 0100), selects Presence. Like the other
                    // static fields above, programtype is set before the form is constructed.
                    Grafy.FormTimeprogram.programtype = "Presence";
                    Grafy.FormTimeprogram form1 = new Grafy.FormTimeprogram();
                    // Show opens the form without waiting for it to close, so TimeSchedule returns
                    // while the editor is still open.
                    form1.Show();
                }
                if (((int)((status & 15L) >> 2)) == 2)
                {
                    // Mode 2, for example status 8 (binary 1000), selects DayNight.
                    Grafy.FormTimeprogram.programtype = "DayNight";
                    Grafy.FormTimeprogram form2 = new Grafy.FormTimeprogram();
                    form2.Show();
                }
                if (((int)((status & 15L) >> 2)) == 3)
                {
                    // Mode 3, for example status 12 (binary 1100) or 28 (binary 11100, whose low
                    // four bits are 1100), selects Analog.
                    Grafy.FormTimeprogram.programtype = "Analog";
                    Grafy.FormTimeprogram form3 = new Grafy.FormTimeprogram();
                    form3.Show();
                }
            }
        }
    }
}
