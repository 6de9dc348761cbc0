/*
 * Handles the time-schedule menu command on a Modbus-driven form. It pulls 84 schedule words from
 * the device into the shared SCHEDULE table and sorts them, then reads six setpoints and opens a
 * timeprogram window primed with them. Every device read follows one pattern:
 * CreateAndRegisterVariables100 picks a start and count, mDriver.UpdateItem(mStatusItem)
 * refreshes, and m100Variables positions from 0 upward are read as raw Int64. The schedule reads
 * and sortprogram run while holding the monitor on this form. The setpoint reads and the window
 * setup follow after that lock is released, handing state over through static fields of
 * Grafy.FormTimeprogram.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

using ESG.RcWare.SCADA.Runtime.Shared.Channels;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using System.Threading;





namespace Caldelio {
    public partial class Form_id_0301_fw_0201 : Form {
        //TIMEPROGRAM////////////
        private void timeScheduleToolStripMenuItem_Click(object sender, EventArgs e) {
            // Holds each setpoint after it is cut to a signed 16-bit value and widened back to
            // Int64, ready for conversion to double.
            Int64 pom16;
            RuntimeValueAttributes difference;
            // Enter sits before the try, so the finally releases the lock only once it is really
            // held. If a read or sortprogram throws, Exit still runs and the exception then
            // propagates, skipping the setpoint reads and the window below.
            Monitor.Enter(this);
            try {
            // First of four chunks; 24 + 24 + 24 + 12 = 84 words land in SCHEDULE[54] through
            // SCHEDULE[137].
            CreateAndRegisterVariables100(53, 24);
            mDriver.UpdateItem(mStatusItem);
            
            // The target index is the chunk start plus one plus the position: with start 53,
            // position 0 goes to SCHEDULE[54] and position 23 to SCHEDULE[77]. RawValue with no
            // transformation stores each word as the device reports it.
            SCHEDULE[54] = m100Variables[0].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[55] = m100Variables[1].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[56] = m100Variables[2].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[57] = m100Variables[3].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[58] = m100Variables[4].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[59] = m100Variables[5].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[60] = m100Variables[6].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[61] = m100Variables[7].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[62] = m100Variables[8].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[63] = m100Variables[9].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[64] = m100Variables[10].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[65] = m100Variables[11].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[66] = m100Variables[12].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[67] = m100Variables[13].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[68] = m100Variables[14].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[69] = m100Variables[15].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[70] = m100Variables[16].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[71] = m100Variables[17].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[72] = m100Variables[18].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[73] = m100Variables[19].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[74] = m100Variables[20].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[75] = m100Variables[21].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[76] = m100Variables[22].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[77] = m100Variables[23].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            // Each chunk starts where the last one ended (53 + 24 = 77), and its values are again
            // read from position 0, so the offset stays start plus one: position 0 goes to
            // SCHEDULE[78].
            CreateAndRegisterVariables100(77, 24);
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[78] = m100Variables[0].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[79] = m100Variables[1].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[80] = m100Variables[2].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[81] = m100Variables[3].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[82] = m100Variables[4].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[83] = m100Variables[5].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[84] = m100Variables[6].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[85] = m100Variables[7].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[86] = m100Variables[8].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[87] = m100Variables[9].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[88] = m100Variables[10].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[89] = m100Variables[11].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[90] = m100Variables[12].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[91] = m100Variables[13].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[92] = m100Variables[14].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[93] = m100Variables[15].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[94] = m100Variables[16].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[95] = m100Variables[17].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[96] = m100Variables[18].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[97] = m100Variables[19].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[98] = m100Variables[20].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[99] = m100Variables[21].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[100] = m100Variables[22].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[101] = m100Variables[23].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            // Third chunk, start 101, fills SCHEDULE[102] through SCHEDULE[125] in the same way.
            CreateAndRegisterVariables100(101, 24);
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[102] = m100Variables[0].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[103] = m100Variables[1].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[104] = m100Variables[2].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[105] = m100Variables[3].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[106] = m100Variables[4].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[107] = m100Variables[5].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[108] = m100Variables[6].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[109] = m100Variables[7].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[110] = m100Variables[8].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[111] = m100Variables[9].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[112] = m100Variables[10].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[113] = m100Variables[11].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[114] = m100Variables[12].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[115] = m100Variables[13].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[116] = m100Variables[14].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[117] = m100Variables[15].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[118] = m100Variables[16].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[119] = m100Variables[17].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[120] = m100Variables[18].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[121] = m100Variables[19].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[122] = m100Variables[20].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[123] = m100Variables[21].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[124] = m100Variables[22].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[125] = m100Variables[23].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            // The last chunk asks for only 12 values, so only positions 0 to 11 are read below,
            // giving SCHEDULE[126] through SCHEDULE[137].
            CreateAndRegisterVariables100(125, 12);
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[126] = m100Variables[0].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[127] = m100Variables[1].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[128] = m100Variables[2].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[129] = m100Variables[3].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[130] = m100Variables[4].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[131] = m100Variables[5].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[132] = m100Variables[6].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[133] = m100Variables[7].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[134] = m100Variables[8].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[135] = m100Variables[9].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[136] = m100Variables[10].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            SCHEDULE[137] = m100Variables[11].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None);
            // Sorting runs inside the lock and after all 84 slots are written, so other code that
            // takes the same monitor never sees a partly filled or unsorted table.
            sortprogram();
            } finally {
                Monitor.Exit(this);
            }
            
            // Everything from here runs without the monitor. The program type and module strings
            // are static fields set alongside the values below, all before the window is created.
            Grafy.FormTimeprogram.programtype = "HeatCool";
            // Setpoint block: start 11, count 9. Only positions 3 through 8 are used below, three
            // heating values followed by three cooling values, each read after this single
            // refresh.
            CreateAndRegisterVariables100(11, 9);
            mDriver.UpdateItem(mStatusItem);
            // In the default unchecked context the (short) cast keeps the low 16 bits as a signed
            // value. A raw 65036 becomes -500, while 2150 stays 2150, so setpoints below zero come
            // out negative instead of as large positive numbers.
            pom16 = (short)(m100Variables[3].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None));
            // Dividing by 100 gives two decimal places: 2150 becomes 21.5 and -500 becomes -5.0.
            // The same scaling is applied to all six setpoints.
            Grafy.FormTimeprogram.daycomfortheatingtemp = Convert.ToDouble(pom16) / 100;
            pom16 = (short)(m100Variables[4].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None));
            // Position 4 carries the second heating level; like all six, it is reinterpreted as
            // signed 16-bit and then scaled by 100.
            Grafy.FormTimeprogram.nightprecomfortheatingtemp = Convert.ToDouble(pom16) / 100;
            pom16 = (short)(m100Variables[5].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None));
            Grafy.FormTimeprogram.depressioneconomyheatingtemp = Convert.ToDouble(pom16) / 100;
            pom16 = (short)(m100Variables[6].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None));
            // Positions 6 to 8 mirror positions 3 to 5 for cooling, in the same order: day
            // comfort, night pre-comfort, then depression economy.
            Grafy.FormTimeprogram.daycomfortcoolingtemp = Convert.ToDouble(pom16) / 100;
            pom16 = (short)(m100Variables[7].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None));
            Grafy.FormTimeprogram.nightprecomfortcoolingtemp = Convert.ToDouble(pom16) / 100;
            pom16 = (short)(m100Variables[8].GetInt64(ValueSelection.RawValue, out difference, ValueTransformation.None));
            Grafy.FormTimeprogram.depressioneconomycoolingtemp = Convert.ToDouble(pom16) / 100;
            // The module address, the driver and the schedule table go over through static fields.
            // That way the new window works against the same device and the same SCHEDULE that was
            // filled and sorted above.
            Grafy.FormTimeprogram.adresamodulubuffer = realadresamoduluUC200;
            Grafy.FormTimeprogram.module = "UC";
            // The driver is handed over as the same mDriver object used for all reads in this
            // method.
            Grafy.FormTimeprogram.mDriverBuffer = mDriver;
            Grafy.FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;
            // The window is constructed only after every static field above is set. Show returns
            // at once without waiting for the window to close, so this handler ends while the
            // window stays open.
            Grafy.FormTimeprogram y = new Grafy.FormTimeprogram();
            y.Show();
        }

    }
}
