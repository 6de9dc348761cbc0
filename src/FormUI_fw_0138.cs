/*
 * Reads a status word through mDriver and uses bits 2 and 3 of it to decide whether a time
 * schedule may be opened and of which kind. If one may, it pulls 84 schedule values in four blocks
 * into SCHEDULE, sorts them, and opens a FormTimeprogram window. The status read happens first and
 * outside any lock. The block reads and the sort run under a lock on the form. The settings passed
 * to FormTimeprogram go through its static fields, which must be set before the new window is
 * constructed.
 */
namespace Caldelio
{
    using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
    using ESG.RcWare.SCADA.Runtime.Shared.Data;
    using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
    using Grafy;
    using System.Threading;
    using System.Windows.Forms;

    public partial class FormUI_fw_0138 : Form
    {
        /// <summary>
        /// Returns once the message box closes or the schedule window is shown. Show is non-modal,
        /// so the method does not wait for the editor window to close. Exceptions from the driver
        /// calls leave the method, and inside the locked block the finally still releases the lock.
        /// </summary>
        private void TimeSchedule()
        {
            // Registration comes before the update of mStatusItem, and mStatus is read only after
            // both calls, so the status value is taken after this refresh.
            this.CreateAndRegisterVariables(this.settings);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes attributes;
            // num is a local copy taken once here. The later UpdateItem calls inside the lock do
            // not change it, so the program type chosen at the end is the one decided by this
            // read.
            long num = this.mStatus.GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
            // (num & 15) keeps bits 0 to 3, and >> 2 drops bits 0 and 1, leaving bits 2 and 3 as a
            // value from 0 to 3; higher bits are ignored. For example, num = 6 (binary 0110) gives
            // 1, num = 3 gives 0, and num = 28 (binary 11100) gives 12 >> 2 = 3. Zero shows the
            // message box and nothing else happens.
            if ((num & 15L) >> 2 == 0L)
            {
                string text = "Time schedule is not allowed!";
                string caption = "Time schedule is not allowed!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBoxIcon icon = MessageBoxIcon.Hand;
                // Modal OK box with the Hand icon. After it closes the method ends without
                // touching SCHEDULE or FormTimeprogram.
                DialogResult dialogResult = MessageBox.Show(text, caption, buttons, icon);
            }
            else
            {
                // Locks on the form instance, so any code locking the same object waits until all
                // four blocks are read and sorted. Enter is taken before the try so that the
                // finally only runs Exit after Enter has succeeded.
                Monitor.Enter(this);
                try
                {
                // Each block follows the same order. First CreateAndRegisterVariables100 is called
                // with a start value and a count, then mStatusItem is updated, then
                // m100Variables[0] to [count-1] are copied into consecutive SCHEDULE slots. The
                // start values step by the previous count (100, 124, 148, 172). The SCHEDULE index
                // is the start value minus 46 plus the variable index, e.g. 100 + 0 − 46 = 54.
                this.CreateAndRegisterVariables100(100, 24);
                this.mDriver.UpdateItem(this.mStatusItem);
                // Values for this block are copied only after the UpdateItem call above. Block one
                // fills SCHEDULE[54] through SCHEDULE[77] from variable indices 0 to 23.
                SCHEDULE[54] = this.m100Variables[0].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[55] = this.m100Variables[1].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[56] = this.m100Variables[2].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[57] = this.m100Variables[3].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[58] = this.m100Variables[4].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[59] = this.m100Variables[5].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[60] = this.m100Variables[6].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[61] = this.m100Variables[7].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[62] = this.m100Variables[8].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[63] = this.m100Variables[9].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[64] = this.m100Variables[10].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[65] = this.m100Variables[11].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[66] = this.m100Variables[12].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[67] = this.m100Variables[13].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[68] = this.m100Variables[14].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[69] = this.m100Variables[15].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[70] = this.m100Variables[16].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[71] = this.m100Variables[17].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[72] = this.m100Variables[18].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[73] = this.m100Variables[19].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[74] = this.m100Variables[20].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[75] = this.m100Variables[21].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[76] = this.m100Variables[22].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[77] = this.m100Variables[23].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                // The same m100Variables indices 0 to 23 are read again after this
                // re-registration, so the previous block must already be copied out before this
                // call. This block fills SCHEDULE[78] through SCHEDULE[101].
                this.CreateAndRegisterVariables100(124, 24);
                this.mDriver.UpdateItem(this.mStatusItem);
                SCHEDULE[78] = this.m100Variables[0].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[79] = this.m100Variables[1].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[80] = this.m100Variables[2].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[81] = this.m100Variables[3].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[82] = this.m100Variables[4].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[83] = this.m100Variables[5].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[84] = this.m100Variables[6].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[85] = this.m100Variables[7].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[86] = this.m100Variables[8].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[87] = this.m100Variables[9].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[88] = this.m100Variables[10].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[89] = this.m100Variables[11].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[90] = this.m100Variables[12].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[91] = this.m100Variables[13].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[92] = this.m100Variables[14].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[93] = this.m100Variables[15].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[94] = this.m100Variables[16].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[95] = this.m100Variables[17].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[96] = this.m100Variables[18].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[97] = this.m100Variables[19].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[98] = this.m100Variables[20].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[99] = this.m100Variables[21].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[100] = this.m100Variables[22].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[101] = this.m100Variables[23].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                // Third block, start value 148, fills SCHEDULE[102] through SCHEDULE[125], again
                // from indices 0 to 23.
                this.CreateAndRegisterVariables100(148, 24);
                this.mDriver.UpdateItem(this.mStatusItem);
                SCHEDULE[102] = this.m100Variables[0].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[103] = this.m100Variables[1].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[104] = this.m100Variables[2].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[105] = this.m100Variables[3].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[106] = this.m100Variables[4].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[107] = this.m100Variables[5].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[108] = this.m100Variables[6].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[109] = this.m100Variables[7].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[110] = this.m100Variables[8].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[111] = this.m100Variables[9].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[112] = this.m100Variables[10].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[113] = this.m100Variables[11].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[114] = this.m100Variables[12].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[115] = this.m100Variables[13].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[116] = this.m100Variables[14].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[117] = this.m100Variables[15].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[118] = this.m100Variables[16].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[119] = this.m100Variables[17].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[120] = this.m100Variables[18].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[121] = this.m100Variables[19].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[122] = this.m100Variables[20].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[123] = this.m100Variables[21].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[124] = this.m100Variables[22].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[125] = this.m100Variables[23].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                // The last block asks for only 12 variables, so only indices 0 to 11 are read,
                // filling SCHEDULE[126] through SCHEDULE[137]. In total 24 + 24 + 24 + 12 = 84
                // slots, from 54 to 137, are written here; slots below 54 are not assigned in this
                // method.
                this.CreateAndRegisterVariables100(172, 12);
                this.mDriver.UpdateItem(this.mStatusItem);
                SCHEDULE[126] = this.m100Variables[0].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[127] = this.m100Variables[1].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[128] = this.m100Variables[2].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[129] = this.m100Variables[3].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[130] = this.m100Variables[4].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[131] = this.m100Variables[5].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[132] = this.m100Variables[6].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[133] = this.m100Variables[7].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[134] = this.m100Variables[8].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[135] = this.m100Variables[9].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[136] = this.m100Variables[10].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                SCHEDULE[137] = this.m100Variables[11].GetInt64(ValueSelection.Reserved, out attributes, ValueTransformation.NoConversion);
                // sortprogram runs inside the lock, after all 84 values are in place.
                // FormTimeprogram is handed SCHEDULE only after this sort has finished.
                this.sortprogram();
                }
                finally
                {
                    // Runs even when a driver read or sortprogram throws, so the form is not left
                    // locked. On that path the exception continues outward and no window is
                    // opened. The assignments below run without the lock.
                    Monitor.Exit(this);
                }
                // These are static fields of FormTimeprogram, shared by every instance. All four
                // are set before any new FormTimeprogram is constructed, so the window it creates
                // sees this module's address, driver and schedule. The module is fixed to "UI" for
                // this form.
                FormTimeprogram.adresamodulubuffer = this.realadresamoduluUI;
                FormTimeprogram.mDriverBuffer = this.mDriver;
                FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;
                FormTimeprogram.module = "UI";
                // The zero case was handled above, so the value here is 1, 2 or 3. Exactly one of
                // these three tests matches, and exactly one window opens. Each branch sets
                // programtype before constructing the window, so the new instance sees the right
                // kind; value 1, e.g. num = 6, opens "Presence".
                if ((num & 15L) >> 2 == 1L)
                {
                    FormTimeprogram.programtype = "Presence";
                    new FormTimeprogram().Show();
                }
                // Value 2, e.g. num = 11 (binary 1011, 11 >> 2 = 2), opens "DayNight".
                if ((num & 15L) >> 2 == 2L)
                {
                    FormTimeprogram.programtype = "DayNight";
                    new FormTimeprogram().Show();
                }
                // Value 3, e.g. num = 28 as traced above, opens "Analog".
                if ((num & 15L) >> 2 == 3L)
                {
                    FormTimeprogram.programtype = "Analog";
                    new FormTimeprogram().Show();
                }
            }
        }
    }
}
