/*
 * Handles the time-schedule menu command by reading schedule values through the driver, ordering
 * them, and opening a time-program window. While holding a lock on the form, it runs four rounds
 * of CreateAndRegisterVariables100 followed by mDriver.UpdateItem, and copies 84 values into
 * SCHEDULE slots 54 to 137 before calling sortprogram. After releasing the lock it fetches a
 * nine-entry block and turns six of those entries into temperatures. It stores those temperatures,
 * the driver, the module address and SCHEDULE on static members of Grafy.FormTimeprogram. Only
 * then does it create and show a new FormTimeprogram, so those members are already set when the
 * window is constructed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ESG.Graphs.Implementation;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using Display_V2;

namespace Caldelio
{
    public partial class Form_id_0509_fw_0110 : Form
    {
 
        /// <summary>
        /// Runs the whole fetch, sort and window-opening sequence on every click, with no caching
        /// between clicks.
        /// </summary>
        void timeScheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {        

            // Enter comes before the try, so the finally block's Exit only runs once the lock is
            // actually held. Other code locking on this same form instance waits until the
            // schedule rounds and sortprogram are done.
            System.Threading.Monitor.Enter(this);
            try
            {

            // The first argument is one below the first SCHEDULE slot filled afterwards: 53 leads
            // to slots 54 to 77, 77 to 78–101, 101 to 102–125 and 125 to 126–137. The second
            // argument matches how many m100Variables entries each round reads: 24, 24, 24, then
            // 12.
            CreateAndRegisterVariables100(53, 24);

            // Each round calls UpdateItem on mStatusItem after registering and before reading, and
            // the reads that follow take whatever m100Variables holds once this call returns.
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;


            // Entry i of m100Variables goes to SCHEDULE[54 + i]. Every read passes
            // ValueSelection.Invalid, and the attributes output is overwritten by each call
            // without being examined.
            SCHEDULE[54] = m100Variables[0].GetInt64(ValueSelection.Invalid, out attributes);
            SCHEDULE[55] = m100Variables[1].GetInt64(ValueSelection.Invalid, out attributes);
            SCHEDULE[56] = m100Variables[2].GetInt64(ValueSelection.Invalid, out attributes);
            SCHEDULE[57] = m100Variables[3].GetInt64(ValueSelection.Invalid, out attributes);
            SCHEDULE[58] = m100Variables[4].GetInt64(ValueSelection.Invalid, out attributes);
            SCHEDULE[59] = m100Variables[5].GetInt64(ValueSelection.Invalid, out attributes);
            SCHEDULE[60] = m100Variables[6].GetInt64(ValueSelection.Invalid, out attributes);
            SCHEDULE[61] = m100Variables[7].GetInt64(ValueSelection.Invalid, out attributes);
            SCHEDULE[62] = m100Variables[8].GetInt64(ValueSelection.Invalid, out attributes);
            SCHEDULE[63] = m100Variables[9].GetInt64(ValueSelection.Invalid, out attributes);
            SCHEDULE[64] = m100Variables[10].GetInt64(ValueSelection.Invalid, out attributes);
            SCHEDULE[65] = m100Variables[11].GetInt64(ValueSelection.Invalid, out attributes);
            SCHEDULE[66] = m100Variables[12].GetInt64(ValueSelection.Invalid, out attributes);
            SCHEDULE[67] = m100Variables[13].GetInt64(ValueSelection.Invalid, out attributes);
            SCHEDULE[68] = m100Variables[14].GetInt64(ValueSelection.Invalid, out attributes);
            SCHEDULE[69] = m100Variables[15].GetInt64(ValueSelection.Invalid, out attributes);
            SCHEDULE[70] = m100Variables[16].GetInt64(ValueSelection.Invalid, out attributes);
            SCHEDULE[71] = m100Variables[17].GetInt64(ValueSelection.Invalid, out attributes);
            SCHEDULE[72] = m100Variables[18].GetInt64(ValueSelection.Invalid, out attributes);
            SCHEDULE[73] = m100Variables[19].GetInt64(ValueSelection.Invalid, out attributes);
            SCHEDULE[74] = m100Variables[20].GetInt64(ValueSelection.Invalid, out attributes);
            SCHEDULE[75] = m100Variables[21].GetInt64(ValueSelection.Invalid, out attributes);
            SCHEDULE[76] = m100Variables[22].GetInt64(ValueSelection.Invalid, out attributes);
            SCHEDULE[77] = m100Variables[23].GetInt64(ValueSelection.Invalid, out attributes);




            // Second round, filling slots 78 to 101. Reads restart at index 0 after every call, so
            // each round must be copied out before the next call is made.
            CreateAndRegisterVariables100(77, 24);

            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes1;


            SCHEDULE[78] = m100Variables[0].GetInt64(ValueSelection.Invalid, out attributes1);
            SCHEDULE[79] = m100Variables[1].GetInt64(ValueSelection.Invalid, out attributes1);
            SCHEDULE[80] = m100Variables[2].GetInt64(ValueSelection.Invalid, out attributes1);
            SCHEDULE[81] = m100Variables[3].GetInt64(ValueSelection.Invalid, out attributes1);
            SCHEDULE[82] = m100Variables[4].GetInt64(ValueSelection.Invalid, out attributes1);
            SCHEDULE[83] = m100Variables[5].GetInt64(ValueSelection.Invalid, out attributes1);
            SCHEDULE[84] = m100Variables[6].GetInt64(ValueSelection.Invalid, out attributes1);
            SCHEDULE[85] = m100Variables[7].GetInt64(ValueSelection.Invalid, out attributes1);
            SCHEDULE[86] = m100Variables[8].GetInt64(ValueSelection.Invalid, out attributes1);
            SCHEDULE[87] = m100Variables[9].GetInt64(ValueSelection.Invalid, out attributes1);
            SCHEDULE[88] = m100Variables[10].GetInt64(ValueSelection.Invalid, out attributes1);
            SCHEDULE[89] = m100Variables[11].GetInt64(ValueSelection.Invalid, out attributes1);
            SCHEDULE[90] = m100Variables[12].GetInt64(ValueSelection.Invalid, out attributes1);
            SCHEDULE[91] = m100Variables[13].GetInt64(ValueSelection.Invalid, out attributes1);
            SCHEDULE[92] = m100Variables[14].GetInt64(ValueSelection.Invalid, out attributes1);
            SCHEDULE[93] = m100Variables[15].GetInt64(ValueSelection.Invalid, out attributes1);
            SCHEDULE[94] = m100Variables[16].GetInt64(ValueSelection.Invalid, out attributes1);
            SCHEDULE[95] = m100Variables[17].GetInt64(ValueSelection.Invalid, out attributes1);
            SCHEDULE[96] = m100Variables[18].GetInt64(ValueSelection.Invalid, out attributes1);
            SCHEDULE[97] = m100Variables[19].GetInt64(ValueSelection.Invalid, out attributes1);
            SCHEDULE[98] = m100Variables[20].GetInt64(ValueSelection.Invalid, out attributes1);
            SCHEDULE[99] = m100Variables[21].GetInt64(ValueSelection.Invalid, out attributes1);
            SCHEDULE[100] = m100Variables[22].GetInt64(ValueSelection.Invalid, out attributes1);
            SCHEDULE[101] = m100Variables[23].GetInt64(ValueSelection.Invalid, out attributes1);



            // Third round, filling slots 102 to 125 with the same 24-entry pattern.
            CreateAndRegisterVariables100(101, 24);

            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes2;


            SCHEDULE[102] = m100Variables[0].GetInt64(ValueSelection.Invalid, out attributes2);
            SCHEDULE[103] = m100Variables[1].GetInt64(ValueSelection.Invalid, out attributes2);
            SCHEDULE[104] = m100Variables[2].GetInt64(ValueSelection.Invalid, out attributes2);
            SCHEDULE[105] = m100Variables[3].GetInt64(ValueSelection.Invalid, out attributes2);
            SCHEDULE[106] = m100Variables[4].GetInt64(ValueSelection.Invalid, out attributes2);
            SCHEDULE[107] = m100Variables[5].GetInt64(ValueSelection.Invalid, out attributes2);
            SCHEDULE[108] = m100Variables[6].GetInt64(ValueSelection.Invalid, out attributes2);
            SCHEDULE[109] = m100Variables[7].GetInt64(ValueSelection.Invalid, out attributes2);
            SCHEDULE[110] = m100Variables[8].GetInt64(ValueSelection.Invalid, out attributes2);
            SCHEDULE[111] = m100Variables[9].GetInt64(ValueSelection.Invalid, out attributes2);
            SCHEDULE[112] = m100Variables[10].GetInt64(ValueSelection.Invalid, out attributes2);
            SCHEDULE[113] = m100Variables[11].GetInt64(ValueSelection.Invalid, out attributes2);
            SCHEDULE[114] = m100Variables[12].GetInt64(ValueSelection.Invalid, out attributes2);
            SCHEDULE[115] = m100Variables[13].GetInt64(ValueSelection.Invalid, out attributes2);
            SCHEDULE[116] = m100Variables[14].GetInt64(ValueSelection.Invalid, out attributes2);
            SCHEDULE[117] = m100Variables[15].GetInt64(ValueSelection.Invalid, out attributes2);
            SCHEDULE[118] = m100Variables[16].GetInt64(ValueSelection.Invalid, out attributes2);
            SCHEDULE[119] = m100Variables[17].GetInt64(ValueSelection.Invalid, out attributes2);
            SCHEDULE[120] = m100Variables[18].GetInt64(ValueSelection.Invalid, out attributes2);
            SCHEDULE[121] = m100Variables[19].GetInt64(ValueSelection.Invalid, out attributes2);
            SCHEDULE[122] = m100Variables[20].GetInt64(ValueSelection.Invalid, out attributes2);
            SCHEDULE[123] = m100Variables[21].GetInt64(ValueSelection.Invalid, out attributes2);
            SCHEDULE[124] = m100Variables[22].GetInt64(ValueSelection.Invalid, out attributes2);
            SCHEDULE[125] = m100Variables[23].GetInt64(ValueSelection.Invalid, out attributes2);

                // The final round reads only 12 entries and ends at slot 137, so all four rounds
                // fill 24 + 24 + 24 + 12 = 84 consecutive slots starting at 54.
                CreateAndRegisterVariables100(125, 12);

                mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes3;


            // Entry i goes to SCHEDULE[126 + i] for i from 0 to 11.
            SCHEDULE[126] = m100Variables[0].GetInt64(ValueSelection.Invalid, out attributes3);
            SCHEDULE[127] = m100Variables[1].GetInt64(ValueSelection.Invalid, out attributes3);
            SCHEDULE[128] = m100Variables[2].GetInt64(ValueSelection.Invalid, out attributes3);
            SCHEDULE[129] = m100Variables[3].GetInt64(ValueSelection.Invalid, out attributes3);
            SCHEDULE[130] = m100Variables[4].GetInt64(ValueSelection.Invalid, out attributes3);
            SCHEDULE[131] = m100Variables[5].GetInt64(ValueSelection.Invalid, out attributes3);
            SCHEDULE[132] = m100Variables[6].GetInt64(ValueSelection.Invalid, out attributes3);
            SCHEDULE[133] = m100Variables[7].GetInt64(ValueSelection.Invalid, out attributes3);
            SCHEDULE[134] = m100Variables[8].GetInt64(ValueSelection.Invalid, out attributes3);
            SCHEDULE[135] = m100Variables[9].GetInt64(ValueSelection.Invalid, out attributes3);
            SCHEDULE[136] = m100Variables[10].GetInt64(ValueSelection.Invalid, out attributes3);
            SCHEDULE[137] = m100Variables[11].GetInt64(ValueSelection.Invalid, out attributes3);

            // sortprogram runs while the lock is still held and after all 84 slots are written, so
            // it sees the complete set of values fetched by this click.
            sortprogram();

            }
            finally
            {
                // The lock is released even if a fetch or sortprogram throws. In that case the
                // exception leaves the method, and the window is never opened.
                System.Threading.Monitor.Exit(this);
            }

            // Everything from here on runs without the lock held.
            Grafy.FormTimeprogram.programtype = "HeatCool";


            //připojení HMI k FC 
            CreateAndRegisterVariables100(11, 9);

            // Nine entries are registered, but only indices 3 through 8 are read below, one for
            // each of six temperatures.
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes4;


            //teploty, UI64 jsou 100 krát fyzikální hodnota
            //příprava formulářetime program
            //DaycomfortHeat UI64
            Int64 DaycomfortHeat = (Int16)m100Variables[3].GetInt64(ValueSelection.Invalid, out attributes4);
            // The raw value is cast to Int16 before widening back to Int64, so in an unchecked
            // context only its low 16 bits count and they are read as signed. For example, raw
            // 2150 gives 21.5, while raw 65036 (0xFE0C) becomes -500 and then -5.0.
            Grafy.FormTimeprogram.daycomfortheatingtemp = Convert.ToDouble(DaycomfortHeat) / 100.0;

            //precomfort heat UI64
            Int64 Precomfortheat = (Int16)m100Variables[4].GetInt64(ValueSelection.Invalid, out attributes4);
            // The same Int16 cast and division by 100.0 apply to each of the five remaining
            // values, which come from indices 4 to 8.
            Grafy.FormTimeprogram.nightprecomfortheatingtemp = Convert.ToDouble(Precomfortheat) / 100.0;

            //economyHeat UI64
            Int64 Economyheat = (Int16)m100Variables[5].GetInt64(ValueSelection.Invalid, out attributes4);
            Grafy.FormTimeprogram.depressioneconomyheatingtemp = Convert.ToDouble(Economyheat) / 100.0;

            //coolcomfort UI64
            Int64 Coolcomfort = (Int16)m100Variables[6].GetInt64(ValueSelection.Invalid, out attributes4);
            // Indices 6 to 8 hold the cooling counterparts of the three heating values read from
            // indices 3 to 5.
            Grafy.FormTimeprogram.daycomfortcoolingtemp = Convert.ToDouble(Coolcomfort) / 100.0;

            //                          cool precomport UI64
            Int64 Coolprecomfort = (Int16)m100Variables[7].GetInt64(ValueSelection.Invalid, out attributes4);
            Grafy.FormTimeprogram.nightprecomfortcoolingtemp = Convert.ToDouble(Coolprecomfort) / 100.0;
            //                          cool Economy UI64
            Int64 Economycool = (Int16)m100Variables[8].GetInt64(ValueSelection.Invalid, out attributes4);
            Grafy.FormTimeprogram.depressioneconomycoolingtemp = Convert.ToDouble(Economycool) / 100.0;


            // These are static assignments, so they are shared by every FormTimeprogram instance,
            // and the most recent click overwrites them.
            Grafy.FormTimeprogram.adresamodulubuffer = realadresamoduluFC010;
            Grafy.FormTimeprogram.module = "FC"; //proto vždy v této formě
            // The window receives the same driver object this form uses, not a separate
            // connection.
            Grafy.FormTimeprogram.mDriverBuffer = mDriver;
            // SCHEDULE is handed over after sortprogram has ordered it, so the window gets the
            // sorted slots 54 to 137 together with whatever the other slots hold.
            Grafy.FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;

            // Constructed only after every static member above is assigned, so each of them is
            // already set during construction.
            Grafy.FormTimeprogram TEST3 = new Grafy.FormTimeprogram();
            // Show is modeless: it returns at once and the handler ends while the window stays
            // open, so each click opens another window.
            TEST3.Show();

 

        }

    }



}
