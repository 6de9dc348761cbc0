/*
 * Handles the time-schedule menu command. It pulls 84 schedule values from the driver in four
 * batches into SCHEDULE and sorts them. It then reads six temperature setpoints and passes
 * everything to a newly shown FormTimeprogram. Every batch follows the same order:
 * CreateAndRegisterVariables100 with a start and a count, then mDriver.UpdateItem(mStatusItem),
 * then reads from m100Variables starting at slot 0, so each read depends on the two calls before
 * it. Reading and sorting the schedule happen while the form's monitor is held. Reading the
 * setpoints and opening the form happen after the monitor is released, and data reaches the new
 * form only through members set on FormTimeprogram before it is constructed.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using Grafy;

namespace Caldelio
{
    public partial class Form_id_0504_fw_0104 : System.Windows.Forms.Form
    {
        /// <summary>
        /// No exception is caught here, so a failing driver call or sort propagates out of the
        /// handler once the finally block has released the lock.
        /// </summary>
        private void timeScheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Monitor.Enter on this, paired with Exit in the finally block, stops the schedule
            // section from overlapping other code that locks on the same form. Enter sits before
            // try, so Exit is reached only once the lock is actually held.
            System.Threading.Monitor.Enter(this);
            try
            {
            // First batch uses start 53 and count 24. Values land one index above the start, so
            // slot i goes to SCHEDULE[54 + i]: m100Variables[0] goes to SCHEDULE[54] and
            // m100Variables[23] goes to SCHEDULE[77].
            CreateAndRegisterVariables100(53, 24);
            mDriver.UpdateItem(mStatusItem);
            // attributes receives the out value of every GetInt64 call in this block, and the code
            // never reads it.
            RuntimeValueAttributes attributes;
            // Schedule values are stored as the full long returned by GetInt64, unlike the
            // setpoints below, which are narrowed to short first.
            SCHEDULE[53 + 1] = m100Variables[0].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 2] = m100Variables[1].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 3] = m100Variables[2].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 4] = m100Variables[3].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 5] = m100Variables[4].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 6] = m100Variables[5].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 7] = m100Variables[6].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 8] = m100Variables[7].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 9] = m100Variables[8].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 10] = m100Variables[9].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 11] = m100Variables[10].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 12] = m100Variables[11].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 13] = m100Variables[12].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 14] = m100Variables[13].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 15] = m100Variables[14].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 16] = m100Variables[15].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 17] = m100Variables[16].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 18] = m100Variables[17].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 19] = m100Variables[18].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 20] = m100Variables[19].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 21] = m100Variables[20].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 22] = m100Variables[21].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 23] = m100Variables[22].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 24] = m100Variables[23].GetInt64(ValueSelection.CurrentValue, out attributes);

            // Second batch starts at 77, the last index filled above, and writes
            // SCHEDULE[78..101]. The start advances by 24 each time, which keeps the same
            // one-index shift as the first batch.
            CreateAndRegisterVariables100(53 + 24, 24);
            mDriver.UpdateItem(mStatusItem);

            // m100Variables is indexed from 0 again for this batch, so these slots are copied into
            // SCHEDULE before the next CreateAndRegisterVariables100 call.
            SCHEDULE[53 + 25] = m100Variables[0].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 26] = m100Variables[1].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 27] = m100Variables[2].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 28] = m100Variables[3].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 29] = m100Variables[4].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 30] = m100Variables[5].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 31] = m100Variables[6].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 32] = m100Variables[7].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 33] = m100Variables[8].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 34] = m100Variables[9].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 35] = m100Variables[10].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 36] = m100Variables[11].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 37] = m100Variables[12].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 38] = m100Variables[13].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 39] = m100Variables[14].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 40] = m100Variables[15].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 41] = m100Variables[16].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 42] = m100Variables[17].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 43] = m100Variables[18].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 44] = m100Variables[19].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 45] = m100Variables[20].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 46] = m100Variables[21].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 47] = m100Variables[22].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 48] = m100Variables[23].GetInt64(ValueSelection.CurrentValue, out attributes);

            // Third batch starts at 101 and fills SCHEDULE[102..125].
            CreateAndRegisterVariables100(53 + 48, 24);
            mDriver.UpdateItem(mStatusItem);

            SCHEDULE[53 + 49] = m100Variables[0].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 50] = m100Variables[1].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 51] = m100Variables[2].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 52] = m100Variables[3].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 53] = m100Variables[4].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 54] = m100Variables[5].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 55] = m100Variables[6].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 56] = m100Variables[7].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 57] = m100Variables[8].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 58] = m100Variables[9].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 59] = m100Variables[10].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 60] = m100Variables[11].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 61] = m100Variables[12].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 62] = m100Variables[13].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 63] = m100Variables[14].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 64] = m100Variables[15].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 65] = m100Variables[16].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 66] = m100Variables[17].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 67] = m100Variables[18].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 68] = m100Variables[19].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 69] = m100Variables[20].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 70] = m100Variables[21].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 71] = m100Variables[22].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 72] = m100Variables[23].GetInt64(ValueSelection.CurrentValue, out attributes);

            // Last batch asks for only 12 values from start 125 and reads slots 0 to 11, filling
            // SCHEDULE[126..137]. Across all four batches, 24 + 24 + 24 + 12 = 84 values fill
            // SCHEDULE[54..137] with no gaps.
            CreateAndRegisterVariables100(53 + 72, 12);
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[53 + 73] = m100Variables[0].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 74] = m100Variables[1].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 75] = m100Variables[2].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 76] = m100Variables[3].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 77] = m100Variables[4].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 78] = m100Variables[5].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 79] = m100Variables[6].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 80] = m100Variables[7].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 81] = m100Variables[8].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 82] = m100Variables[9].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 83] = m100Variables[10].GetInt64(ValueSelection.CurrentValue, out attributes);
            SCHEDULE[53 + 84] = m100Variables[11].GetInt64(ValueSelection.CurrentValue, out attributes);

            // sortprogram runs while the lock is still held and only after all 84 values are in
            // SCHEDULE.
            sortprogram();
            }
            finally
            {
                // Released in finally so the lock is freed even if a read or sortprogram throws;
                // in that case the code below is skipped and no form opens.
                System.Threading.Monitor.Exit(this);
            }
            // From here on the code runs without the lock. It reuses m100Variables for a new
            // range, replacing the schedule batch that was there.
            FormTimeprogram.programtype = "HeatCool";
            // Requests nine values from start 11, of which slots 3 to 8 are read below.
            CreateAndRegisterVariables100(11, 9);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes a;
            // Casting to short keeps the low 16 bits as a signed value, so a raw 65436 becomes
            // -100 and gives -1.00. Dividing by 100 then turns a raw 2150 into 21.5.
            long dayHeating = (short)(m100Variables[3].GetInt64(ValueSelection.CurrentValue, out a));
            FormTimeprogram.daycomfortheatingtemp = Convert.ToDouble(dayHeating) / 100;
            // The night setpoint in slot 4 gets the same cast and scaling, so a raw 1800 gives
            // 18.0.
            long nightHeating = (short)(m100Variables[4].GetInt64(ValueSelection.CurrentValue, out a));
            FormTimeprogram.nightprecomfortheatingtemp = Convert.ToDouble(nightHeating) / 100;
            long depressionHeating = (short)(m100Variables[5].GetInt64(ValueSelection.CurrentValue, out a));
            FormTimeprogram.depressioneconomyheatingtemp = Convert.ToDouble(depressionHeating) / 100;
            // Cooling setpoints come from slots 6 to 8 and use the same short cast and /100
            // scaling as the heating setpoints in slots 3 to 5.
            long dayCooling = (short)(m100Variables[6].GetInt64(ValueSelection.CurrentValue, out a));
            FormTimeprogram.daycomfortcoolingtemp = Convert.ToDouble(dayCooling) / 100;
            long nightCooling = (short)(m100Variables[7].GetInt64(ValueSelection.CurrentValue, out a));
            FormTimeprogram.nightprecomfortcoolingtemp = Convert.ToDouble(nightCooling) / 100;
            long depressionCooling = (short)(m100Variables[8].GetInt64(ValueSelection.CurrentValue, out a));
            FormTimeprogram.depressioneconomycoolingtemp = Convert.ToDouble(depressionCooling) / 100;
            // The remaining inputs are also handed over through FormTimeprogram members rather
            // than constructor arguments: realadresamodulu, the module label, the driver, and the
            // SCHEDULE filled above.
            FormTimeprogram.adresamodulubuffer = realadresamodulu;
            FormTimeprogram.module = "FC";
            FormTimeprogram.mDriverBuffer = mDriver;
            FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;       
            // Every FormTimeprogram member is assigned before this line, so all values are in
            // place when the new form is created. Show is modeless, so the handler returns at once
            // while the form stays open.
            FormTimeprogram f = new FormTimeprogram();
            f.Show();         
        }
    }
}
