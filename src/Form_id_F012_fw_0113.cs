#pragma warning disable 1591

namespace Caldelio
{
    partial class Form_id_F012_fw_0113
    {
        /// <summary>
        /// Everything runs synchronously on the click. An exception from any read leaves this
        /// handler after the finally has released the lock, and then no window opens, because the
        /// window is created only at the very end.
        /// </summary>
        private void timeScheduleToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Shared out target for every GetInt64 call in this method, so each call overwrites
            // what the previous one left there.
            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes runtimeValueAttributes;
            // The lock is taken before the try, so the finally only runs Monitor.Exit once the
            // lock is actually held. If Enter itself threw, Exit would not be reached.
            System.Threading.Monitor.Enter(this);
            // Everything up to sortprogram() runs while the lock is held, so other code locking on
            // this same form object waits until all 84 slots are written and sortprogram() has
            // returned.
            try
            {

            // First block, with start argument 53 and count 24. After this call m100Variables[0]
            // goes to SCHEDULE[54] and m100Variables[23] to SCHEDULE[77], so each slot is the
            // start argument plus one plus the variable index.
            CreateAndRegisterVariables100(53, 24);
            // Keep this call between the registration and the first GetInt64 of its block; all
            // five blocks in this method use that same order.
            mDriver.UpdateItem(mStatusItem);
            // CurrentReadValue with NoTransformation returns the value as read, and the long
            // result is stored unchanged. Unlike the setpoint reads further down, there is no
            // Int16 cast or scaling here.
            SCHEDULE[54] = m100Variables[0].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[55] = m100Variables[1].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[56] = m100Variables[2].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[57] = m100Variables[3].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[58] = m100Variables[4].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[59] = m100Variables[5].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[60] = m100Variables[6].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[61] = m100Variables[7].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[62] = m100Variables[8].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[63] = m100Variables[9].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[64] = m100Variables[10].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[65] = m100Variables[11].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[66] = m100Variables[12].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[67] = m100Variables[13].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[68] = m100Variables[14].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[69] = m100Variables[15].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[70] = m100Variables[16].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[71] = m100Variables[17].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[72] = m100Variables[18].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[73] = m100Variables[19].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[74] = m100Variables[20].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[75] = m100Variables[21].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[76] = m100Variables[22].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            // Index 23 is the 24th variable, matching the count argument 24. SCHEDULE[77] is the
            // last slot of this block, and the next call's start argument repeats that 77.
            SCHEDULE[77] = m100Variables[23].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);

            // Second block, starting where the first ended: argument 77 equals the last slot
            // filled, so the reads resume at SCHEDULE[78]. A different start value here would
            // leave a gap in SCHEDULE or reuse slots written by the first block.
            CreateAndRegisterVariables100(77, 24);
            mDriver.UpdateItem(mStatusItem);

            // Indices restart at 0 after the new call, so these reads depend on the most recent
            // CreateAndRegisterVariables100 call. A read moved above that call would take whatever
            // m100Variables held before it.
            SCHEDULE[78] = m100Variables[0].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[79] = m100Variables[1].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[80] = m100Variables[2].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[81] = m100Variables[3].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[82] = m100Variables[4].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[83] = m100Variables[5].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[84] = m100Variables[6].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[85] = m100Variables[7].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[86] = m100Variables[8].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[87] = m100Variables[9].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[88] = m100Variables[10].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[89] = m100Variables[11].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[90] = m100Variables[12].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[91] = m100Variables[13].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[92] = m100Variables[14].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[93] = m100Variables[15].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[94] = m100Variables[16].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[95] = m100Variables[17].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[96] = m100Variables[18].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[97] = m100Variables[19].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[98] = m100Variables[20].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[99] = m100Variables[21].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[100] = m100Variables[22].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            // Index 23 closes this block again, so SCHEDULE[101] is the last of slots 78 to 101
            // and the value the next start argument repeats.
            SCHEDULE[101] = m100Variables[23].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);

            // Third block, with start 101 and count 24, fills SCHEDULE[102] through SCHEDULE[125]
            // by the same start-plus-one-plus-index rule.
            CreateAndRegisterVariables100(101, 24);
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[102] = m100Variables[0].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[103] = m100Variables[1].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[104] = m100Variables[2].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[105] = m100Variables[3].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[106] = m100Variables[4].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[107] = m100Variables[5].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[108] = m100Variables[6].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[109] = m100Variables[7].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[110] = m100Variables[8].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[111] = m100Variables[9].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[112] = m100Variables[10].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[113] = m100Variables[11].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[114] = m100Variables[12].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[115] = m100Variables[13].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[116] = m100Variables[14].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[117] = m100Variables[15].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[118] = m100Variables[16].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[119] = m100Variables[17].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[120] = m100Variables[18].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[121] = m100Variables[19].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[122] = m100Variables[20].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[123] = m100Variables[21].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[124] = m100Variables[22].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[125] = m100Variables[23].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);

            // The last block has count 12 instead of 24, so only indices 0 to 11 are read, filling
            // SCHEDULE[126] to SCHEDULE[137]. Altogether 24 + 24 + 24 + 12 = 84 slots, from 54 to
            // 137.
            CreateAndRegisterVariables100(125, 12);
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[126] = m100Variables[0].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[127] = m100Variables[1].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[128] = m100Variables[2].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[129] = m100Variables[3].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[130] = m100Variables[4].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[131] = m100Variables[5].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[132] = m100Variables[6].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[133] = m100Variables[7].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[134] = m100Variables[8].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[135] = m100Variables[9].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            SCHEDULE[136] = m100Variables[10].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            // Final schedule read, so SCHEDULE needs at least 138 entries for index 137. Slots
            // below 54 are not written anywhere in this method.
            SCHEDULE[137] = m100Variables[11].GetInt64(
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue,
              out runtimeValueAttributes,
              ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            // Runs only after all 84 slots are written and while the lock is still held, so it
            // sees the values from all four blocks together.
            sortprogram();

            }
            finally
            {
                // Releases the lock both on the normal path and when a read or sortprogram()
                // throws. In the throwing case none of the lines after this block run.
                System.Threading.Monitor.Exit(this);
            }

            // From here on the code runs without the lock. The static fields of
            // Grafy.FormTimeprogram are assigned before the window is constructed, so they already
            // hold these values when the constructor and Show run.
            Grafy.FormTimeprogram.programtype = "HeatCool";

            // Fifth registration, with start 11 and count 9. Only indices 3 to 8 are read below:
            // three heating values, then three cooling values.
            CreateAndRegisterVariables100(11, 9);
            mDriver.UpdateItem(mStatusItem);
            // The long from GetInt64 is first cast to Int16, which in C#'s default unchecked
            // context keeps only the low 16 bits. A raw 65436 therefore becomes -100, while values
            // from 0 to 32767 pass through unchanged. The cast result is then widened back to
            // long.
            long casovafunkce1tepcomfortheating = (System.Int16)m100Variables[3].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            // Converting to double before dividing keeps the fraction. A raw 2155 gives 21.55,
            // where integer division by 100 would have given 21, and a raw -100 gives -1.0.
            Grafy.FormTimeprogram.daycomfortheatingtemp = System.Convert.ToDouble(casovafunkce1tepcomfortheating) / 100;
            // Same Int16 cast and division by 100 as the line above, applied to index 4. The three
            // heating setpoints read indices 3, 4 and 5 in that order.
            long casovafunkce2tepPreComforttheating = (System.Int16)m100Variables[4].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            Grafy.FormTimeprogram.nightprecomfortheatingtemp = System.Convert.ToDouble(casovafunkce2tepPreComforttheating) / 100;
            long casovafunkce3tepeconomyheating = (System.Int16)m100Variables[5].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            Grafy.FormTimeprogram.depressioneconomyheatingtemp = System.Convert.ToDouble(casovafunkce3tepeconomyheating) / 100;

            // The cooling setpoints use indices 6, 7 and 8 with the same cast and scaling, so a
            // raw 2400 becomes 24.0 and a raw 65036 becomes -5.0.
            long casovafunkce1tepcomfortcooling = (System.Int16)m100Variables[6].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            Grafy.FormTimeprogram.daycomfortcoolingtemp = System.Convert.ToDouble(casovafunkce1tepcomfortcooling) / 100;
            long casovafunkce2tepPreComfortcooling = (System.Int16)m100Variables[7].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            Grafy.FormTimeprogram.nightprecomfortcoolingtemp = System.Convert.ToDouble(casovafunkce2tepPreComfortcooling) / 100;
            long casovafunkce3tepeconomycooling = (System.Int16)m100Variables[8].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentReadValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.NoTransformation);
            Grafy.FormTimeprogram.depressioneconomycoolingtemp = System.Convert.ToDouble(casovafunkce3tepeconomycooling) / 100;

            // The value comes from the form's field realadresamoduluFC010 and lands in a static
            // field. It stays there for any FormTimeprogram created later until some code
            // overwrites it.
            Grafy.FormTimeprogram.adresamodulubuffer = realadresamoduluFC010;
            // module and programtype get the fixed strings "FC" and "HeatCool" each time this
            // handler runs, replacing whatever another caller stored in these static fields
            // before.
            Grafy.FormTimeprogram.module = "FC";
            // Hands over the same driver object that this handler used for every registration and
            // read above.
            Grafy.FormTimeprogram.mDriverBuffer = mDriver;
            // Assigned after sortprogram() has returned and the lock has been released, so at this
            // point slots 54 to 137 hold the values read in this run.
            Grafy.FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;

            // Each click creates a new FormTimeprogram instance, and the handler keeps no
            // reference to it once this method returns.
            Grafy.FormTimeprogram formTimeprogram = new Grafy.FormTimeprogram();
            // Showing the window is the final step, so it opens only when every registration, read
            // and sortprogram() call above has completed without an exception.
            formTimeprogram.Show();
        }
    }
}
