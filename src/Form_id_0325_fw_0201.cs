/*
 * Handles the time-schedule menu click by reading a schedule table and six heating and cooling
 * setpoints through the Modbus driver, then passing them with the driver itself to a new
 * FormTimeprogram window. While holding a lock on the form, it registers four consecutive blocks
 * with CreateAndRegisterVariables100 and refreshes each with mDriver.UpdateItem(mStatusItem). It
 * copies the values into SCHEDULE slots 54 to 137 and then calls sortprogram. After the lock is
 * released it registers one more block of nine values, scales six of them by one hundredth, and
 * stores every result in static fields of FormTimeprogram before that form is built and shown.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class Form_id_0325_fw_0201 : Form
    {
        private void timeScheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Out target shared by every GetInt64 call in the handler; each call overwrites it.
            RuntimeValueAttributes rva;
            // Locks on the form instance so the schedule reads and sortprogram run as one unit
            // with respect to other code that locks the same form. The matching Exit is in the
            // finally block, so an exception from the driver or from sorting still releases the
            // lock.
            Monitor.Enter(this);
            try
            {
            // Each block call pairs a start with a count, and the copies after it land at the
            // start plus one plus the variable position. Start 53 with count 24 fills SCHEDULE[54]
            // through SCHEDULE[77].
            CreateAndRegisterVariables100(53, 24);
            // The reads come after both the registration and this refresh, and every block below
            // keeps the same order: register, update, read.
            mDriver.UpdateItem(mStatusItem);
            // LogicValue with the Integer transformation gives an Int64 that is stored in SCHEDULE
            // as is. Unlike the setpoints further down, no short cast or scaling is applied.
            SCHEDULE[54] = m100Variables[0].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[55] = m100Variables[1].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[56] = m100Variables[2].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[57] = m100Variables[3].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[58] = m100Variables[4].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[59] = m100Variables[5].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[60] = m100Variables[6].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[61] = m100Variables[7].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[62] = m100Variables[8].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[63] = m100Variables[9].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[64] = m100Variables[10].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[65] = m100Variables[11].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[66] = m100Variables[12].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[67] = m100Variables[13].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[68] = m100Variables[14].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[69] = m100Variables[15].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[70] = m100Variables[16].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[71] = m100Variables[17].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[72] = m100Variables[18].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[73] = m100Variables[19].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[74] = m100Variables[20].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[75] = m100Variables[21].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[76] = m100Variables[22].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[77] = m100Variables[23].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            // The second block starts where the first ended: 77 + 1 + 0 = 78. SCHEDULE[78] through
            // SCHEDULE[101] therefore follow on with no gap and no overlap with the previous 24
            // entries.
            CreateAndRegisterVariables100(77, 24);
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[78] = m100Variables[0].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[79] = m100Variables[1].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[80] = m100Variables[2].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[81] = m100Variables[3].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[82] = m100Variables[4].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[83] = m100Variables[5].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[84] = m100Variables[6].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[85] = m100Variables[7].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[86] = m100Variables[8].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[87] = m100Variables[9].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[88] = m100Variables[10].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[89] = m100Variables[11].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[90] = m100Variables[12].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[91] = m100Variables[13].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[92] = m100Variables[14].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[93] = m100Variables[15].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[94] = m100Variables[16].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[95] = m100Variables[17].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[96] = m100Variables[18].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[97] = m100Variables[19].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[98] = m100Variables[20].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[99] = m100Variables[21].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[100] = m100Variables[22].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[101] = m100Variables[23].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            // The third block, 101 with 24, covers SCHEDULE[102] through SCHEDULE[125]. The
            // positions read stay 0 to 23 because the reads after each registration index from the
            // new block's first value.
            CreateAndRegisterVariables100(101, 24);
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[102] = m100Variables[0].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[103] = m100Variables[1].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[104] = m100Variables[2].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[105] = m100Variables[3].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[106] = m100Variables[4].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[107] = m100Variables[5].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[108] = m100Variables[6].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[109] = m100Variables[7].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[110] = m100Variables[8].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[111] = m100Variables[9].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[112] = m100Variables[10].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[113] = m100Variables[11].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[114] = m100Variables[12].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[115] = m100Variables[13].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[116] = m100Variables[14].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[117] = m100Variables[15].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[118] = m100Variables[16].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[119] = m100Variables[17].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[120] = m100Variables[18].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[121] = m100Variables[19].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[122] = m100Variables[20].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[123] = m100Variables[21].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[124] = m100Variables[22].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[125] = m100Variables[23].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);

            // The last block asks for only 12 values, so only m100Variables[0] to [11] are read,
            // filling SCHEDULE[126] through SCHEDULE[137]. Across the four blocks, 24 + 24 + 24 +
            // 12 = 84 entries fill slots 54 to 137.
            CreateAndRegisterVariables100(125, 12);
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[126] = m100Variables[0].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[127] = m100Variables[1].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[128] = m100Variables[2].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[129] = m100Variables[3].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[130] = m100Variables[4].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[131] = m100Variables[5].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[132] = m100Variables[6].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[133] = m100Variables[7].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[134] = m100Variables[8].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[135] = m100Variables[9].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[136] = m100Variables[10].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            SCHEDULE[137] = m100Variables[11].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer);
            // sortprogram runs after all 84 slots are written and is still inside the lock, so it
            // works on the complete table.
            sortprogram();
            }
            finally
            {
                Monitor.Exit(this);
            }
            // From here on the code runs after the lock is released, so the setpoint reads and the
            // static hand-off below are not covered by it.
            Grafy.FormTimeprogram.programtype = "HeatCool";
            // Registers nine values starting at 11. Only positions 3 through 8 are used below,
            // giving three heating and three cooling setpoints.
            CreateAndRegisterVariables100(11, 9);
            mDriver.UpdateItem(mStatusItem);
            // The (short) cast keeps the low 16 bits as a signed value before widening back to
            // long. A raw 2150 becomes 21.5 after the division by 100, and a raw 65336 becomes
            // -200, which is -2.0.
            long DayCOMFORTHeatTemp = (short)(m100Variables[3].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer));
            Grafy.FormTimeprogram.daycomfortheatingtemp = Convert.ToDouble(DayCOMFORTHeatTemp) / 100;
            long NightPRECOMFORTHeatTemp = (short)(m100Variables[4].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer));
            Grafy.FormTimeprogram.nightprecomfortheatingtemp = Convert.ToDouble(NightPRECOMFORTHeatTemp) / 100;
            long DepOrEcoHeatTemp = (short)(m100Variables[5].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer));
            Grafy.FormTimeprogram.depressioneconomyheatingtemp = Convert.ToDouble(DepOrEcoHeatTemp) / 100;
            // Cooling setpoints use the same cast and scale as heating and are read from positions
            // 6 to 8, after the heating ones at 3 to 5.
            long DayCOMFORTCoolTemp = (short)(m100Variables[6].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer));
            Grafy.FormTimeprogram.daycomfortcoolingtemp = Convert.ToDouble(DayCOMFORTCoolTemp) / 100;
            long NightPRECOMFORTCoolTemp = (short)(m100Variables[7].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer));
            Grafy.FormTimeprogram.nightprecomfortcoolingtemp = Convert.ToDouble(NightPRECOMFORTCoolTemp) / 100;
            long DepOrEcoCoolTemp = (short)(m100Variables[8].GetInt64(ValueSelection.LogicValue, out rva, ValueTransformation.Integer));
            Grafy.FormTimeprogram.depressioneconomycoolingtemp = Convert.ToDouble(DepOrEcoCoolTemp) / 100;
            // These static fields carry the module address, the "UC" module tag, the driver and
            // the schedule table over to FormTimeprogram. They belong to the class, not to one
            // window, so each click of this handler overwrites what the previous click left.
            Grafy.FormTimeprogram.adresamodulubuffer = realadresamoduluUC200;
            Grafy.FormTimeprogram.module = "UC";
            // Handing over mDriver lets the new form use the same driver instance this form reads
            // through, rather than one of its own.
            Grafy.FormTimeprogram.mDriverBuffer = mDriver;
            Grafy.FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;
            // The form is created only after every static field above is set, so anything it reads
            // from them during construction already holds this click's values.
            Grafy.FormTimeprogram formTimeProgram = new Grafy.FormTimeprogram();
            // Show opens the window without blocking, so this handler returns while the new window
            // stays open.
            formTimeProgram.Show();
        }
    }
}
