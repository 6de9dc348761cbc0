/*
 * Reads a time schedule and six temperature setpoints through mDriver and hands them to a separate
 * time-program form. The click handler first locks this form and fills SCHEDULE entries 54 through
 * 137 in four blocks. Each block is set up by CreateAndRegisterVariables100 and refreshed by
 * mDriver.UpdateItem before its values are read. It then calls sortprogram on the filled array and
 * releases the lock. Finally it reads and scales the setpoints and stores them, with the driver,
 * module address and schedule, in static members of Grafy.FormTimeprogram before creating and
 * showing that form.
 */
namespace Caldelio
{
    #region Imports

    using System;
    using System.Threading;
    using System.Windows.Forms;
    using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
    using ESG.RcWare.SCADA.Runtime.Shared;
    using ESG.RcWare.SCADA.Runtime.Shared.Data;
    using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

    #endregion

    /// <summary>
    /// Defines the <see cref="Form_id_050A_fw_0103" />
    /// </summary>
    public partial class Form_id_050A_fw_0103 : Form
    {
        /// <summary>
        /// The timeScheduleToolStripMenuItem_Click
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void timeScheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Receives the status out value from every GetInt64 call in this method; each call
            // overwrites it and nothing here reads it, so it only satisfies the out parameter.
            RuntimeValueAttributes mStateSignum;
            // Locks on the form instance so the block loads and the sort of SCHEDULE do not
            // interleave with other code that takes the same lock; the finally block releases it
            // even if a read or the sort throws.
            Monitor.Enter(this);
            try
            {
            // Every block follows one pattern: register a range, refresh mStatusItem, then copy
            // m100Variables from index 0 into SCHEDULE starting one past the first argument. Here
            // (53, 24) fills SCHEDULE[54] to SCHEDULE[77].
            CreateAndRegisterVariables100(53, 24);
            // The refresh sits between registration and the reads in every block, and the reads
            // depend on that order.
            mDriver.UpdateItem(mStatusItem);
            // Schedule values are stored exactly as returned, with no cast or scaling, unlike the
            // setpoints read later, which are cut to short and divided by 100. Every read in this
            // method passes the same ValueSelection.Unknown and ValueTransformation.ReadWrite
            // arguments.
            SCHEDULE[54] = m100Variables[0].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[55] = m100Variables[1].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[56] = m100Variables[2].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[57] = m100Variables[3].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[58] = m100Variables[4].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[59] = m100Variables[5].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[60] = m100Variables[6].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[61] = m100Variables[7].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[62] = m100Variables[8].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[63] = m100Variables[9].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[64] = m100Variables[10].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[65] = m100Variables[11].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[66] = m100Variables[12].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[67] = m100Variables[13].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[68] = m100Variables[14].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[69] = m100Variables[15].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[70] = m100Variables[16].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[71] = m100Variables[17].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[72] = m100Variables[18].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[73] = m100Variables[19].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[74] = m100Variables[20].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[75] = m100Variables[21].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[76] = m100Variables[22].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            // Last of 24 reads; the m100Variables index runs 0 to 23, matching the count passed to
            // this block's create call.
            SCHEDULE[77] = m100Variables[23].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);

            // The next start, 77, equals the last SCHEDULE index written by the previous block, so
            // the blocks tile without gaps or overlaps: this one fills 78 to 101.
            CreateAndRegisterVariables100(77, 24);
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[78] = m100Variables[0].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[79] = m100Variables[1].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[80] = m100Variables[2].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[81] = m100Variables[3].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[82] = m100Variables[4].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[83] = m100Variables[5].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[84] = m100Variables[6].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[85] = m100Variables[7].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[86] = m100Variables[8].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[87] = m100Variables[9].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[88] = m100Variables[10].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[89] = m100Variables[11].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[90] = m100Variables[12].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[91] = m100Variables[13].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[92] = m100Variables[14].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[93] = m100Variables[15].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[94] = m100Variables[16].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[95] = m100Variables[17].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[96] = m100Variables[18].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[97] = m100Variables[19].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[98] = m100Variables[20].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[99] = m100Variables[21].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[100] = m100Variables[22].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[101] = m100Variables[23].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);

            // Start 101 continues the chain; this block fills SCHEDULE[102] to SCHEDULE[125].
            CreateAndRegisterVariables100(101, 24);
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[102] = m100Variables[0].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[103] = m100Variables[1].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[104] = m100Variables[2].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[105] = m100Variables[3].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[106] = m100Variables[4].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[107] = m100Variables[5].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[108] = m100Variables[6].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[109] = m100Variables[7].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[110] = m100Variables[8].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[111] = m100Variables[9].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[112] = m100Variables[10].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[113] = m100Variables[11].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[114] = m100Variables[12].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[115] = m100Variables[13].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[116] = m100Variables[14].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[117] = m100Variables[15].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[118] = m100Variables[16].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[119] = m100Variables[17].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[120] = m100Variables[18].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[121] = m100Variables[19].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[122] = m100Variables[20].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[123] = m100Variables[21].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[124] = m100Variables[22].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[125] = m100Variables[23].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);

            // The final block asks for only 12 values, so it reads m100Variables[0] to [11] into
            // SCHEDULE[126] to SCHEDULE[137]. Across the four blocks that is 24+24+24+12 = 84
            // entries, 54 through 137, so SCHEDULE must hold at least 138 elements.
            CreateAndRegisterVariables100(125, 12);
            mDriver.UpdateItem(mStatusItem);
            // Indexing restarts at m100Variables[0] in every block; only the SCHEDULE index
            // carries the running position.
            SCHEDULE[126] = m100Variables[0].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[127] = m100Variables[1].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[128] = m100Variables[2].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[129] = m100Variables[3].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[130] = m100Variables[4].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[131] = m100Variables[5].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[132] = m100Variables[6].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[133] = m100Variables[7].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[134] = m100Variables[8].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[135] = m100Variables[9].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[136] = m100Variables[10].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            SCHEDULE[137] = m100Variables[11].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);

            // Sorting runs after all 84 entries are written, while the lock is still held, so it
            // works on the complete set.
            this.sortprogram();
            }
            finally
            {
                // Released here, before the setpoint reads and the form launch below.
                Monitor.Exit(this);
            }
            // Assigned through the type name, so this and the following members are shared by
            // every FormTimeprogram rather than belonging to one instance.
            Grafy.FormTimeprogram.programtype = "HeatCool";
            // A separate range, (11, 9), supplies the setpoints. Only m100Variables[3] to [8] are
            // read below, and indices 0 to 2 are not used by this method.
            CreateAndRegisterVariables100(11, 9);
            mDriver.UpdateItem(mStatusItem);
            // Casting to short keeps the low 16 bits as a signed value. A register holding 65486
            // becomes -50 and then scales to -0.5; without the cast it would scale to 654.86.
            long dayHeating = (short)m100Variables[3].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            Grafy.FormTimeprogram.daycomfortheatingtemp = Convert.ToDouble(dayHeating) / 100;

            // Index 4 of the same range, cast and scaled the same way as index 3.
            long nightHeating = (short)m100Variables[4].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            Grafy.FormTimeprogram.nightprecomfortheatingtemp = Convert.ToDouble(nightHeating) / 100;

            long depressionHeating = (short)m100Variables[5].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            Grafy.FormTimeprogram.depressioneconomyheatingtemp = Convert.ToDouble(depressionHeating) / 100;

            // Indices 6 to 8 mirror indices 3 to 5 for the cooling members, read and scaled the
            // same way.
            long dayCooling = (short)m100Variables[6].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            Grafy.FormTimeprogram.daycomfortcoolingtemp = Convert.ToDouble(dayCooling) / 100;

            long nightCooling = (short)m100Variables[7].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            Grafy.FormTimeprogram.nightprecomfortcoolingtemp = Convert.ToDouble(nightCooling) / 100;

            long depressionCooling = (short)m100Variables[8].GetInt64(ValueSelection.Unknown, out mStateSignum, ValueTransformation.ReadWrite);
            Grafy.FormTimeprogram.depressioneconomycoolingtemp = Convert.ToDouble(depressionCooling) / 100;

            // The new form gets no constructor arguments. Its address, module tag, driver and
            // schedule are passed through these type-level members, which are all set before it is
            // created.
            Grafy.FormTimeprogram.adresamodulubuffer = realadresamodulu;
            Grafy.FormTimeprogram.module = "FC";
            Grafy.FormTimeprogram.mDriverBuffer = this.mDriver;
            // SCHEDULE is handed over only after sortprogram has run on it inside the lock.
            Grafy.FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;
            // Because the members above are shared, a later click from any instance of this form
            // overwrites them before opening another window.
            Grafy.FormTimeprogram Form1 = new Grafy.FormTimeprogram();
            // Show opens the window without blocking, so the handler returns at once and each
            // click opens one more FormTimeprogram.
            Form1.Show();
        }
    }
}
