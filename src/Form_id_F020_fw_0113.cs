/*
 * Reads a time program and a set of setpoints from a device through the Modbus driver, then opens
 * a FormTimeprogram window with that data. The menu click handler runs four batches in the same
 * order: register a block of variables, call UpdateItem on the status item, then copy the values
 * into SCHEDULE slots 54 to 137. After that it calls sortprogram. It then reads six signed values,
 * scales them by 1/100, and passes them to FormTimeprogram through its static fields, along with
 * the driver, an address field and SCHEDULE. Every batch reads the same m100Variables positions
 * again, so each registration must come before the reads that use it.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using Grafy;

namespace Caldelio
{
    public partial class Form_id_F020_fw_0113 : Form
    {
        /// <summary>
        /// Fills SCHEDULE in four batches whose start arguments step by 24 (53, 77, 101, 125) and
        /// whose counts add up to 24+24+24+12 = 84 values. It then reads the setpoints and opens
        /// FormTimeprogram.
        /// </summary>
        private void timeScheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Locks on the form instance so that no other thread locking this form can refill
            // m100Variables or change SCHEDULE between a registration and its reads. The matching
            // Exit comes only after sortprogram.
            System.Threading.Monitor.Enter(this);

            // Each batch maps m100Variables[i] to SCHEDULE[start + 1 + i]. With start 53, the 24
            // values go into SCHEDULE[54] through SCHEDULE[77].
            CreateAndRegisterVariables100(53, 24); //FC020
            // Called after each registration and before the reads of that batch. The same order
            // repeats for every batch below and for the setpoint block.
            mDriver.UpdateItem(mStatusItem);
            // y takes the value attributes from every GetInt64 call and is overwritten each time.
            // None of them is checked; only the returned number is kept.
            RuntimeValueAttributes y;
            SCHEDULE[54] = m100Variables[0].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);   //Monday earlymorning
            SCHEDULE[55] = m100Variables[1].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);   //Monday morning
            SCHEDULE[56] = m100Variables[2].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);   //Monday earlyafternoon
            SCHEDULE[57] = m100Variables[3].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);   //Monday afternoon
            SCHEDULE[58] = m100Variables[4].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);   //Monday evening
            SCHEDULE[59] = m100Variables[5].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);   //Monday night
            SCHEDULE[60] = m100Variables[6].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);   //Tue earlymorning
            SCHEDULE[61] = m100Variables[7].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);   //Tue morning
            SCHEDULE[62] = m100Variables[8].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);   //Tue earlyafternoon
            SCHEDULE[63] = m100Variables[9].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);   //Tue afternoon
            SCHEDULE[64] = m100Variables[10].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);   //Tue evening
            SCHEDULE[65] = m100Variables[11].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);   //Tue night
            SCHEDULE[66] = m100Variables[12].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);   //Wen earlymorning
            SCHEDULE[67] = m100Variables[13].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);   //Wen morning
            SCHEDULE[68] = m100Variables[14].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);   //Wen earlyafternoon
            SCHEDULE[69] = m100Variables[15].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);   //Wen afternoon
            SCHEDULE[70] = m100Variables[16].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);   //Wen evening
            SCHEDULE[71] = m100Variables[17].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);   //Wen night
            SCHEDULE[72] = m100Variables[18].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);   //Thu earlymorning
            SCHEDULE[73] = m100Variables[19].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);   //Thu morning
            SCHEDULE[74] = m100Variables[20].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);   //Thu earlyafternoon
            SCHEDULE[75] = m100Variables[21].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);   //Thu afternoon
            SCHEDULE[76] = m100Variables[22].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);   //Thu evening
            SCHEDULE[77] = m100Variables[23].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);   //Thu night


            // Second batch: start 77 covers SCHEDULE[78] to SCHEDULE[101] and reuses
            // m100Variables[0] to [23]. That is why the previous batch must be fully copied out
            // before this call.
            CreateAndRegisterVariables100(77, 24); //FC020
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[78] = m100Variables[0].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);   //Friday earlymorning
            SCHEDULE[79] = m100Variables[1].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);   //Friday morning
            SCHEDULE[80] = m100Variables[2].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);   //Friday earlyafternoon
            SCHEDULE[81] = m100Variables[3].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);   //Friday afternoon
            SCHEDULE[82] = m100Variables[4].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);   //Friday evening
            SCHEDULE[83] = m100Variables[5].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);   //Friday night
            SCHEDULE[84] = m100Variables[6].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);   //Saturday earlymorning
            SCHEDULE[85] = m100Variables[7].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);   //Saturday morning
            SCHEDULE[86] = m100Variables[8].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);   //Saturday earlyafternoon
            SCHEDULE[87] = m100Variables[9].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);   //Saturday afternoon
            SCHEDULE[88] = m100Variables[10].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);   //Saturday evening
            SCHEDULE[89] = m100Variables[11].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);   //Saturday night
            SCHEDULE[90] = m100Variables[12].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);   //Sunday earlymorning
            SCHEDULE[91] = m100Variables[13].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);   //Sunday morning
            SCHEDULE[92] = m100Variables[14].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);   //Sunday earlyafternoon
            SCHEDULE[93] = m100Variables[15].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);   //Sunday afternoon
            SCHEDULE[94] = m100Variables[16].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);   //Sunday evening
            SCHEDULE[95] = m100Variables[17].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);   //Sunday night
            // From here on the entries have no day label. SCHEDULE[54] to SCHEDULE[95] are the 42
            // labelled slots, six per day for seven days, and SCHEDULE[96] to SCHEDULE[137] are
            // another 42 read the same way.
            SCHEDULE[96] = m100Variables[18].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);
            SCHEDULE[97] = m100Variables[19].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);
            SCHEDULE[98] = m100Variables[20].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);
            SCHEDULE[99] = m100Variables[21].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);
            SCHEDULE[100] = m100Variables[22].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);
            SCHEDULE[101] = m100Variables[23].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);


            // Third batch: start 101 and count 24 put m100Variables[0] to [23] into SCHEDULE[102]
            // to SCHEDULE[125].
            CreateAndRegisterVariables100(101, 24); //FC020
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[102] = m100Variables[0].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);
            SCHEDULE[103] = m100Variables[1].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);
            SCHEDULE[104] = m100Variables[2].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);
            SCHEDULE[105] = m100Variables[3].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);
            SCHEDULE[106] = m100Variables[4].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);
            SCHEDULE[107] = m100Variables[5].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);
            SCHEDULE[108] = m100Variables[6].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);
            SCHEDULE[109] = m100Variables[7].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);
            SCHEDULE[110] = m100Variables[8].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);
            SCHEDULE[111] = m100Variables[9].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);
            SCHEDULE[112] = m100Variables[10].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);
            SCHEDULE[113] = m100Variables[11].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);
            SCHEDULE[114] = m100Variables[12].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);
            SCHEDULE[115] = m100Variables[13].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);
            SCHEDULE[116] = m100Variables[14].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);
            SCHEDULE[117] = m100Variables[15].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);
            SCHEDULE[118] = m100Variables[16].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);
            SCHEDULE[119] = m100Variables[17].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);
            SCHEDULE[120] = m100Variables[18].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);
            SCHEDULE[121] = m100Variables[19].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);
            SCHEDULE[122] = m100Variables[20].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);
            SCHEDULE[123] = m100Variables[21].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);
            SCHEDULE[124] = m100Variables[22].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);
            SCHEDULE[125] = m100Variables[23].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);


            // The last batch asks for only 12 values, so only m100Variables[0] to [11] are read,
            // filling SCHEDULE[126] to SCHEDULE[137]. Any higher index is not part of this batch.
            CreateAndRegisterVariables100(125, 12); //FC020
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[126] = m100Variables[0].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);
            SCHEDULE[127] = m100Variables[1].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);
            SCHEDULE[128] = m100Variables[2].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);
            SCHEDULE[129] = m100Variables[3].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);
            SCHEDULE[130] = m100Variables[4].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);
            SCHEDULE[131] = m100Variables[5].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);
            SCHEDULE[132] = m100Variables[6].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);
            SCHEDULE[133] = m100Variables[7].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);
            SCHEDULE[134] = m100Variables[8].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);
            SCHEDULE[135] = m100Variables[9].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);
            SCHEDULE[136] = m100Variables[10].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);
            SCHEDULE[137] = m100Variables[11].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);
            // Runs only after all 84 SCHEDULE slots from 54 to 137 are filled and while the lock
            // is still held, so it works on the complete set from this read.
            sortprogram();


            // Releases the lock once SCHEDULE is complete. The setpoint registration and reads
            // that follow run outside it.
            System.Threading.Monitor.Exit(this);
            // Set along with the other FormTimeprogram static fields below, all before the window
            // is created.
            FormTimeprogram.programtype = "HeatCool";
            // Registers 9 values from start 11, but only m100Variables[3] to [8] are used, as
            // three heating and three cooling setpoints.
            CreateAndRegisterVariables100(11, 9); //FC020
            mDriver.UpdateItem(mStatusItem);

            // The 64-bit raw value is cut to Int16 so that a register holding a two's-complement
            // negative number comes out signed. In the default unchecked context, 65486 becomes
            // -50.
            long tempcomfortheating = (Int16)m100Variables[3].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);
            // Values are stored in hundredths: raw 2150 gives 21.5, and raw -50 gives -0.5.
            FormTimeprogram.daycomfortheatingtemp = System.Convert.ToDouble(tempcomfortheating) / 100;

            long tempprecomfortheating = (Int16)m100Variables[4].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);
            FormTimeprogram.nightprecomfortheatingtemp = System.Convert.ToDouble(tempprecomfortheating) / 100;

            long tempdeepressionheating = (Int16)m100Variables[5].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);
            FormTimeprogram.depressioneconomyheatingtemp = System.Convert.ToDouble(tempdeepressionheating) / 100;

            // The cooling values use the same signed cast and division by 100 as the heating
            // values above.
            long tempcomfortcooling = (Int16)m100Variables[6].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);
            FormTimeprogram.daycomfortcoolingtemp = System.Convert.ToDouble(tempcomfortcooling) / 100;

            long tempprecomfortcooling = (Int16)m100Variables[7].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);
            FormTimeprogram.nightprecomfortcoolingtemp = System.Convert.ToDouble(tempprecomfortcooling) / 100;

            long tempdeepressioncooling = (Int16)m100Variables[8].GetInt64(ValueSelection.Quick, out y, ValueTransformation.Raw);
            FormTimeprogram.depressioneconomycoolingtemp = System.Convert.ToDouble(tempdeepressioncooling) / 100;


            // Everything the new window receives is passed through static fields of
            // FormTimeprogram, and all of them are assigned before the window is constructed.
            FormTimeprogram.adresamodulubuffer = realadresamoduluFC010;
            FormTimeprogram.module = "FC";
            // The new window gets the same driver object that this form used for the reads above.
            FormTimeprogram.mDriverBuffer = mDriver;
            // SCHEDULE is handed over after sortprogram has run on slots 54 to 137.
            FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;
            FormTimeprogram showcenterprogram = new FormTimeprogram();
            // Show is modeless, so the handler returns as soon as the window opens and this form
            // stays usable.
            showcenterprogram.Show();

        }
    }
}
