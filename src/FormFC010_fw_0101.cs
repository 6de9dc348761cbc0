/*
 * Fills the form's SCHEDULE array from the Modbus driver and then opens a FormTimeprogram window
 * on it. Under a lock on the form, the click handler reads 84 schedule values in four blocks. Each
 * block calls CreateAndRegisterVariables100, then mDriver.UpdateItem(mStatusItem), then copies
 * m100Variables entries into consecutive SCHEDULE slots, and sortprogram runs on the result. After
 * the lock is released, it reads six signed setpoints scaled by one hundredth and hands them, the
 * module address, the driver and the schedule to FormTimeprogram's static fields before showing a
 * new instance. Every block shares m100Variables and mStatusItem, so each block keeps the
 * register, update, read order.
 */
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using Grafy;
using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormFC010_fw_0101 : Form
    {
        /// <summary>
        /// Handles the menu click in three phases: schedule fetch and sort under the lock, setpoint
        /// fetch outside it, then setup and display of the time program form. Values from the
        /// driver go into SCHEDULE and the FormTimeprogram fields as returned, apart from the
        /// setpoint cast and scaling.
        /// </summary>
        private void timeScheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Locks on the form instance itself, so any other code that locks this same form waits
            // until the finally block releases it. The lock covers only the schedule reads and the
            // sort, not the setpoint reads further down.
            Monitor.Enter((object)this);
            // Declared outside the try so one out target serves both the locked schedule reads and
            // the setpoint reads after the finally; each GetInt64 call overwrites it.
            RuntimeValueAttributes attributes;
            try
            {
            // First block: argument 53 with count 24 pairs with SCHEDULE slots 54 to 77, so slot =
            // first argument + 1 + variable index. For m100Variables[10] that is 53 + 1 + 10 = 64.
            // The count matches how many m100Variables entries are read before the next block
            // starts.
            CreateAndRegisterVariables100(53, 24);
            // Sits after registering and before any read in every block, so keep it between
            // CreateAndRegisterVariables100 and the first GetInt64 when adding or moving a block.
            mDriver.UpdateItem(mStatusItem);
            // Each schedule read takes the value as Int64 with ValueSelection 0 and
            // ValueTransformation 2 and stores it in SCHEDULE as is; unlike the setpoints below,
            // no short cast or scaling is applied.
            SCHEDULE[54] = ((CommunicationVariable)m100Variables[0]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[55] = ((CommunicationVariable)m100Variables[1]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[56] = ((CommunicationVariable)m100Variables[2]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[57] = ((CommunicationVariable)m100Variables[3]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[58] = ((CommunicationVariable)m100Variables[4]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[59] = ((CommunicationVariable)m100Variables[5]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[60] = ((CommunicationVariable)m100Variables[6]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[61] = ((CommunicationVariable)m100Variables[7]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[62] = ((CommunicationVariable)m100Variables[8]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[63] = ((CommunicationVariable)m100Variables[9]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[64] = ((CommunicationVariable)m100Variables[10]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[65] = ((CommunicationVariable)m100Variables[11]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[66] = ((CommunicationVariable)m100Variables[12]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[67] = ((CommunicationVariable)m100Variables[13]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[68] = ((CommunicationVariable)m100Variables[14]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[69] = ((CommunicationVariable)m100Variables[15]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[70] = ((CommunicationVariable)m100Variables[16]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[71] = ((CommunicationVariable)m100Variables[17]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[72] = ((CommunicationVariable)m100Variables[18]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[73] = ((CommunicationVariable)m100Variables[19]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[74] = ((CommunicationVariable)m100Variables[20]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[75] = ((CommunicationVariable)m100Variables[21]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[76] = ((CommunicationVariable)m100Variables[22]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[77] = ((CommunicationVariable)m100Variables[23]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            // Second block starts again at m100Variables[0]: the same indices now feed slots 78 to
            // 101, so all of a block's reads have to happen before the next
            // CreateAndRegisterVariables100 call.
            CreateAndRegisterVariables100(77, 24);
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[78] = ((CommunicationVariable)m100Variables[0]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[79] = ((CommunicationVariable)m100Variables[1]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[80] = ((CommunicationVariable)m100Variables[2]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[81] = ((CommunicationVariable)m100Variables[3]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[82] = ((CommunicationVariable)m100Variables[4]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[83] = ((CommunicationVariable)m100Variables[5]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[84] = ((CommunicationVariable)m100Variables[6]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[85] = ((CommunicationVariable)m100Variables[7]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[86] = ((CommunicationVariable)m100Variables[8]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[87] = ((CommunicationVariable)m100Variables[9]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[88] = ((CommunicationVariable)m100Variables[10]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[89] = ((CommunicationVariable)m100Variables[11]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[90] = ((CommunicationVariable)m100Variables[12]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[91] = ((CommunicationVariable)m100Variables[13]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[92] = ((CommunicationVariable)m100Variables[14]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[93] = ((CommunicationVariable)m100Variables[15]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[94] = ((CommunicationVariable)m100Variables[16]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[95] = ((CommunicationVariable)m100Variables[17]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[96] = ((CommunicationVariable)m100Variables[18]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[97] = ((CommunicationVariable)m100Variables[19]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[98] = ((CommunicationVariable)m100Variables[20]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[99] = ((CommunicationVariable)m100Variables[21]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[100] = ((CommunicationVariable)m100Variables[22]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[101] = ((CommunicationVariable)m100Variables[23]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            // Third block, first argument 101, fills slots 102 to 125 by the same rule: the last
            // entry lands at 101 + 1 + 23 = 125.
            CreateAndRegisterVariables100(101, 24);
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[102] = ((CommunicationVariable)m100Variables[0]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[103] = ((CommunicationVariable)m100Variables[1]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[104] = ((CommunicationVariable)m100Variables[2]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[105] = ((CommunicationVariable)m100Variables[3]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[106] = ((CommunicationVariable)m100Variables[4]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[107] = ((CommunicationVariable)m100Variables[5]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[108] = ((CommunicationVariable)m100Variables[6]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[109] = ((CommunicationVariable)m100Variables[7]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[110] = ((CommunicationVariable)m100Variables[8]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[111] = ((CommunicationVariable)m100Variables[9]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[112] = ((CommunicationVariable)m100Variables[10]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[113] = ((CommunicationVariable)m100Variables[11]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[114] = ((CommunicationVariable)m100Variables[12]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[115] = ((CommunicationVariable)m100Variables[13]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[116] = ((CommunicationVariable)m100Variables[14]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[117] = ((CommunicationVariable)m100Variables[15]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[118] = ((CommunicationVariable)m100Variables[16]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[119] = ((CommunicationVariable)m100Variables[17]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[120] = ((CommunicationVariable)m100Variables[18]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[121] = ((CommunicationVariable)m100Variables[19]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[122] = ((CommunicationVariable)m100Variables[20]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[123] = ((CommunicationVariable)m100Variables[21]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[124] = ((CommunicationVariable)m100Variables[22]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[125] = ((CommunicationVariable)m100Variables[23]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            // Last block uses count 12 instead of 24, so only m100Variables[0] to [11] are read,
            // giving slots 126 to 137. The counts 24 + 24 + 24 + 12 add up to the 84 slots from 54
            // to 137.
            CreateAndRegisterVariables100(125, 12);
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[126] = ((CommunicationVariable)m100Variables[0]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[127] = ((CommunicationVariable)m100Variables[1]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[128] = ((CommunicationVariable)m100Variables[2]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[129] = ((CommunicationVariable)m100Variables[3]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[130] = ((CommunicationVariable)m100Variables[4]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[131] = ((CommunicationVariable)m100Variables[5]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[132] = ((CommunicationVariable)m100Variables[6]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[133] = ((CommunicationVariable)m100Variables[7]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[134] = ((CommunicationVariable)m100Variables[8]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[135] = ((CommunicationVariable)m100Variables[9]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[136] = ((CommunicationVariable)m100Variables[10]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            SCHEDULE[137] = ((CommunicationVariable)m100Variables[11]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            // Runs while the lock is still held and after all 84 slots are written, so it works on
            // the complete set of blocks from this click.
            sortprogram();
            }
            finally
            {
            // In finally so the lock is released even when a driver call, a cast or sortprogram
            // throws; the exception still propagates, and the code after this block does not run.
            Monitor.Exit((object)this);
            }
            // Everything from here runs without the lock. The FormTimeprogram values are static
            // fields, so they are set on the class before any instance exists.
            FormTimeprogram.programtype = "HeatCool";
            // Setpoint block: first argument 11 with count 9; the code below reads only
            // m100Variables[3] to [8], six values in all.
            CreateAndRegisterVariables100(11, 9);
            mDriver.UpdateItem(mStatusItem);
            // The (short) cast keeps the low 16 bits as a signed number and widens it back to
            // long. A raw 65436 becomes -100, while 2150 stays 2150, so values below zero come
            // through as negatives.
            long dayHeating = (long)(short)((CommunicationVariable)m100Variables[3]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            // Scaled by one hundredth: 2150 gives 21.5 and -100 gives -1.0. The five readings
            // below follow the same cast and scaling.
            FormTimeprogram.daycomfortheatingtemp = Convert.ToDouble(dayHeating) / 100.0;
            long nightHeating = (long)(short)((CommunicationVariable)m100Variables[4]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            FormTimeprogram.nightprecomfortheatingtemp = Convert.ToDouble(nightHeating) / 100.0;
            long depressionHeating = (long)(short)((CommunicationVariable)m100Variables[5]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            FormTimeprogram.depressioneconomyheatingtemp = Convert.ToDouble(depressionHeating) / 100.0;
            long dayCooling = (long)(short)((CommunicationVariable)m100Variables[6]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            FormTimeprogram.daycomfortcoolingtemp = Convert.ToDouble(dayCooling) / 100.0;
            long nightCooling = (long)(short)((CommunicationVariable)m100Variables[7]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            FormTimeprogram.nightprecomfortcoolingtemp = Convert.ToDouble(nightCooling) / 100.0;
            long depressionCooling = (long)(short)((CommunicationVariable)m100Variables[8]).GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            FormTimeprogram.depressioneconomycoolingtemp = Convert.ToDouble(depressionCooling) / 100.0;
            // The module address and the driver go along with the schedule, so the new form
            // receives the same mDriver instance this form used for the reads above.
            FormTimeprogram.adresamodulubuffer = realadresamoduluFC010;
            FormTimeprogram.module = "FC";
            FormTimeprogram.mDriverBuffer = mDriver;
            // Hands over the SCHEDULE array that was filled and sorted in the locked section; this
            // assignment itself happens after the lock is released.
            FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;
            // Created only after every static field above is assigned. Show opens the window
            // non-modally, so this handler returns while the new window stays open.
            new FormTimeprogram().Show();
        }
    }
}
