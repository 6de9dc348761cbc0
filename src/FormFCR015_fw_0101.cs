/*
 * Handles a menu command that reads a device's time-schedule registers and six temperature
 * setpoints through the Modbus driver, then opens the time-program editor with them. While holding
 * a monitor lock on the form, it reads four consecutive register blocks of 24, 24, 24 and 12 words
 * into SCHEDULE entries 54 to 137. Each block is read the same way: register the variables, ask
 * the driver to update the status item, then copy the values out of m100Variables before the next
 * block reuses those slots. It then calls sortprogram on the filled entries and releases the lock.
 * Afterwards it reads six signed setpoints, each divided by 100, and passes them to static fields
 * of Grafy.FormTimeprogram. The module address, the driver and SCHEDULE go to that form's static
 * fields as well, and a new instance of the form is shown.
 */
namespace Caldelio
{
    using System;
    using System.Windows.Forms;
    using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
    using ESG.RcWare.SCADA.Runtime.Shared.Data;
    using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

    public partial class FormFCR015_fw_0101 : Form
    {
        /// <summary>
        /// The schedule reads and the later setpoint read at register 11 use the same m100Variables
        /// slots. The setpoint block therefore has to come after all schedule values have been
        /// copied out, not between schedule blocks.
        /// </summary>
        private void timeScheduleToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            //========================================================= ROZVRH - roztridit 
            //in the device will by programs created for DAYS of WEEK separatly
            System.Threading.Monitor.Enter(this);
            // The try/finally makes Monitor.Exit run even if a read or sortprogram throws, so the
            // lock on the form is not left held. The exception still propagates after the finally
            // block, so the setpoint reads and the editor form below are skipped in that case.
            try
            {

            //  Create 24 variables from register 53, and register them
            CreateAndRegisterVariables100(53, 24);

            //  Start updating the item
            mDriver.UpdateItem(this.mStatusItem);

            // Slot i of the block starting at register 53 goes to SCHEDULE[54 + i], one above the
            // start register plus i. For example, slot 0 goes to index 54 and slot 23 to index 77.
            // Values are read with UnsignedWordToInt64 and, unlike the setpoints below, get no
            // short cast, so they stay as unsigned word values. The discarded out value is
            // ignored.
            SCHEDULE[54] = this.m100Variables[0].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[55] = this.m100Variables[1].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[56] = this.m100Variables[2].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[57] = this.m100Variables[3].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[58] = this.m100Variables[4].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[59] = this.m100Variables[5].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[60] = this.m100Variables[6].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[61] = this.m100Variables[7].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[62] = this.m100Variables[8].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[63] = this.m100Variables[9].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[64] = this.m100Variables[10].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[65] = this.m100Variables[11].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[66] = this.m100Variables[12].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[67] = this.m100Variables[13].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[68] = this.m100Variables[14].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[69] = this.m100Variables[15].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[70] = this.m100Variables[16].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[71] = this.m100Variables[17].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[72] = this.m100Variables[18].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[73] = this.m100Variables[19].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[74] = this.m100Variables[20].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[75] = this.m100Variables[21].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[76] = this.m100Variables[22].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[77] = this.m100Variables[23].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);


            //nasledujue dny
            CreateAndRegisterVariables100(77, 24);

            //  Start updating the item
            mDriver.UpdateItem(this.mStatusItem);

            // The same mapping, shifted by 24: the block from register 77 fills SCHEDULE[78] to
            // SCHEDULE[101]. Each block's start register equals the last index written by the
            // previous block, so the indices continue with no gap or overlap. These reads must
            // follow the UpdateItem just above, because slots 0 to 23 now hold the new block.
            SCHEDULE[78] = this.m100Variables[0].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[79] = this.m100Variables[1].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[80] = this.m100Variables[2].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[81] = this.m100Variables[3].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[82] = this.m100Variables[4].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[83] = this.m100Variables[5].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[84] = this.m100Variables[6].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[85] = this.m100Variables[7].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[86] = this.m100Variables[8].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[87] = this.m100Variables[9].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[88] = this.m100Variables[10].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[89] = this.m100Variables[11].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[90] = this.m100Variables[12].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[91] = this.m100Variables[13].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[92] = this.m100Variables[14].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[93] = this.m100Variables[15].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[94] = this.m100Variables[16].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[95] = this.m100Variables[17].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[96] = this.m100Variables[18].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[97] = this.m100Variables[19].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[98] = this.m100Variables[20].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[99] = this.m100Variables[21].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[100] = this.m100Variables[22].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[101] = this.m100Variables[23].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);



            //nasledujue dny
            CreateAndRegisterVariables100(101, 24);

            //  Start updating the item
            mDriver.UpdateItem(this.mStatusItem);

            // The third 24-word block, from register 101, fills SCHEDULE[102] to SCHEDULE[125]. If
            // a block's start register or count changes without moving its target indices by the
            // same amount, every entry in that block is misaligned.
            SCHEDULE[102] = this.m100Variables[0].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[103] = this.m100Variables[1].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[104] = this.m100Variables[2].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[105] = this.m100Variables[3].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[106] = this.m100Variables[4].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[107] = this.m100Variables[5].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[108] = this.m100Variables[6].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[109] = this.m100Variables[7].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[110] = this.m100Variables[8].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[111] = this.m100Variables[9].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[112] = this.m100Variables[10].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[113] = this.m100Variables[11].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[114] = this.m100Variables[12].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[115] = this.m100Variables[13].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[116] = this.m100Variables[14].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[117] = this.m100Variables[15].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[118] = this.m100Variables[16].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[119] = this.m100Variables[17].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[120] = this.m100Variables[18].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[121] = this.m100Variables[19].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[122] = this.m100Variables[20].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[123] = this.m100Variables[21].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[124] = this.m100Variables[22].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[125] = this.m100Variables[23].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);




            //nasledujue dny - posledni 125
            CreateAndRegisterVariables100(125, 12);

            //  Start updating the item
            mDriver.UpdateItem(this.mStatusItem);

            // The last block has only 12 words, from register 125, filling SCHEDULE[126] to
            // SCHEDULE[137]. Only slots 0 to 11 are read. Across the four blocks, 24 + 24 + 24 +
            // 12 = 84 entries are filled, indices 54 through 137.
            SCHEDULE[126] = this.m100Variables[0].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[127] = this.m100Variables[1].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[128] = this.m100Variables[2].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[129] = this.m100Variables[3].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[130] = this.m100Variables[4].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[131] = this.m100Variables[5].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[132] = this.m100Variables[6].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[133] = this.m100Variables[7].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[134] = this.m100Variables[8].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[135] = this.m100Variables[9].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[136] = this.m100Variables[10].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);
            SCHEDULE[137] = this.m100Variables[11].GetInt64(ValueSelection.Value, out _, ValueTransformation.UnsignedWordToInt64);




            // sortprogram runs only after all 84 entries have been written and while the lock is
            // still held. It therefore sees a fully refreshed SCHEDULE rather than one that is
            // partly refreshed.
            sortprogram();


            }
            finally
            {
            // Releases the lock taken at the start of the method. The setpoint reads and the
            // hand-off to the editor below run outside it.
            System.Threading.Monitor.Exit(this);
            }


            //---------------------------TIMEPROGRAM---------------------

            //DAY COMFORTTEMP HEATING
            Grafy.FormTimeprogram.programtype = "HeatCool";

            //---------------------------timeprogram
            //get other setpoints

            CreateAndRegisterVariables100(11, 9);

            //  Start updating the item
            mDriver.UpdateItem(this.mStatusItem);

            //HOLDING comfortheatingsetpoint
            var HOLDING_comfortheatingsetpoint = (long)(short)((this.m100Variables[3].GetInt64(ValueSelection.Value, out _,
                                                ValueTransformation.UnsignedWordToInt64)) * (1));
            // The raw word is cast to short and back to long, so values above 32767 become
            // negative. The result is then divided by 100. For example, raw 2150 gives 21.5, and
            // raw 65436 becomes -100 and then -1.0. The multiplication by 1 does not change the
            // value. Of the nine slots read from register 11, only slots 3 to 8 are used here.
            Grafy.FormTimeprogram.daycomfortheatingtemp = Convert.ToDouble(HOLDING_comfortheatingsetpoint) / 100;

            //HOLDING precomfortsetpoint
            var HOLDING_precomfortsetpoint = (long)(short)((this.m100Variables[4].GetInt64(ValueSelection.Value, out _,
                                                ValueTransformation.UnsignedWordToInt64)) * (1));
            // Slot 4 uses the same signed conversion, divided by 100. A value read as 1800 becomes
            // 18.0.
            Grafy.FormTimeprogram.nightprecomfortheatingtemp = Convert.ToDouble(HOLDING_precomfortsetpoint) / 100;

            //HOLDING economysetpoint
            var HOLDING_economysetpoint = (long)(short)((this.m100Variables[5].GetInt64(ValueSelection.Value, out _,
                                                ValueTransformation.UnsignedWordToInt64)) * (1));
            // Slot 5 is converted the same way, so a raw 65336 becomes -200 and then -2.0.
            Grafy.FormTimeprogram.depressioneconomyheatingtemp = Convert.ToDouble(HOLDING_economysetpoint) / 100;

            //HOLDING comfortcoolingsetpoint
            var HOLDING_comfortcoolingsetpoint = (long)(short)((this.m100Variables[6].GetInt64(ValueSelection.Value, out _,
                                                ValueTransformation.UnsignedWordToInt64)) * (1));
            // The cooling setpoints in slots 6 to 8 go through the same short cast and division by
            // 100 as the heating setpoints in slots 3 to 5. Changing the scale in one place
            // without the others makes the two groups inconsistent.
            Grafy.FormTimeprogram.daycomfortcoolingtemp = Convert.ToDouble(HOLDING_comfortcoolingsetpoint) / 100;

            //HOLDING cooling precomfortsetpoint
            var HOLDING_coolingprecomfortsetpoint = (long)(short)((this.m100Variables[7].GetInt64(ValueSelection.Value, out _,
                                                ValueTransformation.UnsignedWordToInt64)) * (1));
            // Slot 7 feeds the cooling counterpart of the precomfort value read from slot 4.
            Grafy.FormTimeprogram.nightprecomfortcoolingtemp = Convert.ToDouble(HOLDING_coolingprecomfortsetpoint) / 100;

            //HOLDING cooling economysetpoint
            var HOLDING_coolingsetpoint = (long)(short)((this.m100Variables[8].GetInt64(ValueSelection.Value, out _,
                                                ValueTransformation.UnsignedWordToInt64)) * (1));
            // Slot 8 is the last slot used from the nine-slot block.
            Grafy.FormTimeprogram.depressioneconomycoolingtemp = Convert.ToDouble(HOLDING_coolingsetpoint) / 100;


            // These are static fields of Grafy.FormTimeprogram, so the values are set on the type,
            // not on the instance created below. They must be assigned before that form is
            // constructed and shown, and each click of this menu item overwrites them.
            Grafy.FormTimeprogram.adresamodulubuffer = realadresamoduluFC015;
            Grafy.FormTimeprogram.module = "FC";
            Grafy.FormTimeprogram.mDriverBuffer = mDriver;
            // The editor receives SCHEDULE as it stands after sortprogram, including entries 54 to
            // 137 read above.
            Grafy.FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;
            //open program dialog
            //---------------------------------------------
            Grafy.FormTimeprogram formTimeprogram = new Grafy.FormTimeprogram();
            // Show opens the editor modelessly and returns at once, so this handler finishes while
            // the editor stays open. The form is not disposed here.
            formTimeprogram.Show();
        }
    }
}
