/*
 * Turns edits on a device settings form into masked register writes. Each handler reads one
 * control, builds a value and a bit mask that covers it, and passes both with a register number to
 * SetMaskValue. Every write handler first checks allowwrite, so while it is false, changing a
 * control writes nothing. Check boxes and radio buttons set or clear single bits, while radio
 * groups and combo boxes write whole bytes. Numeric text boxes go through Enter, then Return or
 * Leave, to validate, scale and write the typed number, and they share one lastvalue field that
 * holds the text to restore after bad input.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio;

public partial class Form_id_0334_fw_0107 : Form
{
    /// <summary>
    /// Opens the register list window without blocking this form. This handler and the
    /// open-setting-file handler below differ only in bOpenFile, which is false here and true
    /// there.
    /// </summary>
    private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
    {
        FormRegisterList formRegisterList = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluUC300, channel, bOpenFile: false);
        formRegisterList.Show();
    }

    private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
    {
        FormRegisterList formRegisterList = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluUC300, channel, bOpenFile: true);
        formRegisterList.Show();
    }

    /// <summary>
    /// The plain expanded size is 720 by 510 with the initialization group hidden. Only when
    /// FormMain.programuser is "service" does a second resize to 720 by 630 make room for that
    /// group and show it.
    /// </summary>
    private void PbMaxSize_Click(object sender, EventArgs e)
    {
        ChangeFormSize(720, 510);
        PbMaxSize.Visible = false;
        PbMinSize.Visible = true;
        GbInitialization.Visible = false;
        if (FormMain.programuser == "service")
        {
            ChangeFormSize(720, 630);
            GbInitialization.Visible = true;
        }
    }

    /// <summary>
    /// Goes back to the narrow 310 by 510 layout. After either resize click, exactly one of the two
    /// resize pictures is visible, and the initialization group is hidden here whatever the user
    /// type.
    /// </summary>
    private void PbMinSize_Click(object sender, EventArgs e)
    {
        ChangeFormSize(310, 510);
        PbMinSize.Visible = false;
        PbMaxSize.Visible = true;
        GbInitialization.Visible = false;
    }

    /// <summary>
    /// Maps the baud rate text to a code from 10 to 17 and writes it into the high byte of register
    /// 3. For example, "9600" gives br 13, and 13 &lt;&lt; 8 = 3328 lies inside the mask 65280
    /// (0xFF00), which covers only bits 8 to 15. The text is read from CbBaudrate, and br is a
    /// field, so text matching none of the eight choices leaves br at its previous value and writes
    /// that value again.
    /// </summary>
    private void CbNewBaudrate_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            if (CbBaudrate.Text == "1200")
            {
                br = 10;
            }

            if (CbBaudrate.Text == "2400")
            {
                br = 11;
            }

            if (CbBaudrate.Text == "4800")
            {
                br = 12;
            }

            if (CbBaudrate.Text == "9600")
            {
                br = 13;
            }

            if (CbBaudrate.Text == "19200")
            {
                br = 14;
            }

            if (CbBaudrate.Text == "38400")
            {
                br = 15;
            }

            if (CbBaudrate.Text == "57600")
            {
                br = 16;
            }

            if (CbBaudrate.Text == "115200")
            {
                br = 17;
            }

            ushort val = (ushort)(br << 8);
            SetMaskValue(65280L, val, 3);
            CbBaudrate.BackColor = SystemColors.Window;
        }
    }

    private void BtSynchronize_Click(object sender, EventArgs e)
    {
        TimeSynchronize();
    }

    /// <summary>
    /// The presence mode radio handlers write only when their own button becomes checked.
    /// CheckedChanged also fires on the button that is being cleared, and writing then would
    /// overwrite the value just written for the newly checked one.
    /// </summary>
    private void Rb_PresenceMode_SET_Comfort_CheckedChanged(object sender, EventArgs e)
    {
        if (allowwrite && Rb_PresenceMode_SET_Comfort.Checked)
        {
            // Each presence value is the top bit 32768 plus one low bit: 32769 adds 1, 32770 adds
            // 2, 32772 adds 4, 32776 adds 8 and 32784 adds 16.
            SetMaskValue(65535L, (ushort)32769u, 22);
        }
    }

    private void Rb_PresenceMode_SET_Precomfort_CheckedChanged(object sender, EventArgs e)
    {
        if (allowwrite && Rb_PresenceMode_SET_Precomfort.Checked)
        {
            SetMaskValue(65535L, (ushort)32770u, 22);
        }
    }

    private void Rb_PresenceMode_SET_Economy_CheckedChanged(object sender, EventArgs e)
    {
        if (allowwrite && Rb_PresenceMode_SET_Economy.Checked)
        {
            SetMaskValue(1048575L, (ushort)32772u, 22);
        }
    }

    /// <summary>
    /// Day writes the same value to register 22 as Comfort. Likewise Night matches Precomfort and
    /// Depression matches Economy, so the two sets of buttons select the same codes.
    /// </summary>
    private void Rb_PresenceMode_SET_Day_CheckedChanged(object sender, EventArgs e)
    {
        if (allowwrite && Rb_PresenceMode_SET_Day.Checked)
        {
            SetMaskValue(65535L, (ushort)32769u, 22);
        }
    }

    private void Rb_PresenceMode_SET_Night_CheckedChanged(object sender, EventArgs e)
    {
        if (allowwrite && Rb_PresenceMode_SET_Night.Checked)
        {
            SetMaskValue(65535L, (ushort)32770u, 22);
        }
    }

    private void Rb_PresenceMode_SET_Depression_CheckedChanged(object sender, EventArgs e)
    {
        if (allowwrite && Rb_PresenceMode_SET_Depression.Checked)
        {
            SetMaskValue(65535L, (ushort)32772u, 22);
        }
    }

    private void Rb_PresenceMode_SET_Auto_CheckedChanged(object sender, EventArgs e)
    {
        if (allowwrite && Rb_PresenceMode_SET_Auto.Checked)
        {
            SetMaskValue(65535L, (ushort)32776u, 22);
        }
    }

    private void Rb_PresenceMode_SET_Party_CheckedChanged(object sender, EventArgs e)
    {
        if (allowwrite && Rb_PresenceMode_SET_Party.Checked)
        {
            SetMaskValue(65535L, (ushort)32784u, 22);
        }
    }

    /// <summary>
    /// Each allowed-mode check box owns one bit of register 45. When checked it passes that bit as
    /// both mask and value, and when cleared it passes 0 under the same mask. For example, Party
    /// writes 16 with mask 16, and bits outside that mask are not part of the write.
    /// </summary>
    private void Chb_PresenceMode_Allowed_Comfort_CheckedChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            if (Chb_PresenceMode_Allowed_Comfort.Checked)
            {
                SetMaskValue(1L, 1, 45);
            }
            else
            {
                SetMaskValue(1L, 0, 45);
            }
        }
    }

    private void Chb_PresenceMode_Allowed_Precomfort_CheckedChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            if (Chb_PresenceMode_Allowed_Precomfort.Checked)
            {
                SetMaskValue(2L, 2, 45);
            }
            else
            {
                SetMaskValue(2L, 0, 45);
            }
        }
    }

    private void Chb_PresenceMode_Allowed_Economy_CheckedChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            if (Chb_PresenceMode_Allowed_Economy.Checked)
            {
                SetMaskValue(4L, 4, 45);
            }
            else
            {
                SetMaskValue(4L, 0, 45);
            }
        }
    }

    /// <summary>
    /// Day shares bit 1 with Comfort, Night shares bit 2 with Precomfort and Depression shares bit
    /// 4 with Economy. Toggling one box of a pair therefore writes the same bit the other box
    /// writes.
    /// </summary>
    private void Chb_PresenceMode_Allowed_Day_CheckedChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            if (Chb_PresenceMode_Allowed_Day.Checked)
            {
                SetMaskValue(1L, 1, 45);
            }
            else
            {
                SetMaskValue(1L, 0, 45);
            }
        }
    }

    private void Chb_PresenceMode_Allowed_Night_CheckedChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            if (Chb_PresenceMode_Allowed_Night.Checked)
            {
                SetMaskValue(2L, 2, 45);
            }
            else
            {
                SetMaskValue(2L, 0, 45);
            }
        }
    }

    private void Chb_PresenceMode_Allowed_Depression_CheckedChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            if (Chb_PresenceMode_Allowed_Depression.Checked)
            {
                SetMaskValue(4L, 4, 45);
            }
            else
            {
                SetMaskValue(4L, 0, 45);
            }
        }
    }

    private void Chb_PresenceMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            if (Chb_PresenceMode_Allowed_Auto.Checked)
            {
                SetMaskValue(8L, 8, 45);
            }
            else
            {
                SetMaskValue(8L, 0, 45);
            }
        }
    }

    private void Chb_PresenceMode_Allowed_Party_CheckedChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            if (Chb_PresenceMode_Allowed_Party.Checked)
            {
                SetMaskValue(16L, 16, 45);
            }
            else
            {
                SetMaskValue(16L, 0, 45);
            }
        }
    }

    /// <summary>
    /// Edit mode check boxes use register 44 in the same set-or-clear way. Bits 1, 2, 4 and 8 are
    /// the temperature items, 128 is time, 256 is presence mode and 1024 is the time program.
    /// </summary>
    private void Chb_EditModes_TempCorrection_CheckedChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            if (Chb_EditModes_TempCorrection.Checked)
            {
                SetMaskValue(1L, 1, 44);
            }
            else
            {
                SetMaskValue(1L, 0, 44);
            }
        }
    }

    private void Chb_EditModes_DayTemp_CheckedChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            if (Chb_EditModes_DayTemp.Checked)
            {
                SetMaskValue(2L, 2, 44);
            }
            else
            {
                SetMaskValue(2L, 0, 44);
            }
        }
    }

    private void Chb_EditModes_NightTemp_CheckedChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            if (Chb_EditModes_NightTemp.Checked)
            {
                SetMaskValue(4L, 4, 44);
            }
            else
            {
                SetMaskValue(4L, 0, 44);
            }
        }
    }

    private void Chb_EditModes_DepressTemp_CheckedChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            if (Chb_EditModes_DepressTemp.Checked)
            {
                SetMaskValue(8L, 8, 44);
            }
            else
            {
                SetMaskValue(8L, 0, 44);
            }
        }
    }

    private void Chb_EditModes_Time_CheckedChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            if (Chb_EditModes_Time.Checked)
            {
                SetMaskValue(128L, 128, 44);
            }
            else
            {
                SetMaskValue(128L, 0, 44);
            }
        }
    }

    private void Chb_EditModes_TimeProgram_CheckedChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            if (Chb_EditModes_TimeProgram.Checked)
            {
                SetMaskValue(1024L, 1024, 44);
            }
            else
            {
                SetMaskValue(1024L, 0, 44);
            }
        }
    }

    private void Chb_EditModes_PresenceMode_CheckedChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            if (Chb_EditModes_PresenceMode.Checked)
            {
                SetMaskValue(256L, 256, 44);
            }
            else
            {
                SetMaskValue(256L, 0, 44);
            }
        }
    }

    /// <summary>
    /// Unlike the other bit handlers, this one clears bit 1 of register 25 when checked and sets it
    /// when cleared. It also switches which of groupBox9 and groupBox10 is enabled, so after either
    /// branch exactly one of them is enabled. When allowwrite is false, the group boxes are left
    /// unchanged as well.
    /// </summary>
    private void Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            if (Rb_ControllerSettings_PresenceMode_Hotel.Checked)
            {
                SetMaskValue(1L, 0, 25);
                groupBox9.Enabled = true;
                groupBox10.Enabled = false;
            }
            else
            {
                SetMaskValue(1L, 1, 25);
                groupBox10.Enabled = true;
                groupBox9.Enabled = false;
            }
        }
    }

    /// <summary>
    /// Register 25 carries further single-bit settings: 2 here, then 16, 32, 64 and 128 in the
    /// handlers that follow. One handler per setting covers both states because clearing the button
    /// also raises CheckedChanged.
    /// </summary>
    private void Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            if (Rb_ControllerSettings_TempCorr_Absolute.Checked)
            {
                SetMaskValue(2L, 2, 25);
            }
            else
            {
                SetMaskValue(2L, 0, 25);
            }
        }
    }

    private void Rb_ControllerSettings_ValveExercise_On_CheckedChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            if (Rb_ControllerSettings_ValveExercise_On.Checked)
            {
                SetMaskValue(16L, 16, 25);
            }
            else
            {
                SetMaskValue(16L, 0, 25);
            }
        }
    }

    private void Rb_ControllerSettings_ValvePolarity_NO_CheckedChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            if (Rb_ControllerSettings_ValvePolarity_NO.Checked)
            {
                SetMaskValue(32L, 32, 25);
            }
            else
            {
                SetMaskValue(32L, 0, 25);
            }
        }
    }

    private void Rb_ControllerSettings_TracingRegulation_ON_CheckedChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            if (Rb_ControllerSettings_TracingRegulation_ON.Checked)
            {
                SetMaskValue(64L, 64, 25);
            }
            else
            {
                SetMaskValue(64L, 0, 25);
            }
        }
    }

    /// <summary>
    /// Show mode check boxes map to bits of register 40: temperature 1, outside temperature 2, time
    /// 4, regulation temperature 8 and temperature correction 16.
    /// </summary>
    private void Chb_ControllerSettings_ShowMode_Temp_CheckedChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            if (Chb_ControllerSettings_ShowMode_Temp.Checked)
            {
                SetMaskValue(1L, 1, 40);
            }
            else
            {
                SetMaskValue(1L, 0, 40);
            }
        }
    }

    private void Chb_ControllerSettings_ShowMode_RegulationTemp_CheckedChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            if (Chb_ControllerSettings_ShowMode_RegulationTemp.Checked)
            {
                SetMaskValue(8L, 8, 40);
            }
            else
            {
                SetMaskValue(8L, 0, 40);
            }
        }
    }

    private void Chb_ControllerSettings_ShowMode_OutTemp_CheckedChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            if (Chb_ControllerSettings_ShowMode_OutTemp.Checked)
            {
                SetMaskValue(2L, 2, 40);
            }
            else
            {
                SetMaskValue(2L, 0, 40);
            }
        }
    }

    private void Chb_ControllerSettings_ShowMode_Time_CheckedChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            if (Chb_ControllerSettings_ShowMode_Time.Checked)
            {
                SetMaskValue(4L, 4, 40);
            }
            else
            {
                SetMaskValue(4L, 0, 40);
            }
        }
    }

    private void Chb_ControllerSettings_ShowMode_Tempcorr_CheckedChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            if (Chb_ControllerSettings_ShowMode_Tempcorr.Checked)
            {
                SetMaskValue(16L, 16, 40);
            }
            else
            {
                SetMaskValue(16L, 0, 40);
            }
        }
    }

    /// <summary>
    /// The controller type fills the whole low byte of register 28 under mask 255 with 0, 1 or 2
    /// for the three buttons. As with the presence radios, only the newly checked button writes.
    /// </summary>
    private void Rb_ControllerSettings_ControllerType_FloorController_CheckedChanged(object sender, EventArgs e)
    {
        if (allowwrite && Rb_ControllerSettings_ControllerType_FloorController.Checked)
        {
            SetMaskValue(255L, 0, 28);
        }
    }

    private void Rb_ControllerSettings_ControllerType_IRCExternalTemp_CheckedChanged(object sender, EventArgs e)
    {
        if (allowwrite && Rb_ControllerSettings_ControllerType_IRCExternalTemp.Checked)
        {
            SetMaskValue(255L, 1, 28);
        }
    }

    private void Rb_ControllerSettings_ControllerType_IRCAverageTemp_CheckedChanged(object sender, EventArgs e)
    {
        if (allowwrite && Rb_ControllerSettings_ControllerType_IRCAverageTemp.Checked)
        {
            SetMaskValue(255L, 2, 28);
        }
    }

    /// <summary>
    /// Bit 128 of register 25 is set while this button is checked and cleared otherwise.
    /// </summary>
    private void Rb_ControllerSettings_ResetTempCorrection_Enable_CheckedChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            if (Rb_ControllerSettings_ResetTempCorrection_Enable.Checked)
            {
                SetMaskValue(128L, 128, 25);
            }
            else
            {
                SetMaskValue(128L, 0, 25);
            }
        }
    }

    /// <summary>
    /// Writes 0, 1 or 2 into the low byte of register 42 by comparing the combo box text. Text
    /// matching none of the three strings writes nothing.
    /// </summary>
    private void Cb_ControllerSettings_QuickEditMode_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            if (Cb_ControllerSettings_QuickEditMode.Text == "None")
            {
                SetMaskValue(255L, 0, 42);
            }

            if (Cb_ControllerSettings_QuickEditMode.Text == "Presence")
            {
                SetMaskValue(255L, 1, 42);
            }

            if (Cb_ControllerSettings_QuickEditMode.Text == "Fan mode")
            {
                SetMaskValue(255L, 2, 42);
            }
        }
    }

    /// <summary>
    /// Saves the text on entry so that KeyDown or Leave can put it back after bad input. Because
    /// lastvalue is one field for all these text boxes, the restore is right only because this
    /// box's Enter runs before its own KeyDown and Leave.
    /// </summary>
    private void Tb_ControllerSettings_ShowTime_Enter(object sender, EventArgs e)
    {
        lastvalue = Tb_ControllerSettings_ShowTime.Text;
    }

    private void Tb_ControllerSettings_ShowTime_KeyDown(object sender, KeyEventArgs e)
    {
        try
        {
            if (e.KeyCode == Keys.Return)
            {
                // Both bounds are inclusive. The text is parsed twice because & evaluates both
                // sides.
                if (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0.0)
                {
                    // The form is locked while the value is written and lastvalue is updated.
                    Monitor.Enter(this);
                    // The value is stored as tenths: 2.5 becomes 25 and 25.5 becomes 255, the
                    // largest value the 255 mask holds. Convert.ToInt64 rounds ties to even, so
                    // 0.25 gives 2.5 and is stored as 2.
                    ushort val = (ushort)Convert.ToInt64(checked(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10.0));
                    SetMaskValue(255L, val, 41);
                    lastvalue = Tb_ControllerSettings_ShowTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    _ = MessageBox.Show("Only number (0 -> 25,5)", "Show time", MessageBoxButtons.OK);
                    Tb_ControllerSettings_ShowTime.Text = lastvalue;
                }
            }
        }
        catch (Exception)
        {
            _ = MessageBox.Show("Only number (0 -> 25,5)", "Show time", MessageBoxButtons.OK);
            Tb_ControllerSettings_ShowTime.Text = lastvalue;
        }
    }

    /// <summary>
    /// Repeats the KeyDown logic without the key check. As a result, after Return writes a value,
    /// moving focus away parses and writes the same value again.
    /// </summary>
    private void Tb_ControllerSettings_ShowTime_Leave(object sender, EventArgs e)
    {
        try
        {
            if (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0.0)
            {
                Monitor.Enter(this);
                ushort val = (ushort)Convert.ToInt64(checked(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10.0));
                SetMaskValue(255L, val, 41);
                lastvalue = Tb_ControllerSettings_ShowTime.Text;
                Monitor.Exit(this);
            }
            else
            {
                _ = MessageBox.Show("Only number (0 -> 25,5)", "Show time", MessageBoxButtons.OK);
                Tb_ControllerSettings_ShowTime.Text = lastvalue;
            }
        }
        catch (Exception)
        {
            _ = MessageBox.Show("Only number (0 -> 25,5)", "Show time", MessageBoxButtons.OK);
            Tb_ControllerSettings_ShowTime.Text = lastvalue;
        }
    }

    /// <summary>
    /// The long push time uses the same save-and-restore scheme as the show time, but its handlers
    /// write the low byte of register 43.
    /// </summary>
    private void Tb_ControllerSettings_LongPushTime_Enter(object sender, EventArgs e)
    {
        lastvalue = Tb_ControllerSettings_LongPushTime.Text;
    }

    private void Tb_ControllerSettings_LongPushTime_KeyDown(object sender, KeyEventArgs e)
    {
        try
        {
            if (e.KeyCode == Keys.Return)
            {
                if (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0.0)
                {
                    Monitor.Enter(this);
                    ushort val = (ushort)Convert.ToInt64(checked(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) * 10.0));
                    SetMaskValue(255L, val, 43);
                    lastvalue = Tb_ControllerSettings_LongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    _ = MessageBox.Show("Only number (0 -> 25,5)", "Long push time", MessageBoxButtons.OK);
                    Tb_ControllerSettings_LongPushTime.Text = lastvalue;
                }
            }
        }
        catch (Exception)
        {
            _ = MessageBox.Show("Only number (0 -> 25,5)", "Long push time", MessageBoxButtons.OK);
            Tb_ControllerSettings_LongPushTime.Text = lastvalue;
        }
    }

    private void Tb_ControllerSettings_LongPushTime_Leave(object sender, EventArgs e)
    {
        try
        {
            if (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0.0)
            {
                Monitor.Enter(this);
                ushort val = (ushort)Convert.ToInt64(checked(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) * 10.0));
                SetMaskValue(255L, val, 43);
                lastvalue = Tb_ControllerSettings_LongPushTime.Text;
                Monitor.Exit(this);
            }
            else
            {
                _ = MessageBox.Show("Only number (0 -> 25,5)", "Long push time", MessageBoxButtons.OK);
                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            }
        }
        catch (Exception)
        {
            _ = MessageBox.Show("Only number (0 -> 25,5)", "Long push time", MessageBoxButtons.OK);
            Tb_ControllerSettings_LongPushTime.Text = lastvalue;
        }
    }

    private void Tb_ControllerSettings_SuperLongPushTime_Enter(object sender, EventArgs e)
    {
        lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
    }

    private void Tb_ControllerSettings_SuperLongPushTime_KeyDown(object sender, KeyEventArgs e)
    {
        try
        {
            if (e.KeyCode == Keys.Return)
            {
                if (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0.0)
                {
                    Monitor.Enter(this);
                    // The super long push time shares register 43 with the long push time. Its
                    // rounded tenths are shifted into the high byte and written under mask 65280,
                    // so 1.2 becomes 12 << 8 = 3072 and the low byte is outside the mask. At 25.5
                    // the result is 255 << 8 = 65280, which still fits the ushort.
                    ushort val = (ushort)(Convert.ToInt64(checked(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10.0)) << 8);
                    SetMaskValue(65280L, val, 43);
                    lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    _ = MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", MessageBoxButtons.OK);
                    Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                }
            }
        }
        catch (Exception)
        {
            _ = MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", MessageBoxButtons.OK);
            Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
        }
    }

    private void Tb_ControllerSettings_SuperLongPushTime_Leave(object sender, EventArgs e)
    {
        try
        {
            if (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0.0)
            {
                Monitor.Enter(this);
                // The shift is applied after rounding, so the rounded tenths always land in bits 8
                // to 15.
                ushort val = (ushort)(Convert.ToInt64(checked(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10.0)) << 8);
                SetMaskValue(65280L, val, 43);
                lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
                Monitor.Exit(this);
            }
            else
            {
                _ = MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", MessageBoxButtons.OK);
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }
        }
        catch (Exception)
        {
            _ = MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", MessageBoxButtons.OK);
            Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
        }
    }

    private void Tb_ControllerSettings_PBand_Enter(object sender, EventArgs e)
    {
        lastvalue = Tb_ControllerSettings_PBand.Text;
    }

    /// <summary>
    /// The P band accepts 0 to 6553.5 and stores tenths in all 16 bits of register 26 through the
    /// ushortvalue field. For example, 12.3 gives 123 and 6553.5 gives 65535, the ushort maximum.
    /// Convert.ToUInt16 on a double rounds ties to even, like Convert.ToInt64.
    /// </summary>
    private void Tb_ControllerSettings_PBand_KeyDown(object sender, KeyEventArgs e)
    {
        try
        {
            if (e.KeyCode == Keys.Return)
            {
                if (Convert.ToDouble(Tb_ControllerSettings_PBand.Text) <= 6553.5 & Convert.ToDouble(Tb_ControllerSettings_PBand.Text) >= 0.0)
                {
                    Monitor.Enter(this);
                    ushortvalue = Convert.ToUInt16(checked(Convert.ToDouble(Tb_ControllerSettings_PBand.Text) * 10.0));
                    SetMaskValue(65535L, ushortvalue, 26);
                    lastvalue = Tb_ControllerSettings_PBand.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    _ = MessageBox.Show("Only number (0 -> 6553,5)", "P band", MessageBoxButtons.OK);
                    Tb_ControllerSettings_PBand.Text = lastvalue;
                }
            }
        }
        catch (Exception)
        {
            _ = MessageBox.Show("Only number (0 -> 65535)", "P band", MessageBoxButtons.OK);
            Tb_ControllerSettings_PBand.Text = lastvalue;
        }
    }

    /// <summary>
    /// Writes the same value on focus loss as KeyDown does, so a value confirmed with Return is
    /// written a second time here.
    /// </summary>
    private void Tb_ControllerSettings_PBand_Leave(object sender, EventArgs e)
    {
        try
        {
            if (Convert.ToDouble(Tb_ControllerSettings_PBand.Text) <= 6553.5 & Convert.ToDouble(Tb_ControllerSettings_PBand.Text) >= 0.0)
            {
                Monitor.Enter(this);
                ushortvalue = Convert.ToUInt16(checked(Convert.ToDouble(Tb_ControllerSettings_PBand.Text) * 10.0));
                SetMaskValue(65535L, ushortvalue, 26);
                lastvalue = Tb_ControllerSettings_PBand.Text;
                Monitor.Exit(this);
            }
            else
            {
                _ = MessageBox.Show("Only number (0 -> 6553,5)", "P band", MessageBoxButtons.OK);
                Tb_ControllerSettings_PBand.Text = lastvalue;
            }
        }
        catch (Exception)
        {
            _ = MessageBox.Show("Only number (0 -> 65535)", "P band", MessageBoxButtons.OK);
            Tb_ControllerSettings_PBand.Text = lastvalue;
        }
    }

    private void Tb_ControllerSettings_Iconst_Enter(object sender, EventArgs e)
    {
        lastvalue = Tb_ControllerSettings_Iconst.Text;
    }

    private void Tb_ControllerSettings_Iconst_KeyDown(object sender, KeyEventArgs e)
    {
        try
        {
            if (e.KeyCode == Keys.Return)
            {
                if (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535.0 & Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0.0)
                {
                    Monitor.Enter(this);
                    ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
                    SetMaskValue(65535L, ushortvalue, 27);
                    lastvalue = Tb_ControllerSettings_Iconst.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    _ = MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
                    Tb_ControllerSettings_Iconst.Text = lastvalue;
                }
            }
        }
        catch (Exception)
        {
            _ = MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
            Tb_ControllerSettings_Iconst.Text = lastvalue;
        }
    }

    private void Tb_ControllerSettings_Iconst_Leave(object sender, EventArgs e)
    {
        try
        {
            if (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535.0 & Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0.0)
            {
                Monitor.Enter(this);
                ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
                SetMaskValue(65535L, ushortvalue, 27);
                lastvalue = Tb_ControllerSettings_Iconst.Text;
                Monitor.Exit(this);
            }
            else
            {
                _ = MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }
        catch (Exception)
        {
            _ = MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
            Tb_ControllerSettings_Iconst.Text = lastvalue;
        }
    }

    /// <summary>
    /// Records the current text in the shared lastvalue field on entry, in the same way the other
    /// numeric text boxes do.
    /// </summary>
    private void Tb_ControllerSettings_TimeSchedStep_Enter(object sender, EventArgs e)
    {
        lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
    }
}
