/*
 * Handles a menu click that reads a controller's time-program table and its temperature setpoints
 * through the driver, then opens a time-program editor with them. While holding a lock on the
 * form, it registers four consecutive blocks of variables with CreateAndRegisterVariables100 and
 * asks mDriver to update mStatusItem after each one. It then copies the raw 64-bit values from
 * m100Variables into SCHEDULE slots 54 to 137 and calls sortprogram. After releasing the lock it
 * reads six signed setpoints the same way and scales them down by 100. It passes these, the module
 * address, mDriver and SCHEDULE to static fields of Grafy.FormTimeprogram, all set before that
 * form is constructed and shown.
 */
using System;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio
{
    public partial class FormFCR013_fw_0104 : Form
    {
        /// <summary>
        /// Fills SCHEDULE and the editor's static inputs, then opens the editor. Every block is
        /// read from m100Variables starting at index 0, so each group of copies depends on
        /// m100Variables holding the block registered just before it. Each block's values must
        /// therefore be copied out before the next CreateAndRegisterVariables100 call.
        /// </summary>
        private void timeScheduleToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Holds the form's monitor across all four block reads and sortprogram, so another
            // thread that also locks this form cannot interleave its own register reads with
            // these. The setpoint reads further down run after this lock is released.
            Monitor.Enter(this);

            // Časový program Topný provoz od 54  do 77
            CreateAndRegisterVariables100(53, 24);
            // Runs after the block of 24 variables starting at 53 has been registered and before
            // any value is read. The copies below take each variable's CommunicationValue in raw
            // form, so they see what this update brought in for the new block.
            mDriver.UpdateItem(mStatusItem);

            // attribs is a shared out target for every read in this method. Its contents are never
            // examined here, so only the returned numbers matter.
            RuntimeValueAttributes attribs;

            // Block values land one slot above the start argument plus their index:
            // m100Variables[i] goes to SCHEDULE[53 + 1 + i], so index 0 fills 54 and index 23
            // fills 77. The same plus-one shift holds for each later block.
            SCHEDULE[54] = m100Variables[0].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[55] = m100Variables[1].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[56] = m100Variables[2].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[57] = m100Variables[3].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[58] = m100Variables[4].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[59] = m100Variables[5].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[60] = m100Variables[6].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[61] = m100Variables[7].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[62] = m100Variables[8].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[63] = m100Variables[9].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[64] = m100Variables[10].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[65] = m100Variables[11].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[66] = m100Variables[12].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[67] = m100Variables[13].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[68] = m100Variables[14].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[69] = m100Variables[15].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[70] = m100Variables[16].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[71] = m100Variables[17].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[72] = m100Variables[18].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[73] = m100Variables[19].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[74] = m100Variables[20].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[75] = m100Variables[21].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[76] = m100Variables[22].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[77] = m100Variables[23].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);

            // Časový program Topný provoz od 78 do 101
            CreateAndRegisterVariables100(77, 24);
            // Second block, start 77 and count 24: indices 0 to 23 map to SCHEDULE[78] through
            // SCHEDULE[101]. This continues straight after the first block, with no gap and no
            // overlap.
            mDriver.UpdateItem(mStatusItem);

            SCHEDULE[78] = m100Variables[0].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[79] = m100Variables[1].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[80] = m100Variables[2].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[81] = m100Variables[3].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[82] = m100Variables[4].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[83] = m100Variables[5].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[84] = m100Variables[6].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[85] = m100Variables[7].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[86] = m100Variables[8].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[87] = m100Variables[9].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[88] = m100Variables[10].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[89] = m100Variables[11].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[90] = m100Variables[12].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[91] = m100Variables[13].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[92] = m100Variables[14].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[93] = m100Variables[15].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[94] = m100Variables[16].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[95] = m100Variables[17].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[96] = m100Variables[18].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[97] = m100Variables[19].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[98] = m100Variables[20].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[99] = m100Variables[21].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[100] = m100Variables[22].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[101] = m100Variables[23].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);

            // Časový program Topný provoz od 102 do 125
            CreateAndRegisterVariables100(101, 24);
            // Third block, start 101 and count 24: indices 0 to 23 fill SCHEDULE[102] through
            // SCHEDULE[125].
            mDriver.UpdateItem(mStatusItem);

            SCHEDULE[102] = m100Variables[0].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[103] = m100Variables[1].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[104] = m100Variables[2].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[105] = m100Variables[3].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[106] = m100Variables[4].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[107] = m100Variables[5].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[108] = m100Variables[6].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[109] = m100Variables[7].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[110] = m100Variables[8].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[111] = m100Variables[9].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[112] = m100Variables[10].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[113] = m100Variables[11].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[114] = m100Variables[12].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[115] = m100Variables[13].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[116] = m100Variables[14].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[117] = m100Variables[15].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[118] = m100Variables[16].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[119] = m100Variables[17].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[120] = m100Variables[18].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[121] = m100Variables[19].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[122] = m100Variables[20].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[123] = m100Variables[21].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[124] = m100Variables[22].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[125] = m100Variables[23].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);

            // Časový program Topný provoz od 126 do 137
            CreateAndRegisterVariables100(125, 12);
            // The last block has only 12 entries starting at 125, so only indices 0 to 11 are
            // read, filling SCHEDULE[126] through SCHEDULE[137]. Altogether the four blocks give
            // 24 + 24 + 24 + 12 = 84 contiguous slots, from 54 to 137.
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[126] = m100Variables[0].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[127] = m100Variables[1].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[128] = m100Variables[2].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[129] = m100Variables[3].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[130] = m100Variables[4].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[131] = m100Variables[5].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[132] = m100Variables[6].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[133] = m100Variables[7].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[134] = m100Variables[8].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[135] = m100Variables[9].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[136] = m100Variables[10].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            SCHEDULE[137] = m100Variables[11].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);

            // Called once every slot from 54 to 137 has been filled and while the lock is still
            // held, so it works on the complete table read in this click.
            sortprogram();

            // Released before the setpoint block is read and before the editor form is created.
            // None of the steps below hold the form's monitor.
            Monitor.Exit(this);

            // The editor receives its program type as the literal HeatCool, set as a static field
            // before the form is created below.
            Grafy.FormTimeprogram.programtype = "HeatCool";

            // Setpoints
            CreateAndRegisterVariables100(11, 9);
            // A separate block of 9 variables starting at 11 holds the setpoints. Only indices 3
            // to 8 are read, in the order day, night and depression for heating, then the same
            // three for cooling. Indices 0 to 2 are registered but not read.
            mDriver.UpdateItem(mStatusItem);
            // Casting to short keeps only the low 16 bits and reads them as signed, so a raw 65036
            // becomes -500. The result is then widened back to long, which keeps the sign.
            long dayHeating = (short)m100Variables[3].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            // Dividing by 100 turns hundredths into whole units with decimals: a raw 2150 gives
            // 21.5, and the -500 above gives -5.0. The other five setpoints use the same cast and
            // the same scale.
            Grafy.FormTimeprogram.daycomfortheatingtemp = Convert.ToDouble(dayHeating)/100;
            long nightHeating = (short)m100Variables[4].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            Grafy.FormTimeprogram.nightprecomfortheatingtemp = Convert.ToDouble(nightHeating) / 100;
            long depressionHeating = (short)m100Variables[5].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            Grafy.FormTimeprogram.depressioneconomyheatingtemp = Convert.ToDouble(depressionHeating) / 100;
            long dayCooling = (short)m100Variables[6].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            Grafy.FormTimeprogram.daycomfortcoolingtemp = Convert.ToDouble(dayCooling) / 100;
            long nightCooling = (short)m100Variables[7].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            Grafy.FormTimeprogram.nightprecomfortcoolingtemp = Convert.ToDouble(nightCooling) / 100;
            long depressionCooling = (short)m100Variables[8].GetInt64(ValueSelection.CommunicationValue, out attribs,
                ValueTransformation.Raw);
            Grafy.FormTimeprogram.depressioneconomycoolingtemp = Convert.ToDouble(depressionCooling) / 100;

            // The module address, the module tag FC, the driver and the schedule table all go into
            // static fields of the editor. The editor is constructed with no arguments, so these
            // fields are how it receives them.
            Grafy.FormTimeprogram.adresamodulubuffer = realadresamoduluFC010;
            Grafy.FormTimeprogram.module = "FC";
            // The editor is handed the same mDriver object that was used for all the reads above,
            // not a separate driver.
            Grafy.FormTimeprogram.mDriverBuffer = mDriver;
            // Assigned after sortprogram has run, so the table the editor receives already holds
            // the sorted slots 54 to 137 read in this click.
            Grafy.FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;

            // A new editor instance is created on every click, after all of its static fields have
            // been set above.
            Grafy.FormTimeprogram PS = new Grafy.FormTimeprogram();
            // Show opens the editor without blocking, so this handler returns at once while the
            // editor stays open.
            PS.Show();
        }
    }
}
