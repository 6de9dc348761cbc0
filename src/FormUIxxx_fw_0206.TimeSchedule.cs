/*
 * Reads a status word from the module through the driver and uses bits 2–3 of it to decide whether
 * a time schedule may be shown. When allowed, it copies 84 values from four consecutive register
 * blocks into SCHEDULE[54..137] while holding a lock on the form, then calls sortprogram.
 * Afterwards it hands the module address, driver and SCHEDULE to Grafy.FormTimeprogram through
 * static fields and opens a new instance of that form in the mode chosen by the same bits.
 */
using System.Data ;
using System.Windows.Forms ;
using System.Threading ;
using System.IO.Ports ;


using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Shared.Data ;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.Graphs.Implementation.Base;

namespace  Caldelio
{	 
	public partial class FormUIxxx_fw_0206 : Form
	{		
		/// <summary>
		/// If the mode bits are 0, the user only gets an error box and no schedule is read or
		/// shown.
		/// </summary>
		private void TimeSchedule()
		{
			
			CreateAndRegisterVariables(22);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes attributes;
			// datastatus is read after the driver's UpdateItem call on mStatusItem; the attributes
			// returned alongside it are not checked.
			long datastatus  = mStatus.GetInt64(0, out attributes);
			
			
			// Masking with 15 keeps bits 0–3 and the shift drops bits 0–1, leaving a mode of 0 to
			// 3; for example 9 (binary 1001) gives 2, 3 gives 0 and 28 gives 12 after masking,
			// then 3.
			if (((datastatus & 15) >> 2)  == 0 )
			{
			DialogResult result = MessageBox.Show("Time schedule is not allowed!", "Time schedule is not allowed!", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
			{
			// Enter sits before the try so that Exit in the finally block runs only when the lock
			// was actually taken; the lock covers all writes to SCHEDULE and the sort.
			Monitor.Enter(this);
			try
			{
			// Each block's first argument equals the previous one plus the previous count
			// (100+24=124, 124+24=148, 148+24=172), so the four calls cover an unbroken range of
			// 84 values.
			CreateAndRegisterVariables100(100,24);
			
			mDriver.UpdateItem(mStatusItem); 		
			// Within every block SCHEDULE index = first argument − 46 + position, so 100 maps to
			// 54, 124 to 78, 148 to 102 and 172 to 126; keep this offset if block sizes change.
			SCHEDULE[ 54] =   m100Variables[0].GetInt64(0, out attributes);	
			SCHEDULE[ 55] =   m100Variables[1].GetInt64(0 , out attributes); 
			SCHEDULE[ 56] =   m100Variables[2].GetInt64(0 , out attributes);  
			SCHEDULE[ 57] =   m100Variables[3].GetInt64(0 , out attributes);  
			SCHEDULE[ 58] =   m100Variables[4].GetInt64(0 , out attributes);  
			SCHEDULE[ 59] =   m100Variables[5].GetInt64(0 , out attributes);  
			SCHEDULE[ 60] =   m100Variables[6].GetInt64(0 , out attributes); 
			SCHEDULE[ 61] =   m100Variables[7].GetInt64(0 , out attributes); 
			SCHEDULE[ 62] =   m100Variables[8].GetInt64(0 , out attributes); 
			SCHEDULE[ 63] =   m100Variables[9].GetInt64(0 , out attributes); 
			SCHEDULE[ 64] =   m100Variables[10].GetInt64(0 , out attributes); 
			SCHEDULE[ 65] =   m100Variables[11].GetInt64(0 , out attributes); 
			SCHEDULE[ 66] =   m100Variables[12].GetInt64(0 , out attributes); 
			SCHEDULE[ 67] =   m100Variables[13].GetInt64(0 , out attributes); 
			SCHEDULE[ 68] =   m100Variables[14].GetInt64(0 , out attributes); 
			SCHEDULE[ 69] =   m100Variables[15].GetInt64(0 , out attributes); 
			SCHEDULE[ 70] =   m100Variables[16].GetInt64(0 , out attributes); 
			SCHEDULE[ 71] =   m100Variables[17].GetInt64(0 , out attributes); 
			SCHEDULE[ 72] =   m100Variables[18].GetInt64(0 , out attributes); 
			SCHEDULE[ 73] =   m100Variables[19].GetInt64(0 , out attributes); 
			SCHEDULE[ 74] =   m100Variables[20].GetInt64(0 , out attributes); 
			SCHEDULE[ 75] =   m100Variables[21].GetInt64(0 , out attributes); 
			SCHEDULE[ 76] =   m100Variables[22].GetInt64(0 , out attributes); 
			SCHEDULE[ 77] =   m100Variables[23].GetInt64(0 , out attributes);
			
			// Registering a new block replaces what m100Variables[0..23] return, so the previous
			// block must be fully copied before this call.
			CreateAndRegisterVariables100(124,24);
			mDriver.UpdateItem(mStatusItem);
			SCHEDULE[ 78] =   m100Variables[0].GetInt64(0, out attributes);	
			SCHEDULE[ 79] =   m100Variables[1].GetInt64(0  , out attributes);
			SCHEDULE[ 80] =   m100Variables[2].GetInt64(0  , out attributes); 
			SCHEDULE[ 81] =   m100Variables[3].GetInt64(0  , out attributes);  
			SCHEDULE[ 82] =   m100Variables[4].GetInt64(0  , out attributes);  
			SCHEDULE[ 83] =   m100Variables[5].GetInt64(0  , out attributes);  
			SCHEDULE[ 84] =   m100Variables[6].GetInt64(0  , out attributes); 
			SCHEDULE[ 85] =   m100Variables[7].GetInt64(0  , out attributes); 
			SCHEDULE[ 86] =   m100Variables[8].GetInt64(0  , out attributes); 
			SCHEDULE[ 87] =   m100Variables[9].GetInt64(0  , out attributes); 
			SCHEDULE[ 88] =   m100Variables[10].GetInt64(0  , out attributes); 
			SCHEDULE[ 89] =   m100Variables[11].GetInt64(0  , out attributes); 
			SCHEDULE[ 90] =   m100Variables[12].GetInt64(0  , out attributes); 
			SCHEDULE[ 91] =   m100Variables[13].GetInt64(0  , out attributes); 
			SCHEDULE[ 92] =   m100Variables[14].GetInt64(0  , out attributes); 
			SCHEDULE[ 93] =   m100Variables[15].GetInt64(0  , out attributes); 
			SCHEDULE[ 94] =   m100Variables[16].GetInt64(0  , out attributes); 
			SCHEDULE[ 95] =   m100Variables[17].GetInt64(0  , out attributes); 
			SCHEDULE[ 96] =   m100Variables[18].GetInt64(0  , out attributes); 
			SCHEDULE[ 97] =   m100Variables[19].GetInt64(0  , out attributes); 
			SCHEDULE[ 98] =   m100Variables[20].GetInt64(0  , out attributes); 
			SCHEDULE[ 99] =   m100Variables[21].GetInt64(0  , out attributes); 
			SCHEDULE[100] =   m100Variables[22].GetInt64(0  , out attributes); 
			SCHEDULE[101] =   m100Variables[23].GetInt64(0  , out attributes);
			
			// Third block of 24, filling SCHEDULE[102..125].
			CreateAndRegisterVariables100(148,24);
			mDriver.UpdateItem(mStatusItem);
			SCHEDULE[102] =   m100Variables[0].GetInt64(0, out attributes);	
			SCHEDULE[103] =   m100Variables[1].GetInt64(0  , out attributes);
			SCHEDULE[104] =   m100Variables[2].GetInt64(0  , out attributes); 
			SCHEDULE[105] =   m100Variables[3].GetInt64(0  , out attributes);  
			SCHEDULE[106] =   m100Variables[4].GetInt64(0  , out attributes);  
			SCHEDULE[107] =   m100Variables[5].GetInt64(0  , out attributes);  
			SCHEDULE[108] =   m100Variables[6].GetInt64(0  , out attributes); 
			SCHEDULE[109] =   m100Variables[7].GetInt64(0  , out attributes); 
			SCHEDULE[110] =   m100Variables[8].GetInt64(0  , out attributes); 
			SCHEDULE[111] =   m100Variables[9].GetInt64(0  , out attributes); 
			SCHEDULE[112] =   m100Variables[10].GetInt64(0  , out attributes); 
			SCHEDULE[113] =   m100Variables[11].GetInt64(0  , out attributes); 
			SCHEDULE[114] =   m100Variables[12].GetInt64(0  , out attributes); 
			SCHEDULE[115] =   m100Variables[13].GetInt64(0  , out attributes); 
			SCHEDULE[116] =   m100Variables[14].GetInt64(0  , out attributes); 
			SCHEDULE[117] =   m100Variables[15].GetInt64(0  , out attributes); 
			SCHEDULE[118] =   m100Variables[16].GetInt64(0  , out attributes); 
			SCHEDULE[119] =   m100Variables[17].GetInt64(0  , out attributes); 
			SCHEDULE[120] =   m100Variables[18].GetInt64(0  , out attributes); 
			SCHEDULE[121] =   m100Variables[19].GetInt64(0  , out attributes); 
			SCHEDULE[122] =   m100Variables[20].GetInt64(0  , out attributes); 
			SCHEDULE[123] =   m100Variables[21].GetInt64(0  , out attributes); 
			SCHEDULE[124] =   m100Variables[22].GetInt64(0  , out attributes); 
			SCHEDULE[125] =   m100Variables[23].GetInt64(0  , out attributes);
			
			// The last block is only 12 long, so only m100Variables[0..11] are read here and
			// SCHEDULE ends at index 137.
			CreateAndRegisterVariables100(172,12);
			mDriver.UpdateItem(mStatusItem);
			SCHEDULE[126] =   m100Variables[0].GetInt64(0, out attributes);	
			SCHEDULE[127] =   m100Variables[1].GetInt64(0  , out attributes);
			SCHEDULE[128] =   m100Variables[2].GetInt64(0  , out attributes); 
			SCHEDULE[129] =   m100Variables[3].GetInt64(0  , out attributes);  
			SCHEDULE[130] =   m100Variables[4].GetInt64(0  , out attributes);  
			SCHEDULE[131] =   m100Variables[5].GetInt64(0  , out attributes);  
			SCHEDULE[132] =   m100Variables[6].GetInt64(0  , out attributes); 
			SCHEDULE[133] =   m100Variables[7].GetInt64(0  , out attributes); 
			SCHEDULE[134] =   m100Variables[8].GetInt64(0  , out attributes); 
			SCHEDULE[135] =   m100Variables[9].GetInt64(0  , out attributes); 
			SCHEDULE[136] =   m100Variables[10].GetInt64(0  , out attributes); 
			SCHEDULE[137] =   m100Variables[11].GetInt64(0  , out attributes); 
			
			

		
			// sortprogram runs only after all 84 values are in place and still under the lock.
			sortprogram();
			}
			finally
			{
			// Released even if a read or sortprogram throws, so the exception propagates without
			// leaving the form locked.
			Monitor.Exit(this);
			}
			// These static fields are set before the form is constructed; SCHEDULEBUFFER receives
			// SCHEDULE itself rather than a separately built copy, and module is fixed to "UI" for
			// this form.
			Grafy.FormTimeprogram.adresamodulubuffer = realadresamoduluUI;
			Grafy.FormTimeprogram.mDriverBuffer = this.mDriver;
			Grafy.FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;
			Grafy.FormTimeprogram.module = "UI";
			
			// The mode can only be 1, 2 or 3 here, so exactly one of the three branches opens a
			// form, each time as a new non-modal window.
			if (((datastatus & 15) >> 2)  == 1 )
			{
			Grafy.FormTimeprogram.programtype = "Presence";
			var FormOverrideTimeprogram = new Grafy.FormTimeprogram();
			FormOverrideTimeprogram.Show();
			
			} 	
			if (((datastatus & 15) >> 2)  == 2 )
			{
			Grafy.FormTimeprogram.programtype = "DayNight";
			var FormOverrideTimeprogram = new Grafy.FormTimeprogram();
			FormOverrideTimeprogram.Show();
			} 
			if (((datastatus & 15) >> 2)  == 3 )
			{
			Grafy.FormTimeprogram.programtype = "Analog";
			var FormOverrideTimeprogram = new Grafy.FormTimeprogram();
			FormOverrideTimeprogram.Show();
			} 
			}
		}
		

	}
}
