/*
 * Handles a menu click by reading a time schedule and six temperature setpoints through mDriver
 * and passing them to a separate time program window. Under a lock on the form, four blocks each
 * register a run of variables, refresh the driver's status item and copy the values into
 * consecutive SCHEDULE slots, 54 through 137, after which sortprogram runs on the filled array.
 * Outside the lock, nine more variables are registered and six of them are scaled down by one
 * hundred into heating and cooling setpoints. These setpoints, the driver, the module address and
 * SCHEDULE are stored on FormTimeprogram before a new instance of that window is shown.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using System.Threading;

namespace Caldelio
{
    public partial class Form_id_F020_fw_0112
    {
        /// <summary>
        /// The window opens only if both the locked schedule reads and the unlocked setpoint reads
        /// finish without throwing. An exception in either part leaves no window, and the finally
        /// below still releases the lock.
        /// </summary>
        private void timeScheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
           
            // The lock on this form is held through all four schedule blocks and the sort. It is
            // released once the fourth block has finished, so the setpoint read and the window
            // opening run outside it.
            Monitor.Enter(this);
            // The try/finally pairs with Monitor.Enter, so the lock is released even when a driver
            // call or a read throws partway through a block. In that case SCHEDULE is left only
            // partly refreshed.
            try
            {
            //mrizka 1
            {
                // The reads below use m100Variables positions 0 to 23, matching the count of 24.
                // The SCHEDULE slot equals the first argument plus one plus the position: position
                // 0 lands in 53 + 1 = 54 and position 23 lands in 77.
                CreateAndRegisterVariables100(53, 24);
                // Within each block, UpdateItem runs after registration and before any read, and
                // every block repeats this order. A new or changed block should keep it, so that
                // its reads come after the update.
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes rvA;
                // Each value is taken as the actual value in application format and stored as an
                // Int64 with no scaling, unlike the setpoints read further down.
                SCHEDULE[54] = m100Variables[0].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[55] = m100Variables[1].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[56] = m100Variables[2].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[57] = m100Variables[3].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[58] = m100Variables[4].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[59] = m100Variables[5].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[60] = m100Variables[6].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[61] = m100Variables[7].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[62] = m100Variables[8].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[63] = m100Variables[9].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[64] = m100Variables[10].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[65] = m100Variables[11].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[66] = m100Variables[12].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[67] = m100Variables[13].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[68] = m100Variables[14].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[69] = m100Variables[15].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[70] = m100Variables[16].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[71] = m100Variables[17].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[72] = m100Variables[18].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[73] = m100Variables[19].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[74] = m100Variables[20].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[75] = m100Variables[21].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[76] = m100Variables[22].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                // Slot 77 is the last one this block writes. The next block is registered with 77,
                // so its first value lands in 78 and the blocks never write the same slot.
                SCHEDULE[77] = m100Variables[23].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
            }
            //mrizka 2
            {
                // m100Variables is refilled by this call, so position 0 now refers to this block's
                // first variable. With start 77, positions 0 to 23 fill SCHEDULE 78 to 101.
                CreateAndRegisterVariables100(77, 24);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes rvA;
                SCHEDULE[78] = m100Variables[0].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[79] = m100Variables[1].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[80] = m100Variables[2].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[81] = m100Variables[3].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[82] = m100Variables[4].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[83] = m100Variables[5].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[84] = m100Variables[6].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[85] = m100Variables[7].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[86] = m100Variables[8].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[87] = m100Variables[9].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[88] = m100Variables[10].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[89] = m100Variables[11].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[90] = m100Variables[12].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[91] = m100Variables[13].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[92] = m100Variables[14].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[93] = m100Variables[15].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[94] = m100Variables[16].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[95] = m100Variables[17].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[96] = m100Variables[18].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[97] = m100Variables[19].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[98] = m100Variables[20].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[99] = m100Variables[21].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[100] = m100Variables[22].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[101] = m100Variables[23].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
            }
            //mrizka 3
            {
                // With start 101, positions 0 to 23 fill SCHEDULE 102 to 125.
                CreateAndRegisterVariables100(101, 24);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes rvA;
                SCHEDULE[102] = m100Variables[0].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[103] = m100Variables[1].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[104] = m100Variables[2].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[105] = m100Variables[3].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[106] = m100Variables[4].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[107] = m100Variables[5].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[108] = m100Variables[6].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[109] = m100Variables[7].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[110] = m100Variables[8].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[111] = m100Variables[9].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[112] = m100Variables[10].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[113] = m100Variables[11].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[114] = m100Variables[12].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[115] = m100Variables[13].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[116] = m100Variables[14].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[117] = m100Variables[15].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[118] = m100Variables[16].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[119] = m100Variables[17].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[120] = m100Variables[18].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[121] = m100Variables[19].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[122] = m100Variables[20].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[123] = m100Variables[21].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[124] = m100Variables[22].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[125] = m100Variables[23].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
            }
            //mrizka 4
            {
                // Only 12 variables are registered here, so positions 0 to 11 fill SCHEDULE 126 to
                // 137. Across the four blocks, 24 + 24 + 24 + 12 = 84 slots are written.
                CreateAndRegisterVariables100(125, 12);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes rvA;
                SCHEDULE[126] = m100Variables[0].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[127] = m100Variables[1].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[128] = m100Variables[2].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[129] = m100Variables[3].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[130] = m100Variables[4].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[131] = m100Variables[5].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[132] = m100Variables[6].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[133] = m100Variables[7].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[134] = m100Variables[8].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[135] = m100Variables[9].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[136] = m100Variables[10].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                SCHEDULE[137] = m100Variables[11].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                // sortprogram runs only after all 84 slots are written and while the lock is still
                // held, so it works on a complete set of values from this click.
                sortprogram();
                
                // programtype is set inside the locked section, before the window is created
                // further down.
                Grafy.FormTimeprogram.programtype = "HeatCool";
            }
            }
            finally
            {
                // Exit runs on every path out of the try and matches the single Enter above.
                Monitor.Exit(this);
            }

            {//read hw times temperature
                // Nine variables are registered starting at 11, and the reads below use positions
                // 3 to 8. From here on, m100Variables holds these variables instead of the last
                // schedule block.
                CreateAndRegisterVariables100(11, 9);
                // The same register, update, read order as the schedule blocks.
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes rvA;
                // The Int16 cast keeps only the low 16 bits and treats them as signed. A raw 65486
                // therefore becomes -50, and -0.5 after the division by 100; a raw 2150 becomes
                // 21.5. All six setpoints use this conversion.
                Int64 tmpcomfortday = (Int16)m100Variables[3].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                // Converting to double before dividing keeps the fraction. Integer division of
                // 2150 by 100 would give 21 instead of 21.5.
                Grafy.FormTimeprogram.daycomfortheatingtemp = Convert.ToDouble(tmpcomfortday) / 100;

                // Position 4 feeds the heating night pre-comfort setpoint, scaled the same way.
                Int64 tmpprecomfort = (Int16)m100Variables[4].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                Grafy.FormTimeprogram.nightprecomfortheatingtemp = Convert.ToDouble(tmpprecomfort) / 100;

                // Position 5 feeds the heating economy setpoint.
                Int64 tmpdepression = (Int16)m100Variables[5].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                Grafy.FormTimeprogram.depressioneconomyheatingtemp = Convert.ToDouble(tmpdepression) / 100;

                // Positions 6 to 8 feed the cooling setpoints, in the same order as positions 3 to
                // 5 for heating: day comfort, night pre-comfort, economy.
                Int64 tmpcomfortdayhwAK = (Int16)m100Variables[6].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                Grafy.FormTimeprogram.daycomfortcoolingtemp = Convert.ToDouble(tmpcomfortdayhwAK) / 100;

                Int64 tmppreconfortAK = (Int16)m100Variables[7].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                Grafy.FormTimeprogram.nightprecomfortcoolingtemp = Convert.ToDouble(tmppreconfortAK) / 100;

                Int64 tmpdepressionAK = (Int16)m100Variables[8].GetInt64(ValueSelection.ACTUAL_VALUE, out rvA, ValueTransformation.APPLICATION_FORMAT_VALUE);
                Grafy.FormTimeprogram.depressioneconomycoolingtemp = Convert.ToDouble(tmpdepressionAK) / 100;

                // These members are reached through the type name, so they are static. They are
                // all assigned before the instance is created, which lets the new window read them
                // from its first moment. A later click assigns them again.
                Grafy.FormTimeprogram.adresamodulubuffer = realadresamoduluFC010;
                // The module is identified by the literal FC, and its address comes from
                // realadresamoduluFC010.
                Grafy.FormTimeprogram.module = "FC";
                Grafy.FormTimeprogram.mDriverBuffer = mDriver;
                // SCHEDULEBUFFER is assigned after the lock has been released, with the schedule
                // as filled and sorted above.
                Grafy.FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;
                // Show opens the window without waiting for it to close, so the handler returns
                // straight away. Each click creates another FormTimeprogram instance.
                Grafy.FormTimeprogram form1 = new Grafy.FormTimeprogram();
                form1.Show();
            }
        }
    }
}
