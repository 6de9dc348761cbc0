/*
 * Handles the time-schedule menu command on this form. It pulls schedule values from the driver in
 * four batches into the form's SCHEDULE array and calls sortprogram on them. It then reads six
 * heating and cooling temperatures and opens a Grafy.FormTimeprogram window with them. Each batch
 * follows the same order: CreateAndRegisterVariables100 with a start and a count,
 * mDriver.UpdateItem on mStatusItem, then cached reads from m100Variables starting at index 0. The
 * schedule part runs while holding the monitor on this form; the temperatures and the hand-off run
 * after it is released. The window gets the driver, the module address and the SCHEDULE array
 * through static members of its type.
 */
namespace Caldelio
{
    using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
    using ESG.RcWare.SCADA.Runtime.Shared;
    using ESG.RcWare.SCADA.Runtime.Shared.Data;
    using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
    using System;
    using System.Threading;
    using System.Windows.Forms;

    public partial class Form_id_F021_fw_0110 : Form
    {
        /// <summary>
        /// Reads 84 schedule entries (SCHEDULE[54] to SCHEDULE[137]) and six temperatures, then
        /// opens the time-program window. SCHEDULE is a field of this form, so it still holds the
        /// fetched values after the window is shown.
        /// </summary>
        private void timeScheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Monitor.Enter sits before the try, so the Exit in the finally block is only reached
            // once the lock is held. Any other code that locks on this form instance is held off
            // until all four batches are read and sorted. The monitor is reentrant, so a nested
            // lock on the same thread would not block.
            Monitor.Enter(this);
            RuntimeValueAttributes runtimeValueAttributes;
            try
            {

            // In each batch the first argument is one less than the first SCHEDULE index filled,
            // so element i of m100Variables lands in SCHEDULE[start + 1 + i]. Here start 53 and
            // count 24 fill SCHEDULE[54] through SCHEDULE[77]: m100Variables[0] goes to 54 and
            // m100Variables[23] to 77.
            CreateAndRegisterVariables100(53, 24);
            mDriver.UpdateItem(mStatusItem);
            // Reads use ValueSelection.CachedValue and always come after that batch's UpdateItem
            // call. Each read overwrites runtimeValueAttributes, and its contents are not examined
            // here.
            SCHEDULE[54] = m100Variables[0].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[55] = m100Variables[1].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[56] = m100Variables[2].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[57] = m100Variables[3].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[58] = m100Variables[4].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[59] = m100Variables[5].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[60] = m100Variables[6].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[61] = m100Variables[7].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[62] = m100Variables[8].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[63] = m100Variables[9].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[64] = m100Variables[10].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[65] = m100Variables[11].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[66] = m100Variables[12].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[67] = m100Variables[13].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[68] = m100Variables[14].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[69] = m100Variables[15].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[70] = m100Variables[16].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[71] = m100Variables[17].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[72] = m100Variables[18].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[73] = m100Variables[19].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[74] = m100Variables[20].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[75] = m100Variables[21].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[76] = m100Variables[22].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[77] = m100Variables[23].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);

            // In the second batch, start 77 with count 24 fills SCHEDULE[78] to SCHEDULE[101].
            // This continues directly after the first batch, with no gap and no overlap.
            CreateAndRegisterVariables100(77, 24);
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[78] = m100Variables[0].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[79] = m100Variables[1].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[80] = m100Variables[2].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[81] = m100Variables[3].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[82] = m100Variables[4].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[83] = m100Variables[5].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[84] = m100Variables[6].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[85] = m100Variables[7].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[86] = m100Variables[8].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[87] = m100Variables[9].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[88] = m100Variables[10].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[89] = m100Variables[11].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[90] = m100Variables[12].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[91] = m100Variables[13].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[92] = m100Variables[14].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[93] = m100Variables[15].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[94] = m100Variables[16].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[95] = m100Variables[17].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[96] = m100Variables[18].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[97] = m100Variables[19].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[98] = m100Variables[20].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[99] = m100Variables[21].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[100] = m100Variables[22].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[101] = m100Variables[23].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);

            // In the third batch, start 101 with count 24 fills SCHEDULE[102] to SCHEDULE[125].
            CreateAndRegisterVariables100(101, 24);
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[102] = m100Variables[0].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[103] = m100Variables[1].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[104] = m100Variables[2].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[105] = m100Variables[3].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[106] = m100Variables[4].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[107] = m100Variables[5].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[108] = m100Variables[6].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[109] = m100Variables[7].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[110] = m100Variables[8].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[111] = m100Variables[9].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[112] = m100Variables[10].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[113] = m100Variables[11].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[114] = m100Variables[12].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[115] = m100Variables[13].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[116] = m100Variables[14].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[117] = m100Variables[15].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[118] = m100Variables[16].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[119] = m100Variables[17].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[120] = m100Variables[18].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[121] = m100Variables[19].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[122] = m100Variables[20].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[123] = m100Variables[21].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[124] = m100Variables[22].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[125] = m100Variables[23].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);

            // The last batch is shorter: count 12 from start 125 fills SCHEDULE[126] to
            // SCHEDULE[137], so only m100Variables[0] to [11] are read. Across the four batches,
            // 24 + 24 + 24 + 12 = 84 entries are filled.
            CreateAndRegisterVariables100(125, 12);
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[126] = m100Variables[0].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[127] = m100Variables[1].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[128] = m100Variables[2].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[129] = m100Variables[3].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[130] = m100Variables[4].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[131] = m100Variables[5].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[132] = m100Variables[6].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[133] = m100Variables[7].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[134] = m100Variables[8].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[135] = m100Variables[9].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[136] = m100Variables[10].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            SCHEDULE[137] = m100Variables[11].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            // sortprogram runs inside the lock and only after all 84 entries are in place, so it
            // is handed the complete block.
            sortprogram();
            }
            finally
            {
                // Releasing in finally frees the monitor even when a read or sortprogram throws.
                // In that case the exception leaves the handler, and the temperature reads and the
                // window below are skipped.
                Monitor.Exit(this);
            }

            // temps
            // priznak
            Grafy.FormTimeprogram.programtype = "HeatCool";
            // This batch uses start 11 with count 9, but only m100Variables[3] to [8] are used
            // below. It runs after the monitor has been released.
            CreateAndRegisterVariables100(11, 9);
            mDriver.UpdateItem(mStatusItem);

            // The cast to short keeps the low 16 bits as a signed value, so a raw 65036 becomes
            // -500 and dividing by 100 gives -5.0. A raw 2150 gives 21.5. The same conversion is
            // applied to each of the six temperatures.
            long daycomfortheatingtemp = (short)m100Variables[3].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            Grafy.FormTimeprogram.daycomfortheatingtemp = Convert.ToDouble(daycomfortheatingtemp) / 100;

            long nightprecomfortheatingtemp = (short)m100Variables[4].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            Grafy.FormTimeprogram.nightprecomfortheatingtemp = Convert.ToDouble(nightprecomfortheatingtemp) / 100;

            long depressioneconomyheatingtemp = (short)m100Variables[5].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            Grafy.FormTimeprogram.depressioneconomyheatingtemp = Convert.ToDouble(depressioneconomyheatingtemp) / 100;

            // Indices 6 to 8 mirror indices 3 to 5 for cooling: day comfort, night pre-comfort and
            // depression economy, in that order.
            long daycomfortcoolingtemp = (short)m100Variables[6].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            Grafy.FormTimeprogram.daycomfortcoolingtemp = Convert.ToDouble(daycomfortcoolingtemp) / 100;

            long nightprecomfortcoolingtemp = (short)m100Variables[7].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            Grafy.FormTimeprogram.nightprecomfortcoolingtemp = Convert.ToDouble(nightprecomfortcoolingtemp) / 100;

            long depressioneconomycoolingtemp = (short)m100Variables[8].GetInt64(ValueSelection.CachedValue, out runtimeValueAttributes);
            Grafy.FormTimeprogram.depressioneconomycoolingtemp = Convert.ToDouble(depressioneconomycoolingtemp) / 100;

            // These values are written to static members of Grafy.FormTimeprogram, not to an
            // instance. They are therefore in place before the form below is constructed, and any
            // other instance of that type sees them too.
            Grafy.FormTimeprogram.adresamodulubuffer = realadresamoduluFC010;
            Grafy.FormTimeprogram.module = "FC";
            Grafy.FormTimeprogram.mDriverBuffer = mDriver;
            // SCHEDULE is an array, so this assigns a reference. The window and this form share
            // the same elements, and a change made through either is visible to both.
            Grafy.FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;

            // otevreni formu Timeprogram
            Grafy.FormTimeprogram form = new Grafy.FormTimeprogram();
            // Show returns without waiting for the window to close, so the handler ends while the
            // window stays open.
            form.Show();

        }
    }
}
