/*
 * Validates numbers typed into the form's text boxes and the choices made in its combo and check
 * boxes, and writes them to numbered device words through SetValue, SetMaskValue and
 * SetValueFromControl. Most text-box handlers follow one pattern. Enter saves the current text in
 * the shared field lastvalue. Return or Leave parses the text, checks its range, scales it to an
 * integer and writes it while holding a lock on the form. Rejected input shows a message and puts
 * lastvalue back. Combo and check handlers write only while allowwrite is set, and the two
 * relay-action handlers rebuild three words from every relay combo before writing them.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0209 : Form
    {
        /// <summary>
        /// Commits the maximum time when focus leaves the box. The text is read as seconds with two
        /// decimals and written as hundredths to word 47.
        /// </summary>
        void TbTPGMaxTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(Tb_TPG_MaxTime.Text) <= 655) && (Convert.ToDouble(Tb_TPG_MaxTime.Text) > 0)))
                {
                    // Locks on the form instance, so this write is serialized with any other code
                    // that locks the same form.
                    Monitor.Enter(this);
                    // Scaling by 100 turns 12.5 into 1250. The upper limit of 655 gives 65500,
                    // which still fits in 16 bits. Convert.ToInt64 rounds to the nearest whole
                    // number, so digits past the second decimal do not survive.
                    SetValue(Convert.ToInt64(Convert.ToDouble(Tb_TPG_MaxTime.Text) * 100), 47);
                    lastvalue = Tb_TPG_MinTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // Out-of-range numbers get the same message as unparsable text, and the box
                    // goes back to the text saved in lastvalue.
                    string message = "Only number (0 -> 655)";
                    string caption = "Only number (0 -> 655)";
                    MessageBoxButtons btn = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, btn);
                    Tb_TPG_MaxTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // Reached when the text cannot be parsed, for example when it is empty or contains
                // letters. Nothing is written.
                string message = "Only number (0 -> 655)";
                string caption = "Only number (0 -> 655)";
                MessageBoxButtons btn = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, btn);
                Tb_TPG_MaxTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text as it was on entry, so a rejected edit can restore it. lastvalue is one
        /// field shared by every box, so it only holds the value of the box most recently entered
        /// or committed.
        /// </summary>
        void TbTPGMaxTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_TPG_MaxTime.Text;
        }
      
        /// <summary>
        /// Commits the time step only on Return. Every other key passes through without a check or
        /// a write.
        /// </summary>
        void TbTPGTimeStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == Keys.Return)
                {
                    // Accepts values above 0 up to 2.55. The result must fit in one byte after
                    // scaling by 100.
                    if (((Convert.ToDouble(Tb_TPG_TimeStep.Text) <= 2.55) && (Convert.ToDouble(Tb_TPG_TimeStep.Text) > 0)))
                    {

                        Monitor.Enter(this);
                        // For example, 1.25 becomes 125, and shifting left by 8 gives 32000
                        // (0x7D00). The maximum, 2.55, becomes 255, which gives 0xFF00.
                        UInt16 val = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_TPG_TimeStep.Text) * 100) << 8);
                        // The 0xFF00 mask covers only the upper byte of word 59, the byte the
                        // shifted value occupies.
                        SetMaskValue(0xFF00, val, 59);
                        lastvalue = Tb_TPG_TimeStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons btn = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, btn);
                        Tb_TPG_TimeStep.Text = lastvalue;
                    }

                }

            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons btn = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, btn);
                Tb_TPG_TimeStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Does the same check and write as the Return handler above. Pressing Return and then
        /// leaving the box writes the same value twice.
        /// </summary>
        void TbTPGTimeStep_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(Tb_TPG_TimeStep.Text) <= 2.55) && (Convert.ToDouble(Tb_TPG_TimeStep.Text) > 0)))
                {

                    Monitor.Enter(this);
                    UInt16 val = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_TPG_TimeStep.Text) * 100) << 8);
                    SetMaskValue(0xFF00, val, 59);
                    lastvalue = Tb_TPG_TimeStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 2,55)";
                    string caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons btn = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, btn);
                    Tb_TPG_TimeStep.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons btn = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, btn);
                Tb_TPG_TimeStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the time step text on entry, so a rejected edit can be reverted.
        /// </summary>
        void TbTPGTimeStep_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_TPG_TimeStep.Text;
        }

        /// <summary>
        /// Commits the number of decimal places on leaving the box. Unlike the other fields here,
        /// zero is accepted, because the lower bound is inclusive.
        /// </summary>
        void TbTPGTimeDecPlaces_Leave(object sender, EventArgs e)
        {
            try
            {
                // Both limits, 0 and 2, are checked here. A number that passes this test is
                // cast to short unchanged.
                if (Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text ) <=2 && Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text ) >= 0)
                {

                    Monitor.Enter(this);
                    // Convert.ToInt64 rounds to the nearest whole number, with ties going to the
                    // even number. So 1.5 gives 2, 0.5 gives 0 and 1.2 gives 1, and each result
                    // lies between 0 and 2.
                    short val = (short)(Convert.ToInt64(Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text)));
                    // This writes only the lower byte of register 55. The step in minutes lives in
                    // the upper byte of the same register.
                    SetMaskValue(0x00FF, val, 55);
                    lastvalue = Tb_TPG_TimeDecPlaces.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // Out-of-range input, such as 3 or -1, shows the message and restores the
                    // saved text.
                    string message = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons btn = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, btn);
                    Tb_TPG_TimeDecPlaces.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons btn = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, btn);
                Tb_TPG_TimeDecPlaces.Text = lastvalue;
            }
        }

        /// <summary>
        /// The Return-key version of the decimal-places commit. Its range, rounding and target byte
        /// are the same as in the Leave handler.
        /// </summary>
        void TbTPGTimeDecPlaces_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text) <= 2 && Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text) >= 0)
                    {

                        Monitor.Enter(this);
                        short val = (short)(Convert.ToInt64(Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text)));
                        SetMaskValue(0x00FF, val, 55);
                        lastvalue = Tb_TPG_TimeDecPlaces.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons btn = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, btn);
                        Tb_TPG_TimeDecPlaces.Text = lastvalue;
                    }

                }

            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons btn = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, btn);
                Tb_TPG_TimeDecPlaces.Text = lastvalue;
            }
        }

        void TbTPGTimeDecPlaces_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_TPG_TimeDecPlaces.Text;
        }

        /// <summary>
        /// Saves the step-minutes text on entry, so a rejected edit can restore it.
        /// </summary>
        void TPG_Step_Minutes_Enter(object sender, EventArgs e)
        {
            lastvalue = TPG_Step_Minutes.Text;
        }
        /// <summary>
        /// Commits the step in whole minutes on Return. The value goes to the upper byte of word
        /// 55, next to the decimal places in its lower byte.
        /// </summary>
        void TPG_Step_Minutes_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == Keys.Return)
                {
                    // Accepts values above 0 up to 255, the largest number that fits in the upper
                    // byte.
                    if (((Convert.ToDouble(TPG_Step_Minutes.Text) <= 255) && (Convert.ToDouble(TPG_Step_Minutes.Text) > 0)))
                    {

                        Monitor.Enter(this);
                        // The value is rounded before the shift. For example, 30 gives 0x1E00 and
                        // 30.6 rounds to 31, giving 0x1F00. Input such as 0.4 passes the
                        // greater-than-zero check but rounds to 0.
                        UInt16 val = (UInt16)(Convert.ToInt64(Convert.ToDouble(TPG_Step_Minutes.Text)) << 8);
                        // The 0xFF00 mask leaves the lower byte of word 55 (decimal places) out of
                        // this write.
                        SetMaskValue(0xFF00, val, 55);
                        lastvalue = TPG_Step_Minutes.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 255)";
                        string caption = "Only number (0 -> 255)";
                        MessageBoxButtons btn = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, btn);
                        TPG_Step_Minutes.Text = lastvalue;
                    }

                }

            }
            catch (Exception)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Only number (0 -> 255)";
                MessageBoxButtons btn = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, btn);
                TPG_Step_Minutes.Text = lastvalue;
            }
        }

        /// <summary>
        /// The Leave version of the step-minutes commit. Its range, rounding, shift and mask are
        /// the same as in the Return handler.
        /// </summary>
        void TPG_Step_Minutes_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(TPG_Step_Minutes.Text) <= 255) && (Convert.ToDouble(TPG_Step_Minutes.Text) > 0)))
                {

                    Monitor.Enter(this);
                    UInt16 val = (UInt16)(Convert.ToInt64(Convert.ToDouble(TPG_Step_Minutes.Text)) << 8);
                    SetMaskValue(0xFF00, val, 55);
                    lastvalue = TPG_Step_Minutes.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 255)";
                    string caption = "Only number (0 -> 255)";
                    MessageBoxButtons btn = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, btn);
                    TPG_Step_Minutes.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Only number (0 -> 255)";
                MessageBoxButtons btn = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, btn);
                TPG_Step_Minutes.Text = lastvalue;
            }
        }

        private void BtTimeSchedule_Click(object sender, EventArgs e)
        {
            TimeSchedule();
        }

        /// <summary>
        /// Writes bit 0 of word 208 when allowwrite is set. Index 0 clears the bit and index 1 sets
        /// it. Any other index, such as -1 when nothing is selected, writes nothing.
        /// </summary>
        private void Cb_Backlight_Mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Backlight_Mode.SelectedIndex == 0)
                {
                    SetMaskValue(0x01, 0x00, 208);
                }
                if (Cb_Backlight_Mode.SelectedIndex == 1)
                {
                    SetMaskValue(0x01, 0x01, 208);
                }

            }
        }
        /// <summary>
        /// Writes bit 1 of word 208. Index 0 clears it, and every other index sets it, including
        /// -1.
        /// </summary>
        private void Cb_Backlight_LCD_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Backlight_LCD.SelectedIndex == 0)
                {
                    SetMaskValue(0x02, 0x00, 208);
                }
                else
                {
                    SetMaskValue(0x02, 0x02, 208);
                }

            }
        }

        /// <summary>
        /// Writes bit 2 of word 208. Index 0 clears it, and every other index sets it.
        /// </summary>
        private void Cb_Backlight_Knob_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Backlight_Knob.SelectedIndex == 0)
                {
                    SetMaskValue(0x04, 0x00, 208);
                }
                else
                {
                    SetMaskValue(0x04, 0x04, 208);
                }

            }
        }

        /// <summary>
        /// Like the other Enter handlers, this one and the five below save the box's text in the
        /// shared lastvalue on entry.
        /// </summary>
        private void Tb_Backlight_LCDIntensityHight_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_LCDIntensityHight.Text;
        }

        private void Tb_Backlight_LCDIntensityLow_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_LCDIntensityLow.Text;
        }

       
        private void Tb_Backlight_LCDAfterglow_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_LCDAfterglow.Text;
        }

        private void Tb_Backlight_KNOBIntensityHight_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_KNOBIntensityHight.Text;
        }

        private void Tb_Backlight_KNOBIntensityLow_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_KNOBIntensityLow.Text;
        }

        private void Tb_Backlight_KNOBAfterglow_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_KNOBAfterglow.Text;
        }

        
        /// <summary>
        /// Commits LCD intensity on Return, with word 210, byte selector "LSB" and bounds 0 to 100.
        /// The low-intensity box passes the same word with "MSB".
        /// </summary>
        private void Tb_Backlight_LCDIntensityHight_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(Tb_Backlight_LCDIntensityHight, 210, "LSB", 0, 100);
            }

        }

        private void Bt_Digital_DI2Clear_Click(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Writes bit 9 of latchenable twice, first 0 and then 1, so the bit passes through a
        /// cleared state before it ends up set. Swapping the two calls would leave the bit cleared.
        /// </summary>
        private void Bt_Digital_DI2Clear_Click_1(object sender, EventArgs e)
        {
            SetMaskValue(0x200, 0x0000, latchenable);
            SetMaskValue(0x200, 0x0200, latchenable);
        }

        /// <summary>
        /// Passes relay number 1 to SetRelayValue. The handler below does the same with 2.
        /// </summary>
        private void BTRelay1_Click_1(object sender, EventArgs e)
        {
            SetRelayValue(1);
        }

        private void BtRelay2_Click_1(object sender, EventArgs e)
        {
            SetRelayValue(2);
        }

        /// <summary>
        /// Rebuilds three words from all of the relay combos, not only from the one that changed.
        /// longvalue3 holds the wait time and the offline relay states, longvalue2 holds the
        /// offline enable bits, and longvalue4 holds the start-up enable and state bits. It then
        /// writes all three. The lock is taken before the try block and released after the catch,
        /// so the lock is released on both paths.
        /// </summary>
        private void Cb_Digital_DO2_OfflineAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                Monitor.Enter(this);
                try
                {

                    // The wait time goes into bits 8 to 15 of longvalue3. For example, "5" gives
                    // 0x0500. If the text is not a number, Convert.ToInt64 throws after these bits
                    // have already been cleared in the field, and nothing is written.
                    longvalue3 &= ~0xff00L;
                    longvalue3 |= Convert.ToInt64(Cb_Digital_WaitTime.Text) << 8;
                    // DO1 offline uses bit 8 of longvalue2 as its enable and bit 0 of longvalue3
                    // as its state. "None" clears only the enable and leaves the state bit as it
                    // was. Text that matches none of the three choices changes neither bit.
                    if (Cb_Digital_DO1_OfflineAction.Text == "None")
                    {
                        longvalue2 &= ~0x0100L;
                        longvalue2 |= 0x0;
                    }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 &= ~0x0100L;
                        longvalue2 |= 0x0100;
                        longvalue3 &= ~0x0001L;  //mask of 0 bit
                        longvalue3 |= 0x0001;
                    }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 &= ~0x0100L;
                        longvalue2 |= 0x0100;
                        longvalue3 &= ~0x0001L;
                        longvalue3 |= 0x0000;
                    }

                    // DO2 offline works the same way, with bit 9 of longvalue2 and bit 1 of
                    // longvalue3. For example, DO1 "Relay On" with DO2 "None" and a wait time of 5
                    // gives longvalue3 = 0x0501 (if bit 1 was clear) and longvalue2 & 0x0300 =
                    // 0x0100.
                    if (Cb_Digital_DO2_OfflineAction.Text == "None")
                    {
                        longvalue2 &= ~0x0200L;
                        longvalue2 |= 0x0000;
                    }

                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 &= ~0x0200L;  //mask of 9 bit
                        longvalue2 |= 0x0200;      // set 9 bit true
                        longvalue3 &= ~0x0002L;
                        longvalue3 |= 0x0002;
                    }
                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 &= ~0x0200L;
                        longvalue2 |= 0x0200;
                        longvalue3 &= ~0x0002L;
                        longvalue3 |= 0x0000;
                    }



                    // The start-up actions use longvalue4. Bits 0 and 1 enable the action for DO1
                    // and DO2. Bits 8 and 9 give the state each relay takes. "None" clears only
                    // the enable bit.
                    if (Cb_Digital_DO1_StartAction.Text == "None")
                    {
                        longvalue4 &= ~0x0001L;
                        longvalue4 |= 0x0000;
                    }

                    // "Relay On" sets both the enable bit and the state bit. "Relay Off" sets the
                    // enable bit and clears the state bit.
                    if (Cb_Digital_DO1_StartAction.Text == "Relay On")
                    {
                        longvalue4 &= ~0x0001L;
                        longvalue4 |= 0x0001;
                        longvalue4 &= ~0x0100L;
                        longvalue4 |= 0x0100;
                    }
                    if (Cb_Digital_DO1_StartAction.Text == "Relay Off")
                    {
                        longvalue4 &= ~0x0001L;
                        longvalue4 |= 0x0001;
                        longvalue4 &= ~0x0100L;
                        longvalue4 |= 0x0000;
                    }
                    // DO2 start-up uses bits 1 and 9. For example, DO1 "Relay Off" with DO2 "Relay
                    // On" gives longvalue4 = 0x0203.
                    if (Cb_Digital_DO2_StartAction.Text == "None")
                    {
                        longvalue4 &= ~0x0002L;
                        longvalue4 |= 0x0000;
                    }

                    if (Cb_Digital_DO2_StartAction.Text == "Relay On")
                    {
                        longvalue4 &= ~0x0002L;
                        longvalue4 |= 0x0002;
                        longvalue4 &= ~0x0200L;
                        longvalue4 |= 0x0200;
                    }
                    if (Cb_Digital_DO2_StartAction.Text == "Relay Off")
                    {
                        longvalue4 &= ~0x0002L;
                        longvalue4 |= 0x0002;
                        longvalue4 &= ~0x0200L;
                        longvalue4 |= 0x0000;
                    }

                    // longvalue3 and longvalue4 are written whole; of longvalue2 only the offline
                    // enable bits, to latchstate.
                    SetValue(longvalue3, relaystate);
                    SetValue(longvalue4, relaystart);
                    // Masking with 0x0300 passes on only bits 8 and 9 of longvalue2, the two
                    // offline enable bits.
                    SetMaskValue(0x0300, longvalue2 & 0x0300, latchstate);
                }
                catch (Exception)
                {

                    // The catch handles the exception, so Monitor.Exit below still runs after the
                    // message.
                    string message = "Only numbers";
                    string caption = "Only numbers";
                    MessageBoxButtons btn = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, btn);
                }
                Monitor.Exit(this);
            }

        }

        /// <summary>
        /// Has the same body as the offline-action handler above. A change in either combo rebuilds
        /// and writes the full relay state from every combo's current text.
        /// </summary>
        private void Cb_Digital_DO2_StartAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                Monitor.Enter(this);
                try
                {

                    // The wait time is read again on each call. For example, "10" gives 0x0A00 in
                    // bits 8 to 15.
                    longvalue3 &= ~0xff00L;
                    longvalue3 |= Convert.ToInt64(Cb_Digital_WaitTime.Text) << 8;
                    if (Cb_Digital_DO1_OfflineAction.Text == "None")
                    {
                        longvalue2 &= ~0x0100L;
                        longvalue2 |= 0x0;
                    }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 &= ~0x0100L;
                        longvalue2 |= 0x0100;
                        longvalue3 &= ~0x0001L;  //mask of 0 bit
                        longvalue3 |= 0x0001;
                    }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 &= ~0x0100L;
                        longvalue2 |= 0x0100;
                        longvalue3 &= ~0x0001L;
                        longvalue3 |= 0x0000;
                    }

                    if (Cb_Digital_DO2_OfflineAction.Text == "None")
                    {
                        longvalue2 &= ~0x0200L;
                        longvalue2 |= 0x0000;
                    }

                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 &= ~0x0200L;  //mask of 9 bit
                        longvalue2 |= 0x0200;      // set 9 bit true
                        longvalue3 &= ~0x0002L;
                        longvalue3 |= 0x0002;
                    }
                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 &= ~0x0200L;
                        longvalue2 |= 0x0200;
                        longvalue3 &= ~0x0002L;
                        longvalue3 |= 0x0000;
                    }


                    if (Cb_Digital_DO1_StartAction.Text == "None")
                    {
                        longvalue4 &= ~0x0001L;
                        longvalue4 |= 0x0000;
                    }

                    if (Cb_Digital_DO1_StartAction.Text == "Relay On")
                    {
                        longvalue4 &= ~0x0001L;
                        longvalue4 |= 0x0001;
                        longvalue4 &= ~0x0100L;
                        longvalue4 |= 0x0100;
                    }
                    if (Cb_Digital_DO1_StartAction.Text == "Relay Off")
                    {
                        longvalue4 &= ~0x0001L;
                        longvalue4 |= 0x0001;
                        longvalue4 &= ~0x0100L;
                        longvalue4 |= 0x0000;
                    }
                    if (Cb_Digital_DO2_StartAction.Text == "None")
                    {
                        longvalue4 &= ~0x0002L;
                        longvalue4 |= 0x0000;
                    }

                    if (Cb_Digital_DO2_StartAction.Text == "Relay On")
                    {
                        longvalue4 &= ~0x0002L;
                        longvalue4 |= 0x0002;
                        longvalue4 &= ~0x0200L;
                        longvalue4 |= 0x0200;
                    }
                    if (Cb_Digital_DO2_StartAction.Text == "Relay Off")
                    {
                        longvalue4 &= ~0x0002L;
                        longvalue4 |= 0x0002;
                        longvalue4 &= ~0x0200L;
                        longvalue4 |= 0x0000;
                    }

                    SetValue(longvalue3, relaystate);
                    SetValue(longvalue4, relaystart);
                    SetMaskValue(0x0300, longvalue2 & 0x0300, latchstate);
                }
                catch (Exception)
                {

                    string message = "Only numbers";
                    string caption = "Only numbers";
                    MessageBoxButtons btn = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, btn);
                }
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Writes bit 3 of word 208. Index 0 clears it, and every other index sets it.
        /// </summary>
        private void Cb_Backlight_Afterglow_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Backlight_Afterglow.SelectedIndex == 0)
                {
                    SetMaskValue(0x08, 0x00, 208);
                }
                else
                {
                    SetMaskValue(0x08, 0x08, 208);
                }

            }
        }

        private void BtSynchronize_Click(object sender, EventArgs e)
        {
            TimeSynchronize();
        }

        /// <summary>
        /// Works out a CO2 correction from a calibration value the user types in and the current
        /// reading, then passes the result on to be committed.
        /// </summary>
        private void Bt_CO2_Corr_calc_Click(object sender, EventArgs e)
        {
            CreateAndRegisterVariables(199);
            // The item update is requested before the value is read back. GetInt64 then takes the
            // last received value with scaling applied.
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.LastReceived, out attributes, ValueTransformation.Scale);
            double real = Convert.ToDouble(longvalue);
            // Text that is not a number shows a message, and nothing is committed.
            double calib;
            if (!double.TryParse(Tb_CO2_CO2calib.Text, out calib))
            {
                MessageBox.Show("Only numbers", "Only numbers", MessageBoxButtons.OK);
                return;
            }
            // For example, a reading of 420 with a calibration of 450 gives a correction of 30. A
            // calibration of 400 gives -20.
            double co2corr = calib - real;
            // The F0 format rounds to a whole number, so 29.6 is shown as "30".
            Tb_CO2_CO2corr.Text = string.Format("{0:F0}", co2corr); 
            // The correction is not written here. It passes through Tb_CO2_CO2corr_Leave with the
            // same sender and event arguments.
            Tb_CO2_CO2corr_Leave(sender, e); 

        }

        private void TbAIExternalTempCorr_Enter(object sender, EventArgs e)
        {
            lastvalue = TbAIExternalTempCorr.Text;
        }

        /// <summary>
        /// Commits the external temperature correction on Return, as hundredths of a degree sent to
        /// extcorrtemp.
        /// </summary>
        private void TbAIExternalTempCorr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == Keys.Return)
                {
                    // Accepts values above -200 up to 199.99. Text that cannot be parsed throws
                    // and lands in the catch below.
                    if (((Convert.ToDouble(TbAIExternalTempCorr.Text) <= 199.99) && (Convert.ToDouble(TbAIExternalTempCorr.Text) > -200)))
                    {

                        Monitor.Enter(this);

                        // For example, 25.75 becomes 2575 and -12.5 becomes -1250. Negative values
                        // are written as they are, without a shift or mask.
                        long val = Convert.ToInt64(Convert.ToDouble(TbAIExternalTempCorr.Text) * 100);
                        SetValue(val, extcorrtemp);
                        lastvalue = TbAIExternalTempCorr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons btn = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, btn);
                        TbAIExternalTempCorr.Text = lastvalue;
                    }

                }

            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons btn = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, btn);
                TbAIExternalTempCorr.Text = lastvalue;
            }
        }

        /// <summary>
        /// The Leave version of the temperature-correction commit. Its range and scaling are the
        /// same as in the Return handler.
        /// </summary>
        private void TbAIExternalTempCorr_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(TbAIExternalTempCorr.Text) <= 199.99) && (Convert.ToDouble(TbAIExternalTempCorr.Text) > -200)))
                {

                    Monitor.Enter(this);

                    long val = Convert.ToInt64(Convert.ToDouble(TbAIExternalTempCorr.Text) * 100);
                    SetValue(val, extcorrtemp);
                    lastvalue = TbAIExternalTempCorr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons btn = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, btn);
                    TbAIExternalTempCorr.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons btn = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, btn);
                TbAIExternalTempCorr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Writes bit 0 of showmode2, set when checked and cleared when unchecked, and only while
        /// allowwrite is set.
        /// </summary>
        private void Chb_Settings_ShowMode_AItemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_AItemp.Checked)
                {
                    SetMaskValue(0x01, 0x01, showmode2);
                }
                else
                {
                    SetMaskValue(0x01, 0x00, showmode2);
                }

            }
        }

        /// <summary>
        /// The Leave version of the LCD high-intensity commit. Its arguments are the same as in the
        /// Return handler.
        /// </summary>
        private void Tb_Backlight_LCDIntensityHight_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_LCDIntensityHight, 210, "LSB" ,0, 100);
        }

        /// <summary>
        /// LCD low intensity uses word 210 like the high intensity, but passes "MSB" instead of
        /// "LSB". Its bounds are also 0 to 100.
        /// </summary>
        private void Tb_Backlight_LCDIntensityLow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(Tb_Backlight_LCDIntensityLow, 210, "MSB", 0, 100);
            }
        }

        private void Tb_Backlight_LCDIntensityLow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_LCDIntensityLow, 210, "MSB", 0, 100);
        }

        /// <summary>
        /// LCD afterglow uses word 212 with "LSB" and bounds of 0 to 255. Knob afterglow shares the
        /// word with "MSB".
        /// </summary>
        private void Tb_Backlight_LCDAfterglow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(Tb_Backlight_LCDAfterglow, 212, "LSB", 0, 255);
            }
        }

        private void Tb_Backlight_LCDAfterglow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_LCDAfterglow, 212, "LSB", 0, 255);
        }

        /// <summary>
        /// Knob high intensity uses word 211 with "LSB" and bounds of 0 to 100. Knob low intensity
        /// uses the same word with "MSB".
        /// </summary>
        private void Tb_Backlight_KNOBIntensityHight_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(Tb_Backlight_KNOBIntensityHight, 211, "LSB", 0, 100);
            }
        }

        private void Tb_Backlight_KNOBIntensityHight_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_KNOBIntensityHight, 211, "LSB", 0, 100);
        }

        /// <summary>
        /// Knob low intensity uses word 211 with "MSB" and bounds of 0 to 100, on Return and on
        /// Leave.
        /// </summary>
        private void Tb_Backlight_KNOBIntensityLow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(Tb_Backlight_KNOBIntensityLow, 211, "MSB", 0, 100);
            }
        }

        private void Tb_Backlight_KNOBIntensityLow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_KNOBIntensityLow, 211, "MSB", 0, 100);
        }

        /// <summary>
        /// Knob afterglow uses word 212 with "MSB" and bounds of 0 to 255, on Return and on Leave.
        /// </summary>
        private void Tb_Backlight_KNOBAfterglow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(Tb_Backlight_KNOBAfterglow, 212, "MSB", 0, 255);
            }
        }

        private void Tb_Backlight_KNOBAfterglow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_KNOBAfterglow, 212, "MSB", 0, 255);
        }
    }
}
