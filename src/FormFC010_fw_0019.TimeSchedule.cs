/*
 * Reads a module's time schedule and its heating and cooling setpoints through the driver, stores
 * them in static fields of the Grafy.FormTimeprogram editor, and opens that editor. While holding
 * a lock on this form, the handler fetches four consecutive blocks of 24, 24, 24 and 12 values
 * into SCHEDULE slots 54 through 137 and then calls sortprogram. After releasing the lock it
 * fetches a 9-value block and scales six of its signed 16-bit values by 1/100 into the editor's
 * setpoint fields. It then passes on the module address, the module tag, the driver and the
 * SCHEDULE buffer. Every value reaches the editor through static members that are assigned before
 * the editor instance is created and shown.
 */
#define TRACE

namespace Caldelio
{
  using System.Windows.Forms;
  using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
  using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
  using ESG.RcWare.SCADA.Runtime.Drivers;
  using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
  using System;
  using ESG.RcWare.SCADA.Runtime.Shared;
  using ESG.RcWare.SCADA.Runtime.Shared.Data;
  using System.Threading;





  using d = ESG.RcWare.SCADA.Runtime.Shared.Data;
  using Caldelio;



  public partial class FormFC010_fw_0019 : Form
  {

    // vrĂĄtĂ­ formulĂĄĆ jako Timeprogram

    private void timeScheduleToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // The tag "FC" is read only when the handler finishes, where it is copied into the editor's
      // static module field next to the module address.
      string module = "FC";
      

      // zamce eventu, aby se nemohla editovat jina tovarna, nez ta, ktera je aktivovana
      Monitor.Enter(this);


      // zĂĄpis programĆŻ do pole SCHEDULE (aby se dalo pĆedĂĄvat do Timeprogramu formou globalnĂ­ promÄnnĂĄ)


                      // Hack FC010
                      #region module FC 0-11
                      CreateAndRegisterVariables100(53, 24);
                                                                                  // In every block the driver update comes after the
                                                                                  // registration call and before the reads. A new
                                                                                  // block should keep that order of registration,
                                                                                  // update, then reads.
                                                                                  mDriver.UpdateItem(mStatusItem);

                                                                                  // This receives the attributes of each read and is
                                                                                  // overwritten by the next one; nothing below looks
                                                                                  // at it.
                                                                                  RuntimeValueAttributes attributes;

                                                                                  // 530-546 DEN
                                                                                  SCHEDULE[54] = m100Variables[0].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  // In this block entry k of m100Variables goes to
                                                                                  // SCHEDULE[54 + k], which is the start argument 53
                                                                                  // plus one plus k. Index 0 lands at 54 and index 23
                                                                                  // at 77. Values are stored exactly as GetInt64
                                                                                  // returns them, with no 16-bit cast or scaling,
                                                                                  // unlike the setpoints further down.
                                                                                  SCHEDULE[55] = m100Variables[1].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[56] = m100Variables[2].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[57] = m100Variables[3].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[58] = m100Variables[4].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[59] = m100Variables[5].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[60] = m100Variables[6].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[61] = m100Variables[7].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[62] = m100Variables[8].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[63] = m100Variables[9].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[64] = m100Variables[10].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[65] = m100Variables[11].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[66] = m100Variables[12].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[67] = m100Variables[13].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[68] = m100Variables[14].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[69] = m100Variables[15].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[70] = m100Variables[16].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[71] = m100Variables[17].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[72] = m100Variables[18].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[73] = m100Variables[19].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[74] = m100Variables[20].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[75] = m100Variables[21].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[76] = m100Variables[22].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  // The last slot written here, 77, is the start
                                                                                  // argument of the next registration call. The next
                                                                                  // block therefore begins at 78, so the blocks
                                                                                  // neither overlap nor leave gaps.
                                                                                  SCHEDULE[77] = m100Variables[23].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);



                                                                                  // The start is 53 + 24 = 77, so this second block of
                                                                                  // 24 continues directly after the first.
                                                                                  CreateAndRegisterVariables100(77, 24);
                                                                                  // This update comes before the second block's reads,
                                                                                  // in the same way as in the first block.
                                                                                  mDriver.UpdateItem(mStatusItem);

                                                                                  // 550-566
                                                                                  SCHEDULE[78] = m100Variables[0].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  // Here the slot is 78 + k, so indices 0 through 23
                                                                                  // fill SCHEDULE[78] through SCHEDULE[101].
                                                                                  SCHEDULE[79] = m100Variables[1].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[80] = m100Variables[2].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[81] = m100Variables[3].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[82] = m100Variables[4].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[83] = m100Variables[5].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[84] = m100Variables[6].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[85] = m100Variables[7].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[86] = m100Variables[8].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[87] = m100Variables[9].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[88] = m100Variables[10].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[89] = m100Variables[11].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[90] = m100Variables[12].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[91] = m100Variables[13].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[92] = m100Variables[14].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[93] = m100Variables[15].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[94] = m100Variables[16].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[95] = m100Variables[17].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[96] = m100Variables[18].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[97] = m100Variables[19].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[98] = m100Variables[20].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[99] = m100Variables[21].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[100] = m100Variables[22].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  // Slot 101 closes this block and is also the start
                                                                                  // argument of the third registration call.
                                                                                  SCHEDULE[101] = m100Variables[23].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);




                                                                                  // The start is 77 + 24 = 101, the third block of 24,
                                                                                  // which fills slots 102 through 125.
                                                                                  CreateAndRegisterVariables100(101, 24);
                                                                                  // The update again sits between registration and the
                                                                                  // reads of the third block.
                                                                                  mDriver.UpdateItem(mStatusItem);

                                                                                  // 570-574 DD
                                                                                  SCHEDULE[102] = m100Variables[0].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  // Here the slot is 102 + k. Index 23 lands at 125,
                                                                                  // which is the start value of the final, shorter
                                                                                  // block.
                                                                                  SCHEDULE[103] = m100Variables[1].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[104] = m100Variables[2].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[105] = m100Variables[3].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[106] = m100Variables[4].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[107] = m100Variables[5].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[108] = m100Variables[6].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[109] = m100Variables[7].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[110] = m100Variables[8].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[111] = m100Variables[9].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[112] = m100Variables[10].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[113] = m100Variables[11].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[114] = m100Variables[12].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[115] = m100Variables[13].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[116] = m100Variables[14].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[117] = m100Variables[15].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[118] = m100Variables[16].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[119] = m100Variables[17].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[120] = m100Variables[18].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[121] = m100Variables[19].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[122] = m100Variables[20].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[123] = m100Variables[21].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[124] = m100Variables[22].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  // This write to 125 ends the last full block of 24.
                                                                                  // Only 12 values remain.
                                                                                  SCHEDULE[125] = m100Variables[23].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);




                                                                                  // The count drops to 12, so after this call only
                                                                                  // indices 0 through 11 are read. The start is 101 +
                                                                                  // 24 = 125. In total 24 + 24 + 24 + 12 = 84 values
                                                                                  // fill SCHEDULE[54] through SCHEDULE[137], which is
                                                                                  // 137 - 54 + 1 = 84 slots.
                                                                                  CreateAndRegisterVariables100(125, 12);
                                                                                  // This is the final update inside the locked
                                                                                  // section. The last 12 schedule reads come right
                                                                                  // after it.
                                                                                  mDriver.UpdateItem(mStatusItem);

                                                                                  // 570-574 DD
                                                                                  SCHEDULE[126] = m100Variables[0].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  // Here the slot is 126 + k, so indices 0 through 11
                                                                                  // map to SCHEDULE[126] through SCHEDULE[137].
                                                                                  SCHEDULE[127] = m100Variables[1].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[128] = m100Variables[2].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[129] = m100Variables[3].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[130] = m100Variables[4].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[131] = m100Variables[5].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[132] = m100Variables[6].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[133] = m100Variables[7].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[134] = m100Variables[8].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[135] = m100Variables[9].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  SCHEDULE[136] = m100Variables[10].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                  // SCHEDULE[137] is the last slot filled. sortprogram
                                                                                  // runs only after all 84 slots are written, and the
                                                                                  // editor later receives SCHEDULE in its sorted
                                                                                  // state.
                                                                                  SCHEDULE[137] = m100Variables[11].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);

                                                                              #endregion



      // Setridi program podle programu a dnu.

      sortprogram();

      // uvolni eventy pro pohyb v programech
      Monitor.Exit(this);
      // The Monitor.Exit just above means only the schedule reads and sortprogram ran under the
      // lock. The setpoint reads and the handover below run unlocked. Monitor locks are re-entrant
      // for the owning thread, so this one excludes only other threads that lock this same form
      // instance.
      Grafy.FormTimeprogram.programtype = "HeatCool";



      // This 9-value block starting at 11 holds the setpoints. The reads below use indices 3
      // through 8 of it. Those reads must come after this call and its update, not after the
      // earlier schedule blocks, because they index m100Variables in the same way.
      CreateAndRegisterVariables100(11, 9);
      // As with the schedule blocks, the update runs between registering the setpoint block and
      // reading from it.
      mDriver.UpdateItem(mStatusItem);




      // As with the schedule reads, i only receives the attributes of each setpoint read.
      RuntimeValueAttributes i;

      // In C#'s default unchecked context the Int16 cast keeps only the low 16 bits as a signed
      // value, and assigning to long sign-extends it. A raw 2150 stays 2150, while a raw 65486
      // becomes -50, so negative setpoints survive the 64-bit read.
      long dayHeating = (Int16)m100Variables[3].GetInt64(ValueSelection.Actual, out i, ValueTransformation.None);
      // The value is converted to double before dividing, so hundredths are kept. 2150 gives 21.5
      // and 2155 gives 21.55, where integer division would give 21 for both.
      Grafy.FormTimeprogram.daycomfortheatingtemp = Convert.ToDouble(dayHeating) / 100;

      // Index 4 goes through the same cast and scaling as index 3. A raw 1800 becomes 18.0 in the
      // night heating field.
      long nightHeating = (Int16)m100Variables[4].GetInt64(ValueSelection.Actual, out i, ValueTransformation.None);
      // This is the same /100 scaling into the editor's static night heating field. The editor
      // reads it as a static member, not through an instance.
      Grafy.FormTimeprogram.nightprecomfortheatingtemp = Convert.ToDouble(nightHeating) / 100;

      // Index 5 holds the third heating value. The cast and scaling match the other setpoints, so
      // a raw 1600 becomes 16.0.
      long depressionHeating = (Int16)m100Variables[5].GetInt64(ValueSelection.Actual, out i, ValueTransformation.None);
      // The economy heating value is stored in the same 1/100 units as the day and night fields.
      Grafy.FormTimeprogram.depressioneconomyheatingtemp = Convert.ToDouble(depressionHeating) / 100;

      // Index 6 starts the three cooling values, which follow the three heating values in the same
      // order: day, night, then economy.
      long dayCooling = (Int16)m100Variables[6].GetInt64(ValueSelection.Actual, out i, ValueTransformation.None);
      // A raw 2400 gives 24.0 for the day cooling field, again through double division by 100.
      Grafy.FormTimeprogram.daycomfortcoolingtemp = Convert.ToDouble(dayCooling) / 100;

      // Index 7 holds the night cooling value and goes through the same Int16 cast.
      long nightCooling = (Int16)m100Variables[7].GetInt64(ValueSelection.Actual, out i, ValueTransformation.None);
      // This scales index 7 into the night cooling field. A raw 2600 becomes 26.0.
      Grafy.FormTimeprogram.nightprecomfortcoolingtemp = Convert.ToDouble(nightCooling) / 100;

      // Index 8 is the last entry of the 9-value block used here.
      long depressionCooling = (Int16)m100Variables[8].GetInt64(ValueSelection.Actual, out i, ValueTransformation.None);
      // This is the last setpoint assignment. All six heating and cooling fields are set before
      // the editor is created.
      Grafy.FormTimeprogram.depressioneconomycoolingtemp = Convert.ToDouble(depressionCooling) / 100;



      // This form's realadresamoduluFC010 field is copied into the editor's static
      // adresamodulubuffer. Any editor instance reads it from there, not from this form.
      Grafy.FormTimeprogram.adresamodulubuffer = realadresamoduluFC010;
      // This passes on the "FC" tag set at the top of the handler, so the editor receives the same
      // module tag used for this form.
      Grafy.FormTimeprogram.module = module;





      // The editor receives this form's driver through a static field. Any later driver access
      // from the editor depends on mDriver being set at this point.
      Grafy.FormTimeprogram.mDriverBuffer = mDriver;
      // SCHEDULE is assigned only after sortprogram has run, so the editor's buffer holds the
      // sorted program and not the raw read order. Because this is a static field, a later click
      // replaces what every editor instance sees through it.
      Grafy.FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;


      // spusti okno editoru, jako timeprogramu

      Grafy.FormTimeprogram FormTimeprogram = new Grafy.FormTimeprogram();
      // Show opens the editor without blocking, so the handler returns right after it appears, and
      // the lock was already released before this point. Each click creates a new editor instance,
      // but all instances share the static fields assigned above, so a second click overwrites
      // values an editor already open would read from them.
      FormTimeprogram.Show();
    }
  }


}
