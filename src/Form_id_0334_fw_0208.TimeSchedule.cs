/*
 * Handles the time-schedule menu command. While holding a lock on the form, it reads four
 * consecutive blocks of 24, 24, 24 and 12 values through mDriver into SCHEDULE slots 54 to 137,
 * then calls sortprogram. After releasing the lock it reads six temperature setpoints, scales them
 * from hundredths, and stores them in static fields of Grafy.FormTimeprogram along with the module
 * address, the driver and SCHEDULE. All of these statics are assigned before that form is
 * constructed and shown. Every read follows the same order: CreateAndRegisterVariables100, then
 * mDriver.UpdateItem(mStatusItem), then GetInt64 on m100Variables.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ModComTool;

namespace Caldelio
{
    public partial class Form_id_0334_fw_0208 : Form
    {
		#region Menu
		/// <summary>
		/// Raises the View time schedule event.
		/// </summary>
		/// <param name="sender"> Sender object, the object which raised this event.</param>
		/// <param name="e"> Event parameters.</param>
		private void timeScheduleToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Takes the monitor on this form instance, so any other code that locks on the same
			// form waits until the Exit after sortprogram. The lock is reentrant for the same
			// thread.
			System.Threading.Monitor.Enter(this);
			// Each block reads m100Variables only after this pair of calls, so the reads depend on
			// them running first. The slot written is start + 1 + index. For start 53,
			// m100Variables[0] goes to SCHEDULE[54] and m100Variables[23] goes to SCHEDULE[77].
			CreateAndRegisterVariables100(53, 24);//СЕГОДНЯ-1 понедельник
			// UpdateItem is called with mStatusItem, not with the newly registered variables, and
			// the reads come right after it.
			mDriver.UpdateItem(mStatusItem);
			// ce receives the value attributes on every read below and is overwritten each time;
			// nothing here checks it. So a value with bad attributes is still copied into
			// SCHEDULE.
			RuntimeValueAttributes ce;
			// Reads the forced value in user units as Int64, straight into SCHEDULE with no range
			// check.
			SCHEDULE[54] = m100Variables[0].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[55] = m100Variables[1].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[56] = m100Variables[2].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[57] = m100Variables[3].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[58] = m100Variables[4].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[59] = m100Variables[5].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[60] = m100Variables[6].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[61] = m100Variables[7].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
		     SCHEDULE[62] = m100Variables[8].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[63] = m100Variables[9].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[64] = m100Variables[10].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[65] = m100Variables[11].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[66] = m100Variables[12].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[67] = m100Variables[13].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[68] = m100Variables[14].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[69] = m100Variables[15].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[70] = m100Variables[16].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[71] = m100Variables[17].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[72] = m100Variables[18].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[73] = m100Variables[19].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[74] = m100Variables[20].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[75] = m100Variables[21].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[76] = m100Variables[22].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[77] = m100Variables[23].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);

			// Each block starts where the previous one ended. Start 77 fills SCHEDULE[78..101], so
			// the last slot of one block (77) is the start argument of the next.
			CreateAndRegisterVariables100(77, 24);//СЕГОДНЯ-2 вторник
			mDriver.UpdateItem(mStatusItem);
			SCHEDULE[78] = m100Variables[0].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[79] = m100Variables[1].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[80] = m100Variables[2].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[81] = m100Variables[3].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[82] = m100Variables[4].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[83] = m100Variables[5].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[84] = m100Variables[6].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[85] = m100Variables[7].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[86] = m100Variables[8].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[87] = m100Variables[9].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[88] = m100Variables[10].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[89] = m100Variables[11].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[90] = m100Variables[12].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[91] = m100Variables[13].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[92] = m100Variables[14].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[93] = m100Variables[15].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[94] = m100Variables[16].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[95] = m100Variables[17].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[96] = m100Variables[18].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[97] = m100Variables[19].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[98] = m100Variables[20].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[99] = m100Variables[21].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[100] = m100Variables[22].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[101] = m100Variables[23].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);


            // Start 101 with 24 values fills SCHEDULE[102..125]. It follows the same start + 1 +
            // index rule.
            CreateAndRegisterVariables100(101, 24);//СЕГОДНЯ-2 среда
			mDriver.UpdateItem(mStatusItem);
			SCHEDULE[102] = m100Variables[0].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[103] = m100Variables[1].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[104] = m100Variables[2].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[105] = m100Variables[3].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[106] = m100Variables[4].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[107] = m100Variables[5].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[108] = m100Variables[6].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[109] = m100Variables[7].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[110] = m100Variables[8].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[111] = m100Variables[9].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[112] = m100Variables[10].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[113] = m100Variables[11].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[114] = m100Variables[12].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[115] = m100Variables[13].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[116] = m100Variables[14].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[117] = m100Variables[15].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[118] = m100Variables[16].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[119] = m100Variables[17].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[120] = m100Variables[18].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[121] = m100Variables[19].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[122] = m100Variables[20].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[123] = m100Variables[21].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[124] = m100Variables[22].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[125] = m100Variables[23].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);



			// Only 12 values are requested here, so only m100Variables[0..11] are read. With start
			// 125 they land in SCHEDULE[126..137], the last slot this method fills.
			CreateAndRegisterVariables100(125, 12);//СЕГОДНЯ-2 сочельник среда
			mDriver.UpdateItem(mStatusItem);
			SCHEDULE[126] = m100Variables[0].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[127] = m100Variables[1].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[128] = m100Variables[2].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[129] = m100Variables[3].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[130] = m100Variables[4].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[131] = m100Variables[5].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[132] = m100Variables[6].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[133] = m100Variables[7].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[134] = m100Variables[8].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[135] = m100Variables[9].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[136] = m100Variables[10].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			SCHEDULE[137] = m100Variables[11].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);
			
			// Runs after all 84 slots (54 to 137) are filled and while the lock is still held. Any
			// reordering it does to SCHEDULE is therefore complete before the array is handed to
			// the timeprogram form.
			sortprogram();
				// Releases the lock taken at the start. The setpoint reads and the form setup
				// below run without it.
				System.Threading.Monitor.Exit(this);
				
				// The remaining assignments set static fields on Grafy.FormTimeprogram, not on an
				// instance. They must come before the new FormTimeprogram() below, and they are
				// shared by every instance of that form.
				Grafy.FormTimeprogram.programtype="HeatCool";
			    // Registers 9 values from start 11. Only indices 3 to 8 are read below, each
			    // feeding one heating or cooling setpoint.
			    CreateAndRegisterVariables100(11, 9);//10
			    mDriver.UpdateItem(mStatusItem);
			    // The cast to Int16 keeps the low 16 bits of the Int64, so raw values of 32768 or
			    // more wrap to negative. For example, 65336 becomes -200, which is -2.00 after the
			    // division below.
			    Int16 x02 = (Int16)m100Variables[3].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);//10014 comfortheatingtemp
			    // Divides by 100 to turn the raw integer into a temperature with two decimals. For
			    // example, a raw 2150 gives 21.5. Each of the six setpoints uses the same cast and
			    // scale.
			    Grafy.FormTimeprogram.daycomfortheatingtemp=(Convert.ToDouble(x02))/100;
			    Int16 x03 = (Int16)m100Variables[4].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);//10015 precomfortheatingtemp
			    Grafy.FormTimeprogram.nightprecomfortheatingtemp=(Convert.ToDouble(x03))/100;
			    Int16 x04 = (Int16)m100Variables[5].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);//10016 economyheatingtemp
			    Grafy.FormTimeprogram.depressioneconomyheatingtemp=(Convert.ToDouble(x04))/100;
			    Int16 x05 = (Int16)m100Variables[6].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);//10017 comfortcoolingtemp
			    Grafy.FormTimeprogram.daycomfortcoolingtemp=(Convert.ToDouble(x05))/100;
			    Int16 x06 = (Int16)m100Variables[7].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);//10018 precomfortcoolingtemp
			    Grafy.FormTimeprogram.nightprecomfortcoolingtemp=(Convert.ToDouble(x06))/100;
			    Int16 x07 = (Int16)m100Variables[8].GetInt64(ValueSelection.ForcedValue, out ce, ValueTransformation.UserUnits);//10019 economycoolingtemp
			    Grafy.FormTimeprogram.depressioneconomycoolingtemp=(Convert.ToDouble(x07))/100;
				// Passes the module address, the module type string "FC", the driver and the
				// schedule to the timeprogram form through its static buffers. That form has no
				// constructor arguments for them here.
				Grafy.FormTimeprogram.adresamodulubuffer=realadresamoduluUC300;
				Grafy.FormTimeprogram.module="FC";
				Grafy.FormTimeprogram.mDriverBuffer=mDriver;
				// Assigns the form's SCHEDULE field itself rather than copying its elements. If
				// that field is an array or another reference type, both forms share the same
				// storage.
				Grafy.FormTimeprogram.SCHEDULEBUFFER=SCHEDULE;
				
			    // Shows the form modelessly, so this handler returns at once and the menu stays
			    // usable. Opening it again creates another instance that reads the same static
			    // buffers.
			    Grafy.FormTimeprogram FormTimeprogram = new Grafy.FormTimeprogram();
				FormTimeprogram.Show();
		}

		#endregion
	}
}
