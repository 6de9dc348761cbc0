/*
 * Handles a menu click that reads a block of schedule values and six temperature setpoints through
 * mDriver, then opens a Grafy.FormTimeprogram window. Every read follows the same steps.
 * CreateAndRegisterVariables100 is given a start and a count, mDriver.UpdateItem(mStatusItem) runs
 * an update, and the values are then taken from m100Variables by position. The schedule values
 * land in SCHEDULE and are passed to sortprogram while the form instance is locked. Everything
 * handed to the new window goes through static fields of Grafy.FormTimeprogram, all assigned
 * before that window is constructed.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

using ESG.RcWare.SCADA.Runtime.Drivers;



namespace Caldelio
{
	/// <summary>
	/// Description of Form_id_F04F_fw_0106
	/// </summary>
	public partial class Form_id_F04F_fw_0106: System.Windows.Forms.Form
	{
		/// <summary>
		/// Fills SCHEDULE entries 54 through 137 in four batches, reads setpoints from start 11,
		/// then publishes the results and shows the time program window. It returns nothing and
		/// works only through fields of this form and statics of Grafy.FormTimeprogram.
		/// </summary>
		private void timeScheduleToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Locks on the form instance so that the batch reads below, which reuse the shared
			// m100Variables and SCHEDULE, do not interleave with other code locking on the same
			// object. The lock is released before the setpoint reads.
			System.Threading.Monitor.Enter(this);
			// Requests 24 values from start 53. Each batch's start plus one gives the first
			// SCHEDULE index it fills, so start 53 fills 54 to 77. The starts 53, 77, 101 and 125
			// step by 24, so consecutive batches join with no gap or overlap.
			CreateAndRegisterVariables100(53,24);
			// The update runs after the variables are registered and before any GetInt64 call.
			// Reading first would return whatever the positions held from the previous batch.
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes attr;
				// Only positions 0 to 23 are read after every call, so each
				// CreateAndRegisterVariables100 call has to leave its requested block at those
				// positions. attr is overwritten on each read and not inspected here.
				SCHEDULE[54] = m100Variables[0].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			    SCHEDULE[55] = m100Variables[1].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			    SCHEDULE[56] = m100Variables[2].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			    SCHEDULE[57] = m100Variables[3].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			    SCHEDULE[58] = m100Variables[4].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			    SCHEDULE[59] = m100Variables[5].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			    SCHEDULE[60] = m100Variables[6].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			    SCHEDULE[61] = m100Variables[7].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			    SCHEDULE[62] = m100Variables[8].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			    SCHEDULE[63] = m100Variables[9].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			    SCHEDULE[64] = m100Variables[10].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			    SCHEDULE[65] = m100Variables[11].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			    SCHEDULE[66] = m100Variables[12].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			    SCHEDULE[67] = m100Variables[13].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			    SCHEDULE[68] = m100Variables[14].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			    SCHEDULE[69] = m100Variables[15].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			    SCHEDULE[70] = m100Variables[16].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			    SCHEDULE[71] = m100Variables[17].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			    SCHEDULE[72] = m100Variables[18].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			    SCHEDULE[73] = m100Variables[19].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			    SCHEDULE[74] = m100Variables[20].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			    SCHEDULE[75] = m100Variables[21].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			    SCHEDULE[76] = m100Variables[22].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			    SCHEDULE[77] = m100Variables[23].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			// Second batch from start 77: positions 0 to 23 go to SCHEDULE[78] through
			// SCHEDULE[101].
			CreateAndRegisterVariables100(77,24);
			mDriver.UpdateItem(mStatusItem);
			SCHEDULE[78] = m100Variables[0].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			SCHEDULE[79] = m100Variables[1].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			SCHEDULE[80] = m100Variables[2].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			SCHEDULE[81] = m100Variables[3].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			SCHEDULE[82] = m100Variables[4].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			SCHEDULE[83] = m100Variables[5].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			SCHEDULE[84] = m100Variables[6].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			SCHEDULE[85] = m100Variables[7].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			SCHEDULE[86] = m100Variables[8].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			SCHEDULE[87] = m100Variables[9].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			SCHEDULE[88] = m100Variables[10].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			SCHEDULE[89] = m100Variables[11].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			SCHEDULE[90] = m100Variables[12].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			SCHEDULE[91] = m100Variables[13].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			SCHEDULE[92] = m100Variables[14].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			SCHEDULE[93] = m100Variables[15].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			SCHEDULE[94] = m100Variables[16].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			SCHEDULE[95] = m100Variables[17].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			SCHEDULE[96] = m100Variables[18].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			SCHEDULE[97] = m100Variables[19].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			SCHEDULE[98] = m100Variables[20].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			SCHEDULE[99] = m100Variables[21].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			SCHEDULE[100] = m100Variables[22].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			SCHEDULE[101] = m100Variables[23].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			// Third batch from start 101: positions 0 to 23 go to SCHEDULE[102] through
			// SCHEDULE[125].
			CreateAndRegisterVariables100(101,24);
			mDriver.UpdateItem(mStatusItem);
			SCHEDULE[102] = m100Variables[0].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			SCHEDULE[103] = m100Variables[1].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			SCHEDULE[104] = m100Variables[2].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			SCHEDULE[105] = m100Variables[3].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			SCHEDULE[106] = m100Variables[4].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			SCHEDULE[107] = m100Variables[5].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			SCHEDULE[108] = m100Variables[6].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			SCHEDULE[109] = m100Variables[7].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			SCHEDULE[110] = m100Variables[8].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			SCHEDULE[111] = m100Variables[9].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			SCHEDULE[112] = m100Variables[10].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			SCHEDULE[113] = m100Variables[11].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			SCHEDULE[114] = m100Variables[12].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			SCHEDULE[115] = m100Variables[13].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			SCHEDULE[116] = m100Variables[14].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			SCHEDULE[117] = m100Variables[15].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			SCHEDULE[118] = m100Variables[16].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			SCHEDULE[119] = m100Variables[17].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			SCHEDULE[120] = m100Variables[18].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			SCHEDULE[121] = m100Variables[19].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			SCHEDULE[122] = m100Variables[20].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			SCHEDULE[123] = m100Variables[21].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			SCHEDULE[124] = m100Variables[22].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			SCHEDULE[125] = m100Variables[23].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			// The last batch asks for only 12 values, so only positions 0 to 11 are read, filling
			// SCHEDULE[126] through SCHEDULE[137]. In total that is 24 + 24 + 24 + 12 = 84
			// entries, indices 54 to 137.
			CreateAndRegisterVariables100(125,12);
			mDriver.UpdateItem(mStatusItem);
		  	SCHEDULE[126] = m100Variables[0].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			SCHEDULE[127] = m100Variables[1].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			SCHEDULE[128] = m100Variables[2].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			SCHEDULE[129] = m100Variables[3].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			SCHEDULE[130] = m100Variables[4].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			SCHEDULE[131] = m100Variables[5].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			SCHEDULE[132] = m100Variables[6].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			SCHEDULE[133] = m100Variables[7].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			SCHEDULE[134] = m100Variables[8].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			SCHEDULE[135] = m100Variables[9].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			SCHEDULE[136] = m100Variables[10].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
			SCHEDULE[137] = m100Variables[11].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Derived2);
		 
		 
		 
		 
		 
			// sortprogram is called only once all 84 entries from this click are in place, and
			// still under the lock.
			sortprogram() ;
			
		
		 // Releases the lock taken at the start. From here on the code touches only the setpoint
		 // block and static fields of Grafy.FormTimeprogram.
		 Monitor.Exit(this);
		// programtype is a static string. It and the other statics below are assigned before the
		// window is constructed at the end of the method.
		Grafy.FormTimeprogram.programtype = "HeatCool" ;
		
		
			
		
			// Registers nine values from start 11 and refreshes them. Only positions 3 to 8 are
			// used below, one for each of the six temperature statics.
			CreateAndRegisterVariables100(11,9);
		    mDriver.UpdateItem(mStatusItem);
			// u is reused as scratch for each of the six readings.
			Int64 u;
			// In the default unchecked context, the cast to Int16 keeps only the low 16 bits as a
			// signed value, so a raw 65036 becomes -500. Widening back to Int64 keeps the sign.
			u= (Int16)m100Variables[3].GetInt64(ValueSelection.Value,out attr,ValueTransformation.Derived2);
			// Dividing by 100 gives a Double with two implied decimals: a raw 2150 becomes 21.5,
			// and the -500 from the example above becomes -5.0.
			Grafy.FormTimeprogram.daycomfortheatingtemp=((Double)u)/100;
			
			u= (Int16)m100Variables[4].GetInt64(ValueSelection.Value,out attr,ValueTransformation.Derived2);
			Grafy.FormTimeprogram.nightprecomfortheatingtemp=((Double)u)/100;
			
			u= (Int16)m100Variables[5].GetInt64(ValueSelection.Value,out attr,ValueTransformation.Derived2);
			Grafy.FormTimeprogram.depressioneconomyheatingtemp=((Double)u)/100;
			
			u= (Int16)m100Variables[6].GetInt64(ValueSelection.Value,out attr,ValueTransformation.Derived2);
			// Positions 6 to 8 repeat the same signed conversion for the cooling fields, in the
			// same order that positions 3 to 5 use for heating.
			Grafy.FormTimeprogram.daycomfortcoolingtemp=((Double)u)/100;
			
			u= (Int16)m100Variables[7].GetInt64(ValueSelection.Value,out attr,ValueTransformation.Derived2);
			Grafy.FormTimeprogram.nightprecomfortcoolingtemp=((Double)u)/100;
			
			u= (Int16)m100Variables[8].GetInt64(ValueSelection.Value,out attr,ValueTransformation.Derived2);
			Grafy.FormTimeprogram.depressioneconomycoolingtemp=((Double)u)/100;
			
			
			// Copies realadresamodulu into the static adresamodulubuffer. Like every static here,
			// it is shared by all Grafy.FormTimeprogram instances, so a second click overwrites
			// what an earlier window was given.
			Grafy.FormTimeprogram.adresamodulubuffer=realadresamodulu;

			// module is set to the fixed text "FC" on every call.
			Grafy.FormTimeprogram.module="FC";
			
			// Hands this form's mDriver reference to the new window through a static, not a
			// separate driver.
			Grafy.FormTimeprogram.mDriverBuffer  = mDriver;
			// Assigned after all 84 entries were read and sortprogram ran, so the buffer refers to
			// the finished SCHEDULE of this click.
			Grafy.FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;
			// Construction comes only after every static above is set, so anything the new window
			// reads from them during construction or Show already reflects this click.
			Grafy.FormTimeprogram FormTimeprogram=new Grafy.FormTimeprogram();
			// Show opens the window modelessly, so the handler returns at once and the new window
			// stays open alongside this form.
			FormTimeprogram.Show();
		}
		

	}
}
