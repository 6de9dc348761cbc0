/*
 * Handles the time-schedule menu command of the FC010 form. It reads a block of schedule values
 * and six temperature setpoints from the module through mDriver, then opens a time-program window
 * on them. While holding a lock on the form, it runs four rounds: each registers a window of
 * variables with CreateAndRegisterVariables100, updates mStatusItem through the driver, and copies
 * that window into SCHEDULE. It then calls sortprogram. After the lock is released, one more round
 * reads the setpoints. These, the module address, the driver and SCHEDULE go into static fields of
 * Grafy.FormTimeprogram before that form is created and shown. m100Variables is shared state,
 * indexed from 0 again after every registration call.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using System.Threading;

namespace Caldelio
{
    public partial class FormFC010_fw_0102 : Form
    {
        #region Action (when buttons are pressed) part
       
        /// <summary>
        /// Fills SCHEDULE[54] through SCHEDULE[137] (84 entries, read in rounds of 24, 24, 24 and
        /// 12), reads the heating and cooling setpoints, and opens the time-program window. Every
        /// round keeps the same order: register variables, update mStatusItem, then read
        /// m100Variables from index 0.
        /// </summary>
        private void timeScheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The lock is taken on the form instance. Any other code that locks the same instance
            // cannot interleave its own registrations with the four rounds, which all reuse
            // m100Variables.
            Monitor.Enter(this);
            #region Načtení časmůgramu z modulu

            // number holds each setpoint after it is cut to 16 bits. status receives the
            // attributes of every read and is overwritten by the next one.
            Int64 number;
            RuntimeValueAttributes status;
            // First round: start 53, count 24. Each value lands one index above the start plus its
            // position, so m100Variables[i] goes to SCHEDULE[54 + i], giving SCHEDULE[54] to
            // SCHEDULE[77].
            CreateAndRegisterVariables100(53, 24);
            // The driver item is updated after registration and before any of the round's values
            // are read.
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[54] = m100Variables[0].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[55] = m100Variables[1].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[56] = m100Variables[2].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[57] = m100Variables[3].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[58] = m100Variables[4].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[59] = m100Variables[5].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[60] = m100Variables[6].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[61] = m100Variables[7].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[62] = m100Variables[8].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[63] = m100Variables[9].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[64] = m100Variables[10].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[65] = m100Variables[11].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[66] = m100Variables[12].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[67] = m100Variables[13].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[68] = m100Variables[14].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[69] = m100Variables[15].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[70] = m100Variables[16].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[71] = m100Variables[17].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[72] = m100Variables[18].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[73] = m100Variables[19].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[74] = m100Variables[20].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[75] = m100Variables[21].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[76] = m100Variables[22].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[77] = m100Variables[23].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);

            // Second round: the start 77 equals the last index filled by the first round. With the
            // same +1 offset, m100Variables[0..23] go to SCHEDULE[78] to SCHEDULE[101].
            CreateAndRegisterVariables100(77, 24);
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[78] = m100Variables[0].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[79] = m100Variables[1].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[80] = m100Variables[2].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[81] = m100Variables[3].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[82] = m100Variables[4].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[83] = m100Variables[5].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[84] = m100Variables[6].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[85] = m100Variables[7].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[86] = m100Variables[8].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[87] = m100Variables[9].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[88] = m100Variables[10].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[89] = m100Variables[11].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[90] = m100Variables[12].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[91] = m100Variables[13].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[92] = m100Variables[14].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[93] = m100Variables[15].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[94] = m100Variables[16].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[95] = m100Variables[17].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[96] = m100Variables[18].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[97] = m100Variables[19].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[98] = m100Variables[20].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[99] = m100Variables[21].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[100] = m100Variables[22].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[101] = m100Variables[23].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);

            // Third round: start 101, count 24, filling SCHEDULE[102] to SCHEDULE[125] by the same
            // start + 1 + i rule.
            CreateAndRegisterVariables100(101, 24);
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[102] = m100Variables[0].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[103] = m100Variables[1].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[104] = m100Variables[2].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[105] = m100Variables[3].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[106] = m100Variables[4].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[107] = m100Variables[5].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[108] = m100Variables[6].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[109] = m100Variables[7].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[110] = m100Variables[8].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[111] = m100Variables[9].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[112] = m100Variables[10].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[113] = m100Variables[11].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[114] = m100Variables[12].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[115] = m100Variables[13].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[116] = m100Variables[14].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[117] = m100Variables[15].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[118] = m100Variables[16].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[119] = m100Variables[17].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[120] = m100Variables[18].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[121] = m100Variables[19].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[122] = m100Variables[20].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[123] = m100Variables[21].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[124] = m100Variables[22].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[125] = m100Variables[23].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);

            // Fourth round registers only 12 variables. Only m100Variables[0] to [11] are read,
            // landing in SCHEDULE[126] to SCHEDULE[137]. The four rounds together cover 24 + 24 +
            // 24 + 12 = 84 entries.
            CreateAndRegisterVariables100(125, 12);
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[126] = m100Variables[0].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[127] = m100Variables[1].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[128] = m100Variables[2].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[129] = m100Variables[3].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[130] = m100Variables[4].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[131] = m100Variables[5].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[132] = m100Variables[6].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[133] = m100Variables[7].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[134] = m100Variables[8].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[135] = m100Variables[9].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[136] = m100Variables[10].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            SCHEDULE[137] = m100Variables[11].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);

            // sortprogram is called while the lock is still held, once all 84 entries are in place
            // and before any of SCHEDULE is handed to the time-program window.
            sortprogram();

            // From here on nothing is locked. The setpoint round below registers and reads
            // m100Variables without the lock.
            Monitor.Exit(this);

            #endregion
            // programtype is set to "HeatCool", matching the two sets of setpoints assigned below,
            // three for heating and three for cooling.
            Grafy.FormTimeprogram.programtype = "HeatCool";



            // Fifth round: 9 variables from start 11. Only positions 3 to 8 are read, as three
            // heating setpoints followed by three cooling setpoints.
            CreateAndRegisterVariables100(11, 9);
            mDriver.UpdateItem(mStatusItem);

            // The cast to Int16 keeps the low 16 bits of the value (in the default unchecked
            // context), so register contents are treated as signed. Dividing by 100 gives two
            // decimal places. For example, 2150 becomes 21.5, and 65436 becomes Int16 -100 and
            // then -1.0.
            number = (Int16)m100Variables[3].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            Grafy.FormTimeprogram.daycomfortheatingtemp = System.Convert.ToDouble(number) / 100;
            number = (Int16)m100Variables[4].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            Grafy.FormTimeprogram.nightprecomfortheatingtemp = System.Convert.ToDouble(number) / 100;
            number = (Int16)m100Variables[5].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            Grafy.FormTimeprogram.depressioneconomyheatingtemp = System.Convert.ToDouble(number) / 100;

            // Cooling setpoints come from positions 6 to 8 and use the same signed 16-bit cast and
            // division by 100 as the heating ones.
            number = (Int16)m100Variables[6].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            Grafy.FormTimeprogram.daycomfortcoolingtemp = System.Convert.ToDouble(number) / 100;
            number = (Int16)m100Variables[7].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            Grafy.FormTimeprogram.nightprecomfortcoolingtemp = System.Convert.ToDouble(number) / 100;
            number = (Int16)m100Variables[8].GetInt64(ValueSelection.SV, out status, ValueTransformation.Calibrated);
            Grafy.FormTimeprogram.depressioneconomycoolingtemp = System.Convert.ToDouble(number) / 100;


            // These static fields are assigned before the form is constructed. Anything the new
            // form reads from them during construction already holds this module's address, the
            // "FC" module tag, the driver and the schedule.
            Grafy.FormTimeprogram.adresamodulubuffer = realadresamoduluFC010;
            Grafy.FormTimeprogram.module = "FC";
            Grafy.FormTimeprogram.mDriverBuffer = mDriver;
            // SCHEDULEBUFFER is assigned after sortprogram has run, so it refers to the schedule
            // as it stands after sorting.
            Grafy.FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;

            // Show opens the window non-modally, so the handler returns at once while the window
            // stays open. Each click of the menu item creates and shows another instance.
            Grafy.FormTimeprogram formais = new Grafy.FormTimeprogram();
            formais.Show();




        }



        #endregion
    }
}
