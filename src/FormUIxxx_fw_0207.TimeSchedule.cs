/*
 * Reads a mode field from a status value obtained through mDriver and either refuses with an error
 * dialog or loads schedule data and opens a FormTimeprogram window. The mode is bits 2–3 of the
 * status value. When the mode is non-zero, four consecutive reads starting at address 100 fill
 * SCHEDULE[54..137] while the form is locked, and sortprogram then runs on the result. The driver,
 * the module address, the SCHEDULE array and a module tag are then handed to FormTimeprogram
 * through its static fields before the window is created. The programtype text it receives depends
 * on the mode value 1, 2 or 3.
 */
using System;
using System.Threading;
using System.Data;
using System.Windows.Forms;

using ESG.Graphs.Implementation.Base;
using ESG.Graphs.Implementation;
using Grafy;

using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;

namespace Caldelio
{
    public partial class FormUIxxx_fw_0207 : Form
    {
        /// <summary>
        /// Runs entirely on the calling thread, including the driver reads and the dialogs. A mode
        /// of 0 only shows the error box and changes no shared state; any other mode overwrites
        /// SCHEDULE[54..137] and opens one new non-modal FormTimeprogram per call.
        /// </summary>
        private void TimeSchedule()
        {
            // The value 22 is passed unchanged to CreateAndRegisterVariables. The status read
            // below depends on that call having set up mStatus and mStatusItem.
            int status = 22;
            CreateAndRegisterVariables(status);
            // Refreshes mStatusItem through the driver before mStatus is read, so st1 is taken
            // after the update request rather than from whatever was held before it.
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes runtimeValueAttributes;
            // The value is read as the object value passed through the translation table, so st1
            // is the translated value. Only its low four bits are used below.
            Int64 st1 = mStatus.GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);

             // Masking with 0xF and shifting right by 2 keeps only bits 2 and 3, giving a mode
             // from 0 to 3 even if st1 is negative. For example, st1 = 0x13 gives 0x3 >> 2 = 0 and
             // takes this branch, while st1 = 0x0B gives 0xB >> 2 = 2.
             if (((st1 & 0xF)>> 2) == 0)
             {
                // The message and the caption are the same text.
                string message = "Time schedule is not allowed!";

                string caption = "Time schedule is not allowed!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBoxIcon icon = MessageBoxIcon.Error;
                DialogResult result;

                // Shows a modal error box. The DialogResult is stored but nothing else happens on
                // this path, so SCHEDULE and FormTimeprogram are left untouched.
                result = MessageBox.Show(message, caption, buttons, icon);
                } 
             else {

                    // Locks on the form instance for the block reads and for sortprogram. Other
                    // code that locks on the same instance cannot interleave with the rebuild of
                    // SCHEDULE[54..137] until the matching Exit below.
                    System.Threading.Monitor.Enter(this);
                    // Each block is read with CreateAndRegisterVariables100(addr, module) and then
                    // copied into SCHEDULE. The loops read m100Variables[0] through
                    // m100Variables[module - 1] right after each call, so they rely on that call
                    // having filled at least module entries for the given address. Addresses go
                    // 100, 124, 148, 172, each block starting where the previous one of 24 ends.
                    int addr = 100;
                    int module = 24;
                    CreateAndRegisterVariables100(addr, module);
                    mDriver.UpdateItem(mStatusItem);
                    // The target index is always addr - 46 + i. For this block, addr 100 maps
                    // m100Variables[0..23] to SCHEDULE[54..77]. The same offset holds for the
                    // later blocks, so SCHEDULE must have at least 138 elements.
                    SCHEDULE[54] = m100Variables[0].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[55] = m100Variables[1].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[56] = m100Variables[2].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[57] = m100Variables[3].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[58] = m100Variables[4].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[59] = m100Variables[5].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[60] = m100Variables[6].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[61] = m100Variables[7].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[62] = m100Variables[8].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[63] = m100Variables[9].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[64] = m100Variables[10].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[65] = m100Variables[11].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[66] = m100Variables[12].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[67] = m100Variables[13].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[68] = m100Variables[14].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[69] = m100Variables[15].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[70] = m100Variables[16].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[71] = m100Variables[17].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[72] = m100Variables[18].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[73] = m100Variables[19].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[74] = m100Variables[20].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[75] = m100Variables[21].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[76] = m100Variables[22].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[77] = m100Variables[23].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);

                    // The second block starts at 124 = 100 + 24. It lands in SCHEDULE[78..101],
                    // which is 124 - 46 = 78 onward.
                    addr = 124;
                    module = 24;
                    CreateAndRegisterVariables100(addr, module);
                    mDriver.UpdateItem(mStatusItem);
                    SCHEDULE[78] = m100Variables[0].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[79] = m100Variables[1].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[80] = m100Variables[2].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[81] = m100Variables[3].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[82] = m100Variables[4].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[83] = m100Variables[5].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[84] = m100Variables[6].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[85] = m100Variables[7].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[86] = m100Variables[8].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[87] = m100Variables[9].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[88] = m100Variables[10].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[89] = m100Variables[11].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[90] = m100Variables[12].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[91] = m100Variables[13].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[92] = m100Variables[14].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[93] = m100Variables[15].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[94] = m100Variables[16].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[95] = m100Variables[17].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[96] = m100Variables[18].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[97] = m100Variables[19].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[98] = m100Variables[20].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[99] = m100Variables[21].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[100] = m100Variables[22].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[101] = m100Variables[23].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);

                    // The third block starts at 148 = 124 + 24. It fills SCHEDULE[102..125].
                    addr = 148;
                    module = 24;
                    CreateAndRegisterVariables100(addr, module);
                    mDriver.UpdateItem(mStatusItem);
                    SCHEDULE[102] = m100Variables[0].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[103] = m100Variables[1].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[104] = m100Variables[2].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[105] = m100Variables[3].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[106] = m100Variables[4].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[107] = m100Variables[5].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[108] = m100Variables[6].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[109] = m100Variables[7].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[110] = m100Variables[8].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[111] = m100Variables[9].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[112] = m100Variables[10].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[113] = m100Variables[11].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[114] = m100Variables[12].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[115] = m100Variables[13].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[116] = m100Variables[14].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[117] = m100Variables[15].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[118] = m100Variables[16].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[119] = m100Variables[17].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[120] = m100Variables[18].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[121] = m100Variables[19].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[122] = m100Variables[20].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[123] = m100Variables[21].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[124] = m100Variables[22].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[125] = m100Variables[23].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);

                    // The last block is only 12 values long, 172 through 183. It fills
                    // SCHEDULE[126..137], so the four blocks together copy 24 + 24 + 24 + 12 = 84
                    // values.
                    addr = 172;
                    module = 12;
                    CreateAndRegisterVariables100(addr, module);
                    mDriver.UpdateItem(mStatusItem);
                    SCHEDULE[126] = m100Variables[0].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[127] = m100Variables[1].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[128] = m100Variables[2].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[129] = m100Variables[3].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[130] = m100Variables[4].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[131] = m100Variables[5].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[132] = m100Variables[6].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[133] = m100Variables[7].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[134] = m100Variables[8].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[135] = m100Variables[9].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[136] = m100Variables[10].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);
                    SCHEDULE[137] = m100Variables[11].GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);

                    // Called while the lock is still held and after all 84 values are in place.
                    // Any reordering or derived data it produces therefore sees one complete set
                    // rather than a mix of old and new blocks.
                    sortprogram();

                    // Releases the lock taken above before any window is created. The assignments
                    // to FormTimeprogram and the Show calls below happen outside the locked
                    // region.
                    System.Threading.Monitor.Exit(this);
                
                    // These static fields are the only channel shown for passing data to
                    // FormTimeprogram. They are all set before any new FormTimeprogram is
                    // constructed below, so a later window sees the values written by the most
                    // recent TimeSchedule call.
                    FormTimeprogram.adresamodulubuffer = realadresamoduluUI;
                    FormTimeprogram.mDriverBuffer = mDriver;
                    // Assigns the SCHEDULE reference itself, so the window gets the same array
                    // object this form filled and sorted above.
                    FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;
                    // Tags the hand-off with the module name "UI" alongside realadresamoduluUI.
                    FormTimeprogram.module = "UI";


                    // In this branch the mode is 1, 2 or 3, because 0 was handled above. Exactly
                    // one of the three checks therefore matches, and each call opens exactly one
                    // window. Mode 1 sets programtype to "Presence".
                    if (((st1 & 0xF) >> 2) == 1)
                    {
                        FormTimeprogram.programtype = "Presence";
                        FormTimeprogram new_form = new FormTimeprogram();
                        new_form.Show();
                    }


                    // Mode 2, for example st1 = 0x0B, sets programtype to "DayNight" before
                    // constructing the window, so the new instance sees that value.
                    if (((st1 & 0xF) >> 2) == 2)
                    {
                        FormTimeprogram.programtype = "DayNight";
                        FormTimeprogram new_form = new FormTimeprogram();
                        new_form.Show();
                    }


                    // Mode 3, where bits 2 and 3 are both set (for example st1 = 0x0C), selects
                    // "Analog". Show is non-modal, so TimeSchedule returns without waiting for the
                    // window to close.
                    if (((st1 & 0xF) >> 2) == 3)
                    {
                        FormTimeprogram.programtype = "Analog";
                        FormTimeprogram new_form = new FormTimeprogram();
                        new_form.Show();
                    }

            }
        }
    }
}
