/*
 * Handles the time schedule menu item by reading schedule entries through mDriver in four batches
 * into SCHEDULE[54] through SCHEDULE[137], sorting them with sortprogram, and then reading six
 * scaled temperature values assigned to heating and cooling fields. Every batch follows the same
 * order: CreateAndRegisterVariables100 with a start and a count, then
 * mDriver.UpdateItem(mStatusItem), then GetInt64 reads from m100Variables starting again at index
 * 0. The results, the driver, the module address and the schedule are handed over through static
 * fields of Grafy.FormTimeprogram, and a new instance of that form is then shown.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Timers;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.WinControls;
using System.Linq;


namespace Caldelio
{
	public partial class Form_id_032F_fw_0201 : Form
	{
		/// <summary>
		/// The whole sequence of driver calls runs synchronously inside this click handler before
		/// the window appears, and every click builds and shows a separate FormTimeprogram window.
		/// </summary>
		private void timeScheduleToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The lock on this form instance covers only the four schedule batches and
			// sortprogram; it is released right after sorting, so the temperature batch and the
			// hand-off to FormTimeprogram run outside it.
			Monitor.Enter(this); //this - zmenene na this pretoze su to samostatne okna aj ked z toho isteho formulara?

			//1.cast - zaznam 54-77
			CreateAndRegisterVariables100(53, 24);
			// UpdateItem follows each registration call and comes before the reads. The start
			// passed to CreateAndRegisterVariables100 is one below the first SCHEDULE index
			// filled: start 53 puts m100Variables[0] into SCHEDULE[54] and m100Variables[23] into
			// SCHEDULE[77].
			mDriver.UpdateItem(mStatusItem);

			// Every read in this handler uses NoTransformation and ValueSelection.Direct. Each
			// call overwrites attrCommunication, so only the attributes of the most recent read
			// remain in it.
			ValueTransformation tr = ValueTransformation.NoTransformation;
			RuntimeValueAttributes attrCommunication;
			// The reads are written out by fixed index rather than in a loop, following
			// SCHEDULE[54 + i] = m100Variables[i] for i from 0 to 23.
			SCHEDULE[54] = m100Variables[0].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[55] = m100Variables[1].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[56] = m100Variables[2].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[57] = m100Variables[3].GetInt64(ValueSelection.Direct, out attrCommunication, tr);

			SCHEDULE[58] = m100Variables[4].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[59] = m100Variables[5].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[60] = m100Variables[6].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[61] = m100Variables[7].GetInt64(ValueSelection.Direct, out attrCommunication, tr);

			SCHEDULE[62] = m100Variables[8].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[63] = m100Variables[9].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[64] = m100Variables[10].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[65] = m100Variables[11].GetInt64(ValueSelection.Direct, out attrCommunication, tr);

			SCHEDULE[66] = m100Variables[12].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[67] = m100Variables[13].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[68] = m100Variables[14].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[69] = m100Variables[15].GetInt64(ValueSelection.Direct, out attrCommunication, tr);

			SCHEDULE[70] = m100Variables[16].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[71] = m100Variables[17].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[72] = m100Variables[18].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[73] = m100Variables[19].GetInt64(ValueSelection.Direct, out attrCommunication, tr);

			SCHEDULE[74] = m100Variables[20].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[75] = m100Variables[21].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[76] = m100Variables[22].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[77] = m100Variables[23].GetInt64(ValueSelection.Direct, out attrCommunication, tr);

			//2.cast - zaznam 78-101
			CreateAndRegisterVariables100(77, 24);
			// m100Variables is read from index 0 again for this batch, so the previous batch had
			// to be copied into SCHEDULE before this registration. Here start 77 maps
			// m100Variables[0] to SCHEDULE[78].
			mDriver.UpdateItem(mStatusItem);

			SCHEDULE[78] = m100Variables[0].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[79] = m100Variables[1].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[80] = m100Variables[2].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[81] = m100Variables[3].GetInt64(ValueSelection.Direct, out attrCommunication, tr);

			SCHEDULE[82] = m100Variables[4].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[83] = m100Variables[5].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[84] = m100Variables[6].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[85] = m100Variables[7].GetInt64(ValueSelection.Direct, out attrCommunication, tr);

			SCHEDULE[86] = m100Variables[8].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[87] = m100Variables[9].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[88] = m100Variables[10].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[89] = m100Variables[11].GetInt64(ValueSelection.Direct, out attrCommunication, tr);

			SCHEDULE[90] = m100Variables[12].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[91] = m100Variables[13].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[92] = m100Variables[14].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[93] = m100Variables[15].GetInt64(ValueSelection.Direct, out attrCommunication, tr);

			SCHEDULE[94] = m100Variables[16].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[95] = m100Variables[17].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[96] = m100Variables[18].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[97] = m100Variables[19].GetInt64(ValueSelection.Direct, out attrCommunication, tr);

			SCHEDULE[98] = m100Variables[20].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[99] = m100Variables[21].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[100] = m100Variables[22].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[101] = m100Variables[23].GetInt64(ValueSelection.Direct, out attrCommunication, tr);

			//3.cast - zaznam 102-125
			CreateAndRegisterVariables100(101, 24);
			// The third batch, with start 101, fills SCHEDULE[102] through SCHEDULE[125].
			mDriver.UpdateItem(mStatusItem);

			SCHEDULE[102] = m100Variables[0].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[103] = m100Variables[1].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[104] = m100Variables[2].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[105] = m100Variables[3].GetInt64(ValueSelection.Direct, out attrCommunication, tr);

			SCHEDULE[106] = m100Variables[4].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[107] = m100Variables[5].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[108] = m100Variables[6].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[109] = m100Variables[7].GetInt64(ValueSelection.Direct, out attrCommunication, tr);

			SCHEDULE[110] = m100Variables[8].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[111] = m100Variables[9].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[112] = m100Variables[10].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[113] = m100Variables[11].GetInt64(ValueSelection.Direct, out attrCommunication, tr);

			SCHEDULE[114] = m100Variables[12].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[115] = m100Variables[13].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[116] = m100Variables[14].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[117] = m100Variables[15].GetInt64(ValueSelection.Direct, out attrCommunication, tr);

			SCHEDULE[118] = m100Variables[16].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[119] = m100Variables[17].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[120] = m100Variables[18].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[121] = m100Variables[19].GetInt64(ValueSelection.Direct, out attrCommunication, tr);

			SCHEDULE[122] = m100Variables[20].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[123] = m100Variables[21].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[124] = m100Variables[22].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[125] = m100Variables[23].GetInt64(ValueSelection.Direct, out attrCommunication, tr);

			//4.cast - zaznam 126-137
			CreateAndRegisterVariables100(125, 12);
			// The last batch asks for only 12 values, so only m100Variables[0] to
			// m100Variables[11] are read, which ends the range at SCHEDULE[137]. Across the
			// batches 24 + 24 + 24 + 12 gives 84 entries.
			mDriver.UpdateItem(mStatusItem);

			SCHEDULE[126] = m100Variables[0].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[127] = m100Variables[1].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[128] = m100Variables[2].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[129] = m100Variables[3].GetInt64(ValueSelection.Direct, out attrCommunication, tr);

			SCHEDULE[130] = m100Variables[4].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[131] = m100Variables[5].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[132] = m100Variables[6].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[133] = m100Variables[7].GetInt64(ValueSelection.Direct, out attrCommunication, tr);

			SCHEDULE[134] = m100Variables[8].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[135] = m100Variables[9].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[136] = m100Variables[10].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			SCHEDULE[137] = m100Variables[11].GetInt64(ValueSelection.Direct, out attrCommunication, tr);

			// sortprogram runs only after all 84 entries are in SCHEDULE and while the lock is
			// still held, so it works on the complete set read by this click.
			sortprogram();

			Monitor.Exit(this);



			// programtype is held on the class rather than on a window, and it stays set after
			// this handler returns.
			Grafy.FormTimeprogram.programtype = "HeatCool";



			//1.cast - nastavenia teploty - cast 1
			CreateAndRegisterVariables100(11, 9);
			// This batch registers nine variables from start 11, but only m100Variables[3] to
			// m100Variables[8] are read below.
			mDriver.UpdateItem(mStatusItem);

			//tu sa prepisu udaje ich premenej do premennej kde sa pouzive
			//cast 1
			long lValue_total = (short)m100Variables[3].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			// The read on the previous line is cast to short before scaling, which in an unchecked
			// context keeps the low 16 bits as a signed value. A raw 2150 gives 21.50, while 65436
			// becomes -100 and gives -1.00. Dividing by 100.0 turns hundredths into the double
			// stored in the field.
			Grafy.FormTimeprogram.daycomfortheatingtemp = Convert.ToDouble(lValue_total) / 100.0; // 3                

			long lValue_total1 = (short)m100Variables[4].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			// m100Variables[4] goes to the second heating field, using the same short cast and
			// division by 100.0.
			Grafy.FormTimeprogram.nightprecomfortheatingtemp = Convert.ToDouble(lValue_total1) / 100.0; // 4

			long lValue_total2 = (short)m100Variables[5].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			// m100Variables[5] completes the three heating values taken from indices 3 to 5.
			Grafy.FormTimeprogram.depressioneconomyheatingtemp = Convert.ToDouble(lValue_total2) / 100.0; // 5



			long lValue_total4 = (short)m100Variables[6].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			// Indices 6 to 8 fill the cooling fields in the same day, night and economy order that
			// indices 3 to 5 use for heating.
			Grafy.FormTimeprogram.daycomfortcoolingtemp = Convert.ToDouble(lValue_total4) / 100.0; // 6

			long lValue_total5 = (short)m100Variables[7].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			Grafy.FormTimeprogram.nightprecomfortcoolingtemp = Convert.ToDouble(lValue_total5) / 100.0; // 7

			long lValue_total6 = (short)m100Variables[8].GetInt64(ValueSelection.Direct, out attrCommunication, tr);
			// All six temperature fields are assigned before any of the module fields below, and
			// every one of them is static on FormTimeprogram.
			Grafy.FormTimeprogram.depressioneconomycoolingtemp = Convert.ToDouble(lValue_total6) / 100.0; // 8


			// realadresamoduluUC200 is passed through as the module address, and module is set to
			// "UC" on the next line.
			Grafy.FormTimeprogram.adresamodulubuffer = realadresamoduluUC200;
			Grafy.FormTimeprogram.module = "UC";
												 //copy var to var																				 
			Grafy.FormTimeprogram.mDriverBuffer = mDriver; //static var with modsrv driver
			// SCHEDULEBUFFER receives SCHEDULE after sortprogram has run on it, so it holds the
			// sorted entries.
			Grafy.FormTimeprogram.SCHEDULEBUFFER = SCHEDULE; // write read process values from modsrv driver

			// The new window is created only after all the static fields above have been set.
			Grafy.FormTimeprogram okno_casovy_program = new Grafy.FormTimeprogram();
			// Show opens the window without waiting for it to close, so the handler returns at
			// once. Later clicks open further windows, each seeing the static fields as they were
			// last set.
			okno_casovy_program.Show();
		}
    }
}
