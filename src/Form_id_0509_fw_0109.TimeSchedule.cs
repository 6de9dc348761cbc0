/*
 * Handles the time-schedule menu command by loading schedule values through mDriver into the
 * SCHEDULE array and then opening a Grafy.FormTimeprogram window on that data. Each read is a
 * batch: CreateAndRegisterVariables100 sets up a window of variables,
 * mDriver.UpdateItem(mStatusItem) refreshes them, and the results are read from m100Variables
 * starting at index 0. The four schedule batches and the call to sortprogram run while the form's
 * monitor is held. Six setpoint temperatures, the module address, the driver and the SCHEDULE
 * array are then passed to FormTimeprogram through static fields before the new window is created
 * and shown.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;


using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio
{
    public partial class Form_id_0509_fw_0109 : Form
    {
        /// <summary>
        /// Fills SCHEDULE[54] through SCHEDULE[137] in four batches of 24, 24, 24 and 12 values, 84
        /// in all. It then reads six temperatures and opens the time-program window, which is shown
        /// without blocking, so the handler returns as soon as the window appears.
        /// </summary>
        private void timeScheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each GetInt64 call overwrites this status value, and none of the shown code reads
            // it.
            RuntimeValueAttributes stav;
            // Enter comes before the try, so the finally only runs Exit when the lock was actually
            // taken. Other code that locks this same form object cannot use m100Variables or
            // SCHEDULE in the middle of these batches.
            Monitor.Enter(this);
            try
            {

            // Every batch reads m100Variables again from index 0. A batch's values must therefore
            // be copied into SCHEDULE before the next CreateAndRegisterVariables100 call, and
            // UpdateItem must run between that call and the reads.
            CreateAndRegisterVariables100(53, 24);
            mDriver.UpdateItem(mStatusItem);

            // The target slot is the first argument plus one plus the variable index. In this
            // batch m100Variables[0] goes to SCHEDULE[53 + 1 + 0] = SCHEDULE[54].
            SCHEDULE[54] = m100Variables[0].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[55] = m100Variables[1].GetInt64(ValueSelection.RealTime, out stav);           
            SCHEDULE[56] = m100Variables[2].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[57] = m100Variables[3].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[58] = m100Variables[4].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[59] = m100Variables[5].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[60] = m100Variables[6].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[61] = m100Variables[7].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[62] = m100Variables[8].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[63] = m100Variables[9].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[64] = m100Variables[10].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[65] = m100Variables[11].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[66] = m100Variables[12].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[67] = m100Variables[13].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[68] = m100Variables[14].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[69] = m100Variables[15].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[70] = m100Variables[16].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[71] = m100Variables[17].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[72] = m100Variables[18].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[73] = m100Variables[19].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[74] = m100Variables[20].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[75] = m100Variables[21].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[76] = m100Variables[22].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[77] = m100Variables[23].GetInt64(ValueSelection.RealTime, out stav);

            // The second batch starts at 77, the last slot the first batch filled. Its values land
            // in SCHEDULE[78..101], so m100Variables[5] goes to SCHEDULE[83].
            CreateAndRegisterVariables100(77, 24);
            mDriver.UpdateItem(mStatusItem);

            SCHEDULE[78] = m100Variables[0].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[79] = m100Variables[1].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[80] = m100Variables[2].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[81] = m100Variables[3].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[82] = m100Variables[4].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[83] = m100Variables[5].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[84] = m100Variables[6].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[85] = m100Variables[7].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[86] = m100Variables[8].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[87] = m100Variables[9].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[88] = m100Variables[10].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[89] = m100Variables[11].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[90] = m100Variables[12].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[91] = m100Variables[13].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[92] = m100Variables[14].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[93] = m100Variables[15].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[94] = m100Variables[16].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[95] = m100Variables[17].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[96] = m100Variables[18].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[97] = m100Variables[19].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[98] = m100Variables[20].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[99] = m100Variables[21].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[100] = m100Variables[22].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[101] = m100Variables[23].GetInt64(ValueSelection.RealTime, out stav);

            // The third batch follows the same pattern: start 101 with count 24 fills
            // SCHEDULE[102..125].
            CreateAndRegisterVariables100(101, 24);
            mDriver.UpdateItem(mStatusItem);

            SCHEDULE[102] = m100Variables[0].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[103] = m100Variables[1].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[104] = m100Variables[2].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[105] = m100Variables[3].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[106] = m100Variables[4].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[107] = m100Variables[5].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[108] = m100Variables[6].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[109] = m100Variables[7].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[110] = m100Variables[8].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[111] = m100Variables[9].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[112] = m100Variables[10].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[113] = m100Variables[11].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[114] = m100Variables[12].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[115] = m100Variables[13].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[116] = m100Variables[14].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[117] = m100Variables[15].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[118] = m100Variables[16].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[119] = m100Variables[17].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[120] = m100Variables[18].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[121] = m100Variables[19].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[122] = m100Variables[20].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[123] = m100Variables[21].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[124] = m100Variables[22].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[125] = m100Variables[23].GetInt64(ValueSelection.RealTime, out stav);

            // The last batch asks for only 12 values, so only indexes 0 to 11 are read. They fill
            // SCHEDULE[126..137].
            CreateAndRegisterVariables100(125, 12);
            mDriver.UpdateItem(mStatusItem);

            SCHEDULE[126] = m100Variables[0].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[127] = m100Variables[1].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[128] = m100Variables[2].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[129] = m100Variables[3].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[130] = m100Variables[4].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[131] = m100Variables[5].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[132] = m100Variables[6].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[133] = m100Variables[7].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[134] = m100Variables[8].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[135] = m100Variables[9].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[136] = m100Variables[10].GetInt64(ValueSelection.RealTime, out stav);
            SCHEDULE[137] = m100Variables[11].GetInt64(ValueSelection.RealTime, out stav);

            // sortprogram runs after all 84 slots are filled and while the lock is still held.
            sortprogram();
            }
            finally
            {
                // Exit runs even when a driver call or a read throws, so the form's monitor is
                // always released.
                Monitor.Exit(this);
            }

            // The program type, like the other FormTimeprogram settings below, is a static field.
            // It is set before the window is constructed.
            Grafy.FormTimeprogram.programtype = "HeatCool";

            // A separate batch of 9 values starting at 11. Only indexes 3 to 8 are used below:
            // three heating temperatures, then three cooling temperatures.
            CreateAndRegisterVariables100(11, 9);
            mDriver.UpdateItem(mStatusItem);

            // Each register value is cast to short and then divided by 100, so it is read as a
            // signed value in hundredths of a degree. For example, a raw 2150 becomes 21.5. In the
            // default unchecked context, a raw 65036 keeps its low 16 bits and becomes -500, which
            // gives -5.0.
            short hodnota1 = (short)m100Variables[3].GetInt64(ValueSelection.RealTime, out stav);
            Grafy.FormTimeprogram.daycomfortheatingtemp = (Convert.ToDouble(hodnota1) / 100);
            short hodnota2 = (short)m100Variables[4].GetInt64(ValueSelection.RealTime, out stav);
            Grafy.FormTimeprogram.nightprecomfortheatingtemp = (Convert.ToDouble(hodnota2) / 100);
            short hodnota3 = (short)m100Variables[5].GetInt64(ValueSelection.RealTime, out stav);
            Grafy.FormTimeprogram.depressioneconomyheatingtemp = (Convert.ToDouble(hodnota3) / 100);
            // The cooling setpoints come from indexes 6 to 8 and are scaled in the same way as the
            // heating ones.
            short hodnota7 = (short)m100Variables[6].GetInt64(ValueSelection.RealTime, out stav);
            Grafy.FormTimeprogram.daycomfortcoolingtemp = (Convert.ToDouble(hodnota7) / 100);
            short hodnota8 = (short)m100Variables[7].GetInt64(ValueSelection.RealTime, out stav);
            Grafy.FormTimeprogram.nightprecomfortcoolingtemp = (Convert.ToDouble(hodnota8) / 100);
            short hodnota9 = (short)m100Variables[8].GetInt64(ValueSelection.RealTime, out stav);
            Grafy.FormTimeprogram.depressioneconomycoolingtemp = (Convert.ToDouble(hodnota9) / 100);
            
            // realadresamoduluFC010 and the module tag "FC" tell the time-program window which
            // module to address through the driver handed over next.
            Grafy.FormTimeprogram.adresamodulubuffer = realadresamoduluFC010;
            Grafy.FormTimeprogram.module = "FC";
            Grafy.FormTimeprogram.mDriverBuffer = mDriver;
            // Arrays are reference types, so FormTimeprogram receives this form's SCHEDULE array
            // itself and not a copy. Any change made through SCHEDULEBUFFER is seen in SCHEDULE
            // here.
            Grafy.FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;

            // The instance is created only after every static field above has been assigned, so
            // the new window's construction finds them already set.
            Grafy.FormTimeprogram easform = new Grafy.FormTimeprogram();
            // Show is non-modal: the handler ends at once, and both windows stay usable together.
            easform.Show(); 
        }
    }
}
