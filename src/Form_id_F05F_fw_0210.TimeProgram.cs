/*
 * Handles a menu click that reads a block of schedule values over a Modbus driver into the shared
 * SCHEDULE array, reads six heating and cooling setpoints, and then opens a Grafy.FormTimeprogram
 * window configured through that form's static fields. Reads happen in batches: each call to
 * CreateAndRegisterVariables100 is followed by mDriver.UpdateItem(mStatusItem), and only then are
 * m100Variables read, so the order of those three steps matters. The schedule part runs under a
 * Monitor lock on the form, and sortprogram runs on the filled array before the lock is released.
 * The second window learns about the driver, the module address and the data only through static
 * fields set just before it is constructed.
 */
using System;
using System.Drawing.Drawing2D;
using System.Data;
using System.Threading;
using System.Windows.Forms;

using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;

using ESG.Graphs.Implementation;
using ESG.Graphs.Implementation.Base;

namespace Caldelio
{
	public partial class Form_id_F05F_fw_0210 : System.Windows.Forms.Form
	{

        /// <summary>
        /// Fills SCHEDULE[54] through SCHEDULE[137], which is 84 values in four batches of 24, 24,
        /// 24 and 12. It then hands those values, the setpoints, the driver and the module address
        /// to a new time program window. The handler returns without waiting for that window,
        /// because it is shown modelessly.
        /// </summary>
        private void timeScheduleToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Receives the value attributes from every GetInt64 call. It is overwritten on each
            // read and never checked, so a bad-quality value is copied like any other.
            RuntimeValueAttributes attributes;
            // Locks on the form instance so other code that also locks on this form cannot run
            // while SCHEDULE is being filled and sorted. The finally block below releases the lock
            // even if a read or the sort throws.
            System.Threading.Monitor.Enter(this);
            try
            {

            // The first argument is one less than the first SCHEDULE index filled from the batch.
            // Here the start is 53 and the count is 24, so m100Variables[0..23] land in
            // SCHEDULE[54..77]. Each later batch starts where the previous one ended: 77, then
            // 101, then 125.
            CreateAndRegisterVariables100(53, 24);
            mDriver.UpdateItem(mStatusItem);
            

            // Every value is stored as returned by GetInt64, with no scaling or sign conversion,
            // unlike the setpoints read further down.
            SCHEDULE[54] =  m100Variables[0].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[55] =  m100Variables[1].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[56] =  m100Variables[2].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[57] =  m100Variables[3].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[58] =  m100Variables[4].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[59] =  m100Variables[5].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[60] =  m100Variables[6].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[61] =  m100Variables[7].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[62] =  m100Variables[8].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[63] =  m100Variables[9].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[64] = m100Variables[10].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[65] = m100Variables[11].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[66] = m100Variables[12].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[67] = m100Variables[13].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[68] = m100Variables[14].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[69] = m100Variables[15].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[70] = m100Variables[16].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[71] = m100Variables[17].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[72] = m100Variables[18].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[73] = m100Variables[19].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[74] = m100Variables[20].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[75] = m100Variables[21].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[76] = m100Variables[22].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[77] = m100Variables[23].GetInt64(ValueSelection.UCP, out attributes);
            // This call replaces the contents of m100Variables, so the previous batch must already
            // be copied into SCHEDULE before it runs.
            CreateAndRegisterVariables100(77, 24);
            mDriver.UpdateItem(mStatusItem); 
            SCHEDULE[78] = m100Variables[0].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[79] = m100Variables[1].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[80] = m100Variables[2].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[81] = m100Variables[3].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[82] = m100Variables[4].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[83] = m100Variables[5].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[84] = m100Variables[6].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[85] = m100Variables[7].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[86] = m100Variables[8].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[87] = m100Variables[9].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[88] = m100Variables[10].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[89] = m100Variables[11].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[90] = m100Variables[12].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[91] = m100Variables[13].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[92] = m100Variables[14].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[93] = m100Variables[15].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[94] = m100Variables[16].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[95] = m100Variables[17].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[96] = m100Variables[18].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[97] = m100Variables[19].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[98] = m100Variables[20].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[99] = m100Variables[21].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[100] = m100Variables[22].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[101] = m100Variables[23].GetInt64(ValueSelection.UCP, out attributes);

            // Third batch, 101 with a count of 24, which fills SCHEDULE[102..125].
            CreateAndRegisterVariables100(101, 24);
            mDriver.UpdateItem(mStatusItem); 
            SCHEDULE[102] = m100Variables[0].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[103] = m100Variables[1].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[104] = m100Variables[2].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[105] = m100Variables[3].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[106] = m100Variables[4].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[107] = m100Variables[5].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[108] = m100Variables[6].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[109] = m100Variables[7].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[110] = m100Variables[8].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[111] = m100Variables[9].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[112] =m100Variables[10].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[113] =m100Variables[11].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[114] =m100Variables[12].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[115] =m100Variables[13].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[116] =m100Variables[14].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[117] =m100Variables[15].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[118] =m100Variables[16].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[119] =m100Variables[17].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[120] =m100Variables[18].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[121] =m100Variables[19].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[122] =m100Variables[20].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[123] =m100Variables[21].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[124] =m100Variables[22].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[125] =m100Variables[23].GetInt64(ValueSelection.UCP, out attributes);

            // The last batch reads only 12 values, so only m100Variables[0..11] are valid to read
            // here and SCHEDULE[137] is the last index written.
            CreateAndRegisterVariables100(125, 12);
            mDriver.UpdateItem(mStatusItem); 
            SCHEDULE[126] = m100Variables[0].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[127] = m100Variables[1].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[128] = m100Variables[2].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[129] = m100Variables[3].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[130] = m100Variables[4].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[131] = m100Variables[5].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[132] = m100Variables[6].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[133] = m100Variables[7].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[134] = m100Variables[8].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[135] = m100Variables[9].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[136] = m100Variables[10].GetInt64(ValueSelection.UCP, out attributes);
            SCHEDULE[137] = m100Variables[11].GetInt64(ValueSelection.UCP, out attributes);

            // Runs while the lock is still held, so the array is reordered before any other code
            // that locks on the form can see it.
            sortprogram();
            }
            finally
            {
                // Releases the lock before the setpoint reads and the window setup, so those steps
                // are not covered by it.
                System.Threading.Monitor.Exit(this);
            }
            // A static field, so the value is shared by every FormTimeprogram created afterward
            // until something changes it.
            Grafy.FormTimeprogram.programtype = "HeatCool";

            //heat/cool temp
            CreateAndRegisterVariables100(11, 9);
            // This batch starts at 11 with a count of 9, but only m100Variables[3] through [8] are
            // used below.
            mDriver.UpdateItem(mStatusItem);

            double comfortheatingtemp = Convert.ToDouble((Int16)(m100Variables[3].GetInt64(ValueSelection.UCP, out attributes))) / 100;
            Grafy.FormTimeprogram.daycomfortheatingtemp = comfortheatingtemp;
            // Same conversion as above, applied to the next register. It is stored into the night
            // field on the other form.
            double preconfortheatingtemp = Convert.ToDouble((Int16)(m100Variables[4].GetInt64(ValueSelection.UCP, out attributes))) / 100;
            Grafy.FormTimeprogram.nightprecomfortheatingtemp = preconfortheatingtemp;
            double economyheatingtemp = Convert.ToDouble((Int16)(m100Variables[5].GetInt64(ValueSelection.UCP, out attributes))) / 100;
            Grafy.FormTimeprogram.depressioneconomyheatingtemp = economyheatingtemp;
            // Indices 6 to 8 hold the three cooling setpoints. They use the same signed conversion
            // and the same division by 100 as the heating ones.
            double comfortcoolingtemp = Convert.ToDouble((Int16)(m100Variables[6].GetInt64(ValueSelection.UCP, out attributes))) / 100;
            Grafy.FormTimeprogram.daycomfortcoolingtemp = comfortcoolingtemp;
            double precomfortcoolingtemp = Convert.ToDouble((Int16)(m100Variables[7].GetInt64(ValueSelection.UCP, out attributes))) / 100;
            Grafy.FormTimeprogram.nightprecomfortcoolingtemp = precomfortcoolingtemp;
            double economycoolingtemp = Convert.ToDouble((Int16)(m100Variables[8].GetInt64(ValueSelection.UCP, out attributes))) / 100;
            Grafy.FormTimeprogram.depressioneconomycoolingtemp = economycoolingtemp;

            //vzorovy modul a data
            Grafy.FormTimeprogram.adresamodulubuffer = realadresamoduluUC300;
            Grafy.FormTimeprogram.module = "FC";
            // The driver is passed by reference, so the new window talks through the same driver
            // instance that this form uses.
            Grafy.FormTimeprogram.mDriverBuffer = mDriver;
            // Arrays are reference types, so the other form receives this same SCHEDULE array, not
            // a copy. Changes made by either form are visible to both.
            Grafy.FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;
            //vodevean okno
            Grafy.FormTimeprogram timeProgramForm = new Grafy.FormTimeprogram();
            // Show does not block, so this handler ends while the window stays open. Any later
            // click on this menu item overwrites the static fields and opens another window.
            timeProgramForm.Show();    
        }
    }

}
