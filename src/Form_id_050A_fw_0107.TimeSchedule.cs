/*
 * Loads a block of schedule values from the connected device into the shared SCHEDULE buffer, then
 * opens the time-program window with them. When the menu item is clicked, the handler works
 * through several runs of variables. For each run it registers the variables with
 * CreateAndRegisterVariables100, calls mDriver.UpdateItem on mStatusItem, and copies the current
 * transformed values from m100Variables into consecutive SCHEDULE slots, all while holding a
 * monitor on the form. After sortprogram runs and the lock is released, it reads six scaled
 * temperatures from a second run. It then hands these, the driver, the module address and SCHEDULE
 * to static fields of Grafy.FormTimeprogram and shows a new instance of that form.
 */
using System;
using System.Data;
using System.Windows.Forms;

using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

using Caldelio;

namespace Caldelio
{
	public partial class Form_id_050A_fw_0107 : Form
	{
        /// <summary>
        /// Menu click handler, so it runs on the UI thread. Each click rebuilds SCHEDULE[54] to
        /// SCHEDULE[137] and opens a new, separate FormTimeprogram window rather than reusing an
        /// open one.
        /// </summary>
        private void timeScheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Enter is placed before the try so that if Enter itself throws, the finally never
            // calls Exit on a lock that was not taken. Other code that locks on this same form
            // instance waits until Exit.
            System.Threading.Monitor.Enter(this);

            // RVA0 is the out target for every read below. Each call overwrites it, and only the
            // returned values are stored.
            RuntimeValueAttributes RVA0;
            try
            {
            // The mapping rule for every block is that after CreateAndRegisterVariables100(start,
            // count), m100Variables[i] goes into SCHEDULE[start + 1 + i] for i from 0 to count -
            // 1. For example, (53, 24) fills SCHEDULE[54] through SCHEDULE[77]. Each block starts
            // where the previous one ended, so changing a start or count means shifting every
            // target index after it.
            CreateAndRegisterVariables100(53, 24);
            // UpdateItem(mStatusItem) sits between registering and reading in every block, so the
            // CurrentValue reads that follow refer to the variables just registered.
            mDriver.UpdateItem(mStatusItem);

            // Transformed asks for the value after the variable's own transformation. It is stored
            // as a long with no cast, unlike the temperature reads further down.
            SCHEDULE[54] = m100Variables[0].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[55] = m100Variables[1].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[56] = m100Variables[2].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[57] = m100Variables[3].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[58] = m100Variables[4].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[59] = m100Variables[5].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[60] = m100Variables[6].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[61] = m100Variables[7].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[62] = m100Variables[8].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[63] = m100Variables[9].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[64] = m100Variables[10].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[65] = m100Variables[11].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[66] = m100Variables[12].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[67] = m100Variables[13].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[68] = m100Variables[14].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[69] = m100Variables[15].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[70] = m100Variables[16].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[71] = m100Variables[17].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[72] = m100Variables[18].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[73] = m100Variables[19].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[74] = m100Variables[20].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[75] = m100Variables[21].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[76] = m100Variables[22].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[77] = m100Variables[23].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);

            // Second block: 77 + 1 = 78 up to 77 + 24 = 101.
            CreateAndRegisterVariables100(77, 24);
            mDriver.UpdateItem(mStatusItem);

            SCHEDULE[78] = m100Variables[0].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[79] = m100Variables[1].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[80] = m100Variables[2].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[81] = m100Variables[3].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[82] = m100Variables[4].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[83] = m100Variables[5].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[84] = m100Variables[6].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[85] = m100Variables[7].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[86] = m100Variables[8].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[87] = m100Variables[9].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[88] = m100Variables[10].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[89] = m100Variables[11].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[90] = m100Variables[12].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[91] = m100Variables[13].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[92] = m100Variables[14].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[93] = m100Variables[15].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[94] = m100Variables[16].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[95] = m100Variables[17].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[96] = m100Variables[18].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[97] = m100Variables[19].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[98] = m100Variables[20].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[99] = m100Variables[21].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[100] = m100Variables[22].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[101] = m100Variables[23].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);

            // Third block: 101 + 1 = 102 up to 101 + 24 = 125.
            CreateAndRegisterVariables100(101, 24);
            mDriver.UpdateItem(mStatusItem);

            SCHEDULE[102] = m100Variables[0].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[103] = m100Variables[1].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[104] = m100Variables[2].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[105] = m100Variables[3].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[106] = m100Variables[4].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[107] = m100Variables[5].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[108] = m100Variables[6].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[109] = m100Variables[7].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[110] = m100Variables[8].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[111] = m100Variables[9].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[112] = m100Variables[10].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[113] = m100Variables[11].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[114] = m100Variables[12].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[115] = m100Variables[13].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[116] = m100Variables[14].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[117] = m100Variables[15].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[118] = m100Variables[16].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[119] = m100Variables[17].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[120] = m100Variables[18].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[121] = m100Variables[19].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[122] = m100Variables[20].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[123] = m100Variables[21].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[124] = m100Variables[22].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[125] = m100Variables[23].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
						
            // The last block is half size. A count of 12 gives SCHEDULE[126] through
            // SCHEDULE[137], so the four blocks cover 24 + 24 + 24 + 12 = 84 slots, 54 to 137
            // inclusive.
            CreateAndRegisterVariables100(125, 12);
            mDriver.UpdateItem(mStatusItem);

            // Only indices 0 to 11 are read here, matching the count of 12 passed above.
            SCHEDULE[126] = m100Variables[0].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[127] = m100Variables[1].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[128] = m100Variables[2].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[129] = m100Variables[3].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[130] = m100Variables[4].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[131] = m100Variables[5].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[132] = m100Variables[6].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[133] = m100Variables[7].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[134] = m100Variables[8].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[135] = m100Variables[9].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[136] = m100Variables[10].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            SCHEDULE[137] = m100Variables[11].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);

            // sortprogram runs while the lock is still held and after all 84 slots are written, so
            // it works on the complete set read during this click.
            sortprogram();
            }
            finally
            {
                // Exit sits in finally so the lock is released even if a read or sortprogram
                // throws. The exception then still propagates, and the code below, including
                // opening the form, does not run.
                System.Threading.Monitor.Exit(this);
            }

            // Everything from here on runs outside the lock.
            Grafy.FormTimeprogram.programtype = "HeatCool";

            // Registers 9 variables starting at 11 and refreshes again. It reuses m100Variables,
            // so it has to come after the SCHEDULE copies above have been taken.
            CreateAndRegisterVariables100(11 , 9);
            mDriver.UpdateItem(mStatusItem);

            long value;

            // The cast to short keeps the low 16 bits as a signed number, so a value of 65436
            // becomes -100 and ends up as -1.0. Dividing by 100 gives two decimal places, so 2150
            // becomes 21.5.
            value = (short)m100Variables[3].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            Grafy.FormTimeprogram.daycomfortheatingtemp = Convert.ToDouble(value) / 100;
            value = (short)m100Variables[4].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            Grafy.FormTimeprogram.nightprecomfortheatingtemp = Convert.ToDouble(value) / 100;
            value = (short)m100Variables[5].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            Grafy.FormTimeprogram.depressioneconomyheatingtemp = Convert.ToDouble(value) / 100;
            value = (short)m100Variables[6].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            // Slots 3 to 5 feed the heating temperatures and slots 6 to 8 the cooling ones, in the
            // same day, night, economy order.
            Grafy.FormTimeprogram.daycomfortcoolingtemp = Convert.ToDouble(value) / 100;
            value = (short)m100Variables[7].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            Grafy.FormTimeprogram.nightprecomfortcoolingtemp = Convert.ToDouble(value) / 100;
            value = (short)m100Variables[8].GetInt64(ValueSelection.CurrentValue, out RVA0, ValueTransformation.Transformed);
            Grafy.FormTimeprogram.depressioneconomycoolingtemp = Convert.ToDouble(value) / 100;

            //PREDAVANI PAMETI
            Grafy.FormTimeprogram.adresamodulubuffer = realadresamodulu;
            // These are static fields set before the form is constructed below, so they already
            // hold this module's data when the new window is created. Because they are static,
            // every FormTimeprogram instance shares them, and the next call that sets them
            // overwrites the values for all instances.
            Grafy.FormTimeprogram.module = "FC";
            // The window receives the same mDriver object this form uses, not a new connection.
            Grafy.FormTimeprogram.mDriverBuffer = mDriver;
            // Hands over SCHEDULE, holding the 84 values written and sorted above.
            Grafy.FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;
            

            // A new instance is created on every click, after all static fields have been set.
            Grafy.FormTimeprogram formtimeprogram = new Grafy.FormTimeprogram();
            // Show opens the window modelessly, so this handler returns at once and the user can
            // keep working in this form while the time-program window is open.
            formtimeprogram.Show();

        }

	}
}
