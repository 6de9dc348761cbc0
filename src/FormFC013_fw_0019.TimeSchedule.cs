/*
 * Reads a station's weekly schedule and six temperature setpoints over Modbus, then opens the time
 * program editor with them. Four block reads fill SCHEDULE entries 54 to 137 while the form is
 * locked with Monitor. sortprogram runs on the filled array before the lock is released. Each
 * block read rebuilds m100Variables and mStatusItem through CreateAndRegisterVariables100, so
 * every value is copied out of m100Variables before the next block replaces it. The setpoints and
 * connection details reach Grafy.FormTimeprogram through its static fields, all of which are
 * assigned before the new window is created and shown.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio{
    public partial class FormFC013_fw_0019 : System.Windows.Forms.Form
    {
        /// <summary>
        /// The steps run in a fixed order: schedule blocks, sortprogram, setpoint block, static
        /// hand-off, then Show. Each later step works on what the earlier one left in shared
        /// fields.
        /// </summary>
        private void timeScheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Locking the form serialises these block reads with any other code that locks it,
            // since both would share m100Variables, mStatus and mStatusItem.
            System.Threading.Monitor.Enter(this);
            // The finally block releases the lock even when a read or sortprogram throws.
            try
            {

                // This block covers 24 registers from 53. Each SCHEDULE index is one above its
                // register: m100Variables[i] holds register 53 + i and lands in SCHEDULE[54 + i],
                // so register 76 ends up in SCHEDULE[77].
                CreateAndRegisterVariables100(53, 24);//0-1 unschedule doptimalize begin
                // Only mStatusItem is updated. It shares its address with m100Variables[0], whose
                // read quantity spans the whole block, and the lines below take all 24 values from
                // m100Variables.
                mDriver.UpdateItem(mStatusItem);
                // Every read below writes its attributes into this one variable, so it only ever
                // holds those of the last read.
                RuntimeValueAttributes statusAttributes;
                SCHEDULE[54] = m100Variables[0].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[55] = m100Variables[1].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[56] = m100Variables[2].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[57] = m100Variables[3].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[58] = m100Variables[4].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[59] = m100Variables[5].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[60] = m100Variables[6].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[61] = m100Variables[7].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[62] = m100Variables[8].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[63] = m100Variables[9].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[64] = m100Variables[10].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[65] = m100Variables[11].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[66] = m100Variables[12].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[67] = m100Variables[13].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[68] = m100Variables[14].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[69] = m100Variables[15].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[70] = m100Variables[16].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[71] = m100Variables[17].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[72] = m100Variables[18].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[73] = m100Variables[19].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[74] = m100Variables[20].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[75] = m100Variables[21].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[76] = m100Variables[22].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[77] = m100Variables[23].GetInt64(ValueSelection.Actual, out statusAttributes);//unschedule optimalize end


                // Registers 77 to 100 go to SCHEDULE[78] through SCHEDULE[101]. This call discards
                // the previous m100Variables array, which is why the block above was copied out
                // first.
                CreateAndRegisterVariables100(77, 24);//0-1 monday optimalize begin
                mDriver.UpdateItem(mStatusItem);
                SCHEDULE[78] = m100Variables[0].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[79] = m100Variables[1].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[80] = m100Variables[2].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[81] = m100Variables[3].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[82] = m100Variables[4].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[83] = m100Variables[5].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[84] = m100Variables[6].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[85] = m100Variables[7].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[86] = m100Variables[8].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[87] = m100Variables[9].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[88] = m100Variables[10].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[89] = m100Variables[11].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[90] = m100Variables[12].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[91] = m100Variables[13].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[92] = m100Variables[14].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[93] = m100Variables[15].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[94] = m100Variables[16].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[95] = m100Variables[17].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[96] = m100Variables[18].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[97] = m100Variables[19].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[98] = m100Variables[20].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[99] = m100Variables[21].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[100] = m100Variables[22].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[101] = m100Variables[23].GetInt64(ValueSelection.Actual, out statusAttributes);//monday optimalize end

                // Registers 101 to 124 go to SCHEDULE[102] through SCHEDULE[125], with the same
                // one-above index rule.
                CreateAndRegisterVariables100(101, 24);//0-1 tuesday optimalize begin
                mDriver.UpdateItem(mStatusItem);
                SCHEDULE[102] = m100Variables[0].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[103] = m100Variables[1].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[104] = m100Variables[2].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[105] = m100Variables[3].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[106] = m100Variables[4].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[107] = m100Variables[5].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[108] = m100Variables[6].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[109] = m100Variables[7].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[110] = m100Variables[8].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[111] = m100Variables[9].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[112] = m100Variables[10].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[113] = m100Variables[11].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[114] = m100Variables[12].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[115] = m100Variables[13].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[116] = m100Variables[14].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[117] = m100Variables[15].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[118] = m100Variables[16].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[119] = m100Variables[17].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[120] = m100Variables[18].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[121] = m100Variables[19].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[122] = m100Variables[20].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[123] = m100Variables[21].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[124] = m100Variables[22].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[125] = m100Variables[23].GetInt64(ValueSelection.Actual, out statusAttributes);//tuesday optimalize end

                // A shorter run of 12 registers, 125 to 136, fills SCHEDULE[126] through
                // SCHEDULE[137]. Here m100Variables only has indices 0 to 11.
                CreateAndRegisterVariables100(125, 12);//0-1 last two thirsday thirsday optimalize begin
                mDriver.UpdateItem(mStatusItem);
                SCHEDULE[126] = m100Variables[0].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[127] = m100Variables[1].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[128] = m100Variables[2].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[129] = m100Variables[3].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[130] = m100Variables[4].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[131] = m100Variables[5].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[132] = m100Variables[6].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[133] = m100Variables[7].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[134] = m100Variables[8].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[135] = m100Variables[9].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[136] = m100Variables[10].GetInt64(ValueSelection.Actual, out statusAttributes);
                SCHEDULE[137] = m100Variables[11].GetInt64(ValueSelection.Actual, out statusAttributes);//last two thirsday thirsday optimalize end

                // sortprogram runs only after all 84 entries from 54 to 137 are filled, and while
                // the lock is still held.
                sortprogram();

            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }

            // The editor created at the end gets no constructor arguments, so its inputs from this
            // handler all go through statics like this one.
            Grafy.FormTimeprogram.programtype = "HeatCool";

            // This reads registers 11 to 19, outside the lock. Only elements 3 to 8, registers 14
            // to 19, are used below.
            CreateAndRegisterVariables100(11, 9);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes setpointAttributes;

            long tempcomfortheat, tempprecomfortheat, tempdepressioneconomyheat, tempcomfortcool, tempprecomfortcool, tempdepressioneconomycool;

            // Casting to Int16 keeps the low 16 bits as a signed value, so setpoints below zero
            // come through. Raw 65336 becomes -200 and then -2.00; raw 2150 becomes 21.50.
            tempcomfortheat = (Int16)m100Variables[3].GetInt64(ValueSelection.Actual, out setpointAttributes);
            // Converting to double before dividing by 100 keeps the hundredths that an integer
            // division would drop.
            Grafy.FormTimeprogram.daycomfortheatingtemp = Convert.ToDouble(tempcomfortheat) / 100;
            tempprecomfortheat = (Int16)m100Variables[4].GetInt64(ValueSelection.Actual, out setpointAttributes);
            Grafy.FormTimeprogram.nightprecomfortheatingtemp = Convert.ToDouble(tempprecomfortheat) / 100;
            tempdepressioneconomyheat = (Int16)m100Variables[5].GetInt64(ValueSelection.Actual, out setpointAttributes);
            Grafy.FormTimeprogram.depressioneconomyheatingtemp = Convert.ToDouble(tempdepressioneconomyheat) / 100;

            // The cooling setpoints use registers 17 to 19 with the same Int16 cast and division
            // by 100.
            tempcomfortcool = (Int16)m100Variables[6].GetInt64(ValueSelection.Actual, out setpointAttributes);
            Grafy.FormTimeprogram.daycomfortcoolingtemp = Convert.ToDouble(tempcomfortcool) / 100;
            tempprecomfortcool = (Int16)m100Variables[7].GetInt64(ValueSelection.Actual, out setpointAttributes);
            Grafy.FormTimeprogram.nightprecomfortcoolingtemp = Convert.ToDouble(tempprecomfortcool) / 100;
            tempdepressioneconomycool = (Int16)m100Variables[8].GetInt64(ValueSelection.Actual, out setpointAttributes);
            Grafy.FormTimeprogram.depressioneconomycoolingtemp = Convert.ToDouble(tempdepressioneconomycool) / 100;//read tempdata

            // The station address, module tag, driver and filled SCHEDULE are handed over, so the
            // editor works against the same station and driver as this form.
            Grafy.FormTimeprogram.adresamodulubuffer = realadresamoduluFC013;
            Grafy.FormTimeprogram.module = "FC";
            Grafy.FormTimeprogram.mDriverBuffer = mDriver;
            Grafy.FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;

            // Show opens the window modeless and without an owner, so this handler returns at once
            // while the editor stays open.
            Grafy.FormTimeprogram f = new Grafy.FormTimeprogram();
            f.Show();
        }
    }
}
