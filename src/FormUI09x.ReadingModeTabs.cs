/*
 * Reads device registers through the Modbus update driver and copies them into the form's mode,
 * symbol, remote and user pattern controls. Every value is fetched the same way:
 * CreateAndRegisterVariables is given an address, the driver updates mStatusItem, and mStatus is
 * read as an Int64 at index 0. The same item and variable serve every address, so each value is
 * copied into a local and applied before the next address is set up. The calls run strictly one
 * after another on the calling thread. Only readTPModes takes the form's monitor around its
 * sequence.
 */
namespace Caldelio
{
    using ESG.RcWare.SCADA.Runtime.Shared.Data;
    using System;
    using System.Threading;
    using System.Windows.Forms;

    public partial class FormUI09x : Form
    {
        /// <summary>
        /// Reads eight registers in a fixed order. Capability masks come first: they set labels to
        /// "Enabled", tick checkboxes and enable the matching radio buttons. Selection registers
        /// follow, and each checks at most one radio button per group. Bits are acted on only when
        /// set, so a cleared bit leaves its control as it was before the call.
        /// </summary>
        private void readTPModes()
        {
            // Held across all the register reads, so code that locks the same form cannot
            // interleave its own register setups with these.
            Monitor.Enter(this);
            this.CreateAndRegisterVariables(0x40);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes attributes;
            // (num & mask) > 0 is true exactly when that bit is set. All masks here are single low
            // bits, so the result is never negative.
            long num = this.mStatus.GetInt64(0, out attributes, (ValueTransformation) 2L);
            // Only bits 8-10 are tested in this register. For example, num = 0x500 enables TPG and
            // the user pattern but leaves Time unchanged.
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
            // Each of the sixteen bits 0x1 to 0x8000 in this register maps to one mode label.
            this.CreateAndRegisterVariables(this.allowedoperationmodes);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = this.mStatus.GetInt64(0, out attributes, (ValueTransformation) 2L);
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
            // Bits 0-5 tick the presence checkboxes. Bits 8-14 tick the day/night checkboxes and
            // also enable the radio button of the same mode.
            this.CreateAndRegisterVariables(this.presencemodeeditmask);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = this.mStatus.GetInt64(0, out attributes, (ValueTransformation) 2L);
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
            // The low five bits are fan modes and bits 8-12 are heat/cool modes. Only checkboxes
            // change here, not radio buttons.
            this.CreateAndRegisterVariables(this.fanmodeeditmask);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = this.mStatus.GetInt64(0, out attributes, (ValueTransformation) 2L);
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
            // Each bit group is an else-if chain, so only the lowest set bit in the group selects
            // a radio button. For num = 0x0306 the presence chain picks Standby (0x2) and the
            // day/night chain picks DayAuto (0x100). If no bit in a group is set, nothing in that
            // group changes.
            this.CreateAndRegisterVariables(this.setdaynightmode);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = this.mStatus.GetInt64(0, out attributes, (ValueTransformation) 2L);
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
            // This chain is independent of the one above, so a single register selects both a
            // presence button and a day/night button.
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
            this.CreateAndRegisterVariables(this.setfanmode);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = this.mStatus.GetInt64(0, out attributes, (ValueTransformation) 2L);
            // The same lowest-bit-wins rule applies: num = 0x0C checks Man1 (0x4), not Man2.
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
            // This second chain reads bits 8 and up of the same value, so it runs whatever the fan
            // chain chose.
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
            // The five user pattern bits tick the pattern checkboxes and enable the matching
            // selection radio buttons. The register read next chooses among those buttons.
            this.CreateAndRegisterVariables(0x44);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = this.mStatus.GetInt64(0, out attributes, (ValueTransformation) 2L);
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
            // Again the lowest set bit wins; for example 0x0C checks pattern 3 (0x4).
            this.CreateAndRegisterVariables(0x15);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = this.mStatus.GetInt64(0, out attributes, (ValueTransformation) 2L);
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
        /// Reads three remote-local registers and then three display registers. Each remote-local
        /// value is written both as Display_Display's allow register and as Display_Remote's symbol
        /// register, while Display_Remote's allow register is set to 0xffff. The display registers
        /// then fill Display_Display's symbol registers 0 to 2. The method takes no lock.
        /// </summary>
        private void readTPSymbolControl()
        {
            this.CreateAndRegisterVariables(this.remotelocalsymbols0);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes attributes;
            long num = this.mStatus.GetInt64(0, out attributes, (ValueTransformation) 2L);
            this.Display_Display.SymbolRegisterAllow0 = num;
            // Sets Display_Remote's allow register to all sixteen low bits whatever value was
            // read.
            this.Display_Remote.SymbolRegisterAllow0 = 0xffffL;
            this.Display_Remote.SymbolRegister0 = num;
            this.CreateAndRegisterVariables(this.remotelocalsymbols1);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = this.mStatus.GetInt64(0, out attributes, (ValueTransformation) 2L);
            this.Display_Display.SymbolRegisterAllow1 = num;
            this.Display_Remote.SymbolRegisterAllow1 = 0xffffL;
            this.Display_Remote.SymbolRegister1 = num;
            this.CreateAndRegisterVariables(this.remotelocalsymbols2);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = this.mStatus.GetInt64(0, out attributes, (ValueTransformation) 2L);
            this.Display_Display.SymbolRegisterAllow2 = num;
            this.Display_Remote.SymbolRegisterAllow2 = 0xffffL;
            this.Display_Remote.SymbolRegister2 = num;
            this.CreateAndRegisterVariables(this.displaysymbols0);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = this.mStatus.GetInt64(0, out attributes, (ValueTransformation) 2L);
            this.Display_Display.SymbolRegister0 = num;
            this.CreateAndRegisterVariables(this.displaysymbols1);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = this.mStatus.GetInt64(0, out attributes, (ValueTransformation) 2L);
            this.Display_Display.SymbolRegister1 = num;
            this.CreateAndRegisterVariables(this.displaysymbols2);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = this.mStatus.GetInt64(0, out attributes, (ValueTransformation) 2L);
            this.Display_Display.SymbolRegister2 = num;
        }

        /// <summary>
        /// Fills the Remote0 controls in this order: the scaled value with its decimal-place
        /// settings, three symbol registers, then min, max and step. Every number is shown with two
        /// decimals.
        /// </summary>
        private void readTPRemote0()
        {
            RuntimeValueAttributes attributes;
            this.CreateAndRegisterVariables(this.remote0);
            this.mDriver.UpdateItem(this.mStatusItem);
            // The cast to short keeps only the low 16 bits as a signed number, so a raw 0xFF38
            // becomes -200.
            short num = (short) this.mStatus.GetInt64(0, out attributes, (ValueTransformation) 2L);
            // The short is widened to int, where ~num + 1 equals -num, and dividing by -100
            // cancels that sign. The result is num / 100: -200 gives -2.00 and 250 gives 2.50.
            // Because of the widening, -32768 becomes 32768 without overflow and yields -327.68.
            double value = Convert.ToDouble(~num + 1) / -100.0;
            this.CreateAndRegisterVariables(this.decplaces3);
            this.mDriver.UpdateItem(this.mStatusItem);
            long register = this.mStatus.GetInt64(0, out attributes, (ValueTransformation) 2L);
            // The low nibble holds the show-place setting and bits 8-11 hold the set-place
            // setting. For example, register 0x0102 shows ShowPlace "2" and SetPlace "1". A nibble
            // outside 0-2 leaves its box unchanged.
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
            // Tb_Rem0_Value is written only when the set-place nibble is 0, 1 or 2, and it always
            // uses two decimals regardless of that nibble.
            if ((register & 0xf00L) == 0L)
            {
                this.Tb_Rem0_SetPlace.Text = "0";
                this.Tb_Rem0_Value.Text = $"{value:F2}";
            }
            if ((register & 0xf00L) == 0x100L)
            {
                this.Tb_Rem0_SetPlace.Text = "1";
                this.Tb_Rem0_Value.Text = $"{value:F2}";
            }
            if ((register & 0xf00L) == 0x200L)
            {
                this.Tb_Rem0_SetPlace.Text = "2";
                this.Tb_Rem0_Value.Text = $"{value:F2}";
            }
            this.CreateAndRegisterVariables(this.remote0symbols0);
            this.mDriver.UpdateItem(this.mStatusItem);
            register = this.mStatus.GetInt64(0, out attributes, (ValueTransformation) 2L);
            // Each of the three symbol registers is paired with an allow register set to 0xffff.
            this.display_Remote0.SymbolRegisterAllow0 = 0xffffL;
            this.display_Remote0.SymbolRegister0 = register;
            this.CreateAndRegisterVariables(this.remote0symbols1);
            this.mDriver.UpdateItem(this.mStatusItem);
            register = this.mStatus.GetInt64(0, out attributes, (ValueTransformation) 2L);
            this.display_Remote0.SymbolRegisterAllow1 = 0xffffL;
            this.display_Remote0.SymbolRegister1 = register;
            this.CreateAndRegisterVariables(this.remote0symbols2);
            this.mDriver.UpdateItem(this.mStatusItem);
            register = this.mStatus.GetInt64(0, out attributes, (ValueTransformation) 2L);
            this.display_Remote0.SymbolRegisterAllow2 = 0xffffL;
            this.display_Remote0.SymbolRegister2 = register;
            this.CreateAndRegisterVariables(this.minremote0);
            this.mDriver.UpdateItem(this.mStatusItem);
            // Uses the same signed conversion as the value above, done in long before narrowing to
            // int. A raw 0xFFF6 is -10 and gives -0.10.
            long rawMin = (short) this.mStatus.GetInt64(0, out attributes, (ValueTransformation) 2L);
            double min = Convert.ToDouble((int) (~rawMin + 1L)) / -100.0;
            this.Tb_Rem0_Min.Text = $"{min:F2}";
            this.CreateAndRegisterVariables(this.maxremote0);
            this.mDriver.UpdateItem(this.mStatusItem);
            long rawMax = (short) this.mStatus.GetInt64(0, out attributes, (ValueTransformation) 2L);
            double max = Convert.ToDouble((int) (~rawMax + 1L)) / -100.0;
            this.Tb_Rem0_Max.Text = $"{max:F2}";
            this.CreateAndRegisterVariables(this.step2);
            this.mDriver.UpdateItem(this.mStatusItem);
            long rawStep = this.mStatus.GetInt64(0, out attributes, (ValueTransformation) 2L);
            // Only the low byte counts, and it is treated as unsigned. So 0x0132 gives 0x32 = 50,
            // shown as 0.50, and the step is never negative or above 2.55.
            double step = Convert.ToDouble((int) (rawStep & 0xffL)) / 100.0;
            this.Tb_Rem0_Step.Text = $"{step:F2}";
        }

        /// <summary>
        /// Reads fifteen consecutive registers, 0xb8 through 0xc6, three for each of five pattern
        /// displays. Pattern n uses 0xb8 + 3(n-1) and the next two addresses. Each value goes to
        /// symbol registers 0, 1 and 2 in turn, each with its allow register set to 0xffff. The
        /// method takes no lock.
        /// </summary>
        private void readTPUserPattern()
        {
            this.CreateAndRegisterVariables(0xb8);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes attributes;
            long num = this.mStatus.GetInt64(0, out attributes, (ValueTransformation) 2L);
            this.display_V2_UserPattern1.SymbolRegisterAllow0 = 0xffffL;
            this.display_V2_UserPattern1.SymbolRegister0 = num;
            this.CreateAndRegisterVariables(0xb9);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = this.mStatus.GetInt64(0, out attributes, (ValueTransformation) 2L);
            this.display_V2_UserPattern1.SymbolRegisterAllow1 = 0xffffL;
            this.display_V2_UserPattern1.SymbolRegister1 = num;
            this.CreateAndRegisterVariables(0xba);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = this.mStatus.GetInt64(0, out attributes, (ValueTransformation) 2L);
            this.display_V2_UserPattern1.SymbolRegisterAllow2 = 0xffffL;
            this.display_V2_UserPattern1.SymbolRegister2 = num;
            this.CreateAndRegisterVariables(0xbb);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = this.mStatus.GetInt64(0, out attributes, (ValueTransformation) 2L);
            this.display_V2_UserPattern2.SymbolRegisterAllow0 = 0xffffL;
            this.display_V2_UserPattern2.SymbolRegister0 = num;
            this.CreateAndRegisterVariables(0xbc);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = this.mStatus.GetInt64(0, out attributes, (ValueTransformation) 2L);
            this.display_V2_UserPattern2.SymbolRegisterAllow1 = 0xffffL;
            this.display_V2_UserPattern2.SymbolRegister1 = num;
            this.CreateAndRegisterVariables(0xbd);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = this.mStatus.GetInt64(0, out attributes, (ValueTransformation) 2L);
            this.display_V2_UserPattern2.SymbolRegisterAllow2 = 0xffffL;
            this.display_V2_UserPattern2.SymbolRegister2 = num;
            // 190 is 0xbe, the address after 0xbd written in decimal. It starts pattern 3, which
            // then uses 0xbf and 0xc0.
            this.CreateAndRegisterVariables(190);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = this.mStatus.GetInt64(0, out attributes, (ValueTransformation) 2L);
            this.display_V2_UserPattern3.SymbolRegisterAllow0 = 0xffffL;
            this.display_V2_UserPattern3.SymbolRegister0 = num;
            this.CreateAndRegisterVariables(0xbf);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = this.mStatus.GetInt64(0, out attributes, (ValueTransformation) 2L);
            this.display_V2_UserPattern3.SymbolRegisterAllow1 = 0xffffL;
            this.display_V2_UserPattern3.SymbolRegister1 = num;
            this.CreateAndRegisterVariables(0xc0);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = this.mStatus.GetInt64(0, out attributes, (ValueTransformation) 2L);
            this.display_V2_UserPattern3.SymbolRegisterAllow2 = 0xffffL;
            this.display_V2_UserPattern3.SymbolRegister2 = num;
            this.CreateAndRegisterVariables(0xc1);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = this.mStatus.GetInt64(0, out attributes, (ValueTransformation) 2L);
            this.display_V2_UserPattern4.SymbolRegisterAllow0 = 0xffffL;
            this.display_V2_UserPattern4.SymbolRegister0 = num;
            this.CreateAndRegisterVariables(0xc2);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = this.mStatus.GetInt64(0, out attributes, (ValueTransformation) 2L);
            this.display_V2_UserPattern4.SymbolRegisterAllow1 = 0xffffL;
            this.display_V2_UserPattern4.SymbolRegister1 = num;
            this.CreateAndRegisterVariables(0xc3);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = this.mStatus.GetInt64(0, out attributes, (ValueTransformation) 2L);
            this.display_V2_UserPattern4.SymbolRegisterAllow2 = 0xffffL;
            this.display_V2_UserPattern4.SymbolRegister2 = num;
            // Pattern 5 takes the last three addresses, 0xc4 to 0xc6.
            this.CreateAndRegisterVariables(0xc4);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = this.mStatus.GetInt64(0, out attributes, (ValueTransformation) 2L);
            this.display_V2_UserPattern5.SymbolRegisterAllow0 = 0xffffL;
            this.display_V2_UserPattern5.SymbolRegister0 = num;
            this.CreateAndRegisterVariables(0xc5);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = this.mStatus.GetInt64(0, out attributes, (ValueTransformation) 2L);
            this.display_V2_UserPattern5.SymbolRegisterAllow1 = 0xffffL;
            this.display_V2_UserPattern5.SymbolRegister1 = num;
            this.CreateAndRegisterVariables(0xc6);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = this.mStatus.GetInt64(0, out attributes, (ValueTransformation) 2L);
            this.display_V2_UserPattern5.SymbolRegisterAllow2 = 0xffffL;
            this.display_V2_UserPattern5.SymbolRegister2 = num;
        }
    }
}
