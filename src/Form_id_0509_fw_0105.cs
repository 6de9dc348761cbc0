/*
 * Handles a menu click by pulling a block of schedule values from the runtime driver in four
 * batches into the SCHEDULE table, sorting that table, and then opening a time program window.
 * While holding a lock on the form, each batch registers a window of variables, refreshes the
 * status item through mDriver, and copies the current control values into consecutive SCHEDULE
 * slots. After the lock is released, a second read fetches six setpoints and scales them. Those
 * setpoints, the driver, the module address and the SCHEDULE table are then stored in static
 * fields of Grafy.FormTimeprogram before a new instance of it is shown.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
  public partial class Form_id_0509_fw_0105 : Form
  {
    /// <summary>
    /// Every round in this handler follows the same order: CreateAndRegisterVariables100(start,
    /// count), then UpdateItem on mStatusItem, then reading m100Variables slots 0 through count-1
    /// in turn. All five rounds run synchronously inside the click, and the window is shown only
    /// after the last value has been read.
    /// </summary>
    private void timeScheduleToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // Takes the form's monitor so that the four batches and the sortprogram call run as one unit
      // with respect to any other code that locks on this same form instance. Monitor is
      // reentrant, so a nested Enter on the same thread does not block.
      Monitor.Enter(this);
      // First batch, with start 53 and count 24. Slot i lands in SCHEDULE[53 + 1 + i], so slots
      // 0–23 fill SCHEDULE[54] through SCHEDULE[77]. Every later batch uses the same
      // start-plus-one offset.
      CreateAndRegisterVariables100(53, 24);
      this.mDriver.UpdateItem(this.mStatusItem);
      // Each GetInt64 call writes its value attributes into pValues and overwrites the previous
      // ones. This handler never examines them.
      RuntimeValueAttributes pValues;
      // curCtrlValue with ValueTransformation.None takes the current control value as a raw 64-bit
      // integer with no scaling. The setpoints read further down are handled differently: they are
      // narrowed and divided.
      Form_id_0509_fw_0105.SCHEDULE[54] = this.m100Variables[0].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[55] = this.m100Variables[1].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[56] = this.m100Variables[2].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[57] = this.m100Variables[3].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[58] = this.m100Variables[4].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[59] = this.m100Variables[5].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[60] = this.m100Variables[6].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[61] = this.m100Variables[7].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[62] = this.m100Variables[8].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[63] = this.m100Variables[9].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[64] = this.m100Variables[10].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[65] = this.m100Variables[11].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[66] = this.m100Variables[12].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[67] = this.m100Variables[13].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[68] = this.m100Variables[14].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[69] = this.m100Variables[15].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[70] = this.m100Variables[16].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[71] = this.m100Variables[17].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[72] = this.m100Variables[18].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[73] = this.m100Variables[19].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[74] = this.m100Variables[20].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[75] = this.m100Variables[21].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[76] = this.m100Variables[22].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[77] = this.m100Variables[23].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      // The second batch starts at 77, the last index the first batch filled, and takes 24 values
      // for SCHEDULE[78] to SCHEDULE[101]. The previous batch must be copied out before this call
      // because the same slot indices 0–23 are read again afterwards.
      this.CreateAndRegisterVariables100(77, 24);
      this.mDriver.UpdateItem(this.mStatusItem);
      Form_id_0509_fw_0105.SCHEDULE[78] = this.m100Variables[0].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[79] = this.m100Variables[1].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[80] = this.m100Variables[2].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[81] = this.m100Variables[3].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[82] = this.m100Variables[4].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[83] = this.m100Variables[5].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[84] = this.m100Variables[6].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[85] = this.m100Variables[7].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[86] = this.m100Variables[8].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[87] = this.m100Variables[9].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[88] = this.m100Variables[10].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[89] = this.m100Variables[11].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[90] = this.m100Variables[12].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[91] = this.m100Variables[13].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[92] = this.m100Variables[14].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[93] = this.m100Variables[15].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[94] = this.m100Variables[16].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[95] = this.m100Variables[17].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[96] = this.m100Variables[18].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[97] = this.m100Variables[19].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[98] = this.m100Variables[20].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[99] = this.m100Variables[21].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[100] = this.m100Variables[22].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[101] = this.m100Variables[23].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      // Third batch, with start 101 and count 24, filling SCHEDULE[102] through SCHEDULE[125].
      this.CreateAndRegisterVariables100(101, 24);
      this.mDriver.UpdateItem(this.mStatusItem);
      Form_id_0509_fw_0105.SCHEDULE[102] = this.m100Variables[0].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[103] = this.m100Variables[1].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[104] = this.m100Variables[2].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[105] = this.m100Variables[3].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[106] = this.m100Variables[4].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[107] = this.m100Variables[5].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[108] = this.m100Variables[6].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[109] = this.m100Variables[7].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[110] = this.m100Variables[8].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[111] = this.m100Variables[9].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[112] = this.m100Variables[10].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[113] = this.m100Variables[11].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[114] = this.m100Variables[12].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[115] = this.m100Variables[13].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[116] = this.m100Variables[14].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[117] = this.m100Variables[15].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[118] = this.m100Variables[16].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[119] = this.m100Variables[17].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[120] = this.m100Variables[18].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[121] = this.m100Variables[19].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[122] = this.m100Variables[20].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[123] = this.m100Variables[21].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[124] = this.m100Variables[22].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[125] = this.m100Variables[23].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      // The final batch is only 12 wide, so only slots 0–11 are read after it, filling
      // SCHEDULE[126] through SCHEDULE[137]. Across all batches 24 + 24 + 24 + 12 = 84 entries are
      // written, covering the contiguous range 54–137. SCHEDULE must therefore accept index 137,
      // or these assignments throw.
      this.CreateAndRegisterVariables100(125, 12);
      this.mDriver.UpdateItem(this.mStatusItem);
      Form_id_0509_fw_0105.SCHEDULE[126] = this.m100Variables[0].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[127] = this.m100Variables[1].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[128] = this.m100Variables[2].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[129] = this.m100Variables[3].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[130] = this.m100Variables[4].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[131] = this.m100Variables[5].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[132] = this.m100Variables[6].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[133] = this.m100Variables[7].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[134] = this.m100Variables[8].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[135] = this.m100Variables[9].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[136] = this.m100Variables[10].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Form_id_0509_fw_0105.SCHEDULE[137] = this.m100Variables[11].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      // sortprogram runs while the lock is still held and after all 84 entries are in place. It
      // therefore sees the complete range rather than a partly filled one.
      this.sortprogram();
      // Everything after this point runs outside the lock, including the second registration into
      // m100Variables.
      Monitor.Exit(this);
      // The time program window takes its inputs from static fields on Grafy.FormTimeprogram. All
      // of them are assigned here, before the new instance is created at the end.
      Grafy.FormTimeprogram.programtype = "HeatCool";
      // Reuses m100Variables for a nine-slot window starting at 11. Only slots 3 through 8 are
      // read: slots 3–5 go to fields named for heating and slots 6–8 to fields named for cooling.
      this.CreateAndRegisterVariables100(11, 9);
      this.mDriver.UpdateItem(this.mStatusItem);
      // In the default unchecked context, the cast to short keeps only the low 16 bits and treats
      // them as signed. A raw 65436 therefore becomes -100, while 2150 stays 2150. Widening back
      // to long keeps that sign.
      long dayHeating = (long) (short) this.m100Variables[3].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      // Dividing by 100.0 turns the signed hundredths into a double: 2150 gives 21.5 and -100
      // gives -1.0. All six setpoints go through the same narrow-then-divide steps.
      Grafy.FormTimeprogram.daycomfortheatingtemp = Convert.ToDouble(dayHeating) / 100.0;
      long nightHeating = (long) (short) this.m100Variables[4].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Grafy.FormTimeprogram.nightprecomfortheatingtemp = Convert.ToDouble(nightHeating) / 100.0;
      long depressionHeating = (long) (short) this.m100Variables[5].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Grafy.FormTimeprogram.depressioneconomyheatingtemp = Convert.ToDouble(depressionHeating) / 100.0;
      // The cooling values use the same conversion; for example, a raw 2600 gives 26.0.
      long dayCooling = (long) (short) this.m100Variables[6].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Grafy.FormTimeprogram.daycomfortcoolingtemp = Convert.ToDouble(dayCooling) / 100.0;
      long nightCooling = (long) (short) this.m100Variables[7].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Grafy.FormTimeprogram.nightprecomfortcoolingtemp = Convert.ToDouble(nightCooling) / 100.0;
      long depressionCooling = (long) (short) this.m100Variables[8].GetInt64(ValueSelection.curCtrlValue, out pValues, ValueTransformation.None);
      Grafy.FormTimeprogram.depressioneconomycoolingtemp = Convert.ToDouble(depressionCooling) / 100.0;
      // The module address read from realadresamoduluFC010 and the module kind "FC" are handed
      // over alongside the driver. The window thus receives the same mDriver this handler used to
      // fill SCHEDULE.
      Grafy.FormTimeprogram.adresamodulubuffer = this.realadresamoduluFC010;
      Grafy.FormTimeprogram.module = "FC";
      Grafy.FormTimeprogram.mDriverBuffer = this.mDriver;
      // SCHEDULEBUFFER is set to SCHEDULE itself after sortprogram has run, so the window is given
      // the table in its sorted order.
      Grafy.FormTimeprogram.SCHEDULEBUFFER = Form_id_0509_fw_0105.SCHEDULE;
      // Show opens the window non-modally and returns at once, so the handler ends while the
      // window stays open. Each click creates another window and reassigns all the static fields
      // set above.
      new Grafy.FormTimeprogram().Show();
    }
  }
}
