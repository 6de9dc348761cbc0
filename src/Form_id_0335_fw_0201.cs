/*
 * Reads a time schedule and six temperature setpoints from a device through mDriver and opens a
 * FormTimeprogram window on them when a menu item is clicked. While holding a lock on the form, it
 * reads four register blocks in turn: CreateAndRegisterVariables100 selects a block,
 * mDriver.UpdateItem refreshes it, and the runtime values are copied out of m100Variables into
 * SCHEDULE. sortprogram then runs on the filled table. After the lock is released, the setpoints,
 * driver, module address and SCHEDULE are placed in static fields of FormTimeprogram before a new
 * instance of it is created and shown.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Grafy;
using ESG.Graphs.Implementation.Base;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio
{
    public partial class Form_id_0335_fw_0201 : Form
    {
        /// <summary>
        /// Runs on the UI thread, so every register read below happens synchronously before the
        /// window appears.
        /// </summary>
        private void timeScheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Enter is called before the try so that the finally never calls Exit on a lock that
            // was not taken. Locking the form instance keeps this register-then-read sequence from
            // interleaving with any other code that locks the same object.
            System.Threading.Monitor.Enter(this);
            try
            {


            // First block, starting at register 53 with 24 values. Each value lands one index
            // above its offset in this block: m100Variables[i] goes to SCHEDULE[54 + i].
            // SCHEDULE[53] is not written by this handler.
            CreateAndRegisterVariables100(53, 24);
            // The update comes after registration and before the reads, so GetInt64 returns values
            // refreshed for this block. The status out parameter is discarded on every read, so
            // each value is stored without any check.
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[54] = m100Variables[0].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[55] = m100Variables[1].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[56] = m100Variables[2].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[57] = m100Variables[3].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[58] = m100Variables[4].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[59] = m100Variables[5].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[60] = m100Variables[6].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[61] = m100Variables[7].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[62] = m100Variables[8].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[63] = m100Variables[9].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[64] = m100Variables[10].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[65] = m100Variables[11].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[66] = m100Variables[12].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[67] = m100Variables[13].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[68] = m100Variables[14].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[69] = m100Variables[15].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[70] = m100Variables[16].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[71] = m100Variables[17].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[72] = m100Variables[18].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[73] = m100Variables[19].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[74] = m100Variables[20].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[75] = m100Variables[21].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[76] = m100Variables[22].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[77] = m100Variables[23].GetInt64(ValueSelection.RuntimeValue, out _);




            CreateAndRegisterVariables100(77, 24);     //nacitani dat - 53 je pocatecni resitr plus 24 (extented range UPDATE=48/2) na 77 hexa 4D
            mDriver.UpdateItem(mStatusItem);
            // Second block continues with no gap: register offsets 0..23 go to SCHEDULE[78..101].
            // Indexing m100Variables from 0 again relies on the previous call having replaced the
            // registered set.
            SCHEDULE[78] = m100Variables[0].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[79] = m100Variables[1].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[80] = m100Variables[2].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[81] = m100Variables[3].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[82] = m100Variables[4].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[83] = m100Variables[5].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[84] = m100Variables[6].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[85] = m100Variables[7].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[86] = m100Variables[8].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[87] = m100Variables[9].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[88] = m100Variables[10].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[89] = m100Variables[11].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[90] = m100Variables[12].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[91] = m100Variables[13].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[92] = m100Variables[14].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[93] = m100Variables[15].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[94] = m100Variables[16].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[95] = m100Variables[17].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[96] = m100Variables[18].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[97] = m100Variables[19].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[98] = m100Variables[20].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[99] = m100Variables[21].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[100] = m100Variables[22].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[101] = m100Variables[23].GetInt64(ValueSelection.RuntimeValue, out _);



            // Third block: 24 values into SCHEDULE[102..125].
            CreateAndRegisterVariables100(101, 24);
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[102] = m100Variables[0].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[103] = m100Variables[1].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[104] = m100Variables[2].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[105] = m100Variables[3].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[106] = m100Variables[4].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[107] = m100Variables[5].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[108] = m100Variables[6].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[109] = m100Variables[7].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[110] = m100Variables[8].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[111] = m100Variables[9].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[112] = m100Variables[10].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[113] = m100Variables[11].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[114] = m100Variables[12].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[115] = m100Variables[13].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[116] = m100Variables[14].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[117] = m100Variables[15].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[118] = m100Variables[16].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[119] = m100Variables[17].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[120] = m100Variables[18].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[121] = m100Variables[19].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[122] = m100Variables[20].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[123] = m100Variables[21].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[124] = m100Variables[22].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[125] = m100Variables[23].GetInt64(ValueSelection.RuntimeValue, out _);

            // Last block reads only 12 values, ending at SCHEDULE[137]. In total 24 + 24 + 24 + 12
            // = 84 entries are filled, SCHEDULE[54] through SCHEDULE[137].
            CreateAndRegisterVariables100(125, 12);
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[126] = m100Variables[0].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[127] = m100Variables[1].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[128] = m100Variables[2].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[129] = m100Variables[3].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[130] = m100Variables[4].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[131] = m100Variables[5].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[132] = m100Variables[6].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[133] = m100Variables[7].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[134] = m100Variables[8].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[135] = m100Variables[9].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[136] = m100Variables[10].GetInt64(ValueSelection.RuntimeValue, out _);
            SCHEDULE[137] = m100Variables[11].GetInt64(ValueSelection.RuntimeValue, out _);
            // Called only after all 84 entries are in place, and still under the lock.
            sortprogram();

            }
            finally
            {
            // Releases the lock even if a read or sortprogram throws. In that case the exception
            // propagates, and none of the code below runs, so no window is opened.
            System.Threading.Monitor.Exit(this);
            }

            // Everything from here on runs outside the lock, including the next register read and
            // the reuse of m100Variables.
            FormTimeprogram.programtype = "HeatCool";

            // Nine values starting at register 11. Only offsets 3 to 8 are read below.
            CreateAndRegisterVariables100(11, 9);
            mDriver.UpdateItem(mStatusItem);
            // The cast keeps the low 16 bits as a signed value. Converting to double before
            // dividing avoids integer division and gives hundredths. For example, a raw 2150
            // becomes 21.5, while a raw 65486 (0xFFCE) becomes -50 and then -0.5.
            long daycomfortheatingtemp = (Int16)m100Variables[3].GetInt64(ValueSelection.RuntimeValue, out _);
            FormTimeprogram.daycomfortheatingtemp = (Convert.ToDouble(daycomfortheatingtemp) / 100);
            long nightprecomfortheatingtemp = (Int16)m100Variables[4].GetInt64(ValueSelection.RuntimeValue, out _);
            FormTimeprogram.nightprecomfortheatingtemp = (Convert.ToDouble(nightprecomfortheatingtemp) / 100);
            long depressioneconomyheatingtemp = (Int16)m100Variables[5].GetInt64(ValueSelection.RuntimeValue, out _);
            FormTimeprogram.depressioneconomyheatingtemp = (Convert.ToDouble(depressioneconomyheatingtemp) / 100);
            long daycomfortcoolingtemp = (Int16)m100Variables[6].GetInt64(ValueSelection.RuntimeValue, out _);
            FormTimeprogram.daycomfortcoolingtemp = (Convert.ToDouble(daycomfortcoolingtemp) / 100);
            long nightprecomfortcoolingtemp = (Int16)m100Variables[7].GetInt64(ValueSelection.RuntimeValue, out _);
            FormTimeprogram.nightprecomfortcoolingtemp = (Convert.ToDouble(nightprecomfortcoolingtemp) / 100);
            long depressioneconomycoolingtemp = (Int16)m100Variables[8].GetInt64(ValueSelection.RuntimeValue, out _);
            FormTimeprogram.depressioneconomycoolingtemp = (Convert.ToDouble(depressioneconomycoolingtemp) / 100);

            // These static fields are assigned before the FormTimeprogram instance is constructed
            // at the end, so that instance sees the values from this click.
            FormTimeprogram.adresamodulubuffer = realadresamoduluUC200 ;
            FormTimeprogram.module = "UC" ;
            FormTimeprogram.mDriverBuffer = mDriver;
            // SCHEDULE is handed over after sortprogram has run on it.
            FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;

            // Show opens the window non-modally, so the handler returns at once while the new
            // window stays open. Another click repeats all the reads, overwrites the static
            // fields, and opens a further window.
            FormTimeprogram dialogTimeprogram = new FormTimeprogram();
            dialogTimeprogram.Show();

        }
    }
}
