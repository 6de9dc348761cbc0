/*
 * Reads a block of schedule entries and a set of heating and cooling setpoints from the device
 * through the Modbus driver, then opens a time-program window preloaded with them. A single menu
 * handler does all of it. It fetches the schedule in four batches through the shared m100Variables
 * buffer: each batch is set up by CreateAndRegisterVariables100, refreshed by mDriver.UpdateItem,
 * and then copied into SCHEDULE, and sortprogram runs on the result. The same buffer is then
 * reused for six setpoints, which are scaled by one hundredth. Those values, with the driver,
 * module address and SCHEDULE, go into static fields of Grafy.FormTimeprogram before that form is
 * constructed and shown.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class Form_id_0509_fw_0112 : Form
    {
        /// <summary>
        /// This runs on the UI thread when the menu item is clicked, and every driver read inside
        /// it is made before the window is shown, so the window appears only after all five batches
        /// have been read.
        /// </summary>
        private void timeScheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Locks on the form instance, so any other code that locks on this form waits while
            // the schedule batches are read and sorted. The finally block releases the lock even
            // if a read or sortprogram throws.
            Monitor.Enter(this);
            try
            {
            // Each batch follows the same order: set up the buffer with a first argument and a
            // count, call UpdateItem, then copy buffer entries 0 to count-1. Entry i lands in
            // SCHEDULE[first + 1 + i], so 53 and 24 here fill SCHEDULE[54] through SCHEDULE[77].
            CreateAndRegisterVariables100(53, 24);
            // Every batch in this method calls UpdateItem after CreateAndRegisterVariables100 and
            // before its reads. Keep that order when adding or moving a batch.
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes flags;
            // Schedule values are stored as the 64-bit integers GetInt64 returns, without the
            // short cast that the setpoint reads below apply. The flags value is overwritten by
            // each read.
            SCHEDULE[54] = m100Variables[00].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[55] = m100Variables[01].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[56] = m100Variables[02].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[57] = m100Variables[03].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[58] = m100Variables[04].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[59] = m100Variables[05].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[60] = m100Variables[06].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[61] = m100Variables[07].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[62] = m100Variables[08].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[63] = m100Variables[09].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[64] = m100Variables[10].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[65] = m100Variables[11].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[66] = m100Variables[12].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[67] = m100Variables[13].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[68] = m100Variables[14].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[69] = m100Variables[15].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[70] = m100Variables[16].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[71] = m100Variables[17].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[72] = m100Variables[18].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[73] = m100Variables[19].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[74] = m100Variables[20].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[75] = m100Variables[21].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[76] = m100Variables[22].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[77] = m100Variables[23].GetInt64(ValueSelection.ReadFromSource, out flags);

            // The second batch starts where the first ended: first argument 77 with 24 entries
            // fills SCHEDULE[78] to SCHEDULE[101].
            CreateAndRegisterVariables100(77, 24);
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[78] = m100Variables[00].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[79] = m100Variables[01].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[80] = m100Variables[02].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[81] = m100Variables[03].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[82] = m100Variables[04].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[83] = m100Variables[05].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[84] = m100Variables[06].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[85] = m100Variables[07].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[86] = m100Variables[08].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[87] = m100Variables[09].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[88] = m100Variables[10].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[89] = m100Variables[11].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[90] = m100Variables[12].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[91] = m100Variables[13].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[92] = m100Variables[14].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[93] = m100Variables[15].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[94] = m100Variables[16].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[95] = m100Variables[17].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[96] = m100Variables[18].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[97] = m100Variables[19].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[98] = m100Variables[20].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[99] = m100Variables[21].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[100] = m100Variables[22].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[101] = m100Variables[23].GetInt64(ValueSelection.ReadFromSource, out flags);

            // The third batch, 101 and 24, fills SCHEDULE[102] to SCHEDULE[125].
            CreateAndRegisterVariables100(101, 24);
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[102] = m100Variables[00].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[103] = m100Variables[01].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[104] = m100Variables[02].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[105] = m100Variables[03].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[106] = m100Variables[04].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[107] = m100Variables[05].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[108] = m100Variables[06].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[109] = m100Variables[07].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[110] = m100Variables[08].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[111] = m100Variables[09].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[112] = m100Variables[10].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[113] = m100Variables[11].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[114] = m100Variables[12].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[115] = m100Variables[13].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[116] = m100Variables[14].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[117] = m100Variables[15].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[118] = m100Variables[16].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[119] = m100Variables[17].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[120] = m100Variables[18].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[121] = m100Variables[19].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[122] = m100Variables[20].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[123] = m100Variables[21].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[124] = m100Variables[22].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[125] = m100Variables[23].GetInt64(ValueSelection.ReadFromSource, out flags);

            // The last batch is half size: 125 and 12 fill SCHEDULE[126] to SCHEDULE[137].
            // Together the four batches cover 84 consecutive slots, 54 through 137. Only buffer
            // entries 0 to 11 are read here.
            CreateAndRegisterVariables100(125, 12);
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[126] = m100Variables[00].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[127] = m100Variables[01].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[128] = m100Variables[02].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[129] = m100Variables[03].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[130] = m100Variables[04].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[131] = m100Variables[05].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[132] = m100Variables[06].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[133] = m100Variables[07].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[134] = m100Variables[08].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[135] = m100Variables[09].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[136] = m100Variables[10].GetInt64(ValueSelection.ReadFromSource, out flags);
            SCHEDULE[137] = m100Variables[11].GetInt64(ValueSelection.ReadFromSource, out flags);
            // sortprogram runs while the lock is still held and after all 84 slots are filled, so
            // it works on the complete set read in this click.
            sortprogram();
            }
            finally
            {
                // Everything after this point, including the setpoint batch that refills
                // m100Variables, runs without holding the lock.
                Monitor.Exit(this);
            }

            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes flags2;

            // programtype and the fields assigned below are static members reached through the
            // FormTimeprogram type. Each click overwrites them before the window is created at the
            // end of the method.
            Grafy.FormTimeprogram.programtype = "HeatCool";

            // The setpoint batch loads nine entries. Only entries 3 to 5 (heating) and 6 to 8
            // (cooling) are read, and entries 0 to 2 are left unused.
            CreateAndRegisterVariables100(11, 9);
            mDriver.UpdateItem(mStatusItem);
            // Casting to short keeps only the low 16 bits and reads them as signed, so a raw 65486
            // becomes -50 instead of staying a large positive number. Negative setpoints therefore
            // come through correctly.
            long dayHeating = (short)m100Variables[3].GetInt64(ValueSelection.ReadFromSource, out flags2);
            // Dividing by 100.0 turns the integer into a value with two decimal places: a raw 2150
            // becomes 21.50, and -50 becomes -0.50.
            Grafy.FormTimeprogram.daycomfortheatingtemp = Convert.ToDouble(dayHeating) / 100.0;
            long nightHeating = (short)m100Variables[4].GetInt64(ValueSelection.ReadFromSource, out flags2);
            Grafy.FormTimeprogram.nightprecomfortheatingtemp = Convert.ToDouble(nightHeating) / 100.0;
            long depressionHeating = (short)m100Variables[5].GetInt64(ValueSelection.ReadFromSource, out flags2);
            Grafy.FormTimeprogram.depressioneconomyheatingtemp = Convert.ToDouble(depressionHeating) / 100.0;

            // The cooling setpoints use the same short cast and division by 100 as the heating
            // ones, taken from buffer entries 6 to 8.
            long dayCooling = (short)m100Variables[6].GetInt64(ValueSelection.ReadFromSource, out flags2);
            Grafy.FormTimeprogram.daycomfortcoolingtemp = Convert.ToDouble(dayCooling) / 100.0;
            long nightCooling = (short)m100Variables[7].GetInt64(ValueSelection.ReadFromSource, out flags2);
            Grafy.FormTimeprogram.nightprecomfortcoolingtemp = Convert.ToDouble(nightCooling) / 100.0;
            long depressionCooling = (short)m100Variables[8].GetInt64(ValueSelection.ReadFromSource, out flags2);
            Grafy.FormTimeprogram.depressioneconomycoolingtemp = Convert.ToDouble(depressionCooling) / 100.0;


            // The form receives the module address and driver object used in this handler, plus
            // the module tag "FC".
            Grafy.FormTimeprogram.adresamodulubuffer = realadresamoduluFC010;
            Grafy.FormTimeprogram.module = "FC";
            Grafy.FormTimeprogram.mDriverBuffer = mDriver;
            // SCHEDULE is assigned to the form after sortprogram has already run on it.
            Grafy.FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;
            // The form is created only after every static field above has been assigned for this
            // click.
            Grafy.FormTimeprogram fp = new Grafy.FormTimeprogram();
            // Show opens the window modelessly and returns at once, so this handler finishes while
            // the window stays open.
            fp.Show();
        }
    }
}
