/*
 * Handles the time-schedule menu command: it reads schedule registers through mDriver into
 * SCHEDULE, then reads heating and cooling setpoints and opens a Grafy.FormTimeprogram window with
 * all of it. The schedule is read in four passes of 24, 24, 24 and 12 registers. Each pass
 * registers a block at its start address plus FA_MB_OFFSET, runs the driver update, and copies
 * m100Variables entries from index 0 upward into SCHEDULE at the matching index. The schedule
 * passes and sortprogram run while the form is locked, but the setpoint read and the window
 * hand-off run after the lock is released. The window gets its inputs through static fields that
 * are all set before it is constructed.
 */
namespace Caldelio
{
    using System;
    using System.Data;
    using System.Threading;
    using System.Windows.Forms;
    using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
    using ESG.RcWare.SCADA.Runtime.Shared.Data;
    using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

    public partial class FormFA010_fw_0104 : Form
    {
        /// <summary>
        /// Click handler for the time-schedule menu item. It fills SCHEDULE slots 54 through 137
        /// (84 values) and then shows the timeprogram window. It returns nothing; all of its
        /// results go into SCHEDULE and into static fields of Grafy.FormTimeprogram.
        /// </summary>
        private void timeScheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The lock on this form must stay held across every CreateAndRegisterVariables100,
            // UpdateItem and copy sequence. Each call replaces the shared m100Variables buffer, so
            // an interleaved read would copy the wrong block into SCHEDULE.
            Monitor.Enter(this);
            // Receives the value attributes from every GetInt64 call and is overwritten by the
            // next one. No statement in this method reads it.
            RuntimeValueAttributes rva;
            try
            {
            // First pass: 24 registers starting at 54 + FA_MB_OFFSET, which fill SCHEDULE[54]
            // through SCHEDULE[77].
            this.CreateAndRegisterVariables100(54+FA_MB_OFFSET, 24);
            // The reads below come after this update call, so they take the Final values present
            // once it has run for the block just registered.
            this.mDriver.UpdateItem(this.mStatusItem);
            //------------------------------------------------------h1p1-1-------------------------------------------
            // offset00 is always 0 here, so SCHEDULE index n holds bus register n + FA_MB_OFFSET.
            // For example, SCHEDULE[54] is register 54 + FA_MB_OFFSET.
            int offset00 = 0;
            // Within this pass, m100Variables[k] goes to SCHEDULE[54 + k]. For example, k = 23
            // lands in SCHEDULE[77], the last slot before the next pass starts.
            SCHEDULE[54 + offset00] = m100Variables[0].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[55 + offset00] = m100Variables[1].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[56 + offset00] = m100Variables[2].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[57 + offset00] = m100Variables[3].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[58 + offset00] = m100Variables[4].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[59 + offset00] = m100Variables[5].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[60 + offset00] = m100Variables[6].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[61 + offset00] = m100Variables[7].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[62 + offset00] = m100Variables[8].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[63 + offset00] = m100Variables[9].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[64 + offset00] = m100Variables[10].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[65 + offset00] = m100Variables[11].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[66 + offset00] = m100Variables[12].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[67 + offset00] = m100Variables[13].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[68 + offset00] = m100Variables[14].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[69 + offset00] = m100Variables[15].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[70 + offset00] = m100Variables[16].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[71 + offset00] = m100Variables[17].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[72 + offset00] = m100Variables[18].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[73 + offset00] = m100Variables[19].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[74 + offset00] = m100Variables[20].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[75 + offset00] = m100Variables[21].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[76 + offset00] = m100Variables[22].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[77 + offset00] = m100Variables[23].GetInt64(ValueSelection.Final, out rva);
            //------------------------------------------------------h1p1-2-------------------------------------------
            this.CreateAndRegisterVariables100(78+FA_MB_OFFSET, 24);
            this.mDriver.UpdateItem(this.mStatusItem);
            // Second pass: m100Variables[k] goes to SCHEDULE[78 + k], ending at 101. Each pass
            // starts exactly where the previous one ended, so slots are neither skipped nor
            // written twice.
            SCHEDULE[78 + offset00] = m100Variables[0].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[79 + offset00] = m100Variables[1].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[80 + offset00] = m100Variables[2].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[81 + offset00] = m100Variables[3].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[82 + offset00] = m100Variables[4].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[83 + offset00] = m100Variables[5].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[84 + offset00] = m100Variables[6].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[85 + offset00] = m100Variables[7].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[86 + offset00] = m100Variables[8].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[87 + offset00] = m100Variables[9].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[88 + offset00] = m100Variables[10].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[89 + offset00] = m100Variables[11].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[90 + offset00] = m100Variables[12].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[91 + offset00] = m100Variables[13].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[92 + offset00] = m100Variables[14].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[93 + offset00] = m100Variables[15].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[94 + offset00] = m100Variables[16].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[95 + offset00] = m100Variables[17].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[96 + offset00] = m100Variables[18].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[97 + offset00] = m100Variables[19].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[98 + offset00] = m100Variables[20].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[99 + offset00] = m100Variables[21].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[100 + offset00] = m100Variables[22].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[101 + offset00] = m100Variables[23].GetInt64(ValueSelection.Final, out rva);
            //------------------------------------------------------h1p1-3-------------------------------------------
            this.CreateAndRegisterVariables100(102 + FA_MB_OFFSET, 24);
            this.mDriver.UpdateItem(this.mStatusItem);
            // Third pass: m100Variables[k] goes to SCHEDULE[102 + k], covering 102 through 125.
            SCHEDULE[102 + offset00] = m100Variables[0].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[103 + offset00] = m100Variables[1].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[104 + offset00] = m100Variables[2].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[105 + offset00] = m100Variables[3].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[106 + offset00] = m100Variables[4].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[107 + offset00] = m100Variables[5].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[108 + offset00] = m100Variables[6].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[109 + offset00] = m100Variables[7].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[110 + offset00] = m100Variables[8].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[111 + offset00] = m100Variables[9].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[112 + offset00] = m100Variables[10].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[113 + offset00] = m100Variables[11].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[114 + offset00] = m100Variables[12].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[115 + offset00] = m100Variables[13].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[116 + offset00] = m100Variables[14].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[117 + offset00] = m100Variables[15].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[118 + offset00] = m100Variables[16].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[119 + offset00] = m100Variables[17].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[120 + offset00] = m100Variables[18].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[121 + offset00] = m100Variables[19].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[122 + offset00] = m100Variables[20].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[123 + offset00] = m100Variables[21].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[124 + offset00] = m100Variables[22].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[125 + offset00] = m100Variables[23].GetInt64(ValueSelection.Final, out rva);
            //------------------------------------------------------h1p2-1-------------------------------------------
            this.CreateAndRegisterVariables100(126 + FA_MB_OFFSET, 12);
            this.mDriver.UpdateItem(this.mStatusItem);
            // Fourth pass registers only 12 registers, so only indices 0 to 11 are read, filling
            // 126 through 137. SCHEDULE therefore needs at least 138 entries, or the last write
            // throws.
            SCHEDULE[126 + offset00] = m100Variables[0].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[127 + offset00] = m100Variables[1].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[128 + offset00] = m100Variables[2].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[129 + offset00] = m100Variables[3].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[130 + offset00] = m100Variables[4].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[131 + offset00] = m100Variables[5].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[132 + offset00] = m100Variables[6].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[133 + offset00] = m100Variables[7].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[134 + offset00] = m100Variables[8].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[135 + offset00] = m100Variables[9].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[136 + offset00] = m100Variables[10].GetInt64(ValueSelection.Final, out rva);
            SCHEDULE[137 + offset00] = m100Variables[11].GetInt64(ValueSelection.Final, out rva);
            //------------------------------------------------------trideni programu-a casu-------------------------------------
            sortprogram();
            }
            finally
            {
            // Runs whether the passes succeed or not. If a read or sortprogram throws, the lock is
            // still released and the exception propagates, so the setpoint read and the window
            // below are skipped.
            Monitor.Exit(this);
            }

            //------------------------------------------------------data regulacni teploty-------------------------------------
            Grafy.FormTimeprogram.programtype = "HeatCool";

            // Registers nine registers starting at 11 + FA_MB_OFFSET, but only indices 3 to 8 are
            // used below. Indices 0 to 2 are read into the buffer and ignored.
            this.CreateAndRegisterVariables100(11 + FA_MB_OFFSET, 9);
            this.mDriver.UpdateItem(this.mStatusItem);

            // The Int16 cast treats the value as a signed 16-bit word, so setpoints below zero
            // keep their sign. For example, 2150 becomes 21.50, and 65036 casts to -500 and
            // becomes -5.00.
            Int64 dayHeating = (Int16)m100Variables[3].GetInt64(ValueSelection.Final, out rva);
            Grafy.FormTimeprogram.daycomfortheatingtemp = Convert.ToDouble(dayHeating) / 100;
            Int64 nightHeating = (Int16)m100Variables[4].GetInt64(ValueSelection.Final, out rva);
            Grafy.FormTimeprogram.nightprecomfortheatingtemp = Convert.ToDouble(nightHeating) / 100;
            Int64 depressionHeating = (Int16)m100Variables[5].GetInt64(ValueSelection.Final, out rva);
            Grafy.FormTimeprogram.depressioneconomyheatingtemp = Convert.ToDouble(depressionHeating) / 100;
            // Cooling setpoints use indices 6, 7 and 8 with the same Int16 cast and /100 scaling
            // as the heating ones at 3, 4 and 5.
            Int64 dayCooling = (Int16)m100Variables[6].GetInt64(ValueSelection.Final, out rva);
            Grafy.FormTimeprogram.daycomfortcoolingtemp = Convert.ToDouble(dayCooling) / 100;
            Int64 nightCooling = (Int16)m100Variables[7].GetInt64(ValueSelection.Final, out rva);
            Grafy.FormTimeprogram.nightprecomfortcoolingtemp = Convert.ToDouble(nightCooling) / 100;
            Int64 depressionCooling = (Int16)m100Variables[8].GetInt64(ValueSelection.Final, out rva);
            Grafy.FormTimeprogram.depressioneconomycoolingtemp = Convert.ToDouble(depressionCooling) / 100;
            //-------------------------------------zobrazeni grafisker casu------------------------------------
            Grafy.FormTimeprogram.adresamodulubuffer = realadresamoduluFA010;
            // Module type "FA", the address in realadresamoduluFA010 and the same driver instance
            // are given to the window together with the schedule.
            Grafy.FormTimeprogram.module = "FA";
            Grafy.FormTimeprogram.mDriverBuffer = this.mDriver;
            // SCHEDULE is handed over only after all four passes and sortprogram have run on it.
            Grafy.FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;
            Grafy.FormTimeprogram fortimeprogram = new Grafy.FormTimeprogram();
            // Show is non-modal, so the handler returns as soon as the window opens. Each click
            // constructs and shows another FormTimeprogram instance.
            fortimeprogram.Show();
            
        }

    }
}
