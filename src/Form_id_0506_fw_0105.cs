/*
 * Handles a menu click by loading a block of schedule values and six signed set-point temperatures
 * through mDriver, then passing them to a new Grafy.FormTimeprogram window. While holding a
 * Monitor lock on the form, it reads four batches of Int64 values into SCHEDULE[54] through
 * SCHEDULE[137] and then calls sortprogram(). After the lock is released, it reads a separate
 * batch of nine values. Six of those are scaled into heating and cooling temperatures. The target
 * window takes its input through static fields on Grafy.FormTimeprogram, so every field is
 * assigned before the window is constructed and shown.
 */
using System;
using System.Data;
using System.Windows.Forms;

using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio
{
    public partial class Form_id_0506_fw_0105 : Form
    {
        /// <summary>
        /// Runs on the UI thread when the time-schedule menu item is clicked. It reads 84 schedule
        /// entries and six temperatures, then opens the time-program editor without waiting for it
        /// to close.
        /// </summary>
        private void timeScheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Locks on the form instance so that other code also locking on this form cannot use
            // the shared m100Variables buffer, mDriver or SCHEDULE while the four schedule batches
            // are being loaded and sorted.
            System.Threading.Monitor.Enter(this);
            // Receives the value attributes from each GetInt64 call; the same local is overwritten
            // by every read.
            RuntimeValueAttributes tempvalRVA;
            try
            {

            // First batch: the call is given 53 and 24, and the reads below fill SCHEDULE[54] to
            // SCHEDULE[77]. So each value lands one index above the start argument plus its
            // position, e.g. 53 + 1 + 0 = 54 and 53 + 1 + 23 = 77.
            CreateAndRegisterVariables100(53, 24);
            // Called after registering and before reading, so the values read below come after
            // this update. Each batch repeats the same register, update, read order.
            mDriver.UpdateItem(mStatusItem);
            // Reads use the Corrected selection with Basic transformation, and the results are
            // stored as Int64 without further scaling. m100Variables is indexed from 0 again in
            // every batch.
            SCHEDULE[54] = m100Variables[0].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[55] = m100Variables[1].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[56] = m100Variables[2].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[57] = m100Variables[3].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[58] = m100Variables[4].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[59] = m100Variables[5].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[60] = m100Variables[6].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[61] = m100Variables[7].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[62] = m100Variables[8].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[63] = m100Variables[9].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[64] = m100Variables[10].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[65] = m100Variables[11].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[66] = m100Variables[12].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[67] = m100Variables[13].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[68] = m100Variables[14].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[69] = m100Variables[15].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[70] = m100Variables[16].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[71] = m100Variables[17].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[72] = m100Variables[18].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[73] = m100Variables[19].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[74] = m100Variables[20].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[75] = m100Variables[21].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[76] = m100Variables[22].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[77] = m100Variables[23].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);

            // Second batch starts at 77, where the previous batch ended: 77 + 1 = 78 up to 77 + 24
            // = 101, so the ranges join without gap or overlap.
            CreateAndRegisterVariables100(77, 24);
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[78] = m100Variables[0].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[79] = m100Variables[1].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[80] = m100Variables[2].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[81] = m100Variables[3].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[82] = m100Variables[4].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[83] = m100Variables[5].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[84] = m100Variables[6].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[85] = m100Variables[7].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[86] = m100Variables[8].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[87] = m100Variables[9].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[88] = m100Variables[10].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[89] = m100Variables[11].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[90] = m100Variables[12].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[91] = m100Variables[13].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[92] = m100Variables[14].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[93] = m100Variables[15].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[94] = m100Variables[16].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[95] = m100Variables[17].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[96] = m100Variables[18].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[97] = m100Variables[19].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[98] = m100Variables[20].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[99] = m100Variables[21].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[100] = m100Variables[22].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[101] = m100Variables[23].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);

            // Third batch: start 101 gives SCHEDULE[102] to SCHEDULE[125], again 24 values.
            CreateAndRegisterVariables100(101, 24);
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[102] = m100Variables[0].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[103] = m100Variables[1].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[104] = m100Variables[2].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[105] = m100Variables[3].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[106] = m100Variables[4].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[107] = m100Variables[5].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[108] = m100Variables[6].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[109] = m100Variables[7].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[110] = m100Variables[8].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[111] = m100Variables[9].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[112] = m100Variables[10].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[113] = m100Variables[11].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[114] = m100Variables[12].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[115] = m100Variables[13].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[116] = m100Variables[14].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[117] = m100Variables[15].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[118] = m100Variables[16].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[119] = m100Variables[17].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[120] = m100Variables[18].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[121] = m100Variables[19].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[122] = m100Variables[20].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[123] = m100Variables[21].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[124] = m100Variables[22].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[125] = m100Variables[23].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);

            // Last batch has only 12 values: 125 + 1 = 126 up to 125 + 12 = 137. Across all four
            // batches that makes 24 + 24 + 24 + 12 = 84 entries, from SCHEDULE[54] to
            // SCHEDULE[137]. Only m100Variables[0] to [11] are read here.
            CreateAndRegisterVariables100(125, 12);
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[126] = m100Variables[0].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[127] = m100Variables[1].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[128] = m100Variables[2].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[129] = m100Variables[3].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[130] = m100Variables[4].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[131] = m100Variables[5].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[132] = m100Variables[6].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[133] = m100Variables[7].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[134] = m100Variables[8].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[135] = m100Variables[9].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[136] = m100Variables[10].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            SCHEDULE[137] = m100Variables[11].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);

            // Runs after all 84 entries are in SCHEDULE and while the lock is still held, so it
            // sees the complete set loaded above.
            sortprogram();

            }
            finally
            {
            // Exit sits in finally, so the lock on this form is released even if registration, the
            // update or a read throws. In that case the window below is not opened.
            System.Threading.Monitor.Exit(this);
            }

            // Static configuration for the editor window. It must be set before the constructor
            // call at the end, because the window gets its inputs from these fields.
            Grafy.FormTimeprogram.programtype = "HeatCool";
            
            // Separate batch read after the lock is released: start 11, count 9. Only
            // m100Variables[3] to [8] are used, for six temperatures in the order heating day,
            // night, economy, then cooling day, night, economy.
            CreateAndRegisterVariables100(11, 9);
            mDriver.UpdateItem(mStatusItem);
            // The cast to short keeps the low 16 bits as a signed value, so a raw 65516 becomes
            // -20 rather than a large positive number. Below-zero set points therefore come out
            // negative.
            long daycomfortheating = (short)m100Variables[3].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            // Dividing by 100 turns the integer into degrees with two decimals. For example, raw
            // 2150 becomes 21.5, and the -20 above becomes -0.2.
            Grafy.FormTimeprogram.daycomfortheatingtemp = Convert.ToDouble(daycomfortheating) / 100;

            // Same short cast and divide-by-100 scaling as the day comfort value, taken from the
            // next slot.
            long nightprecomfortheating = (short)m100Variables[4].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            Grafy.FormTimeprogram.nightprecomfortheatingtemp = Convert.ToDouble(nightprecomfortheating) / 100;

            // Third heating value, from m100Variables[5], scaled the same way.
            long depressioneconomyheating = (short)m100Variables[5].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            Grafy.FormTimeprogram.depressioneconomyheatingtemp = Convert.ToDouble(depressioneconomyheating) / 100;


            // Cooling set points use slots 6 to 8 with the same signed 16-bit conversion and
            // hundredths scaling as the three heating slots.
            long daycomfortcooling = (short)m100Variables[6].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            Grafy.FormTimeprogram.daycomfortcoolingtemp = Convert.ToDouble(daycomfortcooling) / 100;

            // Night cooling value, from m100Variables[7].
            long nightprecomfortcooling = (short)m100Variables[7].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            Grafy.FormTimeprogram.nightprecomfortcoolingtemp = Convert.ToDouble(nightprecomfortcooling) / 100;

            // Economy cooling value, from m100Variables[8], the last slot of the nine-value batch
            // that is used.
            long depressioneconomycooling = (short)m100Variables[8].GetInt64(ValueSelection.Corrected, out tempvalRVA, ValueTransformation.Basic);
            Grafy.FormTimeprogram.depressioneconomycoolingtemp = Convert.ToDouble(depressioneconomycooling) / 100;

            // Passes realadresamoduluFC010 and the "FC" module tag to the editor. The editor
            // therefore works against this form's module rather than another type.
            Grafy.FormTimeprogram.adresamodulubuffer = realadresamoduluFC010;
            Grafy.FormTimeprogram.module = "FC";
            // Hands over this form's driver instance, so the editor uses the same mDriver that
            // loaded the values above.
            Grafy.FormTimeprogram.mDriverBuffer = mDriver;
            // Passes the SCHEDULE collection that was just filled and sorted.
            Grafy.FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;
            // Constructed only after every static field above is assigned; moving this line
            // earlier would give the window whatever values those fields held before.
            Grafy.FormTimeprogram formtimeprogram = new Grafy.FormTimeprogram();
            // Show opens the window non-modally, so this handler returns immediately and the user
            // can keep using this form while the editor is open.
            formtimeprogram.Show();
        }
    }
}
