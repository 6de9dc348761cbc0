/*
 * Handles a menu click that reads a block of schedule values and six temperature setpoints through
 * the Modbus driver objects, then opens a FormTimeprogram window with them. Every read follows the
 * same order: CreateAndRegisterVariables100 is called with a start and a count,
 * mDriver.UpdateItem(mStatusItem) runs, and only then are the first count entries of m100Variables
 * read as raw 64-bit values. The schedule batches run while holding a monitor on the form and end
 * with sortprogram. The setpoint batch runs after that lock is released. Results reach
 * FormTimeprogram through its static fields, and all of them are set before the window is created.
 */
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using Grafy;
using System;
using System.Drawing.Imaging;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
	public partial class Form_id_0504_fw_0103 : Form
	{
		/// <summary>
		/// Fills SCHEDULE[54] through SCHEDULE[137] in four batches. Each batch lands at its first
		/// CreateAndRegisterVariables100 argument plus one plus the variable index, so (53, 24)
		/// fills 54..77, (77, 24) fills 78..101, (101, 24) fills 102..125 and (125, 12) fills
		/// 126..137, which is 84 values in all.
		/// </summary>
		private void timeScheduleToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Shared out target for every GetInt64 call. Each call overwrites the attributes and
			// none are checked, so every value is stored whatever state the variable reports.
			RuntimeValueAttributes i;
			// Enter sits outside the try, so if acquiring the lock fails, the finally block never
			// calls Exit on a monitor this thread does not hold. Other code that locks the same
			// form instance waits until the schedule batches and sortprogram finish.
			Monitor.Enter(this);
			try
			{
			// The read lines below only make sense after this pair of calls has run for the
			// matching start and count, because they index m100Variables from 0 again in every
			// batch.
			CreateAndRegisterVariables100(53, 24);
			// Runs after the variables for this batch are set up and before any of them is read,
			// so the reads below see the result of this update.
			mDriver.UpdateItem(mStatusItem);
			// RawValue asks for the value without transformation, and it is stored in SCHEDULE as
			// is. Index 54 is the start argument 53 plus one.
			SCHEDULE[54] = m100Variables[0].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[55] = m100Variables[1].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[56] = m100Variables[2].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[57] = m100Variables[3].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[58] = m100Variables[4].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[59] = m100Variables[5].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[60] = m100Variables[6].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[61] = m100Variables[7].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[62] = m100Variables[8].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[63] = m100Variables[9].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[64] = m100Variables[10].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[65] = m100Variables[11].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[66] = m100Variables[12].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[67] = m100Variables[13].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[68] = m100Variables[14].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[69] = m100Variables[15].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[70] = m100Variables[16].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[71] = m100Variables[17].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[72] = m100Variables[18].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[73] = m100Variables[19].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[74] = m100Variables[20].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[75] = m100Variables[21].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[76] = m100Variables[22].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[77] = m100Variables[23].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			// Second batch, starting after index 77. Because m100Variables is read from index 0
			// again, changing a start argument shifts every SCHEDULE slot in that batch.
			CreateAndRegisterVariables100(77, 24);
			mDriver.UpdateItem(mStatusItem);
			SCHEDULE[78] = m100Variables[0].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[79] = m100Variables[1].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[80] = m100Variables[2].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[81] = m100Variables[3].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[82] = m100Variables[4].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[83] = m100Variables[5].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[84] = m100Variables[6].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[85] = m100Variables[7].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[86] = m100Variables[8].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[87] = m100Variables[9].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[88] = m100Variables[10].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[89] = m100Variables[11].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[90] = m100Variables[12].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[91] = m100Variables[13].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[92] = m100Variables[14].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[93] = m100Variables[15].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[94] = m100Variables[16].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[95] = m100Variables[17].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[96] = m100Variables[18].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[97] = m100Variables[19].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[98] = m100Variables[20].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[99] = m100Variables[21].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[100] = m100Variables[22].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[101] = m100Variables[23].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			// Third batch, same pattern with start 101, filling indices 102 to 125.
			CreateAndRegisterVariables100(101, 24);
			mDriver.UpdateItem(mStatusItem);
			SCHEDULE[102] = m100Variables[0].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[103] = m100Variables[1].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[104] = m100Variables[2].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[105] = m100Variables[3].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[106] = m100Variables[4].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[107] = m100Variables[5].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[108] = m100Variables[6].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[109] = m100Variables[7].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[110] = m100Variables[8].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[111] = m100Variables[9].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[112] = m100Variables[10].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[113] = m100Variables[11].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[114] = m100Variables[12].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[115] = m100Variables[13].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[116] = m100Variables[14].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[117] = m100Variables[15].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[118] = m100Variables[16].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[119] = m100Variables[17].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[120] = m100Variables[18].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[121] = m100Variables[19].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[122] = m100Variables[20].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[123] = m100Variables[21].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[124] = m100Variables[22].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[125] = m100Variables[23].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			// Last schedule batch has a count of 12, so only m100Variables[0] to [11] are read,
			// filling 126 to 137.
			CreateAndRegisterVariables100(125, 12);
			mDriver.UpdateItem(mStatusItem);
			SCHEDULE[126] = m100Variables[0].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[127] = m100Variables[1].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[128] = m100Variables[2].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[129] = m100Variables[3].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[130] = m100Variables[4].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[131] = m100Variables[5].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[132] = m100Variables[6].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[133] = m100Variables[7].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[134] = m100Variables[8].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[135] = m100Variables[9].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[136] = m100Variables[10].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			SCHEDULE[137] = m100Variables[11].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			// Runs inside the lock, after all 84 schedule slots have been written, so it works on
			// the complete block.
			sortprogram();
			}
			finally
			{
				// Runs on both normal exit and exceptions from the reads or sortprogram, so the
				// form's monitor is never left held.
				Monitor.Exit(this);
			}
			FormTimeprogram.programtype = "HeatCool";
			// Setpoints come from a separate batch of 9 variables, and only indices 3 to 8 are
			// used below. This batch runs outside the lock.
			CreateAndRegisterVariables100(11, 9);
			mDriver.UpdateItem(mStatusItem);
			// The cast to short keeps the low 16 bits as a signed value, so register contents
			// above 32767 become negative before scaling.
			long dayHeating = (short)m100Variables[3].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			// Dividing by 100 turns hundredths into degrees. A raw 2150 becomes 21.5, and a raw
			// 65036 becomes short -500 and then -5.0.
			FormTimeprogram.daycomfortheatingtemp = Convert.ToDouble((double)dayHeating) / 100.0;
			long nightHeating = (short)m100Variables[4].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			FormTimeprogram.nightprecomfortheatingtemp = Convert.ToDouble((double)nightHeating) / 100.0;
			long economyHeating = (short)m100Variables[5].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			FormTimeprogram.depressioneconomyheatingtemp = Convert.ToDouble((double)economyHeating) / 100.0;
			// Cooling setpoints use the same signed 16-bit, divide-by-100 conversion as the
			// heating ones, from variables 6 to 8.
			long dayCooling = (short)m100Variables[6].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			FormTimeprogram.daycomfortcoolingtemp = Convert.ToDouble((double)dayCooling) / 100.0;
			long nightCooling = (short)m100Variables[7].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			FormTimeprogram.nightprecomfortcoolingtemp = Convert.ToDouble((double)nightCooling) / 100.0;
			long economyCooling = (short)m100Variables[8].GetInt64(default(ValueSelection), out i, ValueTransformation.RawValue);
			FormTimeprogram.depressioneconomycoolingtemp = Convert.ToDouble((double)economyCooling) / 100.0;
			// These static assignments come before the constructor call, so they already hold
			// these values when the new FormTimeprogram is created and shown.
			FormTimeprogram.adresamodulubuffer = realadresamodulu;
			FormTimeprogram.module = "FC";
			FormTimeprogram.mDriverBuffer = mDriver;
			// Passes the form's SCHEDULE reference, including the slots filled and sorted above.
			FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;
			// Show opens the window without blocking, so this handler returns while the new window
			// stays open.
			FormTimeprogram formTimeprogram = new FormTimeprogram();
			formTimeprogram.Show();
		}
	}
}
