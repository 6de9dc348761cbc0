/*
 * Reads a heating and cooling time program and six temperature setpoints from a device through the
 * driver, then opens a time-program window over them. While holding a lock on the form, the click
 * handler fetches 84 schedule values in four register batches into the SCHEDULE array and then
 * calls sortprogram on that array. After the lock is released, it fetches a nine-register block
 * and turns entries 3 to 8 into temperatures stored in hundredths. The results, the driver and the
 * module address go into static fields of FormTimeprogram before a new instance is created and
 * shown.
 */
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using Grafy;
using System;
using System.Data;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class Form_id_0506_fw_10201 : Form
    {
        /// <summary>
        /// Runs on every click, so each click rereads the whole table and the setpoints from the
        /// device and opens a new window. Until the device calls return, the UI thread is blocked.
        /// </summary>
        private void timeScheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
             //ZÍSKÁNÍ ASOCIACE A UDĚLÁNÍ TABLU PRO JEDNU ŘÁDKU PROGRAMU DENNÍHO TOPENÍ
                // The attributes returned through rva are overwritten by every read and never
                // examined.
                RuntimeValueAttributes rva;
                // Enter is called before the try block, so the finally block only runs once the
                // lock is actually held. Any other code that locks this same form instance waits
                // until the schedule batches and sortprogram have finished.
                System.Threading.Monitor.Enter(this);
                try
                {
                // SCHEDULE index equals the first argument plus one plus the variable index. For
                // 53, m100Variables[0] lands in SCHEDULE[54] and m100Variables[23] lands in
                // SCHEDULE[77]. The next batch starts at 77, so the four batches fill 54 through
                // 137 without gaps or overlap.
                CreateAndRegisterVariables100(53, 24);
                // Every batch in this handler follows the same order: register, then UpdateItem on
                // mStatusItem, then read. That includes the setpoint block outside the lock, so a
                // new batch should keep both calls together and in this order.
                mDriver.UpdateItem(mStatusItem);
                // The raw value is read without transformation and stored as a 64-bit number.
                // Unlike the setpoints below, it is neither narrowed to 16 bits nor scaled.
                SCHEDULE[54] = m100Variables[0].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[55] = m100Variables[1].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[56] = m100Variables[2].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[57] = m100Variables[3].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[58] = m100Variables[4].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[59] = m100Variables[5].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[60] = m100Variables[6].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[61] = m100Variables[7].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[62] = m100Variables[8].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[63] = m100Variables[9].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[64] = m100Variables[10].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[65] = m100Variables[11].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[66] = m100Variables[12].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[67] = m100Variables[13].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[68] = m100Variables[14].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[69] = m100Variables[15].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[70] = m100Variables[16].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[71] = m100Variables[17].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[72] = m100Variables[18].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[73] = m100Variables[19].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[74] = m100Variables[20].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[75] = m100Variables[21].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[76] = m100Variables[22].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[77] = m100Variables[23].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
            //ZÍSKÁNÍ ASOCIACE A UDĚLÁNÍ TABLU PRO JEDNU ŘÁDKU PROGRAMU DENNÍHO TOPENÍ
                CreateAndRegisterVariables100(77, 24);
                // The second batch starts at 77 and fills SCHEDULE[78] through SCHEDULE[101] from
                // variables 0 to 23.
                mDriver.UpdateItem(mStatusItem);
                SCHEDULE[78] = m100Variables[0].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[79] = m100Variables[1].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[80] = m100Variables[2].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[81] = m100Variables[3].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[82] = m100Variables[4].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[83] = m100Variables[5].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[84] = m100Variables[6].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[85] = m100Variables[7].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[86] = m100Variables[8].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[87] = m100Variables[9].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[88] = m100Variables[10].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[89] = m100Variables[11].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[90] = m100Variables[12].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[91] = m100Variables[13].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[92] = m100Variables[14].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[93] = m100Variables[15].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[94] = m100Variables[16].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[95] = m100Variables[17].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[96] = m100Variables[18].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[97] = m100Variables[19].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[98] = m100Variables[20].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[99] = m100Variables[21].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[100] = m100Variables[22].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[101] = m100Variables[23].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
            //ZÍSKÁNÍ ASOCIACE A UDĚLÁNÍ TABLU PRO JEDNU ŘÁDKU PROGRAMU DENNÍHO TOPENÍ
                CreateAndRegisterVariables100(101, 24);
                // The third batch starts at 101 and fills SCHEDULE[102] through SCHEDULE[125].
                mDriver.UpdateItem(mStatusItem);
                SCHEDULE[102] = m100Variables[0].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[103] = m100Variables[1].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[104] = m100Variables[2].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[105] = m100Variables[3].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[106] = m100Variables[4].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[107] = m100Variables[5].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[108] = m100Variables[6].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[109] = m100Variables[7].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[110] = m100Variables[8].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[111] = m100Variables[9].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[112] = m100Variables[10].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[113] = m100Variables[11].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[114] = m100Variables[12].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[115] = m100Variables[13].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[116] = m100Variables[14].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[117] = m100Variables[15].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[118] = m100Variables[16].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[119] = m100Variables[17].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[120] = m100Variables[18].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[121] = m100Variables[19].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[122] = m100Variables[20].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[123] = m100Variables[21].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[124] = m100Variables[22].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[125] = m100Variables[23].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
            //ZÍSKÁNÍ ASOCIACE A UDĚLÁNÍ TABLU PRO JEDNU ŘÁDKU PROGRAMU DENNÍHO TOPENÍ
                CreateAndRegisterVariables100(125, 12);
                // The last batch registers only 12 items, so only variables 0 to 11 are read, into
                // SCHEDULE[126] to SCHEDULE[137]. That gives 24 + 24 + 24 + 12 = 84 schedule
                // values in total.
                mDriver.UpdateItem(mStatusItem);
                SCHEDULE[126] = m100Variables[0].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[127] = m100Variables[1].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[128] = m100Variables[2].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[129] = m100Variables[3].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[130] = m100Variables[4].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[131] = m100Variables[5].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[132] = m100Variables[6].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[133] = m100Variables[7].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[134] = m100Variables[8].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[135] = m100Variables[9].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[136] = m100Variables[10].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                SCHEDULE[137] = m100Variables[11].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                //PRO TO ABYCHOM UPRAVIL PROGRAM FAKTICKY JENOM SE TO PŘEPÍŠE TÍM JAK JSME JEJ UDĚLALI V KLIKU
                sortprogram();
                }
                finally
                {
                // Because Exit sits in finally, the lock is released even when a read or
                // sortprogram throws. In that case the exception leaves the handler, and none of
                // the code below runs, so no window opens.
                System.Threading.Monitor.Exit(this);
                }

                // This is the first of the static fields set on FormTimeprogram in this handler.
                // All of them are assigned before the instance is constructed further down.
                FormTimeprogram.programtype = "HeatCool";

                // This batch reuses m100Variables, so the schedule batch read above is no longer
                // what the indexes below refer to. Of the nine registered items starting at 11,
                // only entries 3 to 8 are read. Unlike the schedule batches, this block runs
                // outside the lock.
                CreateAndRegisterVariables100(11, 9);
                mDriver.UpdateItem(mStatusItem);
                // Casting the 64-bit result to short keeps only its low 16 bits as a signed value.
                // A raw 65436 becomes -100, which allows setpoints below zero.
                Int16 dayHeating = (short)m100Variables[3].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                // Setpoints are held in hundredths of a degree. A raw 2150 becomes 21.5, and -100
                // becomes -1.0.
                FormTimeprogram.daycomfortheatingtemp = Convert.ToDouble(dayHeating) / 100;
                // Entry 4 holds the second heating setpoint and uses the same 16-bit signed cast
                // and division by 100.
                Int16 nightHeating = (short)m100Variables[4].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                FormTimeprogram.nightprecomfortheatingtemp = Convert.ToDouble(nightHeating) / 100;
                // Entry 5 holds the third heating setpoint, which completes the three heating
                // values read from entries 3 to 5.
                Int16 depressionHeating = (short)m100Variables[5].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                FormTimeprogram.depressioneconomyheatingtemp = Convert.ToDouble(depressionHeating) / 100;
                // Entries 6 to 8 mirror entries 3 to 5 for cooling, with the same cast and the
                // same scale of hundredths.
                Int16 dayCooling = (short)m100Variables[6].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                FormTimeprogram.daycomfortcoolingtemp = Convert.ToDouble(dayCooling) / 100;
                // Entry 7 holds the second cooling setpoint.
                Int16 nightCooling = (short)m100Variables[7].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                FormTimeprogram.nightprecomfortcoolingtemp = Convert.ToDouble(nightCooling) / 100;
                // Entry 8 holds the third cooling setpoint and is the last value read from the
                // device in this handler.
                Int16 depressionCooling = (short)m100Variables[8].GetInt64(ValueSelection.Detailed, out rva, ValueTransformation.None);
                FormTimeprogram.depressioneconomycoolingtemp = Convert.ToDouble(depressionCooling) / 100;

                // The module address comes from this form's realadresamoduluFC010 field and is
                // handed over unchanged.
                FormTimeprogram.adresamodulubuffer = realadresamoduluFC010;
                // Together with programtype set above, this string is one of two text fields
                // written to FormTimeprogram before it opens.
                FormTimeprogram.module = "FC";
                // The new window receives the same driver instance this form uses for its reads.
                FormTimeprogram.mDriverBuffer = mDriver;
                // Arrays are reference types, so this hands over the same SCHEDULE array rather
                // than a copy. Anything the new window writes into it is visible through this
                // form's SCHEDULE, and the next click overwrites what the window sees.
                FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;

                // The instance is created only after all static fields above have been set.
                // Anything the new window reads from them, even in its constructor, already holds
                // the values from this click.
                FormTimeprogram calendarForm = new FormTimeprogram();
                // Show is non-modal, so the handler returns at once. Each click therefore leaves
                // another independent window open, all sharing the static fields set here.
                calendarForm.Show();
        }
    }
}
