/*
 * Implements the handler that loads a heating and cooling time schedule and opens a window to edit
 * it. While holding a lock on the form, it reads four consecutive blocks of 64-bit values through
 * the Modbus driver into the SCHEDULE array at indices 54 to 137, then calls sortprogram. After
 * releasing the lock, it reads six signed setpoints, scaled by one hundred, from a separate block.
 * It then passes the setpoints, the module address, the driver and SCHEDULE to static fields of
 * Grafy.FormTimeprogram and shows a new instance of that form.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using System.Threading;


using System.Data;



namespace Caldelio
{
    public partial class Form_id_0332_fw_0201 : Form
    {
        /// <summary>
        /// Every read follows the same three steps: CreateAndRegisterVariables100(start, count)
        /// prepares the block, mDriver.UpdateItem(mStatusItem) refreshes it, and
        /// m100Variables[0..count-1] is copied out. For example, (53, 24) fills SCHEDULE[54]
        /// through SCHEDULE[77]. If anything throws inside the locked section, the lock is
        /// released, the exception propagates and the time program form never opens.
        /// </summary>
        private void timeScheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Receives the attributes from every GetInt64 call and is overwritten on each read, so
            // it only ever holds the attributes of the last value read.
            RuntimeValueAttributes runtimeValueAttributes;
            // Locks on the form instance, so any other code that locks the same form waits until
            // the schedule blocks are read and sorted. Monitor is reentrant, so a nested lock on
            // the same thread does not block. Enter comes before the try, so the finally only
            // releases a lock that was actually taken.
            Monitor.Enter(this);
            // Each of the four regions below repeats the same pattern with a different start and
            // count. The destination index is always start + 1 + i, so consecutive regions join
            // without gaps or overlap: 54–77, 78–101, 102–125, then 126–137.
            try
            {
            #region SCHEDULE1Z3
            //SCHEDULE1Z3(1.den)
            CreateAndRegisterVariables100(53, 24);
            // Refreshes the driver's status item after the block is set up and before any of its
            // values are read, so the reads below see values fetched for this block.
            mDriver.UpdateItem(mStatusItem);
            // Reads the current value with no transformation and stores the whole 64-bit result.
            // Unlike the setpoints further down, these values are not cut to 16 bits or scaled.
            SCHEDULE[54] = m100Variables[0].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[55] = m100Variables[1].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[56] = m100Variables[2].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[57] = m100Variables[3].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[58] = m100Variables[4].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[59] = m100Variables[5].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[60] = m100Variables[6].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[61] = m100Variables[7].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[62] = m100Variables[8].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[63] = m100Variables[9].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[64] = m100Variables[10].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[65] = m100Variables[11].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[66] = m100Variables[12].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[67] = m100Variables[13].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[68] = m100Variables[14].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[69] = m100Variables[15].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[70] = m100Variables[16].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[71] = m100Variables[17].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[72] = m100Variables[18].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[73] = m100Variables[19].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[74] = m100Variables[20].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[75] = m100Variables[21].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[76] = m100Variables[22].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[77] = m100Variables[23].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            #endregion
            #region SCHEDULE456
            //SCHEDULE456(2.den)

            
            CreateAndRegisterVariables100(77, 24);
            // The second block starts at 77, which is where the first ended (53 + 24). Its values
            // go to SCHEDULE[78..101]. m100Variables is read again from index 0, so these reads
            // must come after this CreateAndRegisterVariables100 call and before the next one.
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[78] = m100Variables[0].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[79] = m100Variables[1].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[80] = m100Variables[2].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[81] = m100Variables[3].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[82] = m100Variables[4].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[83] = m100Variables[5].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[84] = m100Variables[6].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[85] = m100Variables[7].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[86] = m100Variables[8].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[87] = m100Variables[9].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[88] = m100Variables[10].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[89] = m100Variables[11].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[90] = m100Variables[12].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[91] = m100Variables[13].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[92] = m100Variables[14].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[93] = m100Variables[15].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[94] = m100Variables[16].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[95] = m100Variables[17].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[96] = m100Variables[18].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[97] = m100Variables[19].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[98] = m100Variables[20].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[99] = m100Variables[21].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[100] = m100Variables[22].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[101] = m100Variables[23].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            #endregion
            #region SCHEDULE789
            //SCHEDULE789(3.den)
            CreateAndRegisterVariables100(101, 24);
            // The third block: start 101, count 24, stored in SCHEDULE[102..125].
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[102] = m100Variables[0].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[103] = m100Variables[1].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[104] = m100Variables[2].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[105] = m100Variables[3].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[106] = m100Variables[4].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[107] = m100Variables[5].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[108] = m100Variables[6].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[109] = m100Variables[7].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[110] = m100Variables[8].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[111] = m100Variables[9].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[112] = m100Variables[10].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[113] = m100Variables[11].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[114] = m100Variables[12].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[115] = m100Variables[13].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[116] = m100Variables[14].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[117] = m100Variables[15].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[118] = m100Variables[16].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[119] = m100Variables[17].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[120] = m100Variables[18].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[121] = m100Variables[19].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[122] = m100Variables[20].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[123] = m100Variables[21].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[124] = m100Variables[22].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[125] = m100Variables[23].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            #endregion
            #region SCHEDULE456DV

            
            // The last schedule block reads only 12 values, m100Variables[0..11], into
            // SCHEDULE[126..137]. Indices 12 and above are not read here. That makes 84 schedule
            // entries in total across the four regions.
            CreateAndRegisterVariables100(125, 12);
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[126] = m100Variables[0].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[127] = m100Variables[1].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[128] = m100Variables[2].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[129] = m100Variables[3].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[130] = m100Variables[4].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[131] = m100Variables[5].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[132] = m100Variables[6].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[133] = m100Variables[7].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[134] = m100Variables[8].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[135] = m100Variables[9].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[136] = m100Variables[10].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            SCHEDULE[137] = m100Variables[11].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
          #endregion

            // Called only after all four blocks are stored in SCHEDULE and while the lock is still
            // held, so it sees a fully loaded schedule from this click.
            sortprogram();
            }
            finally
            {
            // Runs on both the normal and the exception path. Without it, a failed read would
            // leave the form locked for every later caller.
            Monitor.Exit(this);
            }
            //******** samostatne nacitanie supalok
            Grafy.FormTimeprogram.programtype = "HeatCool";
            // A block of 9 values starting at 11. Only m100Variables[3] through [8] are used
            // below, as three heating and three cooling setpoints. programtype is assigned first,
            // as a plain static field of FormTimeprogram.
            CreateAndRegisterVariables100(11, 9);
            mDriver.UpdateItem(mStatusItem);
            // Casting to Int16 keeps only the low 16 bits and reads them as a signed value. A raw
            // 65036 becomes -500, while 2150 stays 2150. The result is then widened back to long.
            long heatDay = (Int16)m100Variables[3].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            // Dividing by 100 turns the stored integer into a value with two decimals. For
            // example, 2150 becomes 21.5 and -500 becomes -5.0. Each value is converted to double
            // before dividing, so fractions are kept rather than truncated.
            Grafy.FormTimeprogram.daycomfortheatingtemp = Convert.ToDouble(heatDay) / 100;
            long heatNight = (Int16)m100Variables[4].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            Grafy.FormTimeprogram.nightprecomfortheatingtemp = Convert.ToDouble(heatNight) / 100;
            long heatEconomy = (Int16)m100Variables[5].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            Grafy.FormTimeprogram.depressioneconomyheatingtemp = Convert.ToDouble(heatEconomy) / 100;
            // The three cooling values come from m100Variables[6], [7] and [8] and go through the
            // same Int16 cast and division by 100 as the heating values from [3], [4] and [5].
            long coolDay = (Int16)m100Variables[6].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            Grafy.FormTimeprogram.daycomfortcoolingtemp = Convert.ToDouble(coolDay) / 100;
            long coolNight = (Int16)m100Variables[7].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            Grafy.FormTimeprogram.nightprecomfortcoolingtemp = Convert.ToDouble(coolNight) / 100;
            long coolEconomy = (Int16)m100Variables[8].GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.None);
            Grafy.FormTimeprogram.depressioneconomycoolingtemp = Convert.ToDouble(coolEconomy) / 100;
            //******** samostatne nacitanie supalok
            Grafy.FormTimeprogram.adresamodulubuffer = realadresamoduluUC200;
            Grafy.FormTimeprogram.module = "UC";
            // Gives the new form the same driver object this form uses, so it works through the
            // same mDriver instance.
            Grafy.FormTimeprogram.mDriverBuffer = mDriver;
            // Assigns this form's SCHEDULE to the target's static buffer. At this point indices
            // 54–137 hold the values read above and sortprogram has already run on them.
            Grafy.FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;
            // All static fields are assigned before the instance is created, so the new form finds
            // them already set whenever it reads them, including during construction.
            Grafy.FormTimeprogram pozadavek = new Grafy.FormTimeprogram();
            // Show opens the window modelessly and returns at once, so the handler ends while the
            // time program form stays open. Each click creates and shows another instance.
            pozadavek.Show();
        }//konec formtimepr
    }//konec classy
}//konec oboru
