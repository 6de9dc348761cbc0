/*
 * Reads device registers into the mode, symbol, remote-0 and user-pattern tabs of
 * FormUI09x_fw_0205. Every read uses the same three steps in order: CreateAndRegisterVariables is
 * called with a register selector (a field or a literal number), mDriver.UpdateItem refreshes
 * mStatusItem, and mStatus.GetInt64 returns the actual value as a number. Because all reads share
 * mStatus and mStatusItem, each value is taken right after its own update and before the next
 * selector is set. Bit masks and scaling turn the values into combo-box text, check boxes, enabled
 * or checked radio buttons, display-control symbol registers, or two-decimal numbers in text
 * boxes. readTPModes only sets text to "Enabled", Checked to true or Enabled to true, so a clear
 * bit leaves a control as it was.
 */
namespace Caldelio
{
    using ESG.RcWare.SCADA.Runtime.Shared.Data;
    using System;
    using System.Threading;
    using System.Windows.Forms;

    public partial class FormUI09x_fw_0205 : Form
    {
        /// <summary>
        /// Fills the mode tab from eight reads in a fixed sequence: capability bits (0x40,
        /// allowedoperationmodes), per-group edit masks (presencemodeeditmask, fanmodeeditmask,
        /// 0x44) and current choices (setdaynightmode, setfanmode, 0x15). For the day/night and
        /// user-pattern groups, the edit-mask read enables the radio buttons before the later
        /// choice read checks one of them.
        /// </summary>
        private void readTPModes()
        {
            // The form's monitor is held across all eight reads, so another caller locking on this
            // form waits until the tab is filled; it is released by the Monitor.Exit at the end of
            // the method.
            Monitor.Enter(this);
            this.CreateAndRegisterVariables(0x40);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes attributes;
            // Only bits 8, 9 and 10 (0x100, 0x200, 0x400) of this first value are tested, and any
            // other set bit has no effect. A clear bit does not reset the combo text, so it keeps
            // whatever it already showed.
            long num = this.mStatus.GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Numeric);
            if ((num & 0x100L) > 0L)
            {
                this.Cb_Modes_TPG.Text = "Enabled";
            }
            if ((num & 0x200L) > 0L)
            {
                this.Cb_Modes_Time.Text = "Enabled";
            }
            if ((num & 0x400L) > 0L)
            {
                this.CbModesUserPaternEnable.Text = "Enabled";
            }
            // The allowed-operation-modes word maps bits 0 to 15 one-to-one onto sixteen combo
            // boxes, from Cb_Modes_Temp at bit 0 to Cb_Modes_Remote4 at bit 15. Example: 0x0803
            // sets Temp (bit 0), Humidity (bit 1) and Remote0 (bit 11) to "Enabled".
            this.CreateAndRegisterVariables(this.allowedoperationmodes);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = this.mStatus.GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Numeric);
            if ((num & 1L) > 0L)
            {
                this.Cb_Modes_Temp.Text = "Enabled";
            }
            if ((num & 2L) > 0L)
            {
                this.Cb_Modes_Humidity.Text = "Enabled";
            }
            if ((num & 4L) > 0L)
            {
                this.Cb_Modes_DayTemp.Text = "Enabled";
            }
            if ((num & 8L) > 0L)
            {
                this.Cb_Modes_NightTemp.Text = "Enabled";
            }
            if ((num & 0x10L) > 0L)
            {
                this.Cb_Modes_OutsideTemp.Text = "Enabled";
            }
            if ((num & 0x20L) > 0L)
            {
                this.Cb_Modes_DHWTemp.Text = "Enabled";
            }
            if ((num & 0x40L) > 0L)
            {
                this.CbModesFan.Text = "Enabled";
            }
            if ((num & 0x80L) > 0L)
            {
                this.Cb_Modes_HeatingCurve.Text = "Enabled";
            }
            if ((num & 0x100L) > 0L)
            {
                this.CbModesPresencemode.Text = "Enabled";
            }
            if ((num & 0x200L) > 0L)
            {
                this.CbModesDaynightmode.Text = "Enabled";
            }
            if ((num & 0x400L) > 0L)
            {
                this.CbModesHeatcoolmode.Text = "Enabled";
            }
            if ((num & 0x800L) > 0L)
            {
                this.Cb_Modes_Remote0.Text = "Enabled";
            }
            if ((num & 0x1000L) > 0L)
            {
                this.Cb_Modes_Remote1.Text = "Enabled";
            }
            if ((num & 0x2000L) > 0L)
            {
                this.Cb_Modes_Remote2.Text = "Enabled";
            }
            if ((num & 0x4000L) > 0L)
            {
                this.Cb_Modes_Remote3.Text = "Enabled";
            }
            if ((num & 0x8000L) > 0L)
            {
                this.Cb_Modes_Remote4.Text = "Enabled";
            }
            // Bits 0–5 of the presence edit mask tick the presence check boxes; bits 8–14 tick the
            // day/night check boxes and also enable the matching day/night radio buttons. Bits 6
            // and 7 are not tested.
            this.CreateAndRegisterVariables(this.presencemodeeditmask);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = this.mStatus.GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Numeric);
            if ((num & 1L) > 0L)
            {
                this.ChbModesPresenceComfort.Checked = true;
            }
            if ((num & 2L) > 0L)
            {
                this.ChbModesPresenceStandby.Checked = true;
            }
            if ((num & 4L) > 0L)
            {
                this.ChbModesPresenceOff.Checked = true;
            }
            if ((num & 8L) > 0L)
            {
                this.ChbModesPresenceParty.Checked = true;
            }
            if ((num & 0x10L) > 0L)
            {
                this.ChbModesPresenceAuto.Checked = true;
            }
            if ((num & 0x20L) > 0L)
            {
                this.ChbModesPresenceVacation.Checked = true;
            }
            if ((num & 0x100L) > 0L)
            {
                // For each of bits 8–14 the check box and its radio button's Enabled flag are set
                // together; a clear bit leaves both as they were.
                this.ChB_Modes_DayNight_DayAuto.Checked = true;
                this.Rb_Modes_DayNight_DayAuto.Enabled = true;
            }
            if ((num & 0x200L) > 0L)
            {
                this.ChB_Modes_DayNight_Nightauto.Checked = true;
                this.Rb_Modes_DayNight_Nightauto.Enabled = true;
            }
            if ((num & 0x400L) > 0L)
            {
                this.ChB_Modes_DayNight_DayManual.Checked = true;
                this.Rb_Modes_DayNight_DayManual.Enabled = true;
            }
            if ((num & 0x800L) > 0L)
            {
                this.ChB_Modes_DayNight_NightManual.Checked = true;
                this.Rb_Modes_DayNight_NightManual.Enabled = true;
            }
            if ((num & 0x1000L) > 0L)
            {
                this.ChB_Modes_DayNight_Off.Checked = true;
                this.Rb_Modes_DayNight_Off.Enabled = true;
            }
            if ((num & 0x2000L) > 0L)
            {
                this.ChB_Modes_DayNight_Automode.Checked = true;
                this.Rb_Modes_DayNight_Automode.Enabled = true;
            }
            if ((num & 0x4000L) > 0L)
            {
                this.ChB_Modes_DayNight_Holiday.Checked = true;
                this.Rb_Modes_DayNight_Holiday.Enabled = true;
            }
            // The fan edit mask uses the same split: bits 0–4 tick the fan check boxes and bits
            // 8–12 tick the heat/cool check boxes. Unlike the day/night group, no radio buttons
            // are enabled here.
            this.CreateAndRegisterVariables(this.fanmodeeditmask);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = this.mStatus.GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Numeric);
            if ((num & 1L) > 0L)
            {
                this.ChbModesFanAuto.Checked = true;
            }
            if ((num & 2L) > 0L)
            {
                this.ChbModesFanOff.Checked = true;
            }
            if ((num & 4L) > 0L)
            {
                this.ChbModesFanMan1.Checked = true;
            }
            if ((num & 8L) > 0L)
            {
                this.ChbModesFanMan2.Checked = true;
            }
            if ((num & 0x10L) > 0L)
            {
                this.ChbModesFanMan3.Checked = true;
            }
            if ((num & 0x100L) > 0L)
            {
                this.ChbModesHeatCoolOff.Checked = true;
            }
            if ((num & 0x200L) > 0L)
            {
                this.ChbModesHeatCoolHeatonly.Checked = true;
            }
            if ((num & 0x400L) > 0L)
            {
                this.ChbModesHeatCoolCoolonly.Checked = true;
            }
            if ((num & 0x800L) > 0L)
            {
                this.ChbModesHeatCoolFanonly.Checked = true;
            }
            if ((num & 0x1000L) > 0L)
            {
                this.ChbModesHeatCoolAuto.Checked = true;
            }
            // From here each group is a single choice, so an if/else chain checks the button for
            // the lowest set bit and ignores higher ones. Example: 0x0006 has bits 1 and 2 set;
            // the chain stops at bit 1 and checks RbModesPresenceSetStandby. A value with none of
            // bits 0–5 set checks no presence button.
            this.CreateAndRegisterVariables(this.setdaynightmode);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = this.mStatus.GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Numeric);
            if ((num & 1L) > 0L)
            {
                this.RbModesPresenceSetComfort.Checked = true;
            }
            else if ((num & 2L) > 0L)
            {
                this.RbModesPresenceSetStandby.Checked = true;
            }
            else if ((num & 4L) > 0L)
            {
                this.RbModesPresenceSetOff.Checked = true;
            }
            else if ((num & 8L) > 0L)
            {
                this.RbModesPresenceSetParty.Checked = true;
            }
            else if ((num & 0x10L) > 0L)
            {
                this.RbModesPresenceSetAuto.Checked = true;
            }
            else if ((num & 0x20L) > 0L)
            {
                this.RbModesPresenceSetVacation.Checked = true;
            }
            // The day/night choice is made separately from bits 8–14, again by the lowest set bit.
            if ((num & 0x100L) > 0L)
            {
                this.Rb_Modes_DayNight_DayAuto.Checked = true;
            }
            else if ((num & 0x200L) > 0L)
            {
                this.Rb_Modes_DayNight_Nightauto.Checked = true;
            }
            else if ((num & 0x400L) > 0L)
            {
                this.Rb_Modes_DayNight_DayManual.Checked = true;
            }
            else if ((num & 0x800L) > 0L)
            {
                this.Rb_Modes_DayNight_NightManual.Checked = true;
            }
            else if ((num & 0x1000L) > 0L)
            {
                this.Rb_Modes_DayNight_Off.Checked = true;
            }
            else if ((num & 0x2000L) > 0L)
            {
                this.Rb_Modes_DayNight_Automode.Checked = true;
            }
            else if ((num & 0x4000L) > 0L)
            {
                this.Rb_Modes_DayNight_Holiday.Checked = true;
            }
            // The set-fan-mode word is read the same way: bits 0–4 pick one fan radio button,
            // lowest set bit first, e.g. 0x0C checks RbModesFanSetMan1.
            this.CreateAndRegisterVariables(this.setfanmode);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = this.mStatus.GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Numeric);
            if ((num & 1L) > 0L)
            {
                this.RbModesFanSetAuto.Checked = true;
            }
            else if ((num & 2L) > 0L)
            {
                this.RbModesFanSetOff.Checked = true;
            }
            else if ((num & 4L) > 0L)
            {
                this.RbModesFanSetMan1.Checked = true;
            }
            else if ((num & 8L) > 0L)
            {
                this.RbModesFanSetMan2.Checked = true;
            }
            else if ((num & 0x10L) > 0L)
            {
                this.RbModesFanSetMan3.Checked = true;
            }
            // This second chain tests bits 8 through 13 and picks at most one button independently
            // of the fan choice above. Bit 13 is tested last and checks
            // Rb_Modes_DayNight_Automode.
            if ((num & 0x100L) > 0L)
            {
                this.RbModesHeatCoolSetOff.Checked = true;
            }
            else if ((num & 0x200L) > 0L)
            {
                this.RbModesHeatCoolSetHeatonly.Checked = true;
            }
            else if ((num & 0x400L) > 0L)
            {
                this.RbModesHeatCoolSetCoolonly.Checked = true;
            }
            else if ((num & 0x800L) > 0L)
            {
                this.RbModesHeatCoolSetFanonly.Checked = true;
            }
            else if ((num & 0x1000L) > 0L)
            {
                this.RbModesHeatCoolSetAuto.Checked = true;
            }
            else if ((num & 0x2000L) > 0L)
            {
                this.Rb_Modes_DayNight_Automode.Checked = true;
            }
            // Register 0x44 holds the user-pattern edit mask: bits 0–4 tick the five pattern check
            // boxes and enable the matching RbModesUserPaternSet buttons. This read comes before
            // the 0x15 read that checks one of those buttons.
            this.CreateAndRegisterVariables(0x44);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = this.mStatus.GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Numeric);
            if ((num & 1L) > 0L)
            {
                this.CbModesUserPatern1.Checked = true;
                this.RbModesUserPaternSet1.Enabled = true;
            }
            if ((num & 2L) > 0L)
            {
                this.CbModesUserPatern2.Checked = true;
                this.RbModesUserPaternSet2.Enabled = true;
            }
            if ((num & 4L) > 0L)
            {
                this.CbModesUserPatern3.Checked = true;
                this.RbModesUserPaternSet3.Enabled = true;
            }
            if ((num & 8L) > 0L)
            {
                this.CbModesUserPatern4.Checked = true;
                this.RbModesUserPaternSet4.Enabled = true;
            }
            if ((num & 0x10L) > 0L)
            {
                this.CbModesUserPatern5.Checked = true;
                this.RbModesUserPaternSet5.Enabled = true;
            }
            // Register 0x15 selects the active user pattern; as with the other choice words, the
            // lowest of bits 0–4 wins, so 0x18 (bits 3 and 4) checks RbModesUserPaternSet4.
            this.CreateAndRegisterVariables(0x15);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = this.mStatus.GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Numeric);
            if ((num & 1L) > 0L)
            {
                this.RbModesUserPaternSet1.Checked = true;
            }
            else if ((num & 2L) > 0L)
            {
                this.RbModesUserPaternSet2.Checked = true;
            }
            else if ((num & 4L) > 0L)
            {
                this.RbModesUserPaternSet3.Checked = true;
            }
            else if ((num & 8L) > 0L)
            {
                this.RbModesUserPaternSet4.Checked = true;
            }
            else if ((num & 0x10L) > 0L)
            {
                this.RbModesUserPaternSet5.Checked = true;
            }
            Monitor.Exit(this);
        }

        /// <summary>
        /// Copies six symbol words into two display controls. Each of the three remote/local words
        /// is used twice: as Display_Display's allow value for index N and as Display_Remote's
        /// shown register N. Display_Remote's own allow value is fixed at 65535, with all low 16
        /// bits set. The three display words then fill Display_Display's registers 0–2. Unlike
        /// readTPModes, this method takes no lock.
        /// </summary>
        private void readTPSymbolControl()
        {
            this.CreateAndRegisterVariables(this.remotelocalsymbols0);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes attributes;
            long num = this.mStatus.GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Numeric);
            this.Display_Display.SymbolRegisterAllow0 = num;
            this.Display_Remote.SymbolRegisterAllow0 = 65535L;
            this.Display_Remote.SymbolRegister0 = num;
            this.CreateAndRegisterVariables(this.remotelocalsymbols1);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = this.mStatus.GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Numeric);
            this.Display_Display.SymbolRegisterAllow1 = num;
            this.Display_Remote.SymbolRegisterAllow1 = 65535L;
            this.Display_Remote.SymbolRegister1 = num;
            this.CreateAndRegisterVariables(this.remotelocalsymbols2);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = this.mStatus.GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Numeric);
            this.Display_Display.SymbolRegisterAllow2 = num;
            this.Display_Remote.SymbolRegisterAllow2 = 65535L;
            this.Display_Remote.SymbolRegister2 = num;
            // The displaysymbols reads only set SymbolRegister on Display_Display; its allow
            // values were already set from the remote/local words above.
            this.CreateAndRegisterVariables(this.displaysymbols0);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = this.mStatus.GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Numeric);
            this.Display_Display.SymbolRegister0 = num;
            this.CreateAndRegisterVariables(this.displaysymbols1);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = this.mStatus.GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Numeric);
            this.Display_Display.SymbolRegister1 = num;
            this.CreateAndRegisterVariables(this.displaysymbols2);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = this.mStatus.GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Numeric);
            this.Display_Display.SymbolRegister2 = num;
        }

        /// <summary>
        /// Fills the remote-0 tab: the current value, the shown and set decimal places, three
        /// symbol words for display_Remote0, and the minimum, maximum and step, each shown with two
        /// decimals.
        /// </summary>
        private void readTPRemote0()
        {
            this.CreateAndRegisterVariables(this.remote0);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes attributes;
            short num = (short) this.mStatus.GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Numeric);
            // The short cast keeps the low 16 bits as a signed number, so raw 0xFF38 becomes -200.
            // ~num + 1 negates it in int arithmetic, so -32768 becomes 32768 without overflow.
            // Dividing by -100.0 cancels that sign again: -200 gives 200 / -100.0 = -2.00, and 250
            // gives -250 / -100.0 = 2.50.
            double value = Convert.ToDouble(~num + 1) / -100.0;
            this.CreateAndRegisterVariables(this.decplaces3);
            this.mDriver.UpdateItem(this.mStatusItem);
            // The low nibble (0–2) gives the shown decimal places and bits 8–11 (0x000–0x200) give
            // the set places. Values 3–15 in either nibble match no branch and leave that text box
            // unchanged. Example: 0x0201 shows "1" and sets "2".
            long register = this.mStatus.GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Numeric);
            if ((register & 15L) == 0L)
            {
                this.Tb_Rem0_ShowPlace.Text = "0";
            }
            if ((register & 15L) == 1L)
            {
                this.Tb_Rem0_ShowPlace.Text = "1";
            }
            if ((register & 15L) == 2L)
            {
                this.Tb_Rem0_ShowPlace.Text = "2";
            }
            // Tb_Rem0_Value is written only when the set-place nibble is 0, 1 or 2, and always
            // with two decimals whatever the place count; any other nibble leaves the old value
            // text. "{0:F2}" uses the current culture's decimal separator.
            if ((register & 0xf00L) == 0L)
            {
                this.Tb_Rem0_SetPlace.Text = "0";
                this.Tb_Rem0_Value.Text = string.Format("{0:F2}", value);
            }
            if ((register & 0xf00L) == 0x100L)
            {
                this.Tb_Rem0_SetPlace.Text = "1";
                this.Tb_Rem0_Value.Text = string.Format("{0:F2}", value);
            }
            if ((register & 0xf00L) == 0x200L)
            {
                this.Tb_Rem0_SetPlace.Text = "2";
                this.Tb_Rem0_Value.Text = string.Format("{0:F2}", value);
            }
            // The three remote-0 symbol words go to display_Remote0 registers 0–2, each with an
            // allow value of 65535, the same pattern used for Display_Remote.
            this.CreateAndRegisterVariables(this.remote0symbols0);
            this.mDriver.UpdateItem(this.mStatusItem);
            register = this.mStatus.GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Numeric);
            this.display_Remote0.SymbolRegisterAllow0 = 65535L;
            this.display_Remote0.SymbolRegister0 = register;
            this.CreateAndRegisterVariables(this.remote0symbols1);
            this.mDriver.UpdateItem(this.mStatusItem);
            register = this.mStatus.GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Numeric);
            this.display_Remote0.SymbolRegisterAllow1 = 65535L;
            this.display_Remote0.SymbolRegister1 = register;
            this.CreateAndRegisterVariables(this.remote0symbols2);
            this.mDriver.UpdateItem(this.mStatusItem);
            register = this.mStatus.GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Numeric);
            this.display_Remote0.SymbolRegisterAllow2 = 65535L;
            this.display_Remote0.SymbolRegister2 = register;
            this.CreateAndRegisterVariables(this.minremote0);
            this.mDriver.UpdateItem(this.mStatusItem);
            // The minimum is decoded like the current value: cast to short for the sign, widened
            // to long, negated by ~rawMin + 1L and divided by -100.0. The result is the signed raw
            // value over 100, so raw 0xFC18 (-1000) shows "-10.00".
            long rawMin = (short) this.mStatus.GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Numeric);
            double min = Convert.ToDouble(~rawMin + 1L) / -100.0;
            this.Tb_Rem0_Min.Text = string.Format("{0:F2}", min);
            this.CreateAndRegisterVariables(this.maxremote0);
            this.mDriver.UpdateItem(this.mStatusItem);
            // The maximum uses the same decoding; raw 0x0BB8 (3000) shows "30.00".
            long rawMax = (short) this.mStatus.GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Numeric);
            double max = Convert.ToDouble(~rawMax + 1L) / -100.0;
            this.Tb_Rem0_Max.Text = string.Format("{0:F2}", max);
            this.CreateAndRegisterVariables(this.step2);
            this.mDriver.UpdateItem(this.mStatusItem);
            // Only the low byte of the step register counts, taken as unsigned, so the step ranges
            // from 0.00 to 2.55. Example: raw 0x0132 keeps 0x32 = 50 and shows "0.50".
            long rawStep = this.mStatus.GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Numeric);
            double step = Convert.ToDouble((long) (rawStep & 0xffL)) / 100.0;
            this.Tb_Rem0_Step.Text = string.Format("{0:F2}", step);
        }

        /// <summary>
        /// Loads five user-pattern displays from fifteen consecutive registers, 0xb8 to 0xc6.
        /// Pattern k reads 0xb8 + 3(k − 1), then the next two registers, into its SymbolRegister0,
        /// 1 and 2, each with allow value 65535. For example, pattern 3 reads 0xbe, 0xbf and 0xc0.
        /// </summary>
        private void readTPUserPattern()
        {
            this.CreateAndRegisterVariables(0xb8);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes attributes;
            long num = this.mStatus.GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Numeric);
            this.display_V2_UserPattern1.SymbolRegisterAllow0 = 65535L;
            this.display_V2_UserPattern1.SymbolRegister0 = num;
            this.CreateAndRegisterVariables(0xb9);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = this.mStatus.GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Numeric);
            this.display_V2_UserPattern1.SymbolRegisterAllow1 = 65535L;
            this.display_V2_UserPattern1.SymbolRegister1 = num;
            this.CreateAndRegisterVariables(0xba);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = this.mStatus.GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Numeric);
            this.display_V2_UserPattern1.SymbolRegisterAllow2 = 65535L;
            this.display_V2_UserPattern1.SymbolRegister2 = num;
            this.CreateAndRegisterVariables(0xbb);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = this.mStatus.GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Numeric);
            this.display_V2_UserPattern2.SymbolRegisterAllow0 = 65535L;
            this.display_V2_UserPattern2.SymbolRegister0 = num;
            this.CreateAndRegisterVariables(0xbc);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = this.mStatus.GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Numeric);
            this.display_V2_UserPattern2.SymbolRegisterAllow1 = 65535L;
            this.display_V2_UserPattern2.SymbolRegister1 = num;
            this.CreateAndRegisterVariables(0xbd);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = this.mStatus.GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Numeric);
            this.display_V2_UserPattern2.SymbolRegisterAllow2 = 65535L;
            this.display_V2_UserPattern2.SymbolRegister2 = num;
            // 190 is 0xbe written in decimal; it continues the sequence as the first word of
            // pattern 3.
            this.CreateAndRegisterVariables(190);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = this.mStatus.GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Numeric);
            this.display_V2_UserPattern3.SymbolRegisterAllow0 = 65535L;
            this.display_V2_UserPattern3.SymbolRegister0 = num;
            this.CreateAndRegisterVariables(0xbf);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = this.mStatus.GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Numeric);
            this.display_V2_UserPattern3.SymbolRegisterAllow1 = 65535L;
            this.display_V2_UserPattern3.SymbolRegister1 = num;
            this.CreateAndRegisterVariables(0xc0);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = this.mStatus.GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Numeric);
            this.display_V2_UserPattern3.SymbolRegisterAllow2 = 65535L;
            this.display_V2_UserPattern3.SymbolRegister2 = num;
            this.CreateAndRegisterVariables(0xc1);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = this.mStatus.GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Numeric);
            this.display_V2_UserPattern4.SymbolRegisterAllow0 = 65535L;
            this.display_V2_UserPattern4.SymbolRegister0 = num;
            this.CreateAndRegisterVariables(0xc2);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = this.mStatus.GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Numeric);
            this.display_V2_UserPattern4.SymbolRegisterAllow1 = 65535L;
            this.display_V2_UserPattern4.SymbolRegister1 = num;
            this.CreateAndRegisterVariables(0xc3);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = this.mStatus.GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Numeric);
            this.display_V2_UserPattern4.SymbolRegisterAllow2 = 65535L;
            this.display_V2_UserPattern4.SymbolRegister2 = num;
            this.CreateAndRegisterVariables(0xc4);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = this.mStatus.GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Numeric);
            this.display_V2_UserPattern5.SymbolRegisterAllow0 = 65535L;
            this.display_V2_UserPattern5.SymbolRegister0 = num;
            this.CreateAndRegisterVariables(0xc5);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = this.mStatus.GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Numeric);
            this.display_V2_UserPattern5.SymbolRegisterAllow1 = 65535L;
            this.display_V2_UserPattern5.SymbolRegister1 = num;
            this.CreateAndRegisterVariables(0xc6);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = this.mStatus.GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Numeric);
            this.display_V2_UserPattern5.SymbolRegisterAllow2 = 65535L;
            this.display_V2_UserPattern5.SymbolRegister2 = num;
        }
    }
}
