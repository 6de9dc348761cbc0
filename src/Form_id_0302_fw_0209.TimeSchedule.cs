/*
 * Reads a timed schedule and six heating and cooling setpoints from a Modbus device, then opens
 * the time program form with them. The menu handler works in steps: CreateAndRegisterVariables100
 * refills m100Variables and mStatusItem, then mDriver.UpdateItem refreshes them, and only then are
 * the values read by index. Four such batches fill SCHEDULE slots 54 through 137, and sortprogram
 * reorders them while a lock on the form is held. A fifth batch, read outside the lock, supplies
 * the setpoints. These are passed, together with the driver, module address and schedule array,
 * through static fields of Grafy.FormTimeprogram before a new instance is shown.
 */
#define DEBUG
using System;
using System.Windows.Forms;
using System.Threading;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;


using System.Data;



namespace Caldelio
{
	public partial class Form_id_0302_fw_0209 : System.Windows.Forms.Form {
		/// <summary>
		/// Rebuilt by each CreateAndRegisterVariables100 call and read by position right after it.
		/// It must hold at least as many entries as the count passed, because this handler reads
		/// indices 0 to 23 after a count of 24 and 0 to 11 after a count of 12.
		/// </summary>
		private ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable[] m100Variables;
		/// <summary>
		/// Passed to mDriver.UpdateItem after every registration. The values read from
		/// m100Variables are taken only after that update, so they reflect the latest batch.
		/// </summary>
		private ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItem mStatusItem;
		

		#region mDriver
		/// <summary>
		/// The same driver object is later stored in Grafy.FormTimeprogram.mDriverBuffer, so this
		/// form and the time program form share one driver.
		/// </summary>
		private ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusUpdateDriver mDriver;
		 
		/// <summary>
		/// Passed on unchanged to Grafy.FormTimeprogram.adresamodulubuffer when the time program
		/// form is opened.
		/// </summary>
		private int realadresamoduluUC300;
		
		/// <summary>
		/// Being static, this array is shared by every instance of this form and, through
		/// SCHEDULEBUFFER, by the time program form. This handler writes only slots 54 through 137
		/// of the 900.
		/// </summary>
		public static long[] SCHEDULE = new long[900];
		
		private void timeScheduleToolStripMenuItem_Click(object sender, System.EventArgs e) {
			// Enter is called before the try block, so the finally block calls Exit only after the
			// lock is actually held. The lock covers the four schedule batches and sortprogram,
			// but not the setpoint reads that follow.
			Monitor.Enter(this);
			RuntimeValueAttributes attributes;
			try {
		  	// Each batch writes the value at variable index i to SCHEDULE[first argument + 1 + i].
		  	// Here 53 with a count of 24 fills slots 54 to 77. Each later batch starts at the last
		  	// slot written, so no slot is skipped or written twice.
		  	CreateAndRegisterVariables100(53,24);  		  	
		  	mDriver.UpdateItem(mStatusItem);
			// The attributes output is overwritten on every read and never checked, so a value is
			// stored whatever its attributes say.
			SCHEDULE[54] = m100Variables[0].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[55] = m100Variables[1].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[56] = m100Variables[2].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[57] = m100Variables[3].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[58] = m100Variables[4].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[59] = m100Variables[5].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[60] = m100Variables[6].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[61] = m100Variables[7].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[62] = m100Variables[8].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[63] = m100Variables[9].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[64] = m100Variables[10].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[65] = m100Variables[11].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[66] = m100Variables[12].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[67] = m100Variables[13].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[68] = m100Variables[14].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[69] = m100Variables[15].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[70] = m100Variables[16].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[71] = m100Variables[17].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[72] = m100Variables[18].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[73] = m100Variables[19].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[74] = m100Variables[20].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[75] = m100Variables[21].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[76] = m100Variables[22].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[77] = m100Variables[23].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	
		  	
		  	// Second batch: 77 with a count of 24 fills slots 78 to 101.
		  	CreateAndRegisterVariables100(77,24);
		  	mDriver.UpdateItem(mStatusItem);
		  	SCHEDULE[78] = m100Variables[0].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[79] = m100Variables[1].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[80] = m100Variables[2].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[81] = m100Variables[3].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[82] = m100Variables[4].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[83] = m100Variables[5].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[84] = m100Variables[6].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[85] = m100Variables[7].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[86] = m100Variables[8].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[87] = m100Variables[9].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[88] = m100Variables[10].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[89] = m100Variables[11].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[90] = m100Variables[12].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[91] = m100Variables[13].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[92] = m100Variables[14].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[93] = m100Variables[15].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[94] = m100Variables[16].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[95] = m100Variables[17].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[96] = m100Variables[18].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[97] = m100Variables[19].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[98] = m100Variables[20].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[99] = m100Variables[21].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[100] = m100Variables[22].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[101] = m100Variables[23].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	
		  	
		  	// Third batch: 101 with a count of 24 fills slots 102 to 125.
		  	CreateAndRegisterVariables100(101, 24);
		  	mDriver.UpdateItem(mStatusItem);
		  	SCHEDULE[102] = m100Variables[0].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[103] = m100Variables[1].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[104] = m100Variables[2].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[105] = m100Variables[3].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[106] = m100Variables[4].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[107] = m100Variables[5].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[108] = m100Variables[6].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[109] = m100Variables[7].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[110] = m100Variables[8].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[111] = m100Variables[9].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[112] = m100Variables[10].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[113] = m100Variables[11].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[114] = m100Variables[12].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[115] = m100Variables[13].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[116] = m100Variables[14].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[117] = m100Variables[15].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[118] = m100Variables[16].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[119] = m100Variables[17].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[120] = m100Variables[18].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[121] = m100Variables[19].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[122] = m100Variables[20].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[123] = m100Variables[21].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[124] = m100Variables[22].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[125] = m100Variables[23].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	
		  	// The last batch is half size: 125 with a count of 12 fills slots 126 to 137. The four
		  	// batches therefore read 84 values in all.
		  	CreateAndRegisterVariables100(125, 12);
		  	mDriver.UpdateItem(mStatusItem);
		  	SCHEDULE[126] = m100Variables[0].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[127] = m100Variables[1].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[128] = m100Variables[2].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[129] = m100Variables[3].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[130] = m100Variables[4].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[131] = m100Variables[5].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[132] = m100Variables[6].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[133] = m100Variables[7].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[134] = m100Variables[8].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[135] = m100Variables[9].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[136] = m100Variables[10].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	SCHEDULE[137] = m100Variables[11].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
		  	
		  	
		  	// Runs while the lock is still held and before the array is handed to the time program
		  	// form, so that form receives the already sorted slots.
		  	sortprogram();
		    
			} finally {
		  	Monitor.Exit(this);
			}
		  	
		  	
		  	// The static fields of Grafy.FormTimeprogram are all assigned before the instance is
		  	// created at the end. Because they are static, a second click overwrites the values an
		  	// earlier open form was given.
		  	Grafy.FormTimeprogram.programtype = "HeatCool";
		  	
		  	// Nine variables are registered, but only indices 3 to 8 are read below. Indices 0 to
		  	// 2 are left unused by this handler.
		  	CreateAndRegisterVariables100(11, 9);
		  	mDriver.UpdateItem(mStatusItem);
		  	Int32 dateandtime;
			// The cast to Int16 keeps only the low 16 bits of the 64-bit value, so the result is
			// read as signed. For example, a raw 2150 gives 21.5, while a raw 65436 becomes -100
			// and then -1.0. Converting to double before dividing keeps the fraction that integer
			// division would drop.
			dateandtime = (Int16)m100Variables[3].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
			Grafy.FormTimeprogram.daycomfortheatingtemp = (System.Convert.ToDouble(dateandtime))/100;
		  	
		  	// Indices 4 to 8 follow the same cast and scaling as index 3 and fill the remaining
		  	// five setpoint fields in order.
		  	dateandtime = (Int16)m100Variables[4].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
			Grafy.FormTimeprogram.nightprecomfortheatingtemp = (System.Convert.ToDouble(dateandtime))/100;
		  	
		  	dateandtime = (Int16)m100Variables[5].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
			Grafy.FormTimeprogram.depressioneconomyheatingtemp  = (System.Convert.ToDouble(dateandtime))/100;
		  	
		  	dateandtime = (Int16)m100Variables[6].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
			Grafy.FormTimeprogram.daycomfortcoolingtemp = (System.Convert.ToDouble(dateandtime))/100;
		  	
		  	dateandtime = (Int16)m100Variables[7].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
			Grafy.FormTimeprogram.nightprecomfortcoolingtemp = (System.Convert.ToDouble(dateandtime))/100;
		  	
		  	dateandtime = (Int16)m100Variables[8].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
			Grafy.FormTimeprogram.depressioneconomycoolingtemp  = (System.Convert.ToDouble(dateandtime))/100;
		  	
		  	// realadresamoduluUC300 is set outside this handler, so the address passed on is
		  	// whatever value it holds at the time of the click.
		  	Grafy.FormTimeprogram.adresamodulubuffer = realadresamoduluUC300;
		  	
		  	Grafy.FormTimeprogram.module = "FC";
		  	
		  	Grafy.FormTimeprogram.mDriverBuffer = mDriver;
		  	// This assigns a reference to the same static array, not a copy. Any change made
		  	// through either name is seen through both.
		  	Grafy.FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;
		  	
		  	
		  	// Show opens the form without blocking, so the handler returns at once, and each click
		  	// creates another instance.
		  	Grafy.FormTimeprogram formTimeprogram =  new Grafy.FormTimeprogram();
		  	formTimeprogram.Show();
		  	
		  }
		 #endregion
	}
}
