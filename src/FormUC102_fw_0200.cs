/*
 * Handles the time-schedule menu command: it reads schedule data and six setpoints through the
 * Modbus driver and passes them to a separate time-program window. While holding a lock on the
 * form, it fills SCHEDULE slots 54 through 137 (84 values) in four batches and then calls
 * sortprogram. Each batch follows the same order: CreateAndRegisterVariables100 first, then
 * mDriver.UpdateItem(mStatusItem), then the values are copied out of m100Variables. After the lock
 * is released, it reads six setpoints and scales them by 1/100. It stores them, the module
 * address, the driver and the SCHEDULE array in static fields of Grafy.FormTimeprogram, and only
 * then constructs and shows that window.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Security.Permissions;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
namespace Caldelio
{
    public partial class FormUC102_fw_0200 : Form
    {
        /// <summary>
        /// Runs on the UI thread, so every driver update below blocks the form until it returns.
        /// </summary>
        private void timeScheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RuntimeValueAttributes PCA;
            // The lock on the form instance is held across all four batches and the sort, because
            // every batch reuses the same m100Variables list.
            Monitor.Enter(this);
            try
            {

            // First batch. The argument 53 is one below the first slot filled, and index i of
            // m100Variables goes to SCHEDULE[54 + i], so 24 values fill slots 54 through 77.
            CreateAndRegisterVariables100(53, 24);
            // The update comes after the variables are registered and before any of them is read.
            // This order is repeated for every batch.
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[54] = m100Variables[0].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[55] = m100Variables[1].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[56] = m100Variables[2].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[57] = m100Variables[3].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[58] = m100Variables[4].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[59] = m100Variables[5].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[60] = m100Variables[6].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[61] = m100Variables[7].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[62] = m100Variables[8].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[63] = m100Variables[9].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[64] = m100Variables[10].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[65] = m100Variables[11].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[66] = m100Variables[12].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[67] = m100Variables[13].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[68] = m100Variables[14].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[69] = m100Variables[15].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[70] = m100Variables[16].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[71] = m100Variables[17].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[72] = m100Variables[18].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[73] = m100Variables[19].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[74] = m100Variables[20].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[75] = m100Variables[21].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[76] = m100Variables[22].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[77] = m100Variables[23].GetInt64(ValueSelection.Value, out PCA);

            // The argument 77 is the last slot filled by the previous batch, so this batch
            // continues without a gap: index i goes to SCHEDULE[78 + i], which covers slots 78
            // through 101.
            CreateAndRegisterVariables100(77, 24);
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[78] = m100Variables[0].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[79] = m100Variables[1].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[80] = m100Variables[2].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[81] = m100Variables[3].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[82] = m100Variables[4].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[83] = m100Variables[5].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[84] = m100Variables[6].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[85] = m100Variables[7].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[86] = m100Variables[8].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[87] = m100Variables[9].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[88] = m100Variables[10].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[89] = m100Variables[11].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[90] = m100Variables[12].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[91] = m100Variables[13].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[92] = m100Variables[14].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[93] = m100Variables[15].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[94] = m100Variables[16].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[95] = m100Variables[17].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[96] = m100Variables[18].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[97] = m100Variables[19].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[98] = m100Variables[20].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[99] = m100Variables[21].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[100] = m100Variables[22].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[101] = m100Variables[23].GetInt64(ValueSelection.Value, out PCA);

            // Third batch. It follows the same offset rule and fills slots 102 through 125 from
            // indices 0 through 23.
            CreateAndRegisterVariables100(101, 24);
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[102] = m100Variables[0].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[103] = m100Variables[1].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[104] = m100Variables[2].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[105] = m100Variables[3].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[106] = m100Variables[4].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[107] = m100Variables[5].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[108] = m100Variables[6].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[109] = m100Variables[7].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[110] = m100Variables[8].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[111] = m100Variables[9].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[112] = m100Variables[10].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[113] = m100Variables[11].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[114] = m100Variables[12].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[115] = m100Variables[13].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[116] = m100Variables[14].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[117] = m100Variables[15].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[118] = m100Variables[16].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[119] = m100Variables[17].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[120] = m100Variables[18].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[121] = m100Variables[19].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[122] = m100Variables[20].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[123] = m100Variables[21].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[124] = m100Variables[22].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[125] = m100Variables[23].GetInt64(ValueSelection.Value, out PCA);

            // The last batch requests only 12 variables, so only indices 0 through 11 are read,
            // filling slots 126 through 137. 24 + 24 + 24 + 12 gives the 84 schedule values.
            CreateAndRegisterVariables100(125, 12);
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[126] = m100Variables[0].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[127] = m100Variables[1].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[128] = m100Variables[2].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[129] = m100Variables[3].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[130] = m100Variables[4].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[131] = m100Variables[5].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[132] = m100Variables[6].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[133] = m100Variables[7].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[134] = m100Variables[8].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[135] = m100Variables[9].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[136] = m100Variables[10].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[137] = m100Variables[11].GetInt64(ValueSelection.Value, out PCA);
            // The sort runs only after all 84 slots are filled, and still inside the lock, so it
            // works on the complete set read in this call.
            sortprogram();
            }
            finally
            {
                // Because this is in finally, the lock is released even if a driver update, a read
                // or sortprogram throws. In that case the code after this block does not run and
                // the window is not opened.
                Monitor.Exit(this);
            }

            // The program type is set on the static field before the window is created below.
            Grafy.FormTimeprogram.programtype = "HeatCool";
            // This reads nine variables for the argument 11, but only indices 3 through 8 are
            // used: three heating setpoints followed by three cooling setpoints.
            CreateAndRegisterVariables100(11, 9);
            mDriver.UpdateItem(mStatusItem);
            int helper;
            // The cast to short keeps the low 16 bits as a signed value, so negative setpoints
            // survive. For example, raw 2150 becomes 2150 and then 21.5, while raw 65436 becomes
            // -100 and then -1.0.
            helper = (short)m100Variables[3].GetInt64(ValueSelection.Value, out PCA);
            // Dividing by 100.0 as a double keeps two decimal places. Integer division would drop
            // them, so raw 2155 gives 21.55 here rather than 21.
            Grafy.FormTimeprogram.daycomfortheatingtemp = System.Convert.ToDouble(helper) / 100.0;
            helper = (short)m100Variables[4].GetInt64(ValueSelection.Value, out PCA);
            Grafy.FormTimeprogram.nightprecomfortheatingtemp = System.Convert.ToDouble(helper) / 100.0;
            helper = (short)m100Variables[5].GetInt64(ValueSelection.Value, out PCA);
            Grafy.FormTimeprogram.depressioneconomyheatingtemp = System.Convert.ToDouble(helper) / 100.0;
            helper = (short)m100Variables[6].GetInt64(ValueSelection.Value, out PCA);
            // The cooling setpoints use the same signed 16-bit reading and the same 1/100 scale as
            // the heating ones above.
            Grafy.FormTimeprogram.daycomfortcoolingtemp = System.Convert.ToDouble(helper) / 100.0;
            helper = (short)m100Variables[7].GetInt64(ValueSelection.Value, out PCA);
            Grafy.FormTimeprogram.nightprecomfortcoolingtemp = System.Convert.ToDouble(helper) / 100.0;
            helper = (short)m100Variables[8].GetInt64(ValueSelection.Value, out PCA);
            Grafy.FormTimeprogram.depressioneconomycoolingtemp = System.Convert.ToDouble(helper) / 100.0;




            // The module address, module kind and driver are handed over through static fields, so
            // they must be assigned before the window below is created.
            Grafy.FormTimeprogram.adresamodulubuffer = realadresamoduluUC200;
            Grafy.FormTimeprogram.module = "UC";
            Grafy.FormTimeprogram.mDriverBuffer = mDriver;
            // Assigning an array copies only the reference, so the window and this form share the
            // same SCHEDULE array, including the 84 values just sorted.
            Grafy.FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;
            // The window is constructed only after every static field above has been set.
            Grafy.FormTimeprogram UC102form = new Grafy.FormTimeprogram();


            // Show opens the window without blocking and returns immediately, so each click of the
            // menu item opens another window.
            UC102form.Show();




        }

    }
}
