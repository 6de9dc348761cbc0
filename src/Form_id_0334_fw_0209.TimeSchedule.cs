/*
 * Reads four day blocks of a time schedule and six heating and cooling setpoints through the
 * Modbus driver, then opens the time program window with them. The menu handler works in batches.
 * For each batch it calls CreateAndRegisterVariables100 with a start offset and a count, asks the
 * driver to update the status item, and copies the values into the shared SCHEDULE buffer, each
 * block at its own fixed position. Once all four blocks are copied, it calls sortprogram while
 * still holding a lock on the form. The setpoints come from a later batch and are scaled by one
 * hundred. They are stored in static fields of FormTimeprogram, along with the driver, the module
 * address and SCHEDULE, before a new instance is shown.
 */
namespace Caldelio
{
    using ESG.RcWare.SCADA.Runtime.Shared.Data;
    using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
    using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
    using Grafy;
    using System;
    using System.Threading;
    using System.Windows.Forms;

    public partial class Form_id_0334_fw_0209 : Form
    {
        /// <summary>
        /// The same m100Variables slots, from 0 upward, are read after every
        /// CreateAndRegisterVariables100 call. Each batch therefore has to be copied into SCHEDULE
        /// before the next call.
        /// </summary>
        private void timeScheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
        // input and attrs are shared by every GetInt64 call below. attrs is overwritten on each
        // read and is never examined here.
        ValueSelection input = 0;
        RuntimeValueAttributes attrs;
        // Locks on the form instance, so other code that locks on this form waits while the
        // schedule is loaded and sorted. The finally block releases the lock even if a read
        // throws.
        Monitor.Enter(this);
        try
        {
        // The SCHEDULE position of a batch's first value is the start argument plus one. Start 53
        // fills SCHEDULE[54] through SCHEDULE[77] from slots 0 to 23.
        CreateAndRegisterVariables100(53, 24); //MONDAY
        // The status item is refreshed after the batch is set up and before any of its values are
        // read.
        mDriver.UpdateItem(mStatusItem);



        SCHEDULE[54] = m100Variables[0].GetInt64(input, out attrs, (ValueTransformation)2); //55
        SCHEDULE[55] = m100Variables[1].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[56] = m100Variables[2].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[57] = m100Variables[3].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[58] = m100Variables[4].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[59] = m100Variables[5].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[60] = m100Variables[6].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[61] = m100Variables[7].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[62] = m100Variables[8].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[63] = m100Variables[9].GetInt64(input, out attrs, (ValueTransformation)2); //64
        SCHEDULE[64] = m100Variables[10].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[65] = m100Variables[11].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[66] = m100Variables[12].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[67] = m100Variables[13].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[68] = m100Variables[14].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[69] = m100Variables[15].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[70] = m100Variables[16].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[71] = m100Variables[17].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[72] = m100Variables[18].GetInt64(input, out attrs, (ValueTransformation)2); //73
        SCHEDULE[73] = m100Variables[19].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[74] = m100Variables[20].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[75] = m100Variables[21].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[76] = m100Variables[22].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[77] = m100Variables[23].GetInt64(input, out attrs, (ValueTransformation)2); //78

        // Start 77 picks up exactly where the first block stopped, so this block lands in
        // SCHEDULE[78] through [101] with no gap or overlap.
        CreateAndRegisterVariables100(77, 24); // TUESDAY
        mDriver.UpdateItem(mStatusItem);

        // Slot 0 again maps to the start plus one, here SCHEDULE[78].
        SCHEDULE[78] = m100Variables[0].GetInt64(input, out attrs, (ValueTransformation)2);  //79
        SCHEDULE[79] = m100Variables[1].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[80] = m100Variables[2].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[81] = m100Variables[3].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[82] = m100Variables[4].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[83] = m100Variables[5].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[84] = m100Variables[6].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[85] = m100Variables[7].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[86] = m100Variables[8].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[87] = m100Variables[9].GetInt64(input, out attrs, (ValueTransformation)2); //88
        SCHEDULE[88] = m100Variables[10].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[89] = m100Variables[11].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[90] = m100Variables[12].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[91] = m100Variables[13].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[92] = m100Variables[14].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[93] = m100Variables[15].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[94] = m100Variables[16].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[95] = m100Variables[17].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[96] = m100Variables[18].GetInt64(input, out attrs, (ValueTransformation)2); //97
        SCHEDULE[97] = m100Variables[19].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[98] = m100Variables[20].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[99] = m100Variables[21].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[100] = m100Variables[22].GetInt64(input, out attrs, (ValueTransformation)2); //101
        SCHEDULE[101] = m100Variables[23].GetInt64(input, out attrs, (ValueTransformation)2); //102

        // Start 101 places this block in SCHEDULE[102] through SCHEDULE[125], directly after the
        // previous one.
        CreateAndRegisterVariables100(101, 24); // WEDNESDAY
        mDriver.UpdateItem(mStatusItem);

        SCHEDULE[102] = m100Variables[0].GetInt64(input, out attrs, (ValueTransformation)2); //103
        SCHEDULE[103] = m100Variables[1].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[104] = m100Variables[2].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[105] = m100Variables[3].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[106] = m100Variables[4].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[107] = m100Variables[5].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[108] = m100Variables[6].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[109] = m100Variables[7].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[110] = m100Variables[8].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[111] = m100Variables[9].GetInt64(input, out attrs, (ValueTransformation)2); //112
        SCHEDULE[112] = m100Variables[10].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[113] = m100Variables[11].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[114] = m100Variables[12].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[115] = m100Variables[13].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[116] = m100Variables[14].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[117] = m100Variables[15].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[118] = m100Variables[16].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[119] = m100Variables[17].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[120] = m100Variables[18].GetInt64(input, out attrs, (ValueTransformation)2); //121
        SCHEDULE[121] = m100Variables[19].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[122] = m100Variables[20].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[123] = m100Variables[21].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[124] = m100Variables[22].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[125] = m100Variables[23].GetInt64(input, out attrs, (ValueTransformation)2); //126

        // Only 12 values are requested and read here, so this block fills SCHEDULE[126] through
        // SCHEDULE[137].
        CreateAndRegisterVariables100(125, 12); // THU
        mDriver.UpdateItem(mStatusItem);

        // Slots 0 to 11 match the count of 12 passed above.
        SCHEDULE[126] = m100Variables[0].GetInt64(input, out attrs, (ValueTransformation)2); //127
        SCHEDULE[127] = m100Variables[1].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[128] = m100Variables[2].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[129] = m100Variables[3].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[130] = m100Variables[4].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[131] = m100Variables[5].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[132] = m100Variables[6].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[133] = m100Variables[7].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[134] = m100Variables[8].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[135] = m100Variables[9].GetInt64(input, out attrs, (ValueTransformation)2);
        SCHEDULE[136] = m100Variables[10].GetInt64(input, out attrs, (ValueTransformation)2); // 137
        SCHEDULE[137] = m100Variables[11].GetInt64(input, out attrs, (ValueTransformation)2);

        // sortprogram runs inside the lock and only after all four blocks have been written, so it
        // works on the complete set of copied values.
        sortprogram();
        }
        finally
        {
        Monitor.Exit(this);
        }
        // The program type is set before the form instance is created.
        Grafy.FormTimeprogram.programtype = "HeatCool"; //"HEAT" nebo "COOL" nebo "HeatCool" 
        // A second batch, starting at 11 with 9 values, holds the setpoints. Only slots 3 to 8 are
        // used below, in this order: day comfort, pre-comfort and night for heating, then the same
        // three for cooling. This batch is read after the lock has been released.
        CreateAndRegisterVariables100(11, 9);
        mDriver.UpdateItem(mStatusItem);

        // Casting to Int16 keeps the low 16 bits and reads them as signed, so a raw 65036 becomes
        // -500. Dividing by 100.0 then gives -5.0, and a raw 2150 gives 21.5.
        long day_comfort_heat = (Int16)(m100Variables[3].GetInt64(input, out attrs, (ValueTransformation)2));
        FormTimeprogram.daycomfortheatingtemp = Convert.ToDouble(day_comfort_heat) / 100.0;

        // Same signed 16-bit cast and hundredths scaling as the line above.
        long pre_comfort_heat = (Int16)(m100Variables[4].GetInt64(input, out attrs, (ValueTransformation)2));
        FormTimeprogram.nightprecomfortheatingtemp = Convert.ToDouble(pre_comfort_heat) / 100.0;

        long night_heat = (Int16)(m100Variables[5].GetInt64(input, out attrs, (ValueTransformation)2));
        FormTimeprogram.depressioneconomyheatingtemp = Convert.ToDouble(night_heat) / 100.0;


        // Cooling setpoints go through the same signed 16-bit cast and division by 100.0 as the
        // heating ones.
        long day_comfort_cool = (Int16)(m100Variables[6].GetInt64(input, out attrs, (ValueTransformation)2));
        FormTimeprogram.daycomfortcoolingtemp = Convert.ToDouble(day_comfort_cool) / 100.0;

        long pre_comfort_cool = (Int16)(m100Variables[7].GetInt64(input, out attrs, (ValueTransformation)2));
        FormTimeprogram.nightprecomfortcoolingtemp = Convert.ToDouble(pre_comfort_cool) / 100.0;

        long night_cool = (Int16)(m100Variables[8].GetInt64(input, out attrs, (ValueTransformation)2));
        FormTimeprogram.depressioneconomycoolingtemp = Convert.ToDouble(night_cool) / 100.0;

        // These static fields pass the module address, a fixed module name, the driver and the
        // schedule buffer to FormTimeprogram. They are assigned before the instance is
        // constructed, so it finds them already filled.
        FormTimeprogram.adresamodulubuffer = realadresamoduluUC300;
        FormTimeprogram.module = "FC";   
        FormTimeprogram.mDriverBuffer = mDriver;
        // Assigned last among the static fields, after sortprogram has reordered SCHEDULE inside
        // the lock.
        FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;        

        // Show opens the form modelessly, so the handler returns right away while the new window
        // relies on the static driver and buffer references set above.
        FormTimeprogram renameformtimeprogram = new FormTimeprogram();
        renameformtimeprogram.Show();
        }   
    }
}
