/*
 * Windows Forms event handlers that turn user edits on the device settings form into writes
 * through SetMaskValue, each call passing a mask, a value and a target index. Temperature text
 * boxes are parsed as doubles, checked against a range, scaled by 100 and sent with the full mask
 * 0xffff. On invalid input the box goes back to the text saved when it gained focus. Check boxes
 * and the parity and stop-bit combo boxes set or clear single bits at indexes 44 and 4, and only
 * while the static allowwrite flag is true. sortprogram reorders seven fixed blocks of the static
 * SCHEDULE array in place, and the initialization button writes a bit, waits, reads a status word
 * back and reports the result in TbInitialization.
 */
namespace Caldelio
{
    using System;
    using System.IO.Ports;
    using System.Threading;
    using System.Windows.Forms;
    using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
    using ESG.RcWare.SCADA.Runtime.Shared.Data;
    using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

    public partial class FormUC230 : Form
    {
        /// <summary>
        /// Variables whose first element BtInitialization_Click reads back as the status word after
        /// CreateAndRegisterVariables100 and the driver update have run.
        /// </summary>
        private ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable[] m100Variables;
        /// <summary>
        /// Item passed to mDriver.UpdateItem just before the status word is read, so the value in
        /// m100Variables[0] is current when it is tested.
        /// </summary>
        private ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItem mStatusItem;
        private ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusUpdateDriver mDriver;

        /// <summary>
        /// Shared array that sortprogram sorts in place; it touches indexes 54 through 137, so it
        /// needs at least 138 elements before that method runs.
        /// </summary>
        public static long[] SCHEDULE;
        /// <summary>
        /// Gate for the check box and combo box handlers: while it is false, changing those
        /// controls updates only the UI and nothing is passed to SetMaskValue.
        /// </summary>
        private static bool allowwrite;

        /// <summary>
        /// Focus-time snapshots of the min and max relative correction boxes, kept apart from
        /// lastvalue so those two boxes restore their own previous text.
        /// </summary>
        public string valueminreltempcorr;
        public string valuemaxreltempcorr;
        /// <summary>
        /// Single snapshot shared by the depression cooling, min user, max user and max difference
        /// boxes; each Enter handler overwrites it, so a restore gives back the text of whichever
        /// of these boxes last gained focus or was last accepted.
        /// </summary>
        public string lastvalue;
        private TextBox Tb_Temperature_SetDepressionCoolingTemp;
        private TextBox Tb_Temperature_MaxRelativeTempCorrection;
        private TextBox Tb_Temperature_MaxUserSettingsTemp;
        private TextBox Tb_Temperature_MinRelativeTempCorrection;
        private TextBox Tb_Temperature_MinUserSettingsTemp;
        private ComboBox CbSerialPortSettingsStopBits;
        private ComboBox CbSerialPortSettingsParity;
        private System.Windows.Forms.Timer ReadingTimer;
        private CheckBox Chb_EditModes_TimeProgram;
        private CheckBox Chb_EditModes_TempCorrection;
        private CheckBox Chb_EditModes_PresenceMode;
        private CheckBox Chb_EditModes_DayTemp;
        private CheckBox Chb_EditModes_Time;
        private CheckBox Chb_EditModes_NightTemp;
        private CheckBox Chb_EditModes_CoolingDepressTemp;
        private CheckBox Chb_EditModes_DepressTemp;
        private CheckBox Chb_EditModes_CoolingNightTemp;
        private CheckBox Chb_EditModes_CoolingDayTemp;
        private TextBox TbInitialization;
        private CheckBox ChbPt1000;
        private TextBox Tb_Temperature_TempMaxDifference;

        #region Textboxs events

        /// <summary>
        /// Only the Enter key triggers validation and a write; other keys pass through untouched,
        /// and the Leave handler below repeats the same work when focus moves away.
        /// </summary>
        private void TbSetDepressionCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if ((Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200))
                    {
                        // The monitor on the form instance keeps other code that locks on this
                        // form from interleaving with the write and the snapshot update.
                        Monitor.Enter(this);
                        // The value is sent in hundredths: 21.5 becomes 2150. Convert.ToInt64
                        // rounds to the nearest whole number with ties to even, so 0.125 gives
                        // 12.5 and then 12.
                        long odpoved = Convert.ToInt64((Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text) * 100));
                        // The full 0xffff mask goes with the scaled value to index 19.
                        SetMaskValue(0xffff, odpoved, 19);
                        // An accepted value becomes the new snapshot, so a later rejection
                        // restores this text instead of the one seen on focus.
                        lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        String messageBoxText = "Only number (-199,99 -> +199,99)";
                        String caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                        // Putting the snapshot back does not write anything; it only undoes the
                        // text in the box.
                        this.Tb_Temperature_SetDepressionCoolingTemp.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // A parse failure gets the same message and restore as an out-of-range value, so
                // the user cannot tell the two apart.
                String messageBoxText = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                this.Tb_Temperature_SetDepressionCoolingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Same range check, scaling and index 19 as the KeyDown handler, run when focus leaves, so
        /// a typed value is sent even if Enter was never pressed.
        /// </summary>
        void TbSetDepressionCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200))
                {
                    Monitor.Enter(this);
                    long odpoved = Convert.ToInt64((Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text) * 100));
                    SetMaskValue(0xffff, odpoved, 19);
                    lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String messageBoxText = "Only number (-199,99 -> +199,99)";
                    String caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                    this.Tb_Temperature_SetDepressionCoolingTemp.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                String messageBoxText = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                this.Tb_Temperature_SetDepressionCoolingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the text on focus so KeyDown and Leave can restore it after a rejected entry; it
        /// must run before those handlers for the restore to mean anything.
        /// </summary>
        private void TbSetDepressionCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = this.Tb_Temperature_SetDepressionCoolingTemp.Text;
        }

        /// <summary>
        /// Handles the min relative correction box, which accepts only zero or negative numbers and
        /// sends their magnitude.
        /// </summary>
        private void TbMinRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Accepts -200 < x <= 0: -5 gives true^false (accepted), 3 gives false^false
                    // (rejected), -200 gives true^true (rejected).
                    if ((Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) <= 0) ^ (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        // Multiplying by -100 turns the non-positive input into a non-negative
                        // count of hundredths: -12.5 becomes 1250, and 0 stays 0.
                        long odpoved = Convert.ToInt64((Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) * -100));
                        SetMaskValue(0xffff, odpoved, 32);
                        valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        String messageBoxText = "Only number (-199,99 -> 0)";
                        String caption = "Only number (-199,99 -> 0)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                        // Restores from valueminreltempcorr, which the Enter handler or the last
                        // accepted write filled.
                        this.Tb_Temperature_MinRelativeTempCorrection.Text = this.valueminreltempcorr;
                    }
                }
            }
            catch (Exception)
            {
                string messageBoxText = "Only number (-199,99 -> 0)";
                string caption = "Only number (-199,99 -> 0)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                this.Tb_Temperature_MinRelativeTempCorrection.Text = this.valueminreltempcorr;
            }
        }

        /// <summary>
        /// Focus-loss twin of the KeyDown handler: same range, same -100 scaling, same index 32.
        /// </summary>
        private void TbMinRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) <= 0) ^ (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200))
                {
                    Monitor.Enter(this);
                    long odpoved = Convert.ToInt64((Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) * -100));
                    SetMaskValue(0xffff, odpoved, 32);
                    valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String messageBoxText = "Only number (-199,99 -> 0)";
                    String caption = "Only number (-199,99 -> 0)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                    this.Tb_Temperature_MinRelativeTempCorrection.Text = this.valueminreltempcorr;
                }
            }
            catch (Exception)
            {
                string messageBoxText = "Only number (-199,99 -> 0)";
                string caption = "Only number (-199,99 -> 0)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                this.Tb_Temperature_MinRelativeTempCorrection.Text = this.valueminreltempcorr;
            }
        }

        /// <summary>
        /// Snapshot for this box only, so switching between other boxes does not change what a
        /// rejected entry here restores.
        /// </summary>
        private void TbMinRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            this.valueminreltempcorr = this.Tb_Temperature_MinRelativeTempCorrection.Text;
        }

        /// <summary>
        /// Handles the max relative correction box: non-negative values up to 199.99, scaled by
        /// +100 and sent to index 33.
        /// </summary>
        private void TbMaxRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // This accepts only 0 <= x <= 199.99. For example,
                    // -1 gives true^true (rejected).
                    if ((Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) < 0))
                    {
                        Monitor.Enter(this);
                        // Positive scaling, unlike the min box: 2.5 becomes 250.
                        long odpoved = Convert.ToInt64((Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) * 100));
                        SetMaskValue(0xffff, odpoved, 33);
                        valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        String messageBoxText = "Only number (0 -> 199,99)";
                        String caption = "Only number (0 -> 199,99)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                        this.Tb_Temperature_MaxRelativeTempCorrection.Text = this.valuemaxreltempcorr;
                    }
                }
            }
            catch (Exception)
            {
                string messageBoxText = "Only number (0 -> 199,99)";
                string caption = "Only number (0 -> 199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                this.Tb_Temperature_MaxRelativeTempCorrection.Text = this.valuemaxreltempcorr;
            }
        }

        /// <summary>
        /// Runs the same 0 &lt;= x &lt;= 199.99 test and index 33 write as the KeyDown handler when
        /// focus leaves the box.
        /// </summary>
        private void TbMaxRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) < 0))
                {
                    Monitor.Enter(this);
                    long odpoved = Convert.ToInt64((Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) * 100));
                    SetMaskValue(0xffff, odpoved, 33);
                    valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String messageBoxText = "Only number (0 -> 199,99)";
                    String caption = "Only number (0 -> 199,99)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                    this.Tb_Temperature_MaxRelativeTempCorrection.Text = this.valuemaxreltempcorr;
                }
            }
            catch (Exception)
            {
                string messageBoxText = "Only number (0 -> 199,99)";
                string caption = "Only number (0 -> 199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                this.Tb_Temperature_MaxRelativeTempCorrection.Text = this.valuemaxreltempcorr;
            }
        }

        /// <summary>
        /// Fills valuemaxreltempcorr on focus so the KeyDown and Leave handlers can restore it.
        /// </summary>
        private void TbMaxRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            this.valuemaxreltempcorr = this.Tb_Temperature_MaxRelativeTempCorrection.Text;
        }

        /// <summary>
        /// Same range and scaling as the depression cooling box, with index 34, and it restores
        /// from the shared lastvalue.
        /// </summary>
        private void TbMinUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Accepts -200 < x <= 199.99 by the same XOR as the depression cooling box;
                    // for example -199.999 is accepted while -200 is not.
                    if ((Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        long odpoved = Convert.ToInt64((Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) * 100));
                        SetMaskValue(0xffff, odpoved, 34);
                        // Writing the shared lastvalue here also changes what the other three
                        // boxes that share it would restore, until one of them gains focus again.
                        lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        String messageBoxText = "Only number (-199,99 -> +199,99)";
                        String caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                        this.Tb_Temperature_MinUserSettingsTemp.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                String messageBoxText = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                this.Tb_Temperature_MinUserSettingsTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Leave twin of the handler above, again writing index 34.
        /// </summary>
        private void TbMinUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200))
                {
                    Monitor.Enter(this);
                    long odpoved = Convert.ToInt64((Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) * 100));
                    SetMaskValue(0xffff, odpoved, 34);
                    lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String messageBoxText = "Only number (-199,99 -> +199,99)";
                    String caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                    this.Tb_Temperature_MinUserSettingsTemp.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                String messageBoxText = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                this.Tb_Temperature_MinUserSettingsTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves to the shared lastvalue, replacing whatever another box left there.
        /// </summary>
        private void TbMinUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = this.Tb_Temperature_MinUserSettingsTemp.Text;
        }

        /// <summary>
        /// Same range and scaling for the max user settings box, sent to index 35.
        /// </summary>
        private void TbMaxUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if ((Convert.ToDouble(this.Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        long odpoved = Convert.ToInt64((Convert.ToDouble(this.Tb_Temperature_MaxUserSettingsTemp.Text) * 100));
                        // Index 35, next to the min box's 34; the code does not check that the min
                        // value stays below the max.
                        SetMaskValue(0xffff, odpoved, 35);
                        lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        String messageBoxText = "Only number (-199,99 -> +199,99)";
                        String caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                        this.Tb_Temperature_MaxUserSettingsTemp.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                String messageBoxText = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                this.Tb_Temperature_MaxUserSettingsTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss twin that validates and writes to index 35 exactly as the KeyDown handler
        /// does.
        /// </summary>
        private void TbMaxUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200))
                {
                    Monitor.Enter(this);
                    long odpoved = Convert.ToInt64((Convert.ToDouble(this.Tb_Temperature_MaxUserSettingsTemp.Text) * 100));
                    SetMaskValue(0xffff, odpoved, 35);
                    lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String messageBoxText = "Only number (-199,99 -> +199,99)";
                    String caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                    this.Tb_Temperature_MaxUserSettingsTemp.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                String messageBoxText = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                this.Tb_Temperature_MaxUserSettingsTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Records the current text in the shared lastvalue so the two handlers above can restore
        /// it.
        /// </summary>
        private void TbMaxUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = this.Tb_Temperature_MaxUserSettingsTemp.Text;
        }

        /// <summary>
        /// Snapshot for the max difference box, also kept in the shared lastvalue.
        /// </summary>
        private void Tb_Temperature_TempMaxDifference_Enter(object sender, EventArgs e)
        {
            lastvalue = this.Tb_Temperature_TempMaxDifference.Text;
        }

        /// <summary>
        /// Same range and scaling rules as the other signed temperature boxes, with index 29.
        /// </summary>
        private void Tb_Temperature_TempMaxDifference_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Accepts -200 < x <= 199.99, so a negative difference such as -5 passes:
                    // true^false.
                    if ((Convert.ToDouble(this.Tb_Temperature_TempMaxDifference.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_TempMaxDifference.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        long odpoved = Convert.ToInt64((Convert.ToDouble(this.Tb_Temperature_TempMaxDifference.Text) * 100));
                        // -5 is sent as -500 through the 0xffff mask to index 29.
                        SetMaskValue(0xffff, odpoved, 29);
                        lastvalue = Tb_Temperature_TempMaxDifference.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        String messageBoxText = "Only number (-199,99 -> +199,99)";
                        String caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                        this.Tb_Temperature_TempMaxDifference.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                String messageBoxText = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                this.Tb_Temperature_TempMaxDifference.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Repeats the KeyDown validation and the index 29 write when focus leaves the box.
        /// </summary>
        private void Tb_Temperature_TempMaxDifference_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_Temperature_TempMaxDifference.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_TempMaxDifference.Text) <= -200))
                {
                    Monitor.Enter(this);
                    long odpoved = Convert.ToInt64((Convert.ToDouble(this.Tb_Temperature_TempMaxDifference.Text) * 100));
                    SetMaskValue(0xffff, odpoved, 29);
                    lastvalue = Tb_Temperature_TempMaxDifference.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String messageBoxText = "Only number (-199,99 -> +199,99)";
                    String caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                    this.Tb_Temperature_TempMaxDifference.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                String messageBoxText = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                this.Tb_Temperature_TempMaxDifference.Text = this.lastvalue;
            }
        }
        #endregion

        #region Checkbox events 
        /// <summary>
        /// Each check box handler owns one bit at index 44: checked passes the bit as both mask and
        /// value, unchecked passes the same mask with 0, so only that bit is meant to change.
        /// </summary>
        private void ChbEditModesTempCorrection_CheckedChanged(object sender, EventArgs e)
        {
            // When allowwrite is false, toggling only changes the check box state.
            if (allowwrite)
            {
                if (Chb_EditModes_TempCorrection.Checked)
                {
                    // Bit 0x01 at index 44.
                    SetMaskValue(0x01, 0x01, 44);
                }
                else
                {
                    SetMaskValue(0x01, 0x00, 44);
                }
            }
        }

        /// <summary>
        /// Bit 0x02 at index 44, set or cleared the same way.
        /// </summary>
        private void ChbEditModesDayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_DayTemp.Checked)
                {
                    SetMaskValue(0x02, 0x02, 44);
                }
                else
                {
                    SetMaskValue(0x02, 0x00, 44);
                }
            }
        }

        /// <summary>
        /// Bit 0x04 at index 44.
        /// </summary>
        private void ChbEditModesNightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_NightTemp.Checked)
                {
                    SetMaskValue(0x04, 0x04, 44);
                }
                else
                {
                    SetMaskValue(0x04, 0x00, 44);
                }
            }
        }

        /// <summary>
        /// Bit 0x08 at index 44.
        /// </summary>
        private void ChbEditModesDepressTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_DepressTemp.Checked)
                {
                    SetMaskValue(0x08, 0x08, 44);
                }
                else
                {
                    SetMaskValue(0x08, 0x00, 44);
                }
            }
        }

        /// <summary>
        /// Bit 0x10 at index 44.
        /// </summary>
        private void ChbEditModesCoolingDayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_CoolingDayTemp.Checked)
                {
                    SetMaskValue(0x0010, 0x0010, 44);
                }
                else
                {
                    SetMaskValue(0x0010, 0x00, 44);
                }
            }
        }

        /// <summary>
        /// Bit 0x20 at index 44.
        /// </summary>
        private void ChbEditModesCoolingNightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_CoolingNightTemp.Checked)
                {
                    SetMaskValue(0x0020, 0x0020, 44);
                }
                else
                {
                    SetMaskValue(0x0020, 0x00, 44);
                }
            }
        }

        /// <summary>
        /// Bit 0x40 at index 44.
        /// </summary>
        private void ChbEditModesCoolingDepressTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_CoolingDepressTemp.Checked)
                {
                    SetMaskValue(0x0040, 0x0040, 44);
                }
                else
                {
                    SetMaskValue(0x0040, 0x00, 44);
                }
            }
        }

        /// <summary>
        /// Bit 0x80 at index 44.
        /// </summary>
        private void ChbEditModesTime_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_Time.Checked)
                {
                    SetMaskValue(0x0080, 0x0080, 44);
                }
                else
                {
                    SetMaskValue(0x0080, 0x00, 44);
                }
            }
        }

        /// <summary>
        /// Bit 0x100 at index 44.
        /// </summary>
        private void ChbEditModesPresenceMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_PresenceMode.Checked)
                {
                    SetMaskValue(0x0100, 0x0100, 44);
                }
                else
                {
                    SetMaskValue(0x0100, 0x00, 44);
                }
            }
        }

        /// <summary>
        /// Bit 0x400 at index 44; no handler here uses 0x200.
        /// </summary>
        private void ChbEditModesTimeProgram_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_TimeProgram.Checked)
                {
                    SetMaskValue(0x0400, 0x0400, 44);
                }
                else
                {
                    SetMaskValue(0x0400, 0x00, 44);
                }
            }
        }
        #endregion
       
        #region Serial port settings events

        /// <summary>
        /// Bubble sorts seven blocks of SCHEDULE in place. Each block is six two-element pairs
        /// sorted by the first element, with the second element moving along with it. Blocks start
        /// at 54, 66, 78, 90, 102, 114 and 126 and are 12 slots long, so the last touched index is
        /// 137.
        /// </summary>
        private void sortprogram()
        {
            //funkcia usporiada zaznamy v programoch>10:30>21:45>11:00>..
            //chronologicky -sortovanie spravene jeduduchou metodou prepinania poradia hodnot v pamatici
            //program 1
            for (int k1 = 1; k1 < 11; k1++)
            {
                // The extra k2++ in the body makes k2 step by 2, so it takes 54, 56, 58, 60 and
                // 62: five comparisons of adjacent pairs, reaching index 65 at most.
                for (int k2 = 54; k2 < 64; k2++)
                {
                    // The comparison is strict, so pairs with equal first elements keep their
                    // order. Example: SCHEDULE[54]=1100 and SCHEDULE[56]=1030 trigger a swap.
                    if (SCHEDULE[k2] > SCHEDULE[k2 + 2])
                    {
                        // Saves both halves of the later pair before overwriting, so the first
                        // elements at k2 and k2+2 and their companions at k2+1 and k2+3 trade
                        // places together.
                        long s3 = SCHEDULE[k2 + 2];
                        long s4 = SCHEDULE[k2 + 3];
                        SCHEDULE[(k2 + 2)] = SCHEDULE[k2];
                        SCHEDULE[k2] = s3;
                        SCHEDULE[(k2 + 3)] = SCHEDULE[k2 + 1];
                        SCHEDULE[k2 + 1] = s4;
                    }
                    k2++;
                }
                // With this extra increment k1 takes 1, 3, 5, 7 and 9, giving five passes, which
                // is enough for bubble sort to fully order six pairs.
                k1++;
            }
            //program 2
            for (int k1 = 1; k1 < 11; k1++)
            {
                // Second block, indexes 66 to 77, sorted with the same pair-wise passes.
                for (int k2 = 66; k2 < 76; k2++)
                {
                    if (SCHEDULE[k2] > SCHEDULE[k2 + 2])
                    {
                        long s3 = SCHEDULE[k2 + 2];
                        long s4 = SCHEDULE[k2 + 3];
                        SCHEDULE[(k2 + 2)] = SCHEDULE[k2];
                        SCHEDULE[k2] = s3;
                        SCHEDULE[(k2 + 3)] = SCHEDULE[k2 + 1];
                        SCHEDULE[k2 + 1] = s4;
                    }
                    k2++;
                }
                k1++;
            }
            //program 3
            for (int k1 = 1; k1 < 11; k1++)
            {
                // Third block, indexes 78 to 89.
                for (int k2 = 78; k2 < 88; k2++)
                {
                    if (SCHEDULE[k2] > SCHEDULE[k2 + 2])
                    {
                        long s3 = SCHEDULE[k2 + 2];
                        long s4 = SCHEDULE[k2 + 3];
                        SCHEDULE[(k2 + 2)] = SCHEDULE[k2];
                        SCHEDULE[k2] = s3;
                        SCHEDULE[(k2 + 3)] = SCHEDULE[k2 + 1];
                        SCHEDULE[k2 + 1] = s4;
                    }
                    k2++;
                }
                k1++;
            }
            //program 4
            for (int k1 = 1; k1 < 11; k1++)
            {
                // Fourth block, indexes 90 to 101.
                for (int k2 = 90; k2 < 100; k2++)
                {
                    if (SCHEDULE[k2] > SCHEDULE[k2 + 2])
                    {
                        long s3 = SCHEDULE[k2 + 2];
                        long s4 = SCHEDULE[k2 + 3];
                        SCHEDULE[(k2 + 2)] = SCHEDULE[k2];
                        SCHEDULE[k2] = s3;
                        SCHEDULE[(k2 + 3)] = SCHEDULE[k2 + 1];
                        SCHEDULE[k2 + 1] = s4;
                    }
                    k2++;
                }
                k1++;
            }
            //program 5
            for (int k1 = 1; k1 < 11; k1++)
            {
                // Fifth block, indexes 102 to 113.
                for (int k2 = 102; k2 < 112; k2++)
                {
                    if (SCHEDULE[k2] > SCHEDULE[k2 + 2])
                    {
                        long s3 = SCHEDULE[k2 + 2];
                        long s4 = SCHEDULE[k2 + 3];
                        SCHEDULE[(k2 + 2)] = SCHEDULE[k2];
                        SCHEDULE[k2] = s3;
                        SCHEDULE[(k2 + 3)] = SCHEDULE[k2 + 1];
                        SCHEDULE[k2 + 1] = s4;
                    }
                    k2++;
                }
                k1++;
            }
            //program 6
            for (int k1 = 1; k1 < 11; k1++)
            {
                // Sixth block, indexes 114 to 125.
                for (int k2 = 114; k2 < 124; k2++)
                {
                    if (SCHEDULE[k2] > SCHEDULE[k2 + 2])
                    {
                        long s3 = SCHEDULE[k2 + 2];
                        long s4 = SCHEDULE[k2 + 3];
                        SCHEDULE[(k2 + 2)] = SCHEDULE[k2];
                        SCHEDULE[k2] = s3;
                        SCHEDULE[(k2 + 3)] = SCHEDULE[k2 + 1];
                        SCHEDULE[k2 + 1] = s4;
                    }
                    k2++;
                }
                k1++;
            }
            //program 7
            for (int k1 = 1; k1 < 11; k1++)
            {
                // Seventh and last block, indexes 126 to 137.
                for (int k2 = 126; k2 < 136; k2++)
                {
                    if (SCHEDULE[k2] > SCHEDULE[k2 + 2])
                    {
                        long s3 = SCHEDULE[k2 + 2];
                        long s4 = SCHEDULE[k2 + 3];
                        SCHEDULE[(k2 + 2)] = SCHEDULE[k2];
                        SCHEDULE[k2] = s3;
                        SCHEDULE[(k2 + 3)] = SCHEDULE[k2 + 1];
                        SCHEDULE[k2 + 1] = s4;
                    }
                    k2++;
                }
                k1++;
            }
        }
        /// <summary>
        /// Parity uses mask 0x11 at index 4: None passes 0x00, Even 0x01 and Odd 0x10. Text
        /// matching is exact and case-sensitive, so any other text writes nothing.
        /// </summary>
        private void comboBox4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbSerialPortSettingsParity.Text == "None")
                {
                    SetMaskValue(0x11, 0x00, 4);
                }
                if (CbSerialPortSettingsParity.Text == "Even")
                {
                    SetMaskValue(0x11, 0x01, 4);
                }
                if (CbSerialPortSettingsParity.Text == "Odd")
                {
                    SetMaskValue(0x11, 0x10, 4);
                }
            }
        }

        /// <summary>
        /// Stop bits use mask 0x02 at index 4: One clears the bit and Two sets it. Any other text,
        /// such as a third option, leaves the setting untouched.
        /// </summary>
        private void comboBox5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbSerialPortSettingsStopBits.Text == "One")
                {
                    SetMaskValue(0x02, 0x00, 4);
                }
                if (CbSerialPortSettingsStopBits.Text == "Two")
                {
                    SetMaskValue(0x02, 0x02, 4);
                }
            }
        }
        #endregion

        #region Buttons events

        /// <summary>
        /// Runs one synchronous sequence: write a bit, pause, refresh and read a status word, then
        /// report OK or ERROR in TbInitialization.
        /// </summary>
        private void BtInitialization_Click(object sender, EventArgs e)
        {
            // The reading timer is off for the whole sequence and turned back on at the end.
            ReadingTimer.Enabled = false;
            TbInitialization.AppendText("");
            TbInitialization.AppendText("Initializating eeprom...\r\n");
            // Sets bit 0x0010 at index 2 with a matching mask, leaving the other bits of the mask
            // alone.
            SetMaskValue(0x0010, 0x0010, 0x0002);
            // Blocks the UI thread for 500 ms before anything is read back.
            System.Threading.Thread.Sleep(500);
            CreateAndRegisterVariables100(2, 1);
            // The update must follow the pause and the variable setup, or the value tested below
            // would not reflect the write above.
            this.mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes value1;
            // Reads the current value of the first variable with no transformation requested; the
            // attributes that come back in value1 are not used.
            long valuelongr = m100Variables[0].GetInt64(ValueSelection.Current, out value1, ValueTransformation.NoTransformation);
            // Only bit 0x0400 decides success: 0x0410 & 0x0400 gives 0x0400 (OK), while 0x0010
            // gives 0 (ERROR).
            long result = valuelongr & 0x0400;
            if (result > 0)
            {
                // Only on success does it call readsettings, and then kalibruj if ChbPt1000 is
                // checked.
                readsettings();
                TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
                if (ChbPt1000.Checked)
                {
                    kalibruj();
                }
            }
            else
            {
                // On failure neither readsettings nor kalibruj runs; the sequence only reports the
                // error and turns the timer back on.
                TbInitialization.AppendText("Initialization eeprom: ERROR!\r\n");
            }
            ReadingTimer.Enabled = true;
        }
        #endregion

    }

}
