/*
 * Reads a block of schedule values and six signed setpoint values from device variables, and opens
 * a time-program window preloaded with them. A menu click holds a lock on the form while it
 * requests four consecutive batches through CreateAndRegisterVariables100. After each request it
 * copies the 64-bit values out of m100Variables into SCHEDULE and then calls sortprogram. After
 * releasing the lock it requests one more batch and scales six of its values to degrees. It stores
 * everything, together with the driver and module address, in static members of
 * Grafy.FormTimeprogram before constructing and showing that form.
 */
using System;
using System.Threading;
using System.Windows.Forms;
namespace Caldelio
{
    public partial class FormFCR010_fw_0102 : Form
    {

        /// <summary>
        /// Menu handler that fills SCHEDULE[54] through SCHEDULE[137] (84 entries in all) and then
        /// opens a new time-program window. Each click repeats every read and replaces the static
        /// values handed to FormTimeprogram.
        /// </summary>
        private void timeScheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Locks on the form instance, so other code that locks this form waits until the
            // Monitor.Exit further down. Monitor is re-entrant, so a nested lock on the same
            // thread does not block. The lock covers only the schedule reads and sortprogram, not
            // the setpoint reads that come after it.
            Monitor.Enter(this);

            // Requests a batch of 24 values with 53 as the first argument. Slots 0 to 23 of
            // m100Variables are copied to SCHEDULE[54] to SCHEDULE[77], so the SCHEDULE index is
            // the first argument plus one plus the slot number (53 + 1 + 0 = 54).
            CreateAndRegisterVariables100(53, 24);
            // mDriver.UpdateItem(mStatusItem) is called after every batch request in this handler,
            // before that batch's values are read.
            mDriver.UpdateItem(mStatusItem);

            // Receives the attributes output of every GetInt64 call below; each call overwrites
            // it.
            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes randomVariableAttributes;
            // Every read uses 0 as the first argument and ValueTransformation.All. The full 64-bit
            // result is stored without a cast, unlike the setpoints below, which are cut to 16
            // bits.
            SCHEDULE[54] = m100Variables[0].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[55] = m100Variables[1].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[56] = m100Variables[2].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[57] = m100Variables[3].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[58] = m100Variables[4].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[59] = m100Variables[5].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[60] = m100Variables[6].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[61] = m100Variables[7].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[62] = m100Variables[8].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[63] = m100Variables[9].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[64] = m100Variables[10].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[65] = m100Variables[11].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[66] = m100Variables[12].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[67] = m100Variables[13].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[68] = m100Variables[14].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[69] = m100Variables[15].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[70] = m100Variables[16].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[71] = m100Variables[17].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[72] = m100Variables[18].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[73] = m100Variables[19].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[74] = m100Variables[20].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[75] = m100Variables[21].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[76] = m100Variables[22].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[77] = m100Variables[23].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);

            // Starts the second batch at 77, the last index filled by the previous batch. By the
            // rule above, slot 0 then lands in SCHEDULE[78], so consecutive batches fill SCHEDULE
            // without gaps or overlap. The same slots 0 onward are read again, so the code relies
            // on each call leaving the new batch in those slots; a batch must be copied out before
            // the next call.
            CreateAndRegisterVariables100(77, 24);
            mDriver.UpdateItem(mStatusItem);

            // Same slot-to-index mapping as the first batch, shifted by 24: slot 0 goes to
            // SCHEDULE[78] and slot 23 to SCHEDULE[101].
            SCHEDULE[78] = m100Variables[0].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[79] = m100Variables[1].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[80] = m100Variables[2].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[81] = m100Variables[3].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[82] = m100Variables[4].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[83] = m100Variables[5].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[84] = m100Variables[6].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[85] = m100Variables[7].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[86] = m100Variables[8].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[87] = m100Variables[9].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[88] = m100Variables[10].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[89] = m100Variables[11].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[90] = m100Variables[12].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[91] = m100Variables[13].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[92] = m100Variables[14].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[93] = m100Variables[15].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[94] = m100Variables[16].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[95] = m100Variables[17].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[96] = m100Variables[18].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[97] = m100Variables[19].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[98] = m100Variables[20].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[99] = m100Variables[21].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[100] = m100Variables[22].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[101] = m100Variables[23].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);

            // Third batch of 24: the first argument 101 maps slots 0 to 23 onto SCHEDULE[102] to
            // SCHEDULE[125].
            CreateAndRegisterVariables100(101, 24);
            mDriver.UpdateItem(mStatusItem);

            SCHEDULE[102] = m100Variables[0].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[103] = m100Variables[1].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[104] = m100Variables[2].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[105] = m100Variables[3].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[106] = m100Variables[4].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[107] = m100Variables[5].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[108] = m100Variables[6].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[109] = m100Variables[7].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[110] = m100Variables[8].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[111] = m100Variables[9].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[112] = m100Variables[10].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[113] = m100Variables[11].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[114] = m100Variables[12].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[115] = m100Variables[13].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[116] = m100Variables[14].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[117] = m100Variables[15].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[118] = m100Variables[16].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[119] = m100Variables[17].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[120] = m100Variables[18].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[121] = m100Variables[19].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[122] = m100Variables[20].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[123] = m100Variables[21].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[124] = m100Variables[22].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[125] = m100Variables[23].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);

            // The last batch asks for only 12 values, so only slots 0 to 11 are read, into
            // SCHEDULE[126] to SCHEDULE[137]. Raising this count without adding reads would leave
            // the extra slots uncopied.
            CreateAndRegisterVariables100(125, 12);
            mDriver.UpdateItem(mStatusItem);

            // Maps slot 0 to SCHEDULE[126] (125 + 1 + 0), continuing the mapping of the earlier
            // batches.
            SCHEDULE[126] = m100Variables[0].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[127] = m100Variables[1].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[128] = m100Variables[2].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[129] = m100Variables[3].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[130] = m100Variables[4].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[131] = m100Variables[5].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[132] = m100Variables[6].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[133] = m100Variables[7].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[134] = m100Variables[8].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[135] = m100Variables[9].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[136] = m100Variables[10].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            SCHEDULE[137] = m100Variables[11].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            // Runs after all 84 entries are written and while the lock is still held, so it sees
            // the complete block.
            sortprogram();

            // Releases the lock taken on entry; everything below runs without it.
            Monitor.Exit(this);

            // FormTimeprogram members are assigned through the type name, so they are static, and
            // one set of values is shared by every FormTimeprogram window.
            Grafy.FormTimeprogram.programtype = "HeatCool";
           
            // A separate batch of 9 values with 11 as the first argument. Only slots 3 to 8 are
            // read, one per setpoint below.
            CreateAndRegisterVariables100(11, 9);
            mDriver.UpdateItem(mStatusItem);

            // The cast to short keeps the low 16 bits as a signed value before it is widened back
            // to long. A raw 65486 therefore becomes -50, not 65486.
            long daycomfortheatingtemp = (short)m100Variables[3].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            // Divides by 100 as a double, so a raw 2150 becomes 21.5 and a raw -50 becomes -0.5.
            // Integer division would drop the fraction.
            Grafy.FormTimeprogram.daycomfortheatingtemp = System.Convert.ToDouble(daycomfortheatingtemp) / 100;

            // Slot 4 goes through the same short cast and division by 100 as slot 3. Every
            // setpoint in this batch follows that pattern.
            long nightprecomfortheatingtemp = (short)m100Variables[4].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            Grafy.FormTimeprogram.nightprecomfortheatingtemp = System.Convert.ToDouble(nightprecomfortheatingtemp) / 100;

            // Slot 5 is scaled the same way, so raw 1800 becomes 18.0.
            long depressioneconomyheatingtemp = (short)m100Variables[5].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            Grafy.FormTimeprogram.depressioneconomyheatingtemp= System.Convert.ToDouble(depressioneconomyheatingtemp) / 100;

            // Slots 6 to 8 hold the cooling values and follow the same cast and scaling as the
            // heating ones in slots 3 to 5.
            long daycomfortcoolingtemp = (short)m100Variables[6].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            Grafy.FormTimeprogram.daycomfortcoolingtemp = System.Convert.ToDouble(daycomfortcoolingtemp) / 100;

            long nightprecomfortcoolingtemp = (short)m100Variables[7].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            Grafy.FormTimeprogram.nightprecomfortcoolingtemp = System.Convert.ToDouble(nightprecomfortcoolingtemp) / 100;

            long depressioneconomycoolingtemp = (short)m100Variables[8].GetInt64(0, out randomVariableAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.All);
            Grafy.FormTimeprogram.depressioneconomycoolingtemp = System.Convert.ToDouble(depressioneconomycoolingtemp) / 100;
            // Passes the module address held by this form on to FormTimeprogram.
            Grafy.FormTimeprogram.adresamodulubuffer = realadresamoduluFC010;

            Grafy.FormTimeprogram.module = "FC";

            // Hands the same mDriver object to the time-program form, so it works through this
            // form's driver.
            Grafy.FormTimeprogram.mDriverBuffer = mDriver;
            // Passes SCHEDULE after all four batches and sortprogram have run on it.
            Grafy.FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;
            
            // All static values are assigned before this constructor runs, so anything the form
            // reads during construction or Show sees them.
            Grafy.FormTimeprogram formTimeprogram = new Grafy.FormTimeprogram();
           
            // Show is non-modal: the handler returns at once, and every click opens one more
            // window.
            formTimeprogram.Show();
        }

    }
}
