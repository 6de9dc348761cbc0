/*
 * Handles the time-schedule menu click for one device. It reads 84 schedule values from the driver
 * in four batches of 24, 24, 24 and 12, stores them in SCHEDULE indexes 54 to 137, and calls
 * sortprogram, all while holding a lock on the form. Every batch follows the same order:
 * CreateAndRegisterVariables100 with a start ID, then mDriver.UpdateItem, then a copy out of
 * m100Variables by position into SCHEDULE from start+1 onwards. A fifth read of nine values
 * supplies six heating and cooling temperatures, each scaled by 1/100. These temperatures, the
 * module address, the driver and the SCHEDULE array are passed to FormTimeprogram through its
 * static fields before a new form is shown.
 */
#define LOAD_RESOURCES

using System;
using System.Windows.Forms;
using System.Resources;
using ESG.WinControls;

using ESG.Graphs.Implementation.Base;
using Grafy;
using System.Threading;

using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio
{
    //-----------------------------------------------------------------------
    // Summary:     Class manages Form for each addressed device in Terminal_tl
    //              and manages communication whit addressed device. 
    
    public partial class Form_id_0337_fw_0209 : Form
    {
        
        //-------------------------------------------------------------------
        // Summary:     Event_id check timeschedule, read schedule,turn off open form with time program
		//
        // Parameters:  
        //              sender          -   sender of event
        //              e               -   e about event
        // Returns:     void
        
        
         private void timeScheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            

            // Receives the runtime attributes from every GetInt64 call; each call overwrites it
            // and the method never reads it.
            RuntimeValueAttributes a;
            // Taken before the try so that the finally releases only a lock that was acquired. The
            // whole schedule fill and sortprogram run under this lock on the form instance.
            System.Threading.Monitor.Enter(this);
            try
            {
                
                // read at once heat+cool prog1+prog2+prog3 = 84/0x54
                // start 53+1
                // count  84
                // varID  53
                // read 24 value ,update driver
                CreateAndRegisterVariables100(53, 24);
                // Called after CreateAndRegisterVariables100 and before the reads below, the same
                // order every batch in this method uses.
                mDriver.UpdateItem(mStatusItem);
                // Position i of the batch that starts at 53 lands in SCHEDULE[54 + i]. For
                // example, m100Variables[23] goes to SCHEDULE[77], which is why the next batch
                // starts at 77.
                SCHEDULE[54] = m100Variables[0 + 0].GetInt64(0, out a);
                SCHEDULE[55] = m100Variables[1].GetInt64(0, out a);
                SCHEDULE[56] = m100Variables[2].GetInt64(0, out a);
                SCHEDULE[57] = m100Variables[3].GetInt64(0, out a);
                SCHEDULE[58] = m100Variables[4].GetInt64(0, out a);
                SCHEDULE[59] = m100Variables[5].GetInt64(0, out a);
                SCHEDULE[60] = m100Variables[6].GetInt64(0, out a);
                SCHEDULE[61] = m100Variables[7].GetInt64(0, out a);
                SCHEDULE[62] = m100Variables[8].GetInt64(0, out a);
                SCHEDULE[63] = m100Variables[9].GetInt64(0, out a);
                SCHEDULE[64] = m100Variables[10].GetInt64(0, out a);
                SCHEDULE[65] = m100Variables[11].GetInt64(0, out a);
                SCHEDULE[66] = m100Variables[12].GetInt64(0, out a);
                SCHEDULE[67] = m100Variables[13].GetInt64(0, out a);
                SCHEDULE[68] = m100Variables[14].GetInt64(0, out a);
                SCHEDULE[69] = m100Variables[15].GetInt64(0, out a);
                SCHEDULE[70] = m100Variables[16].GetInt64(0, out a);
                SCHEDULE[71] = m100Variables[17].GetInt64(0, out a);
                SCHEDULE[72] = m100Variables[18].GetInt64(0, out a);
                SCHEDULE[73] = m100Variables[19].GetInt64(0, out a);
                SCHEDULE[74] = m100Variables[20].GetInt64(0, out a);
                SCHEDULE[75] = m100Variables[21].GetInt64(0, out a);
                SCHEDULE[76] = m100Variables[22].GetInt64(0, out a);
                SCHEDULE[77] = m100Variables[23].GetInt64(0, out a);

                //start 77+1
                // 84
                // varID  77
                // read 24 value ,update driver
                CreateAndRegisterVariables100(77, 24);
                // Second batch: with start 77, m100Variables[i] maps to SCHEDULE[78 + i], so index
                // 5 goes to SCHEDULE[83].
                mDriver.UpdateItem(mStatusItem);
  
                SCHEDULE[78] = m100Variables[0].GetInt64(0, out a);
                SCHEDULE[79] = m100Variables[1].GetInt64(0, out a);
                SCHEDULE[80] = m100Variables[2].GetInt64(0, out a);
                SCHEDULE[81] = m100Variables[3].GetInt64(0, out a);
                SCHEDULE[82] = m100Variables[4].GetInt64(0, out a);
                SCHEDULE[83] = m100Variables[5].GetInt64(0, out a);
                SCHEDULE[84] = m100Variables[6].GetInt64(0, out a);
                SCHEDULE[85] = m100Variables[7].GetInt64(0, out a);
                SCHEDULE[86] = m100Variables[8].GetInt64(0, out a);
                SCHEDULE[87] = m100Variables[9].GetInt64(0, out a);
                SCHEDULE[88] = m100Variables[10].GetInt64(0, out a);
                SCHEDULE[89] = m100Variables[11].GetInt64(0, out a);
                SCHEDULE[90] = m100Variables[12].GetInt64(0, out a);
                SCHEDULE[91] = m100Variables[13].GetInt64(0, out a);
                SCHEDULE[92] = m100Variables[14].GetInt64(0, out a);
                SCHEDULE[93] = m100Variables[15].GetInt64(0, out a);
                SCHEDULE[94] = m100Variables[16].GetInt64(0, out a);
                SCHEDULE[95] = m100Variables[17].GetInt64(0, out a);
                SCHEDULE[96] = m100Variables[18].GetInt64(0, out a);
                SCHEDULE[97] = m100Variables[19].GetInt64(0, out a);
                SCHEDULE[98] = m100Variables[20].GetInt64(0, out a);
                SCHEDULE[99] = m100Variables[21].GetInt64(0, out a);
                SCHEDULE[100] = m100Variables[22].GetInt64(0, out a);
                // m100Variables[23] here lands in SCHEDULE[101], which is also the start ID of the
                // next batch.
                SCHEDULE[101] = m100Variables[23].GetInt64(0, out a);
                // start 101+1
                // 84
                // varID  101
                // read 24 value ,update driver
                CreateAndRegisterVariables100(101, 24);
                mDriver.UpdateItem(mStatusItem);

                // Third batch fills SCHEDULE[102] to SCHEDULE[125]. Values already copied by
                // earlier batches are untouched because each batch writes only its own index
                // range.
                SCHEDULE[102] = m100Variables[0].GetInt64(0, out a);
                SCHEDULE[103] = m100Variables[1].GetInt64(0, out a);
                SCHEDULE[104] = m100Variables[2].GetInt64(0, out a);
                SCHEDULE[105] = m100Variables[3].GetInt64(0, out a);
                SCHEDULE[106] = m100Variables[4].GetInt64(0, out a);
                SCHEDULE[107] = m100Variables[5].GetInt64(0, out a);
                SCHEDULE[108] = m100Variables[6].GetInt64(0, out a);
                SCHEDULE[109] = m100Variables[7].GetInt64(0, out a);
                SCHEDULE[110] = m100Variables[8].GetInt64(0, out a);
                SCHEDULE[111] = m100Variables[9].GetInt64(0, out a);
                SCHEDULE[112] = m100Variables[10].GetInt64(0, out a);
                SCHEDULE[113] = m100Variables[11].GetInt64(0, out a);
                SCHEDULE[114] = m100Variables[12].GetInt64(0, out a);
                SCHEDULE[115] = m100Variables[13].GetInt64(0, out a);
                SCHEDULE[116] = m100Variables[14].GetInt64(0, out a);
                SCHEDULE[117] = m100Variables[15].GetInt64(0, out a);
                SCHEDULE[118] = m100Variables[16].GetInt64(0, out a);
                SCHEDULE[119] = m100Variables[17].GetInt64(0, out a);
                SCHEDULE[120] = m100Variables[18].GetInt64(0, out a);
                SCHEDULE[121] = m100Variables[19].GetInt64(0, out a);
                SCHEDULE[122] = m100Variables[20].GetInt64(0, out a);
                SCHEDULE[123] = m100Variables[21].GetInt64(0, out a);
                SCHEDULE[124] = m100Variables[22].GetInt64(0, out a);
                SCHEDULE[125] = m100Variables[23].GetInt64(0, out a);
                //start 125+1
                // count  84 - 24 - 24 - 24 = 12
                // varID  125
                // reading 12 value,update driver
                CreateAndRegisterVariables100(125, 12);
                // The last batch needs only 12 values: 84 in total minus three batches of 24. So
                // only m100Variables[0] to [11] are read below.
                mDriver.UpdateItem(mStatusItem);

                SCHEDULE[126] = m100Variables[0].GetInt64(0, out a);
                SCHEDULE[127] = m100Variables[1].GetInt64(0, out a);
                SCHEDULE[128] = m100Variables[2].GetInt64(0, out a);
                SCHEDULE[129] = m100Variables[3].GetInt64(0, out a);
                SCHEDULE[130] = m100Variables[4].GetInt64(0, out a);
                SCHEDULE[131] = m100Variables[5].GetInt64(0, out a);
                SCHEDULE[132] = m100Variables[6].GetInt64(0, out a);
                SCHEDULE[133] = m100Variables[7].GetInt64(0, out a);
                SCHEDULE[134] = m100Variables[8].GetInt64(0, out a);
                SCHEDULE[135] = m100Variables[9].GetInt64(0, out a);
                SCHEDULE[136] = m100Variables[10].GetInt64(0, out a);
                // Index 137 is the last of the 84 values, 54 + 84 - 1.
                SCHEDULE[137] = m100Variables[11].GetInt64(0, out a);
              

                // sortprogram runs only after all four batches are in SCHEDULE and while the lock
                // is still held.
                sortprogram();
            }
            finally
            {
                // Runs even if a read throws. The exception still propagates, so the code below,
                // including showing the form, is skipped.
                System.Threading.Monitor.Exit(this);
            }
            // for form timeprogram in heating/cooling , edit double Temp
            FormTimeprogram.programtype = "HeatCool";
            // Reuses m100Variables for a nine-value block starting at variable ID 11, replacing
            // the last schedule batch. Only positions 3 to 8 are used below.
            CreateAndRegisterVariables100(11, 9);
            mDriver.UpdateItem(mStatusItem);
            // The cast to short keeps the low 16 bits, so a value of 65036 becomes -500 and gives
            // -5.00 after the division, while 2150 gives 21.50.
            short comfortHeating = (short)m100Variables[0 + 3].GetInt64(0, out a);
            FormTimeprogram.daycomfortheatingtemp = Convert.ToDouble(comfortHeating) / 100;
            // Positions 4 to 8 use the same cast and scaling: heating pre-comfort and economy,
            // then cooling comfort, pre-comfort and economy.
            short precomfortHeating = (short)m100Variables[4].GetInt64(0, out a);
            FormTimeprogram.nightprecomfortheatingtemp = Convert.ToDouble(precomfortHeating) / 100;
            short economyHeating = (short)m100Variables[5].GetInt64(0, out a);
            FormTimeprogram.depressioneconomyheatingtemp = Convert.ToDouble(economyHeating) / 100;
            short comfortCooling = (short)m100Variables[6].GetInt64(0, out a);
            FormTimeprogram.daycomfortcoolingtemp = Convert.ToDouble(comfortCooling) / 100;
            short precomfortCooling = (short)m100Variables[7].GetInt64(0, out a);
            FormTimeprogram.nightprecomfortcoolingtemp = Convert.ToDouble(precomfortCooling) / 100;
            short economyCooling = (short)m100Variables[8].GetInt64(0, out a);
            FormTimeprogram.depressioneconomycoolingtemp = Convert.ToDouble(economyCooling) / 100;


            // new Form with time program in heating/cooling 
            FormTimeprogram.adresamodulubuffer = realadresamoduluUC300;
            // The module tag and address are set as statics on FormTimeprogram, so every instance
            // of that form shares them rather than receiving them per instance.
            FormTimeprogram.module = "FC";
            FormTimeprogram.mDriverBuffer = mDriver;
            // Arrays are reference types, so the form gets the same SCHEDULE array this form
            // filled, not a copy. Changes made through either reference are visible to both.
            FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;
            // All static inputs above are assigned before the form is constructed and shown. Show
            // returns without waiting for the new form to close.
            Grafy.FormTimeprogram time = new Grafy.FormTimeprogram();
            time.Show();
            



        }
        }
    

}
