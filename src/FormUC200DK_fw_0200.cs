/*
 * Loads a switching schedule and heating and cooling setpoints from a device through the Modbus
 * driver, then opens the time-program window with that data. Under a lock on the form, it reads
 * schedule values in four batches into SCHEDULE and reorders them with sortprogram. After the lock
 * is released, it reads six temperature setpoints and scales them to degrees. Finally it hands the
 * setpoints, the module address, the driver and the schedule to Grafy.FormTimeprogram through
 * static fields, which must be set before the window is created and shown.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
    public partial class FormUC200DK_fw_0200 : Form
    {
        /// <summary>
        /// Menu handler for the schedule window. It does all device reads on the calling thread
        /// before showing the new form, so the click does not return until every batch has been
        /// read.
        /// </summary>
        private void timeScheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Locks on the form instance so that other code locking the same object cannot
            // interleave with the batch reads while SCHEDULE is being refilled. The finally block
            // below releases the lock even if a read throws.
            System.Threading.Monitor.Enter(this);
            // Receives the attributes of each value read. Every call overwrites it and nothing
            // inspects it, so the newest value is copied whatever its status.
            RuntimeValueAttributes mValueAttr;
            try
            {
            /* Nacitani programu spinani */
            CreateAndRegisterVariables100(53, 24);
            // Each batch is requested first and then mStatusItem is updated through the driver,
            // before any value of that batch is read from m100Variables.
            mDriver.UpdateItem(mStatusItem);
            // In every batch, position n of m100Variables goes to SCHEDULE[start + 1 + n], where
            // start is the first argument of CreateAndRegisterVariables100. For example, start 53
            // sends position 0 to SCHEDULE[54] and position 23 to SCHEDULE[77].
            SCHEDULE[54] = m100Variables[0].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[55] = m100Variables[1].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[56] = m100Variables[2].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[57] = m100Variables[3].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[58] = m100Variables[4].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[59] = m100Variables[5].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[60] = m100Variables[6].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[61] = m100Variables[7].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[62] = m100Variables[8].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[63] = m100Variables[9].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[64] = m100Variables[10].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[65] = m100Variables[11].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[66] = m100Variables[12].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[67] = m100Variables[13].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[68] = m100Variables[14].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[69] = m100Variables[15].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[70] = m100Variables[16].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[71] = m100Variables[17].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[72] = m100Variables[18].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[73] = m100Variables[19].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[74] = m100Variables[20].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[75] = m100Variables[21].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[76] = m100Variables[22].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[77] = m100Variables[23].GetInt64(ValueSelection.Newest, out mValueAttr);

            // The second batch starts at 77, which is where the first one ended. With the +1
            // mapping it fills SCHEDULE[78] to SCHEDULE[101], so no index is skipped or written
            // twice.
            CreateAndRegisterVariables100(77, 24);
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[78] = m100Variables[0].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[79] = m100Variables[1].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[80] = m100Variables[2].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[81] = m100Variables[3].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[82] = m100Variables[4].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[83] = m100Variables[5].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[84] = m100Variables[6].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[85] = m100Variables[7].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[86] = m100Variables[8].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[87] = m100Variables[9].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[88] = m100Variables[10].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[89] = m100Variables[11].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[90] = m100Variables[12].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[91] = m100Variables[13].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[92] = m100Variables[14].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[93] = m100Variables[15].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[94] = m100Variables[16].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[95] = m100Variables[17].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[96] = m100Variables[18].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[97] = m100Variables[19].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[98] = m100Variables[20].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[99] = m100Variables[21].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[100] = m100Variables[22].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[101] = m100Variables[23].GetInt64(ValueSelection.Newest, out mValueAttr);

            // The third batch of 24 fills SCHEDULE[102] to SCHEDULE[125].
            CreateAndRegisterVariables100(101, 24);
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[102] = m100Variables[0].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[103] = m100Variables[1].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[104] = m100Variables[2].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[105] = m100Variables[3].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[106] = m100Variables[4].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[107] = m100Variables[5].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[108] = m100Variables[6].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[109] = m100Variables[7].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[110] = m100Variables[8].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[111] = m100Variables[9].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[112] = m100Variables[10].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[113] = m100Variables[11].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[114] = m100Variables[12].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[115] = m100Variables[13].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[116] = m100Variables[14].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[117] = m100Variables[15].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[118] = m100Variables[16].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[119] = m100Variables[17].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[120] = m100Variables[18].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[121] = m100Variables[19].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[122] = m100Variables[20].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[123] = m100Variables[21].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[124] = m100Variables[22].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[125] = m100Variables[23].GetInt64(ValueSelection.Newest, out mValueAttr);

            // The last batch asks for only 12 values, filling SCHEDULE[126] to SCHEDULE[137]. The
            // four batches together give 84 entries, SCHEDULE[54] to SCHEDULE[137]. Only positions
            // 0 to 11 are read here.
            CreateAndRegisterVariables100(125, 12);
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[126] = m100Variables[0].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[127] = m100Variables[1].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[128] = m100Variables[2].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[129] = m100Variables[3].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[130] = m100Variables[4].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[131] = m100Variables[5].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[132] = m100Variables[6].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[133] = m100Variables[7].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[134] = m100Variables[8].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[135] = m100Variables[9].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[136] = m100Variables[10].GetInt64(ValueSelection.Newest, out mValueAttr);
            SCHEDULE[137] = m100Variables[11].GetInt64(ValueSelection.Newest, out mValueAttr);

            // The entries are reordered only after all four batches are in SCHEDULE, and still
            // inside the lock.
            sortprogram();
            }
            finally
            {
                // The lock covers only the schedule reads and the sort. The setpoint reads below
                // run after it is released.
                Monitor.Exit(this);
            }
            /*Nacteni dat pro program*/
            Grafy.FormTimeprogram.programtype = "HeatCool";
            // Requests 9 values starting at 11. Only positions 3 to 8 are used, as six setpoints:
            // day, night and economy for heating, then the same three for cooling.
            CreateAndRegisterVariables100(11, 9);
            mDriver.UpdateItem(mStatusItem);
            // The cast to Int16 keeps the low 16 bits and reads them as signed, so temperatures
            // below zero come out negative. For example, a raw 65036 becomes -500.
            Int64 daycomfortheatingtemp = (Int16)m100Variables[3].GetInt64(ValueSelection.Newest, out mValueAttr);
            // Setpoints are stored in hundredths of a degree. Dividing by 100 after converting to
            // double keeps the fraction: 2150 gives 21.5 and -500 gives -5.0.
            Grafy.FormTimeprogram.daycomfortheatingtemp = System.Convert.ToDouble(daycomfortheatingtemp) / 100;
            Int64 nightprecomfortheatingtemp = (Int16)m100Variables[4].GetInt64(ValueSelection.Newest, out mValueAttr);
            Grafy.FormTimeprogram.nightprecomfortheatingtemp = System.Convert.ToDouble(nightprecomfortheatingtemp) / 100;
            Int64 depressioneconomyheatingtemp = (Int16)m100Variables[5].GetInt64(ValueSelection.Newest, out mValueAttr);
            Grafy.FormTimeprogram.depressioneconomyheatingtemp = System.Convert.ToDouble(depressioneconomyheatingtemp) / 100;
            Int64 daycomfortcoolingtemp = (Int16)m100Variables[6].GetInt64(ValueSelection.Newest, out mValueAttr);
            Grafy.FormTimeprogram.daycomfortcoolingtemp = System.Convert.ToDouble(daycomfortcoolingtemp) / 100;
            Int64 nightprecomfortcoolingtemp = (Int16)m100Variables[7].GetInt64(ValueSelection.Newest, out mValueAttr);
            Grafy.FormTimeprogram.nightprecomfortcoolingtemp = System.Convert.ToDouble(nightprecomfortcoolingtemp) / 100;
            Int64 depressioneconomycoolingtemp = (Int16)m100Variables[8].GetInt64(ValueSelection.Newest, out mValueAttr);
            Grafy.FormTimeprogram.depressioneconomycoolingtemp = System.Convert.ToDouble(depressioneconomycoolingtemp) / 100;

            // These static fields are the only way this handler passes data to the new window, so
            // they are assigned before the constructor call below.
            Grafy.FormTimeprogram.adresamodulubuffer = realadresamoduluUC200;
            Grafy.FormTimeprogram.module = "UC";
            Grafy.FormTimeprogram.mDriverBuffer = this.mDriver;
            // The window gets the same SCHEDULE object that was filled and sorted above, not a
            // fresh read.
            Grafy.FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;
            // A new window is created and shown without blocking on each click. It picks up
            // whatever values the static fields hold at that moment.
            Grafy.FormTimeprogram f = new Grafy.FormTimeprogram();
            f.Show();
        }
    }
}
