/*
 * Loads a weekly heating and cooling program from a unit through mDriver and opens an editor for
 * it. SCHEDULE[54] to SCHEDULE[137] are filled in four block reads, then sorted. Six setpoints are
 * read from a fifth block, and all of it is handed to a new Grafy.FormTimeprogram through its
 * static members. Every block is read again from m100Variables[0], so each block's values are
 * copied out after its own UpdateItem and before the next CreateAndRegisterVariables100 call. Only
 * the schedule reads and the sort run under the Monitor lock on this form.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.Graphs.Implementation;
using ESG.Graphs.Implementation.Base;

namespace Caldelio
{
    public partial class Form_id_F020_fw_0110 : Form
    {
		/// <summary>
		/// Reads the weekly schedule from the unit into SCHEDULE, sorts it, reads the six heating
		/// and cooling setpoints, and opens the schedule editor modelessly.
		/// </summary>
		private void timeScheduleToolStripMenuItem_Click(object sender, EventArgs e)
                {
                                        // Shared out target for every GetInt64 call in this
                                        // handler; each read replaces what the previous one wrote,
                                        // and no read here looks at it afterwards.
                                        RuntimeValueAttributes mValueAttributes;
                                        // The lock is taken before the try, so the finally only
                                        // releases a lock that was actually acquired. Other code
                                        // that locks this same form waits until all four blocks
                                        // are read and sorted.
                                        System.Threading.Monitor.Enter(this);
                                        // The try makes the finally release the lock even when a
                                        // driver call, a read or sortprogram throws.
                                        try
                                        {
                                        // Each block follows the same order: set up the block,
                                        // refresh with UpdateItem, then read m100Variables[0] up
                                        // to count - 1. Reading before UpdateItem would not give
                                        // the values just requested. Variable i of a block
                                        // starting at n goes to SCHEDULE[n + 1 + i]. For example,
                                        // block (53, 24) fills SCHEDULE[54] to SCHEDULE[77].
                                        CreateAndRegisterVariables100(53, 24);
                                        mDriver.UpdateItem(mStatusItem);
                                        // Schedule entries are stored as the raw long values, with
                                        // no cast or scaling, unlike the setpoints further down,
                                        // which are cut to signed 16 bits and divided by 100.
                                        SCHEDULE[54] = (m100Variables[0]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[55] = (m100Variables[1]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[56] = (m100Variables[2]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[57] = (m100Variables[3]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[58] = (m100Variables[4]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[59] = (m100Variables[5]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[60] = (m100Variables[6]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[61] = (m100Variables[7]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[62] = (m100Variables[8]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[63] = (m100Variables[9]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[64] = (m100Variables[10]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[65] = (m100Variables[11]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[66] = (m100Variables[12]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[67] = (m100Variables[13]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[68] = (m100Variables[14]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[69] = (m100Variables[15]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[70] = (m100Variables[16]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[71] = (m100Variables[17]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[72] = (m100Variables[18]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[73] = (m100Variables[19]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[74] = (m100Variables[20]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[75] = (m100Variables[21]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[76] = (m100Variables[22]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        // Index 23 is the 24th variable, matching the count of 24.
                                        // The formula gives 53 + 1 + 23 = 77, the start value of
                                        // the next block.
                                        SCHEDULE[77] = (m100Variables[23]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        // The next start value equals the last index filled so
                                        // far. This keeps the formula n + 1 + i continuous: block
                                        // (77, 24) fills SCHEDULE[78] to SCHEDULE[101] with no gap
                                        // or overlap.
                                        CreateAndRegisterVariables100(77, 24);
                                        // This refresh must follow the new block set-up. Without
                                        // it the reads below would not give the values of block
                                        // 77.
                                        mDriver.UpdateItem(mStatusItem);
                                        // The first variable of block 77 lands at 77 + 1 + 0 = 78,
                                        // right after the last entry of the previous block.
                                        SCHEDULE[78] = (m100Variables[0]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[79] = (m100Variables[1]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[80] = (m100Variables[2]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[81] = (m100Variables[3]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[82] = (m100Variables[4]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[83] = (m100Variables[5]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[84] = (m100Variables[6]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[85] = (m100Variables[7]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[86] = (m100Variables[8]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[87] = (m100Variables[9]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[88] = (m100Variables[10]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[89] = (m100Variables[11]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[90] = (m100Variables[12]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[91] = (m100Variables[13]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[92] = (m100Variables[14]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[93] = (m100Variables[15]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[94] = (m100Variables[16]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[95] = (m100Variables[17]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[96] = (m100Variables[18]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[97] = (m100Variables[19]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[98] = (m100Variables[20]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[99] = (m100Variables[21]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[100] = (m100Variables[22]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        // 77 + 1 + 23 = 101, which is both the last index filled
                                        // here and the start value of the next block.
                                        SCHEDULE[101] = (m100Variables[23]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        // Block (101, 24) fills SCHEDULE[102] to SCHEDULE[125].
                                        CreateAndRegisterVariables100(101, 24);
                                        // Refresh for block 101, needed before its reads for the
                                        // same reason as the earlier blocks.
                                        mDriver.UpdateItem(mStatusItem);
                                        // 101 + 1 + 0 = 102, so this block continues directly
                                        // after SCHEDULE[101].
                                        SCHEDULE[102] = (m100Variables[0]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[103] = (m100Variables[1]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[104] = (m100Variables[2]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[105] = (m100Variables[3]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[106] = (m100Variables[4]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[107] = (m100Variables[5]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[108] = (m100Variables[6]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[109] = (m100Variables[7]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[110] = (m100Variables[8]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[111] = (m100Variables[9]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[112] = (m100Variables[10]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[113] = (m100Variables[11]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[114] = (m100Variables[12]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[115] = (m100Variables[13]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[116] = (m100Variables[14]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[117] = (m100Variables[15]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[118] = (m100Variables[16]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[119] = (m100Variables[17]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[120] = (m100Variables[18]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[121] = (m100Variables[19]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[122] = (m100Variables[20]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[123] = (m100Variables[21]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[124] = (m100Variables[22]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        // 101 + 1 + 23 = 125, again equal to the start value used
                                        // for the short last block.
                                        SCHEDULE[125] = (m100Variables[23]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        // The last block is 12 long, so only m100Variables[0] to
                                        // [11] are read. Together with the three blocks of 24,
                                        // SCHEDULE[54] to SCHEDULE[137] hold 84 entries. A changed
                                        // count must change the number of reads below to match.
                                        CreateAndRegisterVariables100(125, 12);
                                        // Refresh for the 12-variable block; only its first 12
                                        // entries exist to be read.
                                        mDriver.UpdateItem(mStatusItem);
                                        // 125 + 1 + 0 = 126 is the first index of the last block.
                                        SCHEDULE[126] = (m100Variables[0]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[127] = (m100Variables[1]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[128] = (m100Variables[2]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[129] = (m100Variables[3]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[130] = (m100Variables[4]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[131] = (m100Variables[5]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[132] = (m100Variables[6]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[133] = (m100Variables[7]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[134] = (m100Variables[8]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[135] = (m100Variables[9]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        SCHEDULE[136] = (m100Variables[10]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        // Index 11 is the 12th and last variable of this block, so
                                        // 125 + 1 + 11 = 137 ends the table. That gives 137 - 54 +
                                        // 1 = 84 entries.
                                        SCHEDULE[137] = (m100Variables[11]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        // Sorting happens only after all 84 entries are read, and
                                        // still under the lock. Sorting earlier would order a
                                        // partly filled table.
                                        sortprogram();
                                        }
                                        finally
                                        {
                                        // The lock is released here on both normal and exceptional
                                        // exit. If a read or sortprogram threw, the exception
                                        // still leaves the handler after this, so the setpoints
                                        // are not read and no editor opens.
                                        System.Threading.Monitor.Exit(this);
                                        }
                                        // From here on no lock is held. The setpoint block and the
                                        // hand-off to FormTimeprogram run without the Monitor
                                        // guard that covers the schedule reads.
                                        Grafy.FormTimeprogram.programtype = "HeatCool";
                                        // The setpoints come from their own block starting at 11,
                                        // with 9 variables. Only indexes 3 to 8 are used here, in
                                        // a fixed order: heating comfort, pre-comfort and economy,
                                        // then cooling comfort, pre-comfort and economy. This
                                        // block is refreshed with UpdateItem before the reads,
                                        // like the schedule blocks.
                                        CreateAndRegisterVariables100(11, 9);
                                        // This UpdateItem refreshes block 11. The schedule values
                                        // are already copied into SCHEDULE, so refilling
                                        // m100Variables no longer affects them.
                                        mDriver.UpdateItem(mStatusItem);
                                        // The cast keeps only the low 16 bits and reads them as
                                        // signed, so setpoints below zero come out negative. For
                                        // example, 65336 becomes -200.
                                        long day_comfortheatingtemp = (Int16)(m100Variables[3]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        // Values are stored in hundredths of a degree. For
                                        // example, 2150 / 100 gives 21.5 degrees, and -200 gives
                                        // -2.0. Dividing by the double 100 keeps the fraction,
                                        // which integer division would drop.
                                        Grafy.FormTimeprogram.daycomfortheatingtemp = Convert.ToDouble(day_comfortheatingtemp) / 100;
                                        // Index 4 uses the same signed 16-bit cast and scaling as
                                        // index 3. For example, a raw 1800 gives 18.0 degrees.
                                        long night_precomfortheatingtemp = (Int16)(m100Variables[4]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        // Pre-comfort heating follows comfort heating in the fixed
                                        // order that the editor's members expect from this block.
                                        Grafy.FormTimeprogram.nightprecomfortheatingtemp = Convert.ToDouble(night_precomfortheatingtemp) / 100;
                                        // Index 5 is economy heating. For example, a raw 65535
                                        // becomes -1 after the Int16 cast, then -0.01 after the
                                        // division.
                                        long depression_economyheatingtemp = (Int16)(m100Variables[5]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        // Division by the double 100 keeps hundredths, so a raw
                                        // 1650 stays 16.5 and is not cut to 16.
                                        Grafy.FormTimeprogram.depressioneconomyheatingtemp = Convert.ToDouble(depression_economyheatingtemp) / 100;
                                        // The cooling setpoints use the same signed 16-bit,
                                        // hundredths-of-a-degree scaling as the heating ones.
                                        long day_comfortcoolingtemp = (Int16)(m100Variables[6]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        // Cooling comfort comes from index 6. For example, a raw
                                        // 2600 gives 26.0 degrees.
                                        Grafy.FormTimeprogram.daycomfortcoolingtemp = Convert.ToDouble(day_comfortcoolingtemp) / 100;
                                        // Index 7, pre-comfort cooling. For example, a raw 2800
                                        // gives 28.0.
                                        long night_precomfortcoolingtemp = (Int16)(m100Variables[7]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        Grafy.FormTimeprogram.nightprecomfortcoolingtemp = Convert.ToDouble(night_precomfortcoolingtemp) / 100;
                                        // Index 8, economy cooling, is the last variable of the
                                        // 9-variable block. Indexes 0 to 2 of this block are not
                                        // read by this handler.
                                        long depression_economycoolingtemp = (Int16)(m100Variables[8]).GetInt64(ValueSelection.Value, out mValueAttributes);
                                        Grafy.FormTimeprogram.depressioneconomycoolingtemp = Convert.ToDouble(depression_economycoolingtemp) / 100;
                                        // The constructor below takes no arguments. These static
                                        // members are therefore the only way this handler passes
                                        // the module address, module kind, driver and schedule to
                                        // the editor, so they must be set before it is created.
                                        Grafy.FormTimeprogram.adresamodulubuffer = realadresamoduluFC010;
                                        // The module kind "FC" is set together with the address
                                        // from realadresamoduluFC010 and the program type
                                        // "HeatCool" set earlier.
                                        Grafy.FormTimeprogram.module = "FC";
                                        // The editor receives the same driver this form uses, so
                                        // its fieldbus access goes through that driver.
                                        Grafy.FormTimeprogram.mDriverBuffer = mDriver;
                                        // SCHEDULE is passed only after sortprogram has run, so
                                        // the editor receives the sorted entries.
                                        Grafy.FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;
                                        // SCHEDULEBUFFER refers to the same array object as
                                        // SCHEDULE, because assigning an array copies only the
                                        // reference. A later run of this handler rewrites the
                                        // contents that this member points to, including entries
                                        // an open editor reached through it.
                                        Grafy.FormTimeprogram formtimeprogram = new Grafy.FormTimeprogram();
                                        // Show is modeless, so this handler returns as soon as the
                                        // editor appears. A second click opens another editor and
                                        // overwrites the values on FormTimeprogram that the first
                                        // one was given.
                                        formtimeprogram.Show();
                }
                
    }
}
