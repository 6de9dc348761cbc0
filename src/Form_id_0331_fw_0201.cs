/*
 * Handles the time-schedule menu command by reading schedule entries and heating and cooling
 * setpoints from the device through the Modbus driver, then opening a time-program window with
 * them. Under a monitor lock on the form, it reads four consecutive register ranges into the
 * shared SCHEDULE array and then calls sortprogram on the filled array. After releasing the lock,
 * it reads a nine-register range, converts six signed values by dividing them by 100, and stores
 * them in static fields of Grafy.FormTimeprogram. The driver, module address, module tag and
 * SCHEDULE are also handed over through static fields before a new FormTimeprogram is created and
 * shown.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class Form_id_0331_fw_0201 : System.Windows.Forms.Form
    {
        /// <summary>
        /// As a WinForms menu click handler this runs on the UI thread, so every driver update and
        /// read below happens synchronously before the window appears. The work runs in a fixed
        /// order: the locked schedule read, the unlocked setpoint read, then the hand-over of
        /// static fields and opening the window.
        /// </summary>
        private void timeScheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Monitor.Enter sits before the try, so the finally below only runs once the lock is
            // actually held. Any other code that locks on this form instance waits until the four
            // schedule blocks and sortprogram are done.
            Monitor.Enter(this);
            int lUserAddress;
            // Each block pairs a start address with a count of 16-bit registers, and the values
            // read land at SCHEDULE[address + 1 + i]. For example, address 53 with 24 registers
            // fills SCHEDULE[54] through SCHEDULE[77].
            lUserAddress = 53;
            int lLengthInShorts;
            lLengthInShorts = 24;
            RuntimeValueAttributes lValueAttributes1;
            try
            {
            // For every block the order is the same: create and register the range, call
            // UpdateItem on the status item, then read m100Variables. Moving the reads ahead of
            // these two calls would put them before this block's update.
            CreateAndRegisterVariables100(lUserAddress, lLengthInShorts);
            mDriver.UpdateItem(mStatusItem);
            // Reads index m100Variables from 0 up to the block length minus one, so the indices
            // here have to stay within the 24 registers requested above. lValueAttributes1 is
            // overwritten by every call.
            SCHEDULE[54] = m100Variables[0].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[55] = m100Variables[1].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[56] = m100Variables[2].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[57] = m100Variables[3].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[58] = m100Variables[4].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[59] = m100Variables[5].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[60] = m100Variables[6].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[61] = m100Variables[7].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[62] = m100Variables[8].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[63] = m100Variables[9].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[64] = m100Variables[10].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[65] = m100Variables[11].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[66] = m100Variables[12].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[67] = m100Variables[13].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[68] = m100Variables[14].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[69] = m100Variables[15].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[70] = m100Variables[16].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[71] = m100Variables[17].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[72] = m100Variables[18].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[73] = m100Variables[19].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[74] = m100Variables[20].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[75] = m100Variables[21].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[76] = m100Variables[22].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[77] = m100Variables[23].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            // The second block starts where the first one's SCHEDULE indices ended. Address 77
            // maps m100Variables[0] to SCHEDULE[78] and m100Variables[23] to SCHEDULE[101].
            lUserAddress = 77;
            lLengthInShorts = 24;
            CreateAndRegisterVariables100(lUserAddress, lLengthInShorts);
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[78] = m100Variables[0].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[79] = m100Variables[1].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[80] = m100Variables[2].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[81] = m100Variables[3].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[82] = m100Variables[4].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[83] = m100Variables[5].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[84] = m100Variables[6].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[85] = m100Variables[7].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[86] = m100Variables[8].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[87] = m100Variables[9].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[88] = m100Variables[10].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[89] = m100Variables[11].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[90] = m100Variables[12].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[91] = m100Variables[13].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[92] = m100Variables[14].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[93] = m100Variables[15].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[94] = m100Variables[16].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[95] = m100Variables[17].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[96] = m100Variables[18].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[97] = m100Variables[19].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[98] = m100Variables[20].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[99] = m100Variables[21].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[100] = m100Variables[22].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[101] = m100Variables[23].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            // The third block, at address 101 with 24 registers, fills SCHEDULE[102] through
            // SCHEDULE[125] by the same address + 1 + i mapping.
            lUserAddress = 101;
            lLengthInShorts = 24;
            CreateAndRegisterVariables100(lUserAddress, lLengthInShorts);
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[102] = m100Variables[0].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[103] = m100Variables[1].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[104] = m100Variables[2].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[105] = m100Variables[3].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[106] = m100Variables[4].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[107] = m100Variables[5].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[108] = m100Variables[6].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[109] = m100Variables[7].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[110] = m100Variables[8].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[111] = m100Variables[9].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[112] = m100Variables[10].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[113] = m100Variables[11].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[114] = m100Variables[12].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[115] = m100Variables[13].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[116] = m100Variables[14].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[117] = m100Variables[15].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[118] = m100Variables[16].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[119] = m100Variables[17].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[120] = m100Variables[18].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[121] = m100Variables[19].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[122] = m100Variables[20].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[123] = m100Variables[21].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[124] = m100Variables[22].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[125] = m100Variables[23].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            // The last block is half length: 12 registers from address 125 fill SCHEDULE[126]
            // through SCHEDULE[137]. That gives 24 + 24 + 24 + 12 = 84 entries from SCHEDULE[54]
            // to SCHEDULE[137]. Only m100Variables[0] to [11] are read here, matching the shorter
            // length.
            lUserAddress = 125;
            lLengthInShorts = 12;
            CreateAndRegisterVariables100(lUserAddress, lLengthInShorts);
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[126] = m100Variables[0].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[127] = m100Variables[1].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[128] = m100Variables[2].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[129] = m100Variables[3].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[130] = m100Variables[4].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[131] = m100Variables[5].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[132] = m100Variables[6].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[133] = m100Variables[7].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[134] = m100Variables[8].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[135] = m100Variables[9].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[136] = m100Variables[10].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            SCHEDULE[137] = m100Variables[11].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits);
            // sortprogram is called only after all 84 entries are in place and while the lock is
            // still held, so it works on the complete set read during this click.
            sortprogram();
            }
            finally
            {
                // If any read or sortprogram throws, this still releases the lock. The exception
                // then leaves the method, so the rest of the handler, including opening the
                // window, is skipped.
                Monitor.Exit(this);
            }
            // From here on the code runs outside the lock, including the further
            // CreateAndRegisterVariables100 call, the UpdateItem call and the reads of
            // m100Variables.
            Grafy.FormTimeprogram.programtype = "HeatCool";

            // This setpoint block covers nine registers from address 11. Only m100Variables[3] to
            // [8] are used below; indices 0 to 2 are not read in this method.
            lUserAddress = 11;
            lLengthInShorts = 9;
            CreateAndRegisterVariables100(lUserAddress, lLengthInShorts);
            mDriver.UpdateItem(mStatusItem);

            // Each setpoint goes through the same steps. The Int64 value is narrowed to Int16 so
            // the 16-bit register is taken as signed, widened back to Int64, converted to double
            // and divided by 100. For example, 2150 becomes 21.5, while 65036 (0xFE0C) narrows to
            // -500 and becomes -5.0. In an unchecked context the cast keeps only the low 16 bits
            // of larger values.
            Int64 NastDenniKomfortTopeni = (Int16) m100Variables[3].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits); //nastaveni denni komfortni teploty topeni
            Grafy.FormTimeprogram.daycomfortheatingtemp = Convert.ToDouble(NastDenniKomfortTopeni)/100; //nastaveni denni komfortni teploty topeni

            Int64 NastNocniPredkomfortTopeni = (Int16) m100Variables[4].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits); //nastaveni nocni predkomfortni teploty topeni
            Grafy.FormTimeprogram.nightprecomfortheatingtemp = Convert.ToDouble(NastNocniPredkomfortTopeni)/100; //nastaveni nocni predkomfortni teploty topeni

            Int64 NastVHEkonomTeplotuTopeni = (Int16) m100Variables[5].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits); //nastaveni VH ekonomicke teploty topeni
            Grafy.FormTimeprogram.depressioneconomyheatingtemp = Convert.ToDouble(NastVHEkonomTeplotuTopeni)/100; //nastaveni VH ekonomicke teploty topeni

            Int64 NastDenniKomfortTeplotuChlazeni = (Int16) m100Variables[6].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits); //nastaveni denni komfortni teploty chlazeni
            Grafy.FormTimeprogram.daycomfortcoolingtemp = Convert.ToDouble(NastDenniKomfortTeplotuChlazeni)/100; //nastaveni denni komfortni teploty chlazeni

            Int64 NastNocniPredkomfortTeplotuChlazeni = (Int16) m100Variables[7].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits); //nastaveni nocni predkomfortni teploty chlazeni
            Grafy.FormTimeprogram.nightprecomfortcoolingtemp = Convert.ToDouble(NastNocniPredkomfortTeplotuChlazeni)/100; //nastaveni nocni predkomfortni teploty chlazeni

            Int64 NastVHEkonomTeplotuChlazeni = (Int16) m100Variables[8].GetInt64(ValueSelection.Value, out lValueAttributes1, ValueTransformation.ConvertToEngineeringUnits); //nastaveni VH ekonomicke teploty chlazeni
            Grafy.FormTimeprogram.depressioneconomycoolingtemp = Convert.ToDouble(NastVHEkonomTeplotuChlazeni)/100; //nastaveni VH ekonomicke teploty chlazeni

            
            // The values for the time-program window go through static fields of
            // Grafy.FormTimeprogram. They are assigned before the new window is constructed below,
            // so they are in place when its constructor runs, and a later click overwrites them
            // for every instance.
            Grafy.FormTimeprogram.adresamodulubuffer = realadresamoduluUC200;
            Grafy.FormTimeprogram.module = "UC";
            Grafy.FormTimeprogram.mDriverBuffer = mDriver;
            // This assignment comes after sortprogram has run, so the window's schedule buffer is
            // handed over in the state left by the sort.
            Grafy.FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;
            Grafy.FormTimeprogram NoveOkno10 = new Grafy.FormTimeprogram();
            // Show opens the window without blocking, so the handler returns right away, and each
            // click creates a separate FormTimeprogram instance.
            NoveOkno10.Show();
        }
    }
}
