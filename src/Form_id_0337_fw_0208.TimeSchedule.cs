/*
 * When the time-schedule menu item is clicked, the form reads a block of schedule values and six
 * temperature setpoints through the form's driver and hands them to a new Grafy.FormTimeprogram
 * window. The schedule is read in four batches under a lock on the form: each batch registers a
 * range of variables, refreshes the status item through the driver, and copies the results into
 * consecutive SCHEDULE slots, after which sortprogram runs. The setpoints are read after the lock
 * is released, converted from hundredths to doubles, and stored with the driver, the SCHEDULE
 * array and the module address in static fields of FormTimeprogram. The window is built only after
 * those fields are set.
 */
using System;
using System.Data;
using System.Threading;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.Graphs.Implementation;

using System.Windows.Forms;

namespace Caldelio
{
	#region Class Form_id_0337_fw_0208
	/// <summary>
	/// Summary description for Form_id_0337_fw_0208.
	/// </summary>

    public partial class Form_id_0337_fw_0208 : Form
    {
        #region method timeScheduleToolStripMenuItem_Click
        /// <summary>
        /// Fills SCHEDULE[54] through SCHEDULE[137] (84 entries), then opens the time-program
        /// window. Every value comes from the batch of m100Variables most recently prepared by
        /// CreateAndRegisterVariables100.
        /// </summary>
        private void timeScheduleToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            // Receives the status output of every GetInt64 call below; each call overwrites it,
            // and the code does not read it.
            RuntimeValueAttributes status;
            // Enter is called before the try block, so the lock is held whenever the finally block
            // runs and Exit always has a matching Enter. It guards the batched reads and
            // sortprogram against other code that also locks this form.
            Monitor.Enter(this);
            try
            {

            // In each batch, the first argument is one less than the first SCHEDULE index written,
            // and the second argument equals the number of values copied. Here start 53 with count
            // 24 fills SCHEDULE[54..77] from m100Variables[0..23].
            CreateAndRegisterVariables100(53, 24);

            // This call comes after the variables are registered and before they are read, so the
            // GetInt64 calls below see the values from this refresh.
            mDriver.UpdateItem(mStatusItem);

            // Indices line up as SCHEDULE[54 + i] = m100Variables[i] for i from 0 to 23. Values
            // are stored as full Int64 with no narrowing, unlike the setpoints further down.
            SCHEDULE[54] = m100Variables[0].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[55] = m100Variables[1].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[56] = m100Variables[2].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[57] = m100Variables[3].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[58] = m100Variables[4].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[59] = m100Variables[5].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[60] = m100Variables[6].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[61] = m100Variables[7].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[62] = m100Variables[8].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[63] = m100Variables[9].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[64] = m100Variables[10].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[65] = m100Variables[11].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[66] = m100Variables[12].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[67] = m100Variables[13].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[68] = m100Variables[14].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[69] = m100Variables[15].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[70] = m100Variables[16].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[71] = m100Variables[17].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[72] = m100Variables[18].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[73] = m100Variables[19].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[74] = m100Variables[20].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[75] = m100Variables[21].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[76] = m100Variables[22].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[77] = m100Variables[23].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);

            // The second batch starts at 77, which is the last index the first batch filled, and
            // copies 24 values into SCHEDULE[78..101].
            CreateAndRegisterVariables100(77, 24);

            mDriver.UpdateItem(mStatusItem);

            SCHEDULE[78] = m100Variables[0].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[79] = m100Variables[1].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[80] = m100Variables[2].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[81] = m100Variables[3].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[82] = m100Variables[4].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[83] = m100Variables[5].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[84] = m100Variables[6].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[85] = m100Variables[7].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[86] = m100Variables[8].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[87] = m100Variables[9].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[88] = m100Variables[10].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[89] = m100Variables[11].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[90] = m100Variables[12].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[91] = m100Variables[13].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[92] = m100Variables[14].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[93] = m100Variables[15].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[94] = m100Variables[16].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[95] = m100Variables[17].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[96] = m100Variables[18].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[97] = m100Variables[19].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[98] = m100Variables[20].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[99] = m100Variables[21].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[100] = m100Variables[22].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[101] = m100Variables[23].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);

            // The third batch starts at 101 and fills SCHEDULE[102..125] with 24 values.
            CreateAndRegisterVariables100(101, 24);

            mDriver.UpdateItem(mStatusItem);

            SCHEDULE[102] = m100Variables[0].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[103] = m100Variables[1].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[104] = m100Variables[2].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[105] = m100Variables[3].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[106] = m100Variables[4].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[107] = m100Variables[5].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[108] = m100Variables[6].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[109] = m100Variables[7].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[110] = m100Variables[8].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[111] = m100Variables[9].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[112] = m100Variables[10].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[113] = m100Variables[11].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[114] = m100Variables[12].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[115] = m100Variables[13].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[116] = m100Variables[14].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[117] = m100Variables[15].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[118] = m100Variables[16].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[119] = m100Variables[17].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[120] = m100Variables[18].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[121] = m100Variables[19].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[122] = m100Variables[20].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[123] = m100Variables[21].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[124] = m100Variables[22].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[125] = m100Variables[23].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);

            // The last batch asks for only 12 values, so only m100Variables[0..11] are read,
            // filling SCHEDULE[126..137] and ending the schedule at index 137.
            CreateAndRegisterVariables100(125, 12);

            mDriver.UpdateItem(mStatusItem);

            // Because the count is 12, entries 12 and above of m100Variables are not read in this
            // batch.
            SCHEDULE[126] = m100Variables[0].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[127] = m100Variables[1].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[128] = m100Variables[2].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[129] = m100Variables[3].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[130] = m100Variables[4].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[131] = m100Variables[5].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[132] = m100Variables[6].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[133] = m100Variables[7].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[134] = m100Variables[8].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[135] = m100Variables[9].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[136] = m100Variables[10].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            SCHEDULE[137] = m100Variables[11].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);

            // sortprogram runs while the lock is still held, after all 84 slots have been filled,
            // so it works on the complete set read here.
            sortprogram();

            }
            finally
            {
                // Exit runs even when a read or sortprogram throws, so the lock is released. The
                // exception then propagates, and the window code below is skipped.
                Monitor.Exit(this);
            }

            // The setpoint work from here to the end of the method runs without the lock.
            Grafy.FormTimeprogram.programtype = "HeatCool";

            // This call reuses the same m100Variables buffer, replacing the schedule batch with
            // nine entries selected by start 11. Only entries 3 to 8 are read below.
            CreateAndRegisterVariables100(11, 9);

            // This call refreshes the status item again, so the setpoint reads reflect the newly
            // registered range and not the last schedule batch.
            mDriver.UpdateItem(mStatusItem);

            // The Int16 cast keeps the low 16 bits as a signed value, so negative setpoints
            // survive. For example, a raw 65436 becomes -100, and a raw 2150 stays 2150.
            Int64 h = (Int16)m100Variables[3].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            // The value is divided by 100 to give a double with two decimals. For example, 2150
            // becomes 21.5 and -100 becomes -1.0. The same conversion is applied to the other five
            // setpoints.
            Grafy.FormTimeprogram.daycomfortheatingtemp = Convert.ToDouble(h) / 100;
            Int64 j = (Int16)m100Variables[4].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            Grafy.FormTimeprogram.nightprecomfortheatingtemp = Convert.ToDouble(j) / 100;
            Int64 k = (Int16)m100Variables[5].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            Grafy.FormTimeprogram.depressioneconomyheatingtemp = Convert.ToDouble(k) / 100;
            Int64 l = (Int16)m100Variables[6].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            Grafy.FormTimeprogram.daycomfortcoolingtemp = Convert.ToDouble(l) / 100;
            Int64 u = (Int16)m100Variables[7].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            Grafy.FormTimeprogram.nightprecomfortcoolingtemp = Convert.ToDouble(u) / 100;
            Int64 x = (Int16)m100Variables[8].GetInt64(ValueSelection.NormalValue, out status, ValueTransformation.Unary);
            Grafy.FormTimeprogram.depressioneconomycoolingtemp = Convert.ToDouble(x) / 100;

            // The module address, module type and driver are passed through static fields of
            // FormTimeprogram. Every instance of that form therefore sees the values set by the
            // most recent click.
            Grafy.FormTimeprogram.adresamodulubuffer = realadresamoduluUC300;
            Grafy.FormTimeprogram.module = "FC";
            Grafy.FormTimeprogram.mDriverBuffer = mDriver;
            // SCHEDULE is handed to the new window after sortprogram has run on it.
            Grafy.FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;

            // The window is created only after all the static fields are assigned. It is shown
            // modelessly, so this handler returns right after Show and does not wait for the
            // window to close.
            Grafy.FormTimeprogram f = new Grafy.FormTimeprogram();
            f.Show();
        }
        #endregion
    }
    #endregion
}
