/*
 * Loads a controller's time schedule and its heating and cooling setpoints through the Modbus
 * driver, then opens the time-program window with them. The click handler locks the form, reads
 * four register blocks into SCHEDULE slots 54 through 137, sorts them and unlocks. It then reads
 * one more block, and six of its entries become temperatures: each is taken as a signed 16-bit
 * value and divided by 100. Those temperatures, the driver, the module address and SCHEDULE go
 * into static fields of Grafy.FormTimeprogram before a new instance of that form is shown.
 */
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared;
using System.Runtime;
using System.Threading;
using Display_V2;
namespace Caldelio
{
    public partial class FormUC200_fw_0200 : Form
    {
        /// <summary>
        /// Every read below follows one order. CreateAndRegisterVariables100 sets up a block, then
        /// mDriver.UpdateItem(mStatusItem) runs, and only then are m100Variables read with
        /// CurrentValue. A block's values are therefore never read before its update call.
        /// </summary>
        private void timeScheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
           // Holds the form's monitor while SCHEDULE is filled and sorted, so other code locking
           // the same form object waits until the whole schedule is loaded; the lock is released
           // right after sortprogram.
           Monitor.Enter(this);

            //body casového programu
            for (;;)
            {
                // The first argument is the slot just before the first one filled, so slot = first
                // argument + 1 + variable index. For example, block (53, 24) sends
                // m100Variables[0] to SCHEDULE[54] and m100Variables[23] to SCHEDULE[77]. The
                // second argument matches how many entries are read afterwards.
                CreateAndRegisterVariables100(53, (byte)24);
                // Runs after the block is set up and before any value is taken; the CurrentValue
                // reads below depend on this order.
                mDriver.UpdateItem(mStatusItem);

                // GetInt64 gives each value as a long. Each attribute output needs its own name
                // because all of them are declared in the same method scope.
                SCHEDULE[54] = m100Variables[0].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr);
                SCHEDULE[55] = m100Variables[1].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr1);
                SCHEDULE[56] = m100Variables[2].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr2);
                SCHEDULE[57] = m100Variables[3].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr3);
                SCHEDULE[58] = m100Variables[4].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr4);
                SCHEDULE[59] = m100Variables[5].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr5);
                SCHEDULE[60] = m100Variables[6].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr6);
                SCHEDULE[61] = m100Variables[7].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr7);
                SCHEDULE[62] = m100Variables[8].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr8);
                SCHEDULE[63] = m100Variables[9].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr9);
                SCHEDULE[64] = m100Variables[10].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr10);
                SCHEDULE[65] = m100Variables[11].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr11);
                SCHEDULE[66] = m100Variables[12].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr12);
                SCHEDULE[67] = m100Variables[13].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr13);
                SCHEDULE[68] = m100Variables[14].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr14);
                SCHEDULE[69] = m100Variables[15].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr15);
                SCHEDULE[70] = m100Variables[16].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr16);
                SCHEDULE[71] = m100Variables[17].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr17);
                SCHEDULE[72] = m100Variables[18].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr18);
                SCHEDULE[73] = m100Variables[19].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr19);
                SCHEDULE[74] = m100Variables[20].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr20);
                SCHEDULE[75] = m100Variables[21].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr21);
                SCHEDULE[76] = m100Variables[22].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr22);
                SCHEDULE[77] = m100Variables[23].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr23);

                // The second block continues right after the first: (77, 24) fills SCHEDULE[78]
                // through SCHEDULE[101]. The same m100Variables positions are read again for the
                // new block, so the earlier block's values are copied into SCHEDULE before this
                // call.
                CreateAndRegisterVariables100(77, (byte)24);
                mDriver.UpdateItem(mStatusItem);

                SCHEDULE[78] = m100Variables[0].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr24);
                SCHEDULE[79] = m100Variables[1].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr25);
                SCHEDULE[80] = m100Variables[2].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr26);
                SCHEDULE[81] = m100Variables[3].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr27);
                SCHEDULE[82] = m100Variables[4].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr28);
                SCHEDULE[83] = m100Variables[5].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr29);
                SCHEDULE[84] = m100Variables[6].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr30);
                SCHEDULE[85] = m100Variables[7].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr31);
                SCHEDULE[86] = m100Variables[8].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr32);
                SCHEDULE[87] = m100Variables[9].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr33);
                SCHEDULE[88] = m100Variables[10].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr34);
                SCHEDULE[89] = m100Variables[11].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr35);
                SCHEDULE[90] = m100Variables[12].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr36);
                SCHEDULE[91] = m100Variables[13].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr37);
                SCHEDULE[92] = m100Variables[14].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr38);
                SCHEDULE[93] = m100Variables[15].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr39);
                SCHEDULE[94] = m100Variables[16].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr40);
                SCHEDULE[95] = m100Variables[17].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr41);
                SCHEDULE[96] = m100Variables[18].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr42);
                SCHEDULE[97] = m100Variables[19].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr43);
                SCHEDULE[98] = m100Variables[20].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr44);
                SCHEDULE[99] = m100Variables[21].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr45);
                SCHEDULE[100] = m100Variables[22].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr46);
                SCHEDULE[101] = m100Variables[23].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr47);

                // The third block, (101, 24), fills SCHEDULE[102] from m100Variables[0] through
                // SCHEDULE[125] from m100Variables[23].
                CreateAndRegisterVariables100(101, (byte)24);
                mDriver.UpdateItem(mStatusItem);

                SCHEDULE[102] = m100Variables[0].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr56);
                SCHEDULE[103] = m100Variables[1].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr57);
                SCHEDULE[104] = m100Variables[2].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr58);
                SCHEDULE[105] = m100Variables[3].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr59);
                SCHEDULE[106] = m100Variables[4].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr60);
                SCHEDULE[107] = m100Variables[5].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr61);
                SCHEDULE[108] = m100Variables[6].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr62);
                SCHEDULE[109] = m100Variables[7].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr63);
                SCHEDULE[110] = m100Variables[8].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr64);
                SCHEDULE[111] = m100Variables[9].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr65);
                SCHEDULE[112] = m100Variables[10].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr66);
                SCHEDULE[113] = m100Variables[11].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr67);
                SCHEDULE[114] = m100Variables[12].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr68);
                SCHEDULE[115] = m100Variables[13].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr69);
                SCHEDULE[116] = m100Variables[14].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr70);
                SCHEDULE[117] = m100Variables[15].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr71);
                SCHEDULE[118] = m100Variables[16].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr72);
                SCHEDULE[119] = m100Variables[17].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr73);
                SCHEDULE[120] = m100Variables[18].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr74);
                SCHEDULE[121] = m100Variables[19].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr75);
                SCHEDULE[122] = m100Variables[20].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr76);
                SCHEDULE[123] = m100Variables[21].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr77);
                SCHEDULE[124] = m100Variables[22].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr78);
                SCHEDULE[125] = m100Variables[23].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr79);

                // The last block is half size. (125, 12) fills only SCHEDULE[126] through
                // SCHEDULE[137], and only m100Variables[0] to [11] are read. That brings the total
                // to 24 + 24 + 24 + 12 = 84 slots, 54 through 137.
                CreateAndRegisterVariables100(125, (byte)12);
                mDriver.UpdateItem(mStatusItem);

                SCHEDULE[126] = m100Variables[0].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr80);
                SCHEDULE[127] = m100Variables[1].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr81);
                SCHEDULE[128] = m100Variables[2].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr82);
                SCHEDULE[129] = m100Variables[3].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr83);
                SCHEDULE[130] = m100Variables[4].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr84);
                SCHEDULE[131] = m100Variables[5].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr85);
                SCHEDULE[132] = m100Variables[6].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr86);
                SCHEDULE[133] = m100Variables[7].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr87);
                SCHEDULE[134] = m100Variables[8].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr88);
                SCHEDULE[135] = m100Variables[9].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr89);
                SCHEDULE[136] = m100Variables[10].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr90);
                SCHEDULE[137] = m100Variables[11].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr91);

                // The loop body runs exactly once; break leaves it with all 84 schedule slots
                // filled.
                break;
            }
            // Sorting runs only after every slot is loaded, and while the lock is still held.
            sortprogram();
            // Releasing the lock here means the setpoint reads and window setup below run outside
            // it.
            Monitor.Exit(this);
            // These static settings on FormTimeprogram are all assigned before the instance is
            // created at the end of this method.
            Grafy.FormTimeprogram.programtype = "HeatCool";
            for (;;)
            {
                // Nine entries are set up in this block, but only m100Variables[3] through [8] are
                // used: three heating values and then three cooling values, in the order day
                // comfort, night precomfort, depression economy.
                CreateAndRegisterVariables100(11, (byte)9);
                mDriver.UpdateItem(mStatusItem);

                // Each of the six setpoints takes the same three steps: read as long, narrow to
                // short, then scale to a double.
                long m_PREBUFFER139 = m100Variables[3].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr48);
                // In the default unchecked context the cast keeps the low 16 bits as a signed
                // short. So a raw 65486 becomes -50, while 2150 stays 2150.
                short m_BUFFER139 = (short)m_PREBUFFER139;
                // Dividing by 100 gives two decimal places. A raw 2150 becomes 21.5, and -50
                // becomes -0.5.
                Grafy.FormTimeprogram.daycomfortheatingtemp = Convert.ToDouble(m_BUFFER139) / 100;
                long m_PREBUFFER143 = m100Variables[4].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr49);
                short m_BUFFER143 = (short)m_PREBUFFER143;
                Grafy.FormTimeprogram.nightprecomfortheatingtemp = Convert.ToDouble(m_BUFFER143) / 100;
                long m_PREBUFFER146 = m100Variables[5].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr50);
                short m_BUFFER146 = (short)m_PREBUFFER146;
                Grafy.FormTimeprogram.depressioneconomyheatingtemp = Convert.ToDouble(m_BUFFER146) / 100;
                long m_PREBUFFER157 = m100Variables[6].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr51);
                short m_BUFFER157 = (short)m_PREBUFFER157;
                Grafy.FormTimeprogram.daycomfortcoolingtemp = Convert.ToDouble(m_BUFFER157) / 100;
                long m_PREBUFFER159 = m100Variables[7].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr52);
                short m_BUFFER159 = (short)m_PREBUFFER159;
                Grafy.FormTimeprogram.nightprecomfortcoolingtemp = Convert.ToDouble(m_BUFFER159) / 100;
                long m_PREBUFFER161 = m100Variables[8].GetInt64(ValueSelection.CurrentValue, out RuntimeValueAttributes attr53);
                short m_BUFFER161 = (short)m_PREBUFFER161;
                Grafy.FormTimeprogram.depressioneconomycoolingtemp = Convert.ToDouble(m_BUFFER161) / 100;
                // The module address, the "UC" module tag, the driver and SCHEDULE are handed to
                // the time-program form through its static fields, alongside the temperatures
                // above.
                Grafy.FormTimeprogram.adresamodulubuffer = realadresamoduluUC200;
                Grafy.FormTimeprogram.module = "UC";
                Grafy.FormTimeprogram.mDriverBuffer = mDriver;
                Grafy.FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;
                break;
            }

            // Show opens the window modelessly, so this handler returns while the window stays
            // open. All static fields are set before the constructor runs.
            Grafy.FormTimeprogram m_FormTimeprogram = new Grafy.FormTimeprogram();
            m_FormTimeprogram.Show();
    }
}
}
