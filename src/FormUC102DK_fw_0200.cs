/*
 * Reads a time schedule and six comfort temperatures from a Modbus device, then opens a schedule
 * window with the results. One click handler takes two passes through the same steps: it calls
 * CreateAndRegisterVariables100 with a start and a count, calls mDriver.UpdateItem(mStatusItem),
 * and then copies values out of m100Variables. The schedule values go into the SCHEDULE array and
 * are sorted by sortprogram while the form is locked. The temperatures, the driver, the module
 * address and SCHEDULE are then placed in static members of Grafy.FormTimeprogram before a new
 * instance of that form is shown.
 */
using System;
using System.Windows.Forms;
using System.Data;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;

namespace Caldelio
{
    public partial class FormUC102DK_fw_0200 : Form
    {
        /// <summary>
        /// Handles the time schedule menu item and does all the reading on the calling UI thread,
        /// so the form stays unresponsive until every driver call below returns.
        /// </summary>
        private void timeScheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Locks on the form instance. The lock covers the four schedule blocks and sortprogram
            // only; the temperature reads and the form launch run after it is released.
            System.Threading.Monitor.Enter(this);

            // This receives the attributes of every GetInt64 call below and is overwritten by each
            // one; only the returned values are kept.
            RuntimeValueAttributes valueAttributes;
            // First block: start (12 * 4) + 5 = 53, count 24. Position i of m100Variables goes to
            // SCHEDULE[54 + i], so each SCHEDULE index is the start argument plus one plus the
            // position.
            CreateAndRegisterVariables100((12 * 4) + 5, 24);
            // Each block calls UpdateItem after registering and before reading. Every block reads
            // m100Variables from position 0 again, so a block's values are copied out before the
            // next block's CreateAndRegisterVariables100 call.
            mDriver.UpdateItem(mStatusItem);

            //1den
            SCHEDULE[54] = m100Variables[0].GetInt64(ValueSelection.Command, out valueAttributes);
            // The Command selection is read for every entry. GetInt64 returns a long, and it is
            // stored in SCHEDULE without the Int16 cast used for the temperatures below.
            SCHEDULE[55] = m100Variables[1].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[56] = m100Variables[2].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[57] = m100Variables[3].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[58] = m100Variables[4].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[59] = m100Variables[5].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[60] = m100Variables[6].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[61] = m100Variables[7].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[62] = m100Variables[8].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[63] = m100Variables[9].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[64] = m100Variables[10].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[65] = m100Variables[11].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[66] = m100Variables[12].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[67] = m100Variables[13].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[68] = m100Variables[14].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[69] = m100Variables[15].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[70] = m100Variables[16].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[71] = m100Variables[17].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[72] = m100Variables[18].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[73] = m100Variables[19].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[74] = m100Variables[20].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[75] = m100Variables[21].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[76] = m100Variables[22].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[77] = m100Variables[23].GetInt64(ValueSelection.Command, out valueAttributes);

            //2den
            CreateAndRegisterVariables100(((12 * 6) + 5), 24);
            // Second block: start (12 * 6) + 5 = 77, count 24, so positions 0 to 23 fill
            // SCHEDULE[78] to SCHEDULE[101] and keep the start-plus-one offset.
            mDriver.UpdateItem(mStatusItem);

            SCHEDULE[78] = m100Variables[0].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[79] = m100Variables[1].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[80] = m100Variables[2].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[81] = m100Variables[3].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[82] = m100Variables[4].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[83] = m100Variables[5].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[84] = m100Variables[6].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[85] = m100Variables[7].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[86] = m100Variables[8].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[87] = m100Variables[9].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[88] = m100Variables[10].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[89] = m100Variables[11].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[90] = m100Variables[12].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[91] = m100Variables[13].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[92] = m100Variables[14].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[93] = m100Variables[15].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[94] = m100Variables[16].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[95] = m100Variables[17].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[96] = m100Variables[18].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[97] = m100Variables[19].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[98] = m100Variables[20].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[99] = m100Variables[21].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[100] = m100Variables[22].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[101] = m100Variables[23].GetInt64(ValueSelection.Command, out valueAttributes);

            //3den
            CreateAndRegisterVariables100(((12 * 8) + 5), 24);
            // Third block: start (12 * 8) + 5 = 101, count 24, filling SCHEDULE[102] to
            // SCHEDULE[125].
            mDriver.UpdateItem(mStatusItem);

            SCHEDULE[102] = m100Variables[0].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[103] = m100Variables[1].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[104] = m100Variables[2].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[105] = m100Variables[3].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[106] = m100Variables[4].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[107] = m100Variables[5].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[108] = m100Variables[6].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[109] = m100Variables[7].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[110] = m100Variables[8].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[111] = m100Variables[9].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[112] = m100Variables[10].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[113] = m100Variables[11].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[114] = m100Variables[12].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[115] = m100Variables[13].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[116] = m100Variables[14].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[117] = m100Variables[15].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[118] = m100Variables[16].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[119] = m100Variables[17].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[120] = m100Variables[18].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[121] = m100Variables[19].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[122] = m100Variables[20].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[123] = m100Variables[21].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[124] = m100Variables[22].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[125] = m100Variables[23].GetInt64(ValueSelection.Command, out valueAttributes);

            //4den
            CreateAndRegisterVariables100(((12 * 10) + 5), 12);
            // Fourth block: start (12 * 10) + 5 = 125 with a count of only 12, so only positions 0
            // to 11 are read, filling SCHEDULE[126] to SCHEDULE[137]. The four blocks give 24 + 24
            // + 24 + 12 = 84 entries, from SCHEDULE[54] to SCHEDULE[137].
            mDriver.UpdateItem(mStatusItem);

            SCHEDULE[126] = m100Variables[0].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[127] = m100Variables[1].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[128] = m100Variables[2].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[129] = m100Variables[3].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[130] = m100Variables[4].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[131] = m100Variables[5].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[132] = m100Variables[6].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[133] = m100Variables[7].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[134] = m100Variables[8].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[135] = m100Variables[9].GetInt64(ValueSelection.Command, out valueAttributes);
            SCHEDULE[136] = m100Variables[10].GetInt64(ValueSelection.Command, out valueAttributes);
            // This is the last entry filled. SCHEDULE positions below 54 and above 137 are not
            // written by this handler.
            SCHEDULE[137] = m100Variables[11].GetInt64(ValueSelection.Command, out valueAttributes);

            // sortprogram runs on the 84 freshly loaded entries while the lock is still held,
            // before SCHEDULE is handed to the schedule form.
            sortprogram();
            System.Threading.Monitor.Exit(this);

            #region Čtení kompfortních teplot
            // The program type string is set before the temperatures are read, and all of these
            // static members are in place before the form is constructed.
            Grafy.FormTimeprogram.programtype = "HeatCool";
            // read variables
            CreateAndRegisterVariables100(11, 9);
            // update variables
            mDriver.UpdateItem(mStatusItem);

            // A separate read of 9 variables starting at 11. Positions 0 to 2 are registered but
            // not used here, and positions 3 to 8 supply the six temperatures.
            long daycomfortheatingtempBuffer = (Int16)m100Variables[3].GetInt64(ValueSelection.Command, out valueAttributes);
            // The Int16 cast keeps only the low 16 bits as a signed value, and dividing by 100
            // gives degrees with two decimals. For example, a raw 2150 becomes 21.5, and a raw
            // 65486 becomes -50 after the cast and then -0.5.
            Grafy.FormTimeprogram.daycomfortheatingtemp = Convert.ToDouble(daycomfortheatingtempBuffer) / 100;
            // Positions 3, 4 and 5 give the three heating levels in order: day comfort, night
            // precomfort, and depression economy.
            long nightprecomfortheatingtempBuffer = (Int16)m100Variables[4].GetInt64(ValueSelection.Command, out valueAttributes);
            Grafy.FormTimeprogram.nightprecomfortheatingtemp = Convert.ToDouble(nightprecomfortheatingtempBuffer) / 100;
            long depressioneconomyheatingtempBuffer = (Int16)m100Variables[5].GetInt64(ValueSelection.Command, out valueAttributes);
            Grafy.FormTimeprogram.depressioneconomyheatingtemp = Convert.ToDouble(depressioneconomyheatingtempBuffer) / 100;
            // Positions 6, 7 and 8 give the same three levels for cooling and use the same cast
            // and scaling as heating.
            long daycomfortcoolingtempBuffer = (Int16)m100Variables[6].GetInt64(ValueSelection.Command, out valueAttributes);
            Grafy.FormTimeprogram.daycomfortcoolingtemp = Convert.ToDouble(daycomfortcoolingtempBuffer) / 100;
            long nightprecomfortcoolingtempBuffer = (Int16)m100Variables[7].GetInt64(ValueSelection.Command, out valueAttributes);
            Grafy.FormTimeprogram.nightprecomfortcoolingtemp = Convert.ToDouble(nightprecomfortcoolingtempBuffer) / 100;
            long depressioneconomycoolingtempBuffer = (Int16)m100Variables[8].GetInt64(ValueSelection.Command, out valueAttributes);
            Grafy.FormTimeprogram.depressioneconomycoolingtemp = Convert.ToDouble(depressioneconomycoolingtempBuffer) / 100;
            #endregion Čtení kompfortních teplot

            // The module address, the module kind "UC" and the driver instance are passed through
            // static members, so the new form talks to the same driver this form uses.
            Grafy.FormTimeprogram.adresamodulubuffer = realadresamoduluUC200;
            Grafy.FormTimeprogram.module = "UC";
            Grafy.FormTimeprogram.mDriverBuffer = mDriver;
            // SCHEDULEBUFFER is given the SCHEDULE array that was just filled and sorted.
            Grafy.FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;
            // The form is created only after all the static members above are set. Each click sets
            // them again, so the latest click's values are the ones the members hold.
            Grafy.FormTimeprogram formTimeprogram = new Grafy.FormTimeprogram();
            // Show opens the form without waiting for it to close, so the handler returns at once
            // while the schedule window stays open.
            formTimeprogram.Show();
        }
    }
}
