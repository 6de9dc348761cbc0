/*
 * Event handlers of the form that turn edits in backlight text boxes and digital-output combo
 * boxes into register writes. Backlight text boxes commit on Return or on losing focus. Each one
 * passes a register number (210, 211 or 212), a byte half ("LSB" or "MSB") and an allowed range to
 * SetValueFromControl. The two relay-action combo handlers rebuild three bit-packed fields,
 * longvalue2, longvalue3 and longvalue4, from all five digital combo boxes under a lock on the
 * form, then write them out. Combo-box writes happen only while allowwrite is true.
 */
namespace Caldelio {
    using System;
    using System.Windows.Forms;
    using System.Threading;

    public partial class FormUIxxxBL_fw_0204 : System.Windows.Forms.Form {

        /// <summary>
        /// Stores the text present when the box gains focus in the single shared lastvalue field;
        /// entering any of these three boxes overwrites it.
        /// </summary>
        private void Tb_Backlight_KNOBIntensityHight_Enter(object sender, System.EventArgs e) {
            lastvalue = Tb_Backlight_KNOBIntensityHight.Text;
        }

        private void Tb_Backlight_KNOBIntensityLow_Enter(object sender, System.EventArgs e) {
            lastvalue = Tb_Backlight_KNOBIntensityLow.Text;
        }

        private void Tb_Backlight_KNOBAfterglow_Enter(object sender, System.EventArgs e) {
            lastvalue = Tb_Backlight_KNOBAfterglow.Text;
        }

        /// <summary>
        /// Return and Leave both commit: register 210 gets this box in its "LSB" half, limited to
        /// 0..100, and gets the LCD low box in its "MSB" half.
        /// </summary>
        private void Tb_Backlight_LCDIntensityHight_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                SetValueFromControl(Tb_Backlight_LCDIntensityHight, 210, "LSB", 0, 100);
            }
        }
        private void Bt_Digital_DI2Clear_Click(object sender, System.EventArgs e) {
        }

        /// <summary>
        /// Bit 9 (512) of the register given by latchenable is written 0 and then 1, in that order,
        /// so it ends set after passing through 0; swapping the calls would leave it cleared.
        /// </summary>
        private void Bt_Digital_DI2Clear_Click_1(object sender, System.EventArgs e) {
            SetMaskValue(512L, 0L, latchenable);
            SetMaskValue(512L, 512L, latchenable);
        }

        /// <summary>
        /// The relay number, 1 here and 2 below, is passed to SetRelayValue as a long.
        /// </summary>
        private void BTRelay1_Click_1(object sender, System.EventArgs e) {
            SetRelayValue(1L);
        }

        private void BtRelay2_Click_1(object sender, System.EventArgs e) {
            SetRelayValue(2L);
        }

        /// <summary>
        /// Shares its body with the DO2 start-action handler, so a change in either box recomputes
        /// and resends every relay setting, not just its own.
        /// </summary>
        private void Cb_Digital_DO2_OfflineAction_SelectedIndexChanged(object sender, System.EventArgs e) {
            if (allowwrite) {

                // Locking the form instance keeps the read-modify-write of the shared longvalue
                // fields whole against other code that locks the same object.
                Monitor.Enter(this);
                try {
                    // -65281 is ~0xFF00, so bits 8–15 are cleared before the wait time goes there;
                    // a wait time of 5 gives 0x0500. Non-numeric text makes Convert.ToInt64 throw,
                    // which jumps to the message box and skips every write below.
                    longvalue3 &= (-65280 - 1);
                    longvalue3 |= Convert.ToInt64(Cb_Digital_WaitTime.Text) << 8;
                    // In longvalue2, bit 8 (DO1) and bit 9 (DO2) mark an offline action as set; in
                    // longvalue3, bit 0 (DO1) and bit 1 (DO2) hold its relay state. "None" clears
                    // only the enable bit and leaves the state bit as it was. For example, DO1
                    // "Relay On" sets bit 8 of longvalue2 and bit 0 of longvalue3.
                    if (Cb_Digital_DO1_OfflineAction.Text == "None") { longvalue2 &= -256 - 1; longvalue2 |= 0; }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay On") { longvalue2 &= -256 - 1; longvalue2 |= 256; longvalue3 &= -1 - 1; longvalue3 |= 1; }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off") { longvalue2 &= -256 - 1; longvalue2 |= 256; longvalue3 &= -1 - 1; longvalue3 |= 0; }

                    if (Cb_Digital_DO2_OfflineAction.Text == "None") { longvalue2 &= -512 - 1; longvalue2 |= 0; }
                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay On") { longvalue2 &= -512 - 1; longvalue2 |= 512; longvalue3 &= -2 - 1; longvalue3 |= 2; }
                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay Off") { longvalue2 &= -512 - 1; longvalue2 |= 512; longvalue3 &= -2 - 1; longvalue3 |= 0; }


                    // Start actions share longvalue4: bits 0/1 mark DO1/DO2 as having a start
                    // action and bits 8/9 hold the state. DO1 "Relay Off" sets bit 0 and clears
                    // bit 8, giving 0x0001.
                    if (Cb_Digital_DO1_StartAction.Text == "None") { longvalue4 &= -1 - 1; longvalue4 |= 0; }
                    if (Cb_Digital_DO1_StartAction.Text == "Relay On") { longvalue4 &= -1 - 1; longvalue4 |= 1; longvalue4 &= -256 - 1; longvalue4 |= 256; }
                    if (Cb_Digital_DO1_StartAction.Text == "Relay Off") { longvalue4 &= -1 - 1; longvalue4 |= 1; longvalue4 &= -256 - 1; longvalue4 |= 0; }



                    if (Cb_Digital_DO2_StartAction.Text == "None") { longvalue4 &= -2 - 1; longvalue4 |= 0; }
                    if (Cb_Digital_DO2_StartAction.Text == "Relay On") { longvalue4 &= -2 - 1; longvalue4 |= 1 * 2; longvalue4 &= -512 - 1; longvalue4 |= 512; }
                    if (Cb_Digital_DO2_StartAction.Text == "Relay Off") { longvalue4 &= -2 - 1; longvalue4 |= 1 * 2; longvalue4 &= -512 - 1; longvalue4 |= 0; }

                    // longvalue3 is written before longvalue4. Of longvalue2 only the offline enable
                    // bits are sent, to latchstate.
                    SetValue(longvalue3, relaystate);
                    SetValue(longvalue4, relaystart);
                    // With DO1 "Relay On" and DO2 "None", longvalue2 & 0x0300 is 0x0100, so bit 8
                    // is sent as 1 and bit 9 as 0.
                    SetMaskValue(0x0300, longvalue2 & 0x0300, latchstate);
                } catch (Exception) {
                    // When the wait time text fails to convert, this message is shown and none of
                    // the three writes run.
                    string strValue = "Only numbers";
                    string caption = "Only numbers";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(strValue, caption, buttons);
                }

                // The lock is released after the catch, so it is freed both after a normal run and
                // after the message box.
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Identical to the DO2 offline-action handler; keep the two in step when changing the bit
        /// layout.
        /// </summary>
        private void Cb_Digital_DO2_StartAction_SelectedIndexChanged(object sender, System.EventArgs e) {
            if (allowwrite) {

                Monitor.Enter(this);
                try {
                    longvalue3 &= (-65280 - 1);
                    longvalue3 |= Convert.ToInt64(Cb_Digital_WaitTime.Text) << 8;
                    if (Cb_Digital_DO1_OfflineAction.Text == "None") { longvalue2 &= -256 - 1; longvalue2 |= 0; }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay On") { longvalue2 &= -256 - 1; longvalue2 |= 256; longvalue3 &= -1 - 1; longvalue3 |= 1; }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off") { longvalue2 &= -256 - 1; longvalue2 |= 256; longvalue3 &= -1 - 1; longvalue3 |= 0; }

                    if (Cb_Digital_DO2_OfflineAction.Text == "None") { longvalue2 &= -512 - 1; longvalue2 |= 0; }
                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay On") { longvalue2 &= -512 - 1; longvalue2 |= 512; longvalue3 &= -2 - 1; longvalue3 |= 2; }
                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay Off") { longvalue2 &= -512 - 1; longvalue2 |= 512; longvalue3 &= -2 - 1; longvalue3 |= 0; }


                    if (Cb_Digital_DO1_StartAction.Text == "None") { longvalue4 &= -1 - 1; longvalue4 |= 0; }
                    if (Cb_Digital_DO1_StartAction.Text == "Relay On") { longvalue4 &= -1 - 1; longvalue4 |= 1; longvalue4 &= -256 - 1; longvalue4 |= 256; }
                    if (Cb_Digital_DO1_StartAction.Text == "Relay Off") { longvalue4 &= -1 - 1; longvalue4 |= 1; longvalue4 &= -256 - 1; longvalue4 |= 0; }



                    if (Cb_Digital_DO2_StartAction.Text == "None") { longvalue4 &= -2 - 1; longvalue4 |= 0; }
                    if (Cb_Digital_DO2_StartAction.Text == "Relay On") { longvalue4 &= -2 - 1; longvalue4 |= 1 * 2; longvalue4 &= -512 - 1; longvalue4 |= 512; }
                    if (Cb_Digital_DO2_StartAction.Text == "Relay Off") { longvalue4 &= -2 - 1; longvalue4 |= 1 * 2; longvalue4 &= -512 - 1; longvalue4 |= 0; }

                    SetValue(longvalue3, relaystate);
                    SetValue(longvalue4, relaystart);
                    SetMaskValue(0x0300, longvalue2 & 0x0300, latchstate);
                } catch (Exception) {
                    string strValue = "Only numbers";
                    string caption = "Only numbers";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(strValue, caption, buttons);
                }

                Monitor.Exit(this);
            }
        }

        private void Cb_Backlight_Afterglow_SelectedIndexChanged(object sender, System.EventArgs e) {
            if (allowwrite) {
                // Index 0 clears bit 3 (mask 8) of register 208; any other index sets it.
                if (Cb_Backlight_Afterglow.SelectedIndex == 0) {
                    SetMaskValue(8L, 0L, 208);
                } else {
                    SetMaskValue(8L, 8L, 208);
                }
            }
        }

        private void Tb_Backlight_LCDIntensityHight_Leave(object sender, System.EventArgs e) {
            SetValueFromControl(Tb_Backlight_LCDIntensityHight, 210, "LSB", 0, 100);
        }

        /// <summary>
        /// The low intensity goes to the "MSB" half of the same register 210 as the high value,
        /// with the same 0..100 range.
        /// </summary>
        private void Tb_Backlight_LCDIntensityLow_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                SetValueFromControl(Tb_Backlight_LCDIntensityLow, 210, "MSB", 0, 100);
            }
        }

        private void Tb_Backlight_LCDIntensityLow_Leave(object sender, System.EventArgs e) {
            SetValueFromControl(Tb_Backlight_LCDIntensityLow, 210, "MSB", 0, 100);
        }

        /// <summary>
        /// Register 212 holds both afterglow values, LCD in "LSB" and knob in "MSB", each 0..255
        /// unlike the 0..100 intensities.
        /// </summary>
        private void Tb_Backlight_LCDAfterglow_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                SetValueFromControl(Tb_Backlight_LCDAfterglow, 212, "LSB", 0, 255);
            }
        }

        private void Tb_Backlight_LCDAfterglow_Leave(object sender, System.EventArgs e) {
            SetValueFromControl(Tb_Backlight_LCDAfterglow, 212, "LSB", 0, 255);
        }

        /// <summary>
        /// The knob intensities mirror the LCD pair on register 211: high in "LSB", low in "MSB".
        /// </summary>
        private void Tb_Backlight_KNOBIntensityHight_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                SetValueFromControl(Tb_Backlight_KNOBIntensityHight, 211, "LSB", 0, 100);
            }
        }

        private void Tb_Backlight_KNOBIntensityHight_Leave(object sender, System.EventArgs e) {
            SetValueFromControl(Tb_Backlight_KNOBIntensityHight, 211, "LSB", 0, 100);
        }

        private void Tb_Backlight_KNOBIntensityLow_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                SetValueFromControl(Tb_Backlight_KNOBIntensityLow, 211, "MSB", 0, 100);
            }
        }

        private void Tb_Backlight_KNOBIntensityLow_Leave(object sender, System.EventArgs e) {
            SetValueFromControl(Tb_Backlight_KNOBIntensityLow, 211, "MSB", 0, 100);
        }

        private void Tb_Backlight_KNOBAfterglow_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                SetValueFromControl(Tb_Backlight_KNOBAfterglow, 212, "MSB", 0, 255);
            }
        }

        private void Tb_Backlight_KNOBAfterglow_Leave(object sender, System.EventArgs e) {
            SetValueFromControl(Tb_Backlight_KNOBAfterglow, 212, "MSB", 0, 255);
        }

        /// <summary>
        /// The components container is disposed only when disposing is true, while base.Dispose
        /// runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
