/*
 * Loads a heating and cooling time program from the Modbus driver into the form's SCHEDULE buffer
 * and opens a separate time-program window for it. The menu handler reads schedule values in four
 * windows of driver variables, 24, 24, 24 and 12 wide. It copies them into SCHEDULE slots 54 to
 * 137 while holding the form's monitor, then calls sortprogram. Next it reads six setpoint values
 * and scales them by 1/100. It passes them, with the module address, driver and SCHEDULE, through
 * static fields of Grafy.FormTimeprogram, all assigned before that form is constructed and shown.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Timers;
using System.Net.Sockets;
using System.Threading;
using System.Resources;

using ESG.Graphs.Implementation;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;


namespace Caldelio
{
    public partial class Form_id_0302_fw_0208 : System.Windows.Forms.Form {

        /// <summary>
        /// Menu click handler with two stages. Stage one runs under the lock: four window reads
        /// fill 84 SCHEDULE slots (54 to 137), then sortprogram runs. Stage two runs after the lock
        /// is released: one nine-wide window is read for the setpoints, the static handover fields
        /// are set, and the form is shown. An exception in stage one still releases the lock, but
        /// it skips stage two, so the time-program form does not open.
        /// </summary>
        private void timeScheduleToolStripMenuItem_Click( object sender, System.EventArgs e )
		{
            // Shared out-parameter for every GetInt64 call below; each read overwrites it, and
            // only the returned value is used.
            RuntimeValueAttributes attributes1;
            // Entered before the try so that finally only calls Exit once Enter has succeeded.
            // This serializes the schedule fill and sortprogram against any other code that locks
            // on this same form instance.
            Monitor.Enter(this);
            try
            {
            // First window. Every window repeats the same order: register the window, call
            // mDriver.UpdateItem(mStatusItem), then read each variable's CurrentValue. Moving the
            // reads before the update would take values from before that call.
            CreateAndRegisterVariables100(53, 24);
            mDriver.UpdateItem(mStatusItem);

            // Variable i of a window started at n lands in SCHEDULE[n + 1 + i]. Here n = 53, so
            // index 0 goes to slot 54 and index 23 to slot 77. Values are taken as
            // NonAdjustedEngineeringUnits and stored as 64-bit integers without scaling.
            SCHEDULE[54] = m100Variables[0].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[55] = m100Variables[1].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[56] = m100Variables[2].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[57] = m100Variables[3].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[58] = m100Variables[4].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[59] = m100Variables[5].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[60] = m100Variables[6].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[61] = m100Variables[7].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[62] = m100Variables[8].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[63] = m100Variables[9].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[64] = m100Variables[10].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[65] = m100Variables[11].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[66] = m100Variables[12].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[67] = m100Variables[13].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[68] = m100Variables[14].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[69] = m100Variables[15].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[70] = m100Variables[16].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[71] = m100Variables[17].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[72] = m100Variables[18].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[73] = m100Variables[19].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[74] = m100Variables[20].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[75] = m100Variables[21].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[76] = m100Variables[22].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[77] = m100Variables[23].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);

            // The second window starts at 77, the last slot filled above, and index 0 lands at 78.
            // Each window's start equals the previous window's last slot, so the slots chain with
            // no gap and no overlap.
            CreateAndRegisterVariables100(77, 24);
            mDriver.UpdateItem(mStatusItem);
            // Indices 0 to 23 map to SCHEDULE 78 to 101; only the destination offset differs from
            // the first block.
            SCHEDULE[78] = m100Variables[0].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[79] = m100Variables[1].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[80] = m100Variables[2].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[81] = m100Variables[3].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[82] = m100Variables[4].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[83] = m100Variables[5].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[84] = m100Variables[6].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[85] = m100Variables[7].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[86] = m100Variables[8].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[87] = m100Variables[9].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[88] = m100Variables[10].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[89] = m100Variables[11].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[90] = m100Variables[12].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[91] = m100Variables[13].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[92] = m100Variables[14].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[93] = m100Variables[15].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[94] = m100Variables[16].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[95] = m100Variables[17].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[96] = m100Variables[18].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[97] = m100Variables[19].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[98] = m100Variables[20].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[99] = m100Variables[21].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[100] = m100Variables[22].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[101] = m100Variables[23].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            
            // Third window, start 101, filling SCHEDULE 102 to 125 with the same 24-value pattern.
            CreateAndRegisterVariables100(101, 24);
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[102] = m100Variables[0].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[103] = m100Variables[1].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[104] = m100Variables[2].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[105] = m100Variables[3].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[106] = m100Variables[4].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[107] = m100Variables[5].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[108] = m100Variables[6].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[109] = m100Variables[7].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[110] = m100Variables[8].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[111] = m100Variables[9].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[112] = m100Variables[10].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[113] = m100Variables[11].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[114] = m100Variables[12].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[115] = m100Variables[13].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[116] = m100Variables[14].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[117] = m100Variables[15].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[118] = m100Variables[16].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[119] = m100Variables[17].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[120] = m100Variables[18].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[121] = m100Variables[19].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[122] = m100Variables[20].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[123] = m100Variables[21].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[124] = m100Variables[22].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[125] = m100Variables[23].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);

            // The last window is only 12 wide. Only m100Variables[0] to [11] are read, filling
            // slots 126 to 137. This makes 84 slots in total (24 + 24 + 24 + 12), from 54 to 137.
            CreateAndRegisterVariables100(125, 12);
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[126] = m100Variables[0].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[127] = m100Variables[1].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[128] = m100Variables[2].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[129] = m100Variables[3].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[130] = m100Variables[4].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[131] = m100Variables[5].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[132] = m100Variables[6].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[133] = m100Variables[7].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[134] = m100Variables[8].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[135] = m100Variables[9].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[136] = m100Variables[10].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            SCHEDULE[137] = m100Variables[11].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            // Runs while the lock is still held and only after all 84 slots are stored, so it sees
            // the complete schedule rather than a partly filled one.
            sortprogram();

            }
            finally
            {
                // Released in finally so that a failing register, update or read in the windows
                // above does not leave the form's monitor held.
                Monitor.Exit(this);
            }
            // Set before the form is created, like every static field below, so the new instance
            // can pick up all values as soon as it exists.
            Grafy.FormTimeprogram.programtype = "HeatCool";
            // A nine-wide window read outside the lock. Only indices 3 to 8 are used below, six
            // values in total; indices 0 to 2 are not read.
            CreateAndRegisterVariables100(11, 9);//teploty
            mDriver.UpdateItem(mStatusItem);
            // The (short) cast keeps only the low 16 bits as a signed value, so raw register
            // contents above 32767 become negative. For example, 2150 stays 2150, while 65336
            // becomes -200.
            long comfortHeating = (short)m100Variables[3].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            Grafy.FormTimeprogram.daycomfortheatingtemp = Convert.ToDouble(comfortHeating) / 100;

            // Index 4, same cast and scale as index 3.
            long precomfortHeating = (short)m100Variables[4].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            Grafy.FormTimeprogram.nightprecomfortheatingtemp = Convert.ToDouble(precomfortHeating) / 100;

            // Index 5 is the last heating value; indices 6 to 8 below feed the cooling fields in
            // the same comfort, precomfort and economy order.
            long economyHeating = (short)m100Variables[5].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            Grafy.FormTimeprogram.depressioneconomyheatingtemp = Convert.ToDouble(economyHeating) / 100;

            // Index 6, same 16-bit signed cast and division by 100 as the heating values.
            long comfortCooling = (short)m100Variables[6].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            Grafy.FormTimeprogram.daycomfortcoolingtemp = Convert.ToDouble(comfortCooling) / 100;

            long precomfortCooling = (short)m100Variables[7].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            Grafy.FormTimeprogram.nightprecomfortcoolingtemp = Convert.ToDouble(precomfortCooling) / 100;

            // Index 8 is the highest index read from the nine-wide window.
            long economyCooling = (short)m100Variables[8].GetInt64(ValueSelection.CurrentValue, out attributes1, ValueTransformation.NonAdjustedEngineeringUnits);
            Grafy.FormTimeprogram.depressioneconomycoolingtemp = Convert.ToDouble(economyCooling) / 100;

            // Passes realadresamoduluUC300 unchanged as the module address for the new form.
            Grafy.FormTimeprogram.adresamodulubuffer = realadresamoduluUC300;
            Grafy.FormTimeprogram.module = "FC";
            // Passes the same mDriver instance this form uses, so the new form talks to the driver
            // through a shared object rather than a new one.
            Grafy.FormTimeprogram.mDriverBuffer = mDriver;
            // Assigns the SCHEDULE field itself; this method makes no copy, so the new form
            // receives the buffer filled and sorted above.
            Grafy.FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;			

			// Created only after all static fields are assigned.
			Grafy.FormTimeprogram form = new Grafy.FormTimeprogram();
			// Show is non-modal, so the handler returns right away while the time-program window
			// stays open.
			form.Show();

		}

    }

}
