/*
 * Handles a menu command that reads a time program from a device through a Modbus driver and opens
 * a schedule window with it. While holding a monitor lock on the form, it reads four consecutive
 * register blocks, copies each value into the shared SCHEDULE array, and sorts the result with
 * sortprogram. It then reads a nine-value block and converts six signed values, scaled by 100,
 * into doubles. It hands those values, the module address, the driver and the SCHEDULE array to
 * static fields of Grafy.FormTimeprogram before creating and showing that form. Each read follows
 * the same order: CreateAndRegisterVariables100, then mDriver.UpdateItem(mStatusItem), then
 * reading m100Variables.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Threading;

using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;

namespace Caldelio
{
    public partial class FormUC102BL_fw_0200 : Form
    {
        /// casovy program
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timeScheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Locks on the form instance so that this sequence of setup, driver update and copying
            // into SCHEDULE does not interleave with any other code that takes the same lock.
            System.Threading.Monitor.Enter(this);

            // Each block follows one pattern: the first argument is one below the first SCHEDULE
            // index filled, and the second is how many entries are copied, so (53, 24) fills
            // SCHEDULE[54] through SCHEDULE[77].
            CreateAndRegisterVariables100(53, 24);       //BL version
            // The reads below come after this call and depend on the update having run for the
            // variables just set up, so the three steps must stay in this order.
            mDriver.UpdateItem(mStatusItem);
            // Index k of m100Variables goes to SCHEDULE[54 + k]. Whatever status GetInt64 reports
            // through its out parameter is discarded here.
            SCHEDULE[54] = m100Variables[0].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[55] = m100Variables[1].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[56] = m100Variables[2].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[57] = m100Variables[3].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[58] = m100Variables[4].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[59] = m100Variables[5].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[60] = m100Variables[6].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[61] = m100Variables[7].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[62] = m100Variables[8].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[63] = m100Variables[9].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[64] = m100Variables[10].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[65] = m100Variables[11].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[66] = m100Variables[12].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[67] = m100Variables[13].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[68] = m100Variables[14].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[69] = m100Variables[15].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[70] = m100Variables[16].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[71] = m100Variables[17].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[72] = m100Variables[18].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[73] = m100Variables[19].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[74] = m100Variables[20].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[75] = m100Variables[21].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[76] = m100Variables[22].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[77] = m100Variables[23].GetInt64(ValueSelection.Recommended, out _);

            // The second block starts where the first ended: (77, 24) fills SCHEDULE[78] to
            // SCHEDULE[101], so the blocks are contiguous with no gap or overlap.
            CreateAndRegisterVariables100(77, 24);
            mDriver.UpdateItem(mStatusItem);
            // Index k now lands at SCHEDULE[78 + k]. Mixing up the offset with the previous block
            // would shift or overwrite entries.
            SCHEDULE[78] = m100Variables[0].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[79] = m100Variables[1].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[80] = m100Variables[2].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[81] = m100Variables[3].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[82] = m100Variables[4].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[83] = m100Variables[5].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[84] = m100Variables[6].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[85] = m100Variables[7].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[86] = m100Variables[8].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[87] = m100Variables[9].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[88] = m100Variables[10].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[89] = m100Variables[11].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[90] = m100Variables[12].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[91] = m100Variables[13].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[92] = m100Variables[14].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[93] = m100Variables[15].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[94] = m100Variables[16].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[95] = m100Variables[17].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[96] = m100Variables[18].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[97] = m100Variables[19].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[98] = m100Variables[20].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[99] = m100Variables[21].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[100] = m100Variables[22].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[101] = m100Variables[23].GetInt64(ValueSelection.Recommended, out _);

            // (101, 24) fills SCHEDULE[102] to SCHEDULE[125].
            CreateAndRegisterVariables100(101, 24);
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[102] = m100Variables[0].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[103] = m100Variables[1].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[104] = m100Variables[2].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[105] = m100Variables[3].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[106] = m100Variables[4].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[107] = m100Variables[5].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[108] = m100Variables[6].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[109] = m100Variables[7].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[110] = m100Variables[8].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[111] = m100Variables[9].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[112] = m100Variables[10].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[113] = m100Variables[11].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[114] = m100Variables[12].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[115] = m100Variables[13].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[116] = m100Variables[14].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[117] = m100Variables[15].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[118] = m100Variables[16].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[119] = m100Variables[17].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[120] = m100Variables[18].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[121] = m100Variables[19].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[122] = m100Variables[20].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[123] = m100Variables[21].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[124] = m100Variables[22].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[125] = m100Variables[23].GetInt64(ValueSelection.Recommended, out _);

            // A shorter final block of 12 fills SCHEDULE[126] to SCHEDULE[137]. That brings the
            // total to 24 + 24 + 24 + 12 = 84 entries, covering SCHEDULE[54..137].
            CreateAndRegisterVariables100(125, 12);
            mDriver.UpdateItem(mStatusItem);
            // Only indices 0 to 11 of m100Variables are read after this call, matching the count
            // of 12.
            SCHEDULE[126] = m100Variables[0].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[127] = m100Variables[1].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[128] = m100Variables[2].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[129] = m100Variables[3].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[130] = m100Variables[4].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[131] = m100Variables[5].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[132] = m100Variables[6].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[133] = m100Variables[7].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[134] = m100Variables[8].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[135] = m100Variables[9].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[136] = m100Variables[10].GetInt64(ValueSelection.Recommended, out _);
            SCHEDULE[137] = m100Variables[11].GetInt64(ValueSelection.Recommended, out _);

            // sortprogram runs only after all 84 entries are in place and while the lock is still
            // held, so it works on the complete block.
            sortprogram();

            // The lock is released here. The remaining read and the form setup run after this
            // point.
            System.Threading.Monitor.Exit(this);

            // programtype is a static field. It is set along with the others below before the form
            // is constructed.
            Grafy.FormTimeprogram.programtype = "HeatCool";
           
            // A separate nine-value block. Only indices 3 through 8 are used: three heating
            // values, then three cooling values in the same order.
            CreateAndRegisterVariables100(11, 9);
            mDriver.UpdateItem(mStatusItem);
            // In an unchecked context, the (Int16) cast keeps the low 16 bits and sign-extends
            // them, so a raw 65036 becomes -500 while 2150 stays 2150.
            Int64 dcho = (Int64)(Int16)(m100Variables[3].GetInt64(ValueSelection.Recommended, out _));
            Grafy.FormTimeprogram.daycomfortheatingtemp = Convert.ToDouble(dcho / 100.0);
            Int64 nfho = (Int64)(Int16)(m100Variables[4].GetInt64(ValueSelection.Recommended, out _));
            Grafy.FormTimeprogram.nightprecomfortheatingtemp = Convert.ToDouble(nfho / 100.0);
            Int64 de = (Int64)(Int16)(m100Variables[5].GetInt64(ValueSelection.Recommended, out _));
            Grafy.FormTimeprogram.depressioneconomyheatingtemp = Convert.ToDouble(de / 100.0);

            // The cooling values use the same signed 16-bit conversion and division by 100 as the
            // heating values above.
            Int64 dcc = (Int64)(Int16)(m100Variables[6].GetInt64(ValueSelection.Recommended, out _));
            Grafy.FormTimeprogram.daycomfortcoolingtemp = Convert.ToDouble(dcc / 100.0);
            Int64 nfc = (Int64)(Int16)(m100Variables[7].GetInt64(ValueSelection.Recommended, out _));
            Grafy.FormTimeprogram.nightprecomfortcoolingtemp = Convert.ToDouble(nfc / 100.0);
            Int64 dec = (Int64)(Int16)(m100Variables[8].GetInt64(ValueSelection.Recommended, out _));
            Grafy.FormTimeprogram.depressioneconomycoolingtemp = Convert.ToDouble(dec / 100.0);
          

            // These are static fields, so they are shared by every FormTimeprogram instance. Each
            // time this handler runs, they are overwritten before a new form is created.
            Grafy.FormTimeprogram.adresamodulubuffer = realadresamoduluUC200;
            Grafy.FormTimeprogram.module = "UC";
            Grafy.FormTimeprogram.mDriverBuffer = mDriver;
            // Assigning an array copies only its reference, so SCHEDULEBUFFER and SCHEDULE are the
            // same array and changes through either are visible through the other.
            Grafy.FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;
            Grafy.FormTimeprogram frm1 = new Grafy.FormTimeprogram();
            // Show returns without waiting for the window to close, so this handler finishes while
            // the schedule form stays open.
            frm1.Show();
        }

    }


}
