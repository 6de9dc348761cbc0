using System;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using Grafy;

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0204 : Form
    {
        /// <summary>
        /// Static, so every instance of this form shares one array of 138 slots. TimeSchedule fills
        /// slots 54 to 137 from registers 100 to 183, so register r lands in slot r - 46; slots 0
        /// to 53 are not written in this file. FormTimeprogram.SCHEDULEBUFFER is given a reference
        /// to this same array, not a copy, because arrays are reference types.
        /// </summary>
        public static long[] SCHEDULE = new long[138];
        /// <summary>
        /// readTPDigital and readTPSettings set this to false while they fill controls from device
        /// values, and set it back to true when they finish. Any code that tests it therefore sees
        /// false for the whole time a reader is filling controls.
        /// </summary>
        private bool allowwrite;
        private RuntimeValueAttributes attributes;
        private int br;
        /// <summary>
        /// Channel number used as the first key of this form's row in FormMain.FormResume.
        /// createresumedata writes it as text, and FormUI_FormClosed removes the row by this
        /// channel and the module address.
        /// </summary>
        private int channel;
        /// <summary>
        /// When the form closes, its BlockRemove is called with the module address.
        /// </summary>
        private FormTransferChannel frmTransfer;
        private long longvalue;
        /// <summary>
        /// readTPDigital stores the raw latch-enable word here before it decodes it.
        /// </summary>
        private long longvalue1;
        /// <summary>
        /// readTPDigital stores the raw latch-state word here before it decodes it.
        /// </summary>
        private long longvalue2;
        private long longvalue3;
        private long longvalue4;
        /// <summary>
        /// Filled by CreateAndRegisterVariables100. The readers in this file treat index i as the
        /// register at the start address plus i, for as many registers as the count passed, and
        /// always read from index 0 upward.
        /// </summary>
        private Int64CommunicationVariable[] m100Variables;
        /// <summary>
        /// Modbus update driver. Every read calls its UpdateItem with mStatusItem after it picks
        /// the registers. TimeSchedule also passes the driver on to FormTimeprogram.
        /// </summary>
        private ModbusUpdateDriver mDriver;
        /// <summary>
        /// The single-register value that every CreateAndRegisterVariables call is followed by. The
        /// methods decode it immediately after UpdateItem, before they pick the next register.
        /// </summary>
        private Int64CommunicationVariable mStatus;
        /// <summary>
        /// The updater item handed to mDriver.UpdateItem after each register choice, for both the
        /// single-register and the block reads.
        /// </summary>
        private UpdaterItem mStatusItem;
        private int readadresamoduluUI;
        /// <summary>
        /// Modbus address of the module, taken from FormTransferChannel.adress on load. It is the
        /// second key of the resume row, the argument to BlockRemove, and the address handed to
        /// FormTimeprogram.
        /// </summary>
        private int realadresamoduluUI;
        private ushort shortvalue;
        private long uptime;

        /// <summary>
        /// Opens the time-program editor for the mode stored in register 22. If that mode is 0 it
        /// shows an error instead. Otherwise it reads 84 schedule registers into SCHEDULE under a
        /// lock on this, sorts them, and shows a FormTimeprogram configured through static fields.
        /// </summary>
        private void TimeSchedule()
        {
            // Register 22 carries the time-schedule mode in bits 2 and 3.
            int status = 22;
            CreateAndRegisterVariables(status);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes runtimeValueAttributes;
            // This read takes the Object value with the TranslationTable transformation, whereas
            // the readers below take Current or Original values.
            Int64 st1 = mStatus.GetInt64(ValueSelection.Object, out runtimeValueAttributes, ValueTransformation.TranslationTable);

             // Masking with 0xF and then shifting right by 2 leaves bits 2 and 3 as a value from 0
             // to 3. For example, st1 = 0x9 gives 0x9 & 0xF = 9 and 9 >> 2 = 2, which later opens
             // the DayNight program. A result of 0 leads only to this message box; no schedule
             // register is read.
             if (((st1 & 0xF)>> 2) == 0)
             {
                string message = "Time schedule is not allowed!";

                string caption = "Time schedule is not allowed!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBoxIcon icon = MessageBoxIcon.Error;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons, icon);
                } 
             else {

                    // The lock on this covers all four block reads and sortprogram. Monitor locks
                    // are reentrant for the thread that owns them, so a nested Enter on the same
                    // thread does not block.
                    System.Threading.Monitor.Enter(this);
                    // First block: registers 100 to 123 go to SCHEDULE[54] to SCHEDULE[77], so
                    // m100Variables[i] lands in slot 54 + i.
                    int addr = 100;
                    int module = 24;
                    // Each block is copied into SCHEDULE before the next
                    // CreateAndRegisterVariables100 call, because every block is read from the
                    // same m100Variables indexes starting at 0.
                    CreateAndRegisterVariables100(addr, module);
                    mDriver.UpdateItem(mStatusItem);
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

                    // Second block: registers 124 to 147 go to slots 78 to 101. For example,
                    // register 130 is m100Variables[6] in this block and lands in SCHEDULE[84],
                    // which matches 130 - 46.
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

                    // Third block: registers 148 to 171 go to slots 102 to 125.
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

                    // The last block is only 12 registers long, 172 to 183, and goes to slots 126
                    // to 137. Slot 137 is the last index of SCHEDULE, so the four blocks fill 54
                    // to 137 exactly.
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

                    // sortprogram runs while the lock is still held, after all four blocks are in
                    // SCHEDULE.
                    sortprogram();

                    System.Threading.Monitor.Exit(this);
                
                    // These static fields are set before the FormTimeprogram instance is created
                    // and shown. They give it this module's address, its driver, the schedule
                    // array and the module tag.
                    FormTimeprogram.adresamodulubuffer = realadresamoduluUI;
                    FormTimeprogram.mDriverBuffer = mDriver;
                    FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;
                    FormTimeprogram.module = "UI";


                    // The three tests use the same st1, so at most one of them matches. Each match
                    // sets programtype and shows a new non-modal FormTimeprogram; Show returns at
                    // once, so this method ends while that form stays open.
                    if (((st1 & 0xF) >> 2) == 1)
                    {
                        FormTimeprogram.programtype = "Presence";
                        FormTimeprogram new_form = new FormTimeprogram();
                        new_form.Show();
                    }


                    if (((st1 & 0xF) >> 2) == 2)
                    {
                        FormTimeprogram.programtype = "DayNight";
                        FormTimeprogram new_form = new FormTimeprogram();
                        new_form.Show();
                    }


                    if (((st1 & 0xF) >> 2) == 3)
                    {
                        FormTimeprogram.programtype = "Analog";
                        FormTimeprogram new_form = new FormTimeprogram();
                        new_form.Show();
                    }

            }
        }

        /// <summary>
        /// Fills the latch and relay controls from five reads of four registers. Later reads
        /// overwrite texts that earlier reads set, so the order of the blocks decides what each
        /// combo box shows.
        /// </summary>
        private void readTPDigital()
        {
            // Set to false before the lock is taken, and set back to true only after the lock is
            // released at the end.
            allowwrite = false;
            System.Threading.Monitor.Enter(this);
            // latchstate bits 0, 1 and 2 give the logic level text for DI1, DI2 and PUSH.
            CreateAndRegisterVariables(latchstate);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes ss;
            Int64 tempval = mStatus.GetInt64(ValueSelection.Current, out ss);
            longvalue2 = tempval;
            // For example, tempval = 5 sets DI1 to Log(1), DI2 to Log(0) and PUSH to Log(1). Each
            // bit has a pair of tests, so every one of the three texts is written.
            if ((tempval & 1) == 0)
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Log(0)";
            }
            if ((tempval & 1) > 0)
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Log(1)";
            }
            if ((tempval & 2) == 0)
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Log(0)";
            }
            if ((tempval & 2) > 0)
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Log(1)";
            }
            if ((tempval & 4) == 0)
            {
                Cb_Digital_LatchStatePUSHEnabled.Text = "Log(0)";
            }
            if ((tempval & 4) > 0)
            {
                Cb_Digital_LatchStatePUSHEnabled.Text = "Log(1)";
            }

            // latchenable bits 8, 9 and 10 overwrite the level text with Disabled when they are
            // clear. For 0x0500, DI2 shows Disabled while DI1 and PUSH keep their Log text.
            CreateAndRegisterVariables(latchenable);
            mDriver.UpdateItem(mStatusItem);
            tempval = mStatus.GetInt64(ValueSelection.Current, out ss);
            longvalue1 = tempval;
            if ((tempval & 256) == 0)
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Disabled";
            }
            if ((tempval & 512) == 0)
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Disabled";
            }
            if ((tempval & 1024) == 0)
            {
                Cb_Digital_LatchStatePUSHEnabled.Text = "Disabled";
            }

            // relaystart bits 8 and 9 give the DO1 and DO2 start action as Relay On or Relay Off.
            // Bits 0 and 1, when clear, then override that text with None. For 0x0101, DO1 shows
            // Relay On and DO2 shows None.
            CreateAndRegisterVariables(relaystart);
            mDriver.UpdateItem(mStatusItem);
            tempval = mStatus.GetInt64(ValueSelection.Current, out ss);
            if ((tempval & 256) > 0)
            {
                Cb_Digital_DO1_StartAction.Text = "Relay On";
            }
            if ((tempval & 256) == 0)
            {
                Cb_Digital_DO1_StartAction.Text = "Relay Off";
            }
            if ((tempval & 1) == 0)
            {
                Cb_Digital_DO1_StartAction.Text = "None";
            }
            if ((tempval & 512) > 0)
            {
                Cb_Digital_DO2_StartAction.Text = "Relay On";
            }
            if ((tempval & 512) == 0)
            {
                Cb_Digital_DO2_StartAction.Text = "Relay Off";
            }
            if ((tempval & 2) == 0)
            {
                Cb_Digital_DO2_StartAction.Text = "None";
            }

            // relaystate bits 0 and 1 give the DO1 and DO2 offline relay state. Everything from
            // bit 8 upward is the wait time.
            CreateAndRegisterVariables(relaystate);
            mDriver.UpdateItem(mStatusItem);
            tempval = mStatus.GetInt64(ValueSelection.Current, out ss);
            if ((tempval & 1) > 0)
            {
                Cb_Digital_DO1_OfflineAction.Text = "Relay On";
            }
            if ((tempval & 1) == 0)
            {
                Cb_Digital_DO1_OfflineAction.Text = "Relay Off";
            }
            if ((tempval & 2) > 0)
            {
                Cb_Digital_DO2_OfflineAction.Text = "Relay On";
            }
            if ((tempval & 2) == 0)
            {
                Cb_Digital_DO2_OfflineAction.Text = "Relay Off";
            }
            // The shift keeps all bits above bit 7. For 0x0A01, DO1 offline shows Relay On, DO2
            // shows Relay Off, and the wait time shows 10.
            Int64 timeval = (tempval >> 8);
            Cb_Digital_WaitTime.Text = Convert.ToString(timeval);

            RuntimeValueAttributes ss1;
            // latchstate is read a second time. Here bits 8 and 9, when clear, replace the offline
            // texts just written from relaystate with None, so this read has to come after the
            // relaystate block.
            CreateAndRegisterVariables(latchstate);
            mDriver.UpdateItem(mStatusItem);
            tempval = mStatus.GetInt64(ValueSelection.Current, out ss1);
            if ((tempval & 256) == 0)
            {
                Cb_Digital_DO1_OfflineAction.Text = "None";
            }
            if ((tempval & 512) == 0)
            {
                Cb_Digital_DO2_OfflineAction.Text = "None";
            }
            System.Threading.Monitor.Exit(this);
            allowwrite = true;
        }

        /// <summary>
        /// Shows the humidity set point, limits, correction, decimal places and step, all under a
        /// lock on this. Humidity values are stored in hundredths, so a raw 4550 is shown as 45.50.
        /// </summary>
        private void readTPHumidity()
        {
            System.Threading.Monitor.Enter(this);
            CreateAndRegisterVariables(setrh);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes ss;
            Int64 tempval = mStatus.GetInt64(ValueSelection.Current, out ss);
            // setrh is not cut to 16 bits, so it is never read as negative.
            double setRH = Convert.ToDouble(tempval) / (100.00);
            Tb_Humidity_SetRH.Text = String.Format("{0:F2}", setRH);

            // Three consecutive registers starting at minrh hold the minimum, maximum and
            // correction. Each is cast to Int16, so a raw word above 32767 becomes negative.
            CreateAndRegisterVariables100(minrh, 3);
            mDriver.UpdateItem(mStatusItem);
            // For example, a raw 65336 becomes -200 after the Int16 cast and is shown as -2.00.
            Int64 tempval1 = (Int16)m100Variables[0].GetInt64(ValueSelection.Current, out ss);
            double minRH = Convert.ToDouble(tempval1) / 100.0;
            Tb_Humidity_MinRH.Text = String.Format("{0:F2}", minRH);

            Int64 tempval2 = (Int16)m100Variables[1].GetInt64(ValueSelection.Current, out ss);
            double maxRH = Convert.ToDouble(tempval2) / (100.00);
            Tb_Humidity_MaxRH.Text = String.Format("{0:F2}", maxRH);

            Int64 tempval3 = (Int16)m100Variables[2].GetInt64(ValueSelection.Current, out ss);
            // Negating with ~x + 1 and then dividing by -100 cancel each other out, so the result
            // equals tempval3 / 100. For -150, ~(-150) + 1 = 150, and 150 / -100 = -1.50.
            Int64 tempval4 = (Int64)(~tempval3 + 1);
            double corrRH = Convert.ToDouble(tempval4) / (-100.00);
            Tb_Humidity_CorrRH.Text = String.Format("{0:F2}", corrRH);

            // decplaces2 holds the shown decimal places in its low nibble and the set decimal
            // places in bits 8 to 11. Only 0, 1 and 2 are handled; any other value leaves the text
            // as it was. For 0x0201, the show field becomes 1 and the set field 2.
            CreateAndRegisterVariables(decplaces2);
            mDriver.UpdateItem(mStatusItem);
            tempval = mStatus.GetInt64(ValueSelection.Current, out ss);
            if ((tempval & 15) == 0)
            {
                Tb_Humidity_DecShowPlace.Text = "0";
            }
            if ((tempval & 15) == 1)
            {
                Tb_Humidity_DecShowPlace.Text = "1";
            }
            if ((tempval & 15) == 2)
            {
                Tb_Humidity_DecShowPlace.Text = "2";
            }
            if ((tempval & 3840) == 0)
            {
                Tb_Humidity_DecSetPlaces.Text = "0";
            }
            if ((tempval & 3840) == 256)
            {
                Tb_Humidity_DecSetPlaces.Text = "1";
            }
            if ((tempval & 3840) == 512)
            {
                Tb_Humidity_DecSetPlaces.Text = "2";
            }

            // The humidity step is the high byte of step1, in hundredths, while readTPTemperature
            // takes the low byte of the same register. For 0x0A05 this gives 0.10.
            CreateAndRegisterVariables(step1);
            mDriver.UpdateItem(mStatusItem);
            tempval = mStatus.GetInt64(ValueSelection.Current, out ss);
            double num4 = Convert.ToDouble((tempval & 65280) >> 8) / 100.0;
            Tb_Humidity_Step1.Text = String.Format("{0:F2}", num4);

            System.Threading.Monitor.Exit(this);
        }

        /// <summary>
        /// Reads the mode enable masks and the current mode choices as Original values with
        /// EuroscadaFormat, under a lock on this. It only sets Text to Enabled, Checked to true or
        /// Enabled to true, so a clear bit leaves a control in whatever state it had before the
        /// call.
        /// </summary>
        private void readTPModes()
        {
            System.Threading.Monitor.Enter(this); 
            // Register 64 bits 8, 9 and 10 enable TPG, Time and user pattern. 64 is also the value
            // of sal.PARAMETER.use_patern_as_fan_schedule.
            CreateAndRegisterVariables(64); 
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            Int64 value = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
                if((value & 0x100) > 0)        Cb_Modes_TPG.Text = "Enabled";
                if((value & 0x200) > 0)        Cb_Modes_Time.Text = "Enabled";
                if((value & 0x400) > 0)        CbModesUserPaternEnable.Text = "Enabled";
            // Each of the 16 bits enables one mode, from bit 0 for Temp to bit 15 for Remote4. For
            // example, 0x0003 enables Temp and Humidity only.
            CreateAndRegisterVariables(allowedoperationmodes); 
            mDriver.UpdateItem(mStatusItem);
            value = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
                if((value & 0x1) > 0)        Cb_Modes_Temp.Text = "Enabled";
                if((value & 0x2) > 0)        Cb_Modes_Humidity.Text = "Enabled";
                if((value & 0x4) > 0)         Cb_Modes_DayTemp.Text = "Enabled";
                if((value & 0x8) > 0)         Cb_Modes_NightTemp.Text = "Enabled";
                if((value & 0x10) > 0)        Cb_Modes_OutsideTemp.Text = "Enabled";
                if((value & 0x20) > 0)         Cb_Modes_DHWTemp.Text = "Enabled";
                if((value & 0x40) > 0)        CbModesFan.Text = "Enabled";
                if((value & 0x80) > 0)         Cb_Modes_HeatingCurve.Text = "Enabled";
                if((value & 0x100) > 0)        CbModesPresencemode.Text = "Enabled";
                if((value & 0x200) > 0)     CbModesDaynightmode.Text = "Enabled";
                if((value & 0x400) > 0)     CbModesHeatcoolmode.Text = "Enabled";
                if((value & 0x800) > 0)     Cb_Modes_Remote0.Text = "Enabled";
                if((value & 0x1000) > 0)     Cb_Modes_Remote1.Text = "Enabled";
                if((value & 0x2000) > 0)     Cb_Modes_Remote2.Text = "Enabled";
                if((value & 0x4000) > 0)     Cb_Modes_Remote3.Text = "Enabled";
                if((value & 0x8000) > 0)     Cb_Modes_Remote4.Text = "Enabled";
            // Bits 0 to 5 tick the presence mode checkboxes. Bits 8 to 14 tick the day/night
            // checkboxes and also enable the matching radio buttons, so the radio for each allowed
            // day/night mode becomes selectable.
            CreateAndRegisterVariables(presencemodeeditmask); 
            mDriver.UpdateItem(mStatusItem);
            value = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
                if((value & 0x1) > 0)    ChbModesPresenceComfort.Checked = true;
                if((value & 0x2) > 0)    ChbModesPresenceStandby.Checked = true;
                if((value & 0x4) > 0)    ChbModesPresenceOff.Checked = true;
                if((value & 0x8) > 0)    ChbModesPresenceParty.Checked = true;
                if((value & 0x10) > 0)    ChbModesPresenceAuto.Checked = true;
                if((value & 0x20) > 0)    ChbModesPresenceVacation.Checked = true;
                if((value & 0x100) > 0)    {ChB_Modes_DayNight_DayAuto.Checked = true; Rb_Modes_DayNight_DayAuto.Enabled = true;}
                if((value & 0x200) > 0)    {ChB_Modes_DayNight_Nightauto.Checked = true; Rb_Modes_DayNight_Nightauto.Enabled = true;}
                if((value & 0x400) > 0)    {ChB_Modes_DayNight_DayManual.Checked = true; Rb_Modes_DayNight_DayManual.Enabled = true;}
                if((value & 0x800) > 0)    {ChB_Modes_DayNight_NightManual.Checked = true; Rb_Modes_DayNight_NightManual.Enabled = true;}
                if((value & 0x1000) > 0){ChB_Modes_DayNight_Off.Checked = true; Rb_Modes_DayNight_Off.Enabled = true;}
                if((value & 0x2000) > 0){ChB_Modes_DayNight_Automode.Checked = true; Rb_Modes_DayNight_Automode.Enabled = true;}
                if((value & 0x4000) > 0){ChB_Modes_DayNight_Holiday.Checked = true; Rb_Modes_DayNight_Holiday.Enabled = true;}
            // Bits 0 to 4 tick the fan mode checkboxes and bits 8 to 12 the heat/cool checkboxes.
            // No radio buttons are enabled here.
            CreateAndRegisterVariables(fanmodeeditmask); 
            mDriver.UpdateItem(mStatusItem);
            value = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
                if((value & 0x1) > 0)    ChbModesFanAuto.Checked = true;
                if((value & 0x2) > 0)    ChbModesFanOff.Checked = true;
                if((value & 0x4) > 0)    ChbModesFanMan1.Checked = true;
                if((value & 0x8) > 0)    ChbModesFanMan2.Checked = true;
                if((value & 0x10) > 0)    ChbModesFanMan3.Checked = true;
                if((value & 0x100) > 0)    ChbModesHeatCoolOff.Checked = true;
                if((value & 0x200) > 0)    ChbModesHeatCoolHeatonly.Checked = true;
                if((value & 0x400) > 0)    ChbModesHeatCoolCoolonly.Checked = true;
                if((value & 0x800) > 0)    ChbModesHeatCoolFanonly.Checked = true;
                if((value & 0x1000) > 0)ChbModesHeatCoolAuto.Checked = true;
            // The else-if chains check one radio per group, and the lowest set bit wins. For
            // 0x0106 (bits 1, 2 and 8), Standby is checked ahead of Off, and DayAuto is checked in
            // the day/night group.
            CreateAndRegisterVariables(setdaynightmode); 
            mDriver.UpdateItem(mStatusItem);
            value = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
                if((value & 0x1) > 0)         RbModesPresenceSetComfort.Checked = true;
                else if((value & 0x2) > 0)     RbModesPresenceSetStandby.Checked = true;
                else if((value & 0x4) > 0)     RbModesPresenceSetOff.Checked = true;
                else if((value & 0x8) > 0)     RbModesPresenceSetParty.Checked = true;
                else if((value & 0x10) > 0) RbModesPresenceSetAuto.Checked = true;
                else if((value & 0x20) > 0) RbModesPresenceSetVacation.Checked = true;
                if((value & 0x100) > 0)        Rb_Modes_DayNight_DayAuto.Checked = true;
                else if((value & 0x200) > 0)     Rb_Modes_DayNight_Nightauto.Checked = true;
                else if((value & 0x400) > 0)     Rb_Modes_DayNight_DayManual.Checked = true;
                else if((value & 0x800) > 0)     Rb_Modes_DayNight_NightManual.Checked = true;
                else if((value & 0x1000) > 0)    Rb_Modes_DayNight_Off.Checked = true;
                else if((value & 0x2000) > 0)    Rb_Modes_DayNight_Automode.Checked = true;
                else if((value & 0x4000) > 0)    Rb_Modes_DayNight_Holiday.Checked = true;
            // The same lowest-bit-wins rule applies here: fan mode is taken from bits 0 to 4 and
            // heat/cool mode from bits 8 to 12.
            CreateAndRegisterVariables(setfanmode); 
            mDriver.UpdateItem(mStatusItem);
            value = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
                if((value & 0x1) > 0)         RbModesFanSetAuto.Checked = true;
                else if((value & 0x2) > 0)     RbModesFanSetOff.Checked = true;
                else if((value & 0x4) > 0)     RbModesFanSetMan1.Checked = true;
                else if((value & 0x8) > 0)     RbModesFanSetMan2.Checked = true;
                else if((value & 0x10) > 0)    RbModesFanSetMan3.Checked = true;
                if((value & 0x100) > 0)        RbModesHeatCoolSetOff.Checked = true;
                else if((value & 0x200) > 0) RbModesHeatCoolSetHeatonly.Checked = true;
                else if((value & 0x400) > 0) RbModesHeatCoolSetCoolonly.Checked = true;
                else if((value & 0x800) > 0) RbModesHeatCoolSetFanonly.Checked = true;
                else if((value & 0x1000) > 0)RbModesHeatCoolSetAuto.Checked = true;
                else if((value & 0x2000) > 0)Rb_Modes_DayNight_Automode.Checked = true;
            // Register 68, the value of sal.PARAMETER.iPaternFTMask, allows user patterns 1 to 5
            // through bits 0 to 4. Each set bit ticks the checkbox and enables the matching radio.
            CreateAndRegisterVariables(68); 
            mDriver.UpdateItem(mStatusItem);
            value = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
                if((value & 0x1) > 0)         {CbModesUserPatern1.Checked = true;RbModesUserPaternSet1.Enabled = true;}
                if((value & 0x2) > 0)        {CbModesUserPatern2.Checked = true;RbModesUserPaternSet2.Enabled = true;}
                if((value & 0x4) > 0)        {CbModesUserPatern3.Checked = true;RbModesUserPaternSet3.Enabled = true;}
                if((value & 0x8) > 0)        {CbModesUserPatern4.Checked = true;RbModesUserPaternSet4.Enabled = true;}
                if((value & 0x10) > 0)        {CbModesUserPatern5.Checked = true;RbModesUserPaternSet5.Enabled = true;}
            // Register 21, the value of sal.PARAMETER.iFanPaternMode, selects the active user
            // pattern, lowest set bit first. For example, 0x6 selects pattern 2.
            CreateAndRegisterVariables(21);  
            mDriver.UpdateItem(mStatusItem);
            value = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
                if((value & 0x1) > 0)         RbModesUserPaternSet1.Checked = true;
                else if((value & 0x2) > 0)     RbModesUserPaternSet2.Checked = true;
                else if((value & 0x4) > 0)     RbModesUserPaternSet3.Checked = true;
                else if((value & 0x8) > 0)     RbModesUserPaternSet4.Checked = true;
                else if((value & 0x10) > 0)    RbModesUserPaternSet5.Checked = true;
            System.Threading.Monitor.Exit(this);
        }

        /// <summary>
        /// Reads the remote 0 value, its decimal places, its three symbol words, its limits and its
        /// step as Original values with EuroscadaFormat.
        /// </summary>
        private void readTPRemote0()
        {
            CreateAndRegisterVariables(remote0); 
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            // The value is cut to Int16, then ~x + 1 followed by division by -100 gives value /
            // 100. A raw 0xFFCE becomes -50 and is shown as -0.50.
            Int16 value = (Int16) mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
            double Remote0Value = Convert.ToDouble(~value + 1)/-100;
        
            CreateAndRegisterVariables(decplaces3); 
            mDriver.UpdateItem(mStatusItem);
            Int64 temp = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
                // The low nibble is the shown decimal places and bits 8 to 11 are the set decimal
                // places. Tb_Rem0_Value is written only when the set places are 0, 1 or 2, and
                // always with two decimals.
                if((temp & 0xF) == 0)         Tb_Rem0_ShowPlace.Text = "0";
                if((temp & 0xF) == 1)        Tb_Rem0_ShowPlace.Text = "1";
                if((temp & 0xF) == 2)        Tb_Rem0_ShowPlace.Text = "2";
                if((temp & 0xF00) == 0)     {Tb_Rem0_SetPlace.Text = "0"; Tb_Rem0_Value.Text =  String.Format("{0:F2}", Remote0Value);} 
                if((temp & 0xF00) == 0x100)    {Tb_Rem0_SetPlace.Text = "1"; Tb_Rem0_Value.Text =  String.Format("{0:F2}", Remote0Value);}
                if((temp & 0xF00) == 0x200)    {Tb_Rem0_SetPlace.Text = "2"; Tb_Rem0_Value.Text =  String.Format("{0:F2}", Remote0Value);}

            CreateAndRegisterVariables(remote0symbols0);  
            mDriver.UpdateItem(mStatusItem);
            temp = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
            // Each symbol word is paired with an allow mask of 0xffff on display_Remote0. The same
            // pairing is repeated for symbol registers 1 and 2.
            display_Remote0.SymbolRegisterAllow0 = 0xffff;
            display_Remote0.SymbolRegister0 = temp;
            
            CreateAndRegisterVariables(remote0symbols1);  
            mDriver.UpdateItem(mStatusItem);
            temp = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
            display_Remote0.SymbolRegisterAllow1 = 0xffff;
            display_Remote0.SymbolRegister1 = temp;
            
            CreateAndRegisterVariables(remote0symbols2);  
            mDriver.UpdateItem(mStatusItem);
            temp = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
            display_Remote0.SymbolRegisterAllow2 = 0xffff;
            display_Remote0.SymbolRegister2 = temp;

            // The minimum and maximum use the same signed conversion as the value: they are cut to
            // Int16 and shown in hundredths.
            CreateAndRegisterVariables(minremote0);  
            mDriver.UpdateItem(mStatusItem);
            Int64 value1 = (Int16)mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
            double Remote0Value1 = Convert.ToDouble(~value1 + 1)/-100;
            Tb_Rem0_Min.Text =  String.Format("{0:F2}", Remote0Value1);
            
            CreateAndRegisterVariables(maxremote0);  
            mDriver.UpdateItem(mStatusItem);
            value1 = (Int16)mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
            double Remote0Value2 = Convert.ToDouble(~value1 + 1)/-100;
            Tb_Rem0_Max.Text =  String.Format("{0:F2}", Remote0Value2);

            // The step is the low byte of step2, in hundredths. For example, 0x19 is shown as
            // 0.25.
            CreateAndRegisterVariables(step2);
            mDriver.UpdateItem(mStatusItem);
            Int64 value2 = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
            double Remote0Value3 = Convert.ToDouble(value2 & 0xFF)/100;
            Tb_Rem0_Step.Text =  String.Format("{0:F2}", Remote0Value3);
        }

        /// <summary>
        /// Fills the settings page from eight reads under a lock on this, then calls serialport
        /// while the lock is still held. allowwrite stays false from the start until serialport
        /// returns.
        /// </summary>
        private void readTPSettings()
        {
            allowwrite = false;
            System.Threading.Monitor.Enter(this);
            // Each of the 16 showmode bits ticks one checkbox, from bit 0 for Temperature to bit
            // 15 for SetTemp. A clear bit leaves its checkbox unchanged.
            CreateAndRegisterVariables(showmode);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes ss;
            Int64 tempval = mStatus.GetInt64(ValueSelection.Current, out ss);
            if ((tempval & 1) > 0)
            {
                Chb_Settings_ShowMode_Temperature.Checked = true;
            }
            if ((tempval & 2) > 0)
            {
                Chb_Settings_ShowMode_Humidity.Checked = true;
            }
            if ((tempval & 4) > 0)
            {
                Chb_Settings_ShowMode_Time.Checked = true;
            }
            if ((tempval & 8) > 0)
            {
                Chb_Settings_ShowMode_DayTemp.Checked = true;
            }
            if ((tempval & 16) > 0)
            {
                Chb_Settings_ShowMode_NightTemp.Checked = true;
            }
            if ((tempval & 32) > 0)
            {
                Chb_Settings_ShowMode_OutsideTemp.Checked = true;
            }
            if ((tempval & 64) > 0)
            {
                Chb_Settings_ShowMode_DHWTemp.Checked = true;
            }
            if ((tempval & 128) > 0)
            {
                Chb_Settings_ShowMode_HeatingCurve.Checked = true;
            }
            if ((tempval & 256) > 0)
            {
                Chb_Settings_ShowMode_Remote0.Checked = true;
            }
            if ((tempval & 512) > 0)
            {
                Chb_Settings_ShowMode_Remote1.Checked = true;
            }
            if ((tempval & 1024) > 0)
            {
                Chb_Settings_ShowMode_Remote2.Checked = true;
            }
            if ((tempval & 2048) > 0)
            {
                Chb_Settings_ShowMode_Remote3.Checked = true;
            }
            if ((tempval & 4096) > 0)
            {
                Chb_Settings_ShowMode_Remote4.Checked = true;
            }
            if ((tempval & 8192) > 0)
            {
                Chb_Settings_ShowMode_TPO.Checked = true;
            }
            if ((tempval & 16384) > 0)
            {
                Chb_Settings_ShowMode_CO2.Checked = true;
            }
            if ((tempval & 32768) > 0)
            {
                Chb_Settings_ShowMode_SetTemp.Checked = true;
            }

            // The low byte is the show time and the high byte the edit return time, both in
            // tenths. For 0x1E32, these are 50 / 10 = 5.00 and 30 / 10 = 3.00.
            CreateAndRegisterVariables(showtime);
            mDriver.UpdateItem(mStatusItem);
            tempval = mStatus.GetInt64(ValueSelection.Current, out ss);
            double showTime = Convert.ToDouble(tempval & 255) / 10.0;
            Tb_Settings_ShowTime.Text = String.Format("{0:F2}", showTime);
            double editReturnTime = Convert.ToDouble((tempval & 65280) >> 8) / 10.0;
            Tb_Settings_EditReturnTime.Text = String.Format("{0:F2}", editReturnTime);

            // The high byte times 5 is the answer delay and the low byte times 5 is the timeout.
            // For 0x0414, these are 4 * 5 = 20 and 20 * 5 = 100.
            CreateAndRegisterVariables(mbtimeout);
            mDriver.UpdateItem(mStatusItem);
            tempval = mStatus.GetInt64(ValueSelection.Current, out ss);
            double mbReceiveAnswerDelay = Convert.ToDouble((tempval & 65280) >> 8);
            Cb_Settings_MBReceive_AnswerDelay.Text = Convert.ToString(mbReceiveAnswerDelay * 5);
            double mbReceiveTimeout = Convert.ToDouble(tempval & 255);
            Cb_Settings_MBReceive_Timeout.Text = Convert.ToString(mbReceiveTimeout * 5);

            // The high byte, from 0 to 6, selects one quick-edit radio. For example, 0x0300
            // selects Fan. Any other value checks no radio.
            CreateAndRegisterVariables(quckeditmodenumber);
            mDriver.UpdateItem(mStatusItem);
            tempval = mStatus.GetInt64(ValueSelection.Current, out ss);
            if ((tempval & 65280) == 0)
            {
                Rb_Settings_QuickEditMode_None.Checked = true;
            }
            if ((tempval & 65280) == 256)
            {
                Rb_Settings_QuickEditMode_PresenceMode.Checked = true;
            }
            if ((tempval & 65280) == 512)
            {
                Rb_Settings_QuickEditMode_DayNIghtMode.Checked = true;
            }
            if ((tempval & 65280) == 768)
            {
                Rb_Settings_QuickEditMode_Fan.Checked = true;
            }
            if ((tempval & 65280) == 1024)
            {
                Rb_Settings_QuickEditMode_HeatCoolMode.Checked = true;
            }
            if ((tempval & 65280) == 1280)
            {
                Rb_Settings_QuickEditMode_ChangeShowMode.Checked = true;
            }
            if ((tempval & 65280) == 1536)
            {
                Rb_Settings_QuickEditMode_UserPatternMode.Checked = true;
            }

            CreateAndRegisterVariables(instantedit);
            mDriver.UpdateItem(mStatusItem);
            tempval = mStatus.GetInt64(ValueSelection.Current, out ss);
            // The low byte selects the instant-edit target. The values handled are 0 to 11, as the
            // radios write them. Any other value checks no button.
            if ((tempval & 255) == 0)
            {
                Rb_Settings_InstantEdit_Temp.Checked = true;
            }
            if ((tempval & 255) == 1)
            {
                Rb_Settings_InstantEdit_Humidity.Checked = true;
            }
            if ((tempval & 255) == 2)
            {
                Rb_Settings_InstantEdit_DayTemp.Checked = true;
            }
            if ((tempval & 255) == 3)
            {
                Rb_Settings_InstantEdit_NightTemp.Checked = true;
            }
            if ((tempval & 255) == 4)
            {
                Rb_Settings_InstantEdit_OutsideTemp.Checked = true;
            }
            if ((tempval & 255) == 5)
            {
                Rb_Settings_InstantEdit_DHWTemp.Checked = true;
            }
            if ((tempval & 255) == 6)
            {
                Rb_Settings_InstantEdit_HeatingCurve.Checked = true;
            }
            if ((tempval & 255) == 7)
            {
                Rb_Settings_InstantEdit_Remote0.Checked = true;
            }
            if ((tempval & 255) == 8)
            {
                Rb_Settings_InstantEdit_Remote1.Checked = true;
            }
            if ((tempval & 255) == 9)
            {
                Rb_Settings_InstantEdit_Remote2.Checked = true;
            }
            if ((tempval & 255) == 10)
            {
                Rb_Settings_InstantEdit_Remote3.Checked = true;
            }
            if ((tempval & 255) == 11)
            {
                Rb_Settings_InstantEdit_Remote4.Checked = true;
            }

            // The long push time is the low byte, in tenths. For example, 15 is shown as 1.50.
            CreateAndRegisterVariables(longpushtime);
            mDriver.UpdateItem(mStatusItem);
            tempval = mStatus.GetInt64(ValueSelection.Current, out ss);
            double longPushTime = Convert.ToDouble(tempval & 255) / 10.0;
            Tb_Settings_LongPushTime.Text = String.Format("{0:F2}", longPushTime);

            // Bits 8 to 11 of settings are the instant-edit knob value, shown as a number. For
            // example, 0x0500 gives 5.
            CreateAndRegisterVariables(settings);
            mDriver.UpdateItem(mStatusItem);
            tempval = mStatus.GetInt64(ValueSelection.Current, out ss);
            Chb_Settings_KnobSettings_InstantEdit.Text = Convert.ToString((tempval & 3840) >> 8);

            // settings is read again here. Bits 12 to 15 are the long-edit knob value, and bit 1
            // below sets the per-partes checkbox both ways. For 0x3502, long edit is 3 and per
            // partes is ticked.
            CreateAndRegisterVariables(settings);
            mDriver.UpdateItem(mStatusItem);
            tempval = mStatus.GetInt64(ValueSelection.Current, out ss);
            Chb_Settings_KnobSettings_LongEdit.Text = Convert.ToString((tempval & 61440) >> 12);


            if ((tempval & 2) > 0)
            {
                Chb_Settings_MBReceive_PerPartes.Checked = true;
            }
            else
            {
                Chb_Settings_MBReceive_PerPartes.Checked = false;
            }

            // Register 21, the same register readTPModes reads for the user pattern, holds the
            // delay time in its high byte. For 0x0A00, the delay time is 10.
            CreateAndRegisterVariables(21);
            mDriver.UpdateItem(mStatusItem);
            tempval = mStatus.GetInt64(ValueSelection.Current, out ss);
            Tb_Settings_DelayTime.Text = Convert.ToString((tempval & 65280) >> 8);

            // serialport runs with allowwrite false and the lock still held. allowwrite is set to
            // true before the lock is released.
            allowwrite = false;
            serialport();
            allowwrite = true;
            System.Threading.Monitor.Exit(this);
        }

        /// <summary>
        /// Each remotelocalsymbols word does two jobs: it becomes the allow mask of
        /// Display_Display, and, with every bit allowed, the symbol word of Display_Remote. The
        /// displaysymbols words then fill the symbol registers of Display_Display. The local reads
        /// are done after the remote ones, so the allow mask of each register is already set when
        /// its symbol word arrives.
        /// </summary>
        private void readTPSymbolControl()
        {
            CreateAndRegisterVariables(remotelocalsymbols0);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            Int64 value = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
            Display_Display.SymbolRegisterAllow0 = value;
            Display_Remote.SymbolRegisterAllow0 = 0xffff;
            Display_Remote.SymbolRegister0 = value;

            CreateAndRegisterVariables(remotelocalsymbols1);
            mDriver.UpdateItem(mStatusItem);
            value = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
            Display_Display.SymbolRegisterAllow1 = value;
            Display_Remote.SymbolRegisterAllow1 = 0xffff;
            Display_Remote.SymbolRegister1 = value;

            CreateAndRegisterVariables(remotelocalsymbols2);
            mDriver.UpdateItem(mStatusItem);
            value = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
            Display_Display.SymbolRegisterAllow2 = value;
            Display_Remote.SymbolRegisterAllow2 = 0xffff;
            Display_Remote.SymbolRegister2 = value;

            CreateAndRegisterVariables(displaysymbols0);
            mDriver.UpdateItem(mStatusItem);
            value = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
            Display_Display.SymbolRegister0 = value;

            CreateAndRegisterVariables(displaysymbols1);
            mDriver.UpdateItem(mStatusItem);
            value = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
            Display_Display.SymbolRegister1 = value;

            CreateAndRegisterVariables(displaysymbols2);
            mDriver.UpdateItem(mStatusItem);
            value = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
            Display_Display.SymbolRegister2 = value;
        }

        /// <summary>
        /// Shows the temperature set points, limits, unit, decimal places, correction and step, all
        /// under a lock on this.
        /// </summary>
        private void readTPTemperature()
        {
            System.Threading.Monitor.Enter(this);
            // Six consecutive registers starting at settemp hold the set, day, night, outside and
            // DHW temperatures, followed by the heating curve.
            CreateAndRegisterVariables100(settemp, 6);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes ss;
            // The (short) cast keeps the low 16 bits as a signed value, and ~x + 1 followed by
            // division by -100 yields x / 100. A raw 2150 is shown as 21.50, and a raw 0xFF9C,
            // which is -100, as -1.00.
            Int64 tempval = (short)m100Variables[0].GetInt64(ValueSelection.Current, out ss);
            Int64 tempval1 = (Int64)(~tempval + 1);
            Double num = Convert.ToDouble(tempval1) / (-100.00);
            Tb_Temperature_SetTemp.Text = String.Format("{0:F2}", num);

            Int64 Dtempval = (short)m100Variables[1].GetInt64(ValueSelection.Current, out ss);
            Int64 Dtempval1 = (Int64)(~Dtempval + 1);
            Double Dnum = Convert.ToDouble(Dtempval1) / (-100.00);
            Tb_Temperature_SetDayTemp.Text = String.Format("{0:F2}", Dnum);

            Int64 Ntempval = (short)m100Variables[2].GetInt64(ValueSelection.Current, out ss);
            Int64 Ntempval1 = (Int64)(~Ntempval + 1);
            Double Nnum = Convert.ToDouble(Ntempval1) / (-100.00);
            Tb_Temperature_SetNightTemp.Text = String.Format("{0:F2}", Nnum);

            Int64 Otempval = (short)m100Variables[3].GetInt64(ValueSelection.Current, out ss);
            Int64 Otempval1 = (Int64)(~Otempval + 1);
            Double Onum = Convert.ToDouble(Otempval1) / (-100.00);
            Tb_Temperature_SetOutsideTemp.Text = String.Format("{0:F2}", Onum);

            Int64 DWtempval = (short)m100Variables[4].GetInt64(ValueSelection.Current, out ss);
            Int64 DWtempval1 = (Int64)(~DWtempval + 1);
            Double DWnum = Convert.ToDouble(DWtempval1) / (-100.00);
            Tb_Temperature_SetDHWTemp.Text = String.Format("{0:F2}", DWnum);

            // The heating curve is not cut to 16 bits and is shown as a whole number.
            Int64 Htempval = m100Variables[5].GetInt64(ValueSelection.Current, out ss);
            Tb_Temperature_SetHeatingCurve.Text = String.Format("{0:F0}", Htempval);

            // Six registers starting at mintemp hold minimum and maximum pairs for the set
            // temperature, the outside temperature and the DHW temperature, in that order. They
            // use the same signed hundredths conversion.
            CreateAndRegisterVariables100(mintemp, 6);
            mDriver.UpdateItem(mStatusItem);
            Int64 Mtempval = (Int16)m100Variables[0].GetInt64(ValueSelection.Current, out ss);
            Int64 Mtempval1 = (Int64)(~Mtempval + 1);
            Double Mnum = Convert.ToDouble(Mtempval1) / (-100.00);
            Tb_Temperature_SetTemp_Min.Text = String.Format("{0:F2}", Mnum);

            Int64 MAtempval = (Int16)m100Variables[1].GetInt64(ValueSelection.Current, out ss);
            Int64 MAtempval1 = (Int64)(~MAtempval + 1);
            Double MAnum = Convert.ToDouble(MAtempval1) / (-100.00);
            Tb_Temperature_SetTemp_Max.Text = String.Format("{0:F2}", MAnum);

            Int64 MOtempval = (Int16)m100Variables[2].GetInt64(ValueSelection.Current, out ss);
            Int64 MOtempval1 = (Int64)(~MOtempval + 1);
            Double MOnum = Convert.ToDouble(MOtempval1) / (-100.00);
            Tb_Temperature_SetOutsideTemp_Min.Text = String.Format("{0:F2}", MOnum);

            Int64 MAOtempval = (Int16)m100Variables[3].GetInt64(ValueSelection.Current, out ss);
            Int64 MAOtempval1 = (Int64)(~MAOtempval + 1);
            Double MAOnum = Convert.ToDouble(MAOtempval1) / (-100.00);
            Tb_Temperature_SetOutsideTemp_Max.Text = String.Format("{0:F2}", MAOnum);

            Int64 MDWtempval = (Int16)m100Variables[4].GetInt64(ValueSelection.Current, out ss);
            Int64 MDWtempval1 = (Int64)(~MDWtempval + 1);
            Double MDWnum = Convert.ToDouble(MDWtempval1) / (-100.00);
            Tb_Temperature_SetDHWTemp_Min.Text = String.Format("{0:F2}", MDWnum);

            Int64 MADWtempval = (Int16)m100Variables[5].GetInt64(ValueSelection.Current, out ss);
            Int64 MADWtempval1 = (Int64)(~MADWtempval + 1);
            Double MADWnum = Convert.ToDouble(MADWtempval1) / (-100.00);
            Tb_Temperature_SetDHWTemp_Max.Text = String.Format("{0:F2}", MADWnum);

            CreateAndRegisterVariables(settings);
            mDriver.UpdateItem(mStatusItem);
            Int64 tmpval = mStatus.GetInt64(ValueSelection.Current, out ss);
            // Bit 0 of settings chooses the unit label: clear gives °C and set gives °F.
            if ((tmpval & 1) == 0)
            {
                Cb_Temperature_OperationMode.Text = "°C";

            }
            else
            {
                Cb_Temperature_OperationMode.Text = "°F";
            }

            // decplaces1 has the same layout as decplaces2: shown places in the low nibble and set
            // places in bits 8 to 11, with only 0, 1 and 2 handled.
            CreateAndRegisterVariables(decplaces1);
            mDriver.UpdateItem(mStatusItem);
            tmpval = mStatus.GetInt64(ValueSelection.Current, out ss);
            if ((tmpval & 15) == 0)
            {
                Tb_Temperature_DecShowPlace.Text = "0";
            }
            if ((tmpval & 15) == 1)
            {
                Tb_Temperature_DecShowPlace.Text = "1";
            }
            if ((tmpval & 15) == 2)
            {
                Tb_Temperature_DecShowPlace.Text = "2";
            }
            if ((tmpval & 3840) == 0)
            {
                Tb_Temperature_DecSetPlace.Text = "0";
            }
            if ((tmpval & 3840) == 256)
            {
                Tb_Temperature_DecSetPlace.Text = "1";
            }
            if ((tmpval & 3840) == 512)
            {
                Tb_Temperature_DecSetPlace.Text = "2";
            }

            // The correction uses the same signed conversion, so a raw 0xFFCE is shown as -0.50.
            CreateAndRegisterVariables(corrtemp);
            mDriver.UpdateItem(mStatusItem);
            Int64 tmpCorr = (short)mStatus.GetInt64(ValueSelection.Current, out ss);
            Int64 tmpCorr1 = (Int64)(~tmpCorr + 1);
            double numCorr = Convert.ToDouble(tmpCorr1) / (-100.00);
            Tb_Temperature_Corr.Text = String.Format("{0:F2}", numCorr);


            // The temperature step is the low byte of step1, in hundredths. For 0x0A05 this gives
            // 0.05, while readTPHumidity takes 0x0A from the high byte of the same register.
            CreateAndRegisterVariables(step1);
            mDriver.UpdateItem(mStatusItem);
            tmpval = mStatus.GetInt64(ValueSelection.Current, out ss);
            tmpval = tmpval & 255;
            double step = Convert.ToDouble(tmpval) / (100.00);
            Tb_Temperature_Step.Text = String.Format("{0:F2}", step);

            System.Threading.Monitor.Exit(this);
        }

        /// <summary>
        /// Registers 184 to 198 are read three per pattern: pattern n uses 184 + 3(n - 1) and the
        /// two registers after it, so pattern 4 uses 193, 194 and 195. Each word becomes a symbol
        /// register of that pattern's display, with all bits allowed.
        /// </summary>
        private void readTPUserPattern()
        {
            CreateAndRegisterVariables(184); 
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            Int64 value = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
            display_V2_UserPattern1.SymbolRegisterAllow0 = 0xffff;
            display_V2_UserPattern1.SymbolRegister0 = value;
            
            CreateAndRegisterVariables(185); 
            mDriver.UpdateItem(mStatusItem);
            value = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
            display_V2_UserPattern1.SymbolRegisterAllow1 = 0xffff;
            display_V2_UserPattern1.SymbolRegister1 = value;
            
            CreateAndRegisterVariables(186); 
            mDriver.UpdateItem(mStatusItem);
            value = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
            display_V2_UserPattern1.SymbolRegisterAllow2 = 0xffff;
            display_V2_UserPattern1.SymbolRegister2 = value;

            CreateAndRegisterVariables(187); 
            mDriver.UpdateItem(mStatusItem);
            value = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
            display_V2_UserPattern2.SymbolRegisterAllow0 = 0xffff;
            display_V2_UserPattern2.SymbolRegister0 = value;
            
            CreateAndRegisterVariables(188); 
            mDriver.UpdateItem(mStatusItem);
            value = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
            display_V2_UserPattern2.SymbolRegisterAllow1 = 0xffff;
            display_V2_UserPattern2.SymbolRegister1 = value;
            
            CreateAndRegisterVariables(189); 
            mDriver.UpdateItem(mStatusItem);
            value = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
            display_V2_UserPattern2.SymbolRegisterAllow2 = 0xffff;
            display_V2_UserPattern2.SymbolRegister2 = value;

            CreateAndRegisterVariables(190); 
            mDriver.UpdateItem(mStatusItem);
            value = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
            display_V2_UserPattern3.SymbolRegisterAllow0 = 0xffff;
            display_V2_UserPattern3.SymbolRegister0 = value;
            
            CreateAndRegisterVariables(191); 
            mDriver.UpdateItem(mStatusItem);
            value = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
            display_V2_UserPattern3.SymbolRegisterAllow1 = 0xffff;
            display_V2_UserPattern3.SymbolRegister1 = value;
            
            CreateAndRegisterVariables(192); 
            mDriver.UpdateItem(mStatusItem);
            value = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
            display_V2_UserPattern3.SymbolRegisterAllow2 = 0xffff;
            display_V2_UserPattern3.SymbolRegister2 = value;

            CreateAndRegisterVariables(193); 
            mDriver.UpdateItem(mStatusItem);
            value = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
            display_V2_UserPattern4.SymbolRegisterAllow0 = 0xffff;
            display_V2_UserPattern4.SymbolRegister0 = value;
            
            CreateAndRegisterVariables(194); 
            mDriver.UpdateItem(mStatusItem);
            value = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
            display_V2_UserPattern4.SymbolRegisterAllow1 = 0xffff;
            display_V2_UserPattern4.SymbolRegister1 = value;
            
            CreateAndRegisterVariables(195); 
            mDriver.UpdateItem(mStatusItem);
            value = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
            display_V2_UserPattern4.SymbolRegisterAllow2 = 0xffff;
            display_V2_UserPattern4.SymbolRegister2 = value;

            CreateAndRegisterVariables(196); 
            mDriver.UpdateItem(mStatusItem);
            value = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
            display_V2_UserPattern5.SymbolRegisterAllow0 = 0xffff;
            display_V2_UserPattern5.SymbolRegister0 = value;
            
            CreateAndRegisterVariables(197); 
            mDriver.UpdateItem(mStatusItem);
            value = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
            display_V2_UserPattern5.SymbolRegisterAllow1 = 0xffff;
            display_V2_UserPattern5.SymbolRegister1 = value;
            
            CreateAndRegisterVariables(198); 
            mDriver.UpdateItem(mStatusItem);
            value = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
            display_V2_UserPattern5.SymbolRegisterAllow2 = 0xffff;
            display_V2_UserPattern5.SymbolRegister2 = value;
        }

        /// <summary>
        /// Register numbers of the user pattern settings, as the other firmware versions of this
        /// module use them.
        /// </summary>
        private static class sal
        {
            /// <summary>
            /// Its values equal the literal register numbers that readTPModes and readTPSettings
            /// read: 21, 64 and 68.
            /// </summary>
            public enum PARAMETER
            {
                iFanPaternMode = 21,
                use_patern_as_fan_schedule = 64,
                iPaternFTMask = 68
            }
        }

        /// <summary>
        /// The address has to be set before the two reads and before createresumedata, which uses
        /// it as a key. ReadingTimer is enabled last, after the resume row has been added.
        /// </summary>
        private void FormUI_Load(object sender, EventArgs e)
        {
            realadresamoduluUI = FormTransferChannel.adress;
            readusermode();
            readsettings();
            createresumedata();
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Removes this module's transfer block and the resume row keyed by channel and address,
        /// then stops ReadingTimer.
        /// </summary>
        private void FormUI_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmTransfer.BlockRemove(realadresamoduluUI);
            Popis Odstranit = new Popis();
            Odstranit.Remove(channel, realadresamoduluUI);
            ReadingTimer.Enabled = false;
        }

        /// <summary>
        /// Row 0 keys the entry by channel and address as strings and holds the window title. Row 1
        /// names the 14 status columns. Row 2 stays null until Popis.Update writes a status by
        /// column index, for example index 7 for ACTUAL TEMP.
        /// </summary>
        private void createresumedata()
        {
            String[,] tempresumedata = new String[3, 14];

            tempresumedata[0, 0] = channel.ToString();
            tempresumedata[0, 1] = realadresamoduluUI.ToString();
            tempresumedata[0, 2] = this.Text;
            tempresumedata[0, 3] = "13";
            tempresumedata[1, 0] = "RELAY1";
            tempresumedata[1, 1] = "RELAY2";
            tempresumedata[1, 2] = "RELAY3";
            tempresumedata[1, 3] = "DI1";
            tempresumedata[1, 4] = "DI2";
            tempresumedata[1, 5] = "PUSH";
            tempresumedata[1, 6] = "SET TEMP";
            tempresumedata[1, 7] = "ACTUAL TEMP";
            tempresumedata[1, 8] = "SET RH";
            tempresumedata[1, 9] = "ACTUAL RH";
            tempresumedata[1, 10] = "ACTUAL CO2 ppm";
            tempresumedata[1, 11] = "ACTUAL CO2 %";
            tempresumedata[1, 12] = "ACTUAL EXTERNAL TEMP";
            tempresumedata[1, 13] = "PIR";

            // Each call adds one more row. Popis finds and changes only the first row with a
            // matching key.
            FormMain.FormResume.Add(tempresumedata);
        }

        /// <summary>
        /// Získání hodnoty registru z bloků
        /// </summary>
        private class Register
        {
            private int channel;
            private int adress;
            private int register;
            private long longvalue;
            private string stringvalue;
            private int errorvalue;

            /// <summary>
            /// Načtení longu, stringu a chyby
            /// </summary>
            /// <param name="kanal">Kanál</param>
            /// <param name="adress">Adresa podřízené stanice</param>
            /// <param name="register">Register</param>
            public Register(int kanal, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                channel = kanal;
                // Each block is a long[,]: [0,0] is the address, [0,1] the first register, [0,2]
                // the register count and [0,3] the error code. Row 1 holds the values, and row 2
                // is read as text, both at column register minus first register.
                foreach (long[,] TimeProgram in FormMain.Blocks[channel]) // Pro všechny block FormMain.Blocks
                {
                    if (TimeProgram[0, 0] == Convert.ToInt64(adress)) // Pokud blok patří zadané adrese
                    {
                        // The range is half-open. A block starting at 100 with a count of 24
                        // covers registers 100 to 123, and register 110 is read from column 10.
                        if ((TimeProgram[0, 1] <= register) & (register < (TimeProgram[0, 2] + TimeProgram[0, 1]))) // Pokud se čtená register nachází mezi startovním a koncovým indexem
                        {
                            longvalue = (TimeProgram[1, register - TimeProgram[0, 1]]); // Přepsání longové proměnné hodnotou registru
                            stringvalue = Convert.ToString(TimeProgram[2, register - TimeProgram[0, 1]]);
                            errorvalue = Convert.ToInt32(TimeProgram[0, 3]);
                            // The first matching block wins. If no block matches, the fields keep
                            // their earlier values, which right after construction are 0, null and
                            // 0.
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Update longu, stringu a chyby
            /// </summary>
            /// <param name="kanal">Kanál</param>
            /// <param name="adress">Adresa podřízené stanice</param>
            /// <param name="register">Register</param>
            public void Update(int kanal, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                // The same search as the constructor, run over the blocks of the kanal passed in.
                foreach (long[,] TimeProgram in FormMain.Blocks[kanal]) // Pro všechny block FormMain.Blocks
                {
                    if (TimeProgram[0, 0] == Convert.ToInt64(adress)) // Pokud blok patří zadané adrese
                    {
                        if ((TimeProgram[0, 1] <= register) & (register < (TimeProgram[0, 2] + TimeProgram[0, 1]))) // Pokud se čtená register nachází mezi startovním a koncovým indexem
                        {
                            longvalue = (TimeProgram[1, register - TimeProgram[0, 1]]); // Přepsání longové proměnné hodnotou registru
                            stringvalue = Convert.ToString(TimeProgram[2, register - TimeProgram[0, 1]]);
                            errorvalue = Convert.ToInt32(TimeProgram[0, 3]);
                            return;
                        }
                    }
                }
            }

            public long LongValue
            {
                get { return longvalue; }
            }

            public string StringValue
            {
                get { return stringvalue; }
            }

            public int ErrorValue
            {
                get { return errorvalue; }
            }

        }

        /// <summary>
        /// Zápis popisu stavu do seznamu
        /// </summary>
        private class Popis
        {
            private int channel;
            private int adress;
            private string statusvalue;
            private int statusindex;

            public Popis()
            {
            }

            /// <summary>
            /// Přepsání stringu v seznamu
            /// </summary>
            /// <param name="kanal">Kanál</param>
            /// <param name="adress">Adresa podřízené stanice</param>
            /// <param name="statusvalue">Popis stavu</param>
            /// <param name="statusindex">Indexový číslo</param>
            public void Update(int kanal, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                channel = kanal;

                // Rows are matched by the string forms of the channel and address in row 0, and
                // only the first match is changed. With no match, nothing happens. For rows built
                // by createresumedata, statusindex has to lie between 0 and 13, or the array index
                // throws.
                foreach (string[,] MistniAlarm in FormMain.FormResume) // Projít všechny listy v seznamu
                {
                    if (MistniAlarm[0, 0] == kanal.ToString()) // Pokud kanál odpovídá záznamu
                    {
                        if (MistniAlarm[0, 1] == adress.ToString()) // Pokud adresa odpovídá záznamu
                        {
                            MistniAlarm[2, statusindex] = statusvalue; // Přepsat stav v záznamu
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Vymazat záznam ze seznamu
            /// </summary>
            /// <param name="kanal">Kanál</param>
            /// <param name="adress">Adresa podřízené stanice</param>
            public void Remove(int kanal, int adress)
            {
                this.adress = adress;
                channel = kanal;

                foreach (string[,] MistniAlarm in FormMain.FormResume)
                {
                    if (MistniAlarm[0, 0] == kanal.ToString())
                    {
                        if (MistniAlarm[0, 1] == adress.ToString())
                        {
                            // The method returns right after Remove, so the loop never moves on
                            // over the changed list, and at most one row is removed.
                            FormMain.FormResume.Remove(MistniAlarm);
                            return;
                        }
                    }
                }
            }

            public string StringValue
            {
                get { return statusvalue; }
            }
        }
    }
}
