/*
 * Checks, scales and writes controller settings that the user types into text boxes, turning each
 * accepted entry into a write to one device register from UC220Constants.RegistersAddr. Every
 * setting follows one pattern. An Enter handler copies the box text into the shared lastvalue
 * field. A KeyDown handler, which acts only on the Enter key, and a Leave handler then parse the
 * text, check its range and scale it. While holding a Monitor lock on the form, they call
 * SetMaskValue or SetValue and then record the text as lastvalue. Several settings share one
 * 16-bit register, one per byte, so the mask passed to SetMaskValue decides which byte a write
 * replaces. Text that is out of range or cannot be parsed shows a modal message and puts lastvalue
 * back into the box.
 */
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using System;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
namespace Caldelio
{
    #region FormUC220
    public partial class FormUC220 : System.Windows.Forms.Form
    {

        /// <summary>
        /// Runs when the box loses focus. An accepted value goes into the low byte of
        /// Controller_setting, and a rejected one is replaced by lastvalue.
        /// </summary>
        private void Tb_ControllerSettings_TbLongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                // The text is parsed once for each bound, and both bounds are inclusive, so 0 and
                // 25.5 pass and 25.51 takes the else branch. Parsing follows the current culture,
                // so the decimal separator the user must type depends on it.
                if (Convert.ToDouble(Tb_ControllerSettings_TbLongPushTime.Text) <= 25.5 && Convert.ToDouble(Tb_ControllerSettings_TbLongPushTime.Text) >= 0)
                {



                    // The lock is taken on the form itself, so every masked write into a shared
                    // register runs one at a time against other code that locks the same object.
                    Monitor.Enter(this);
                    try
                    {

                    // Scaling by ten stores tenths of a unit as an integer, so 0 to 25.5 becomes 0
                    // to 255 and fits one byte. For example, 12.3 gives 123 (0x7B).
                    // Convert.ToInt64 rounds to the nearest integer rather than truncating.
                    ushort value = (ushort)(Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_TbLongPushTime.Text) * 10)));


                    // The mask 0x00FF writes only the low byte of Controller_setting. The high
                    // byte holds the super long push time, which must be left as it is.
                    SetMaskValue(0x00FF, value, (int)UC220Constants.RegistersAddr.Controller_setting);

                    // lastvalue is only updated after the write, so a rejected entry later falls
                    // back to the last value that was accepted or shown when the box got focus.
                    lastvalue = Tb_ControllerSettings_TbLongPushTime.Text;


                    }
                    finally
                    {
                        // Because Exit sits in finally, the lock is released even when
                        // SetMaskValue throws, before the outer catch runs.
                        Monitor.Exit(this);
                    }
                }
                else
                {
                    // This branch only runs when the text parsed but fell outside 0 to 25.5.
                    string message = "Only number (0 -> 25,5)";
                    string title = "Long push time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    // MessageBox.Show is modal, so the text is restored only after the user
                    // presses OK.
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    // Putting lastvalue back means the box shows either the text it had when it
                    // got focus or the last text that was written.
                    Tb_ControllerSettings_TbLongPushTime.Text = lastvalue;
                }
            }
            catch (Exception e1)
            {
                // This path is reached on a parse failure or on any exception from the write. It
                // shows the same message as the range branch, so both failures look alike to the
                // user.
                string message = "Only number (0 -> 25,5)";
                string title = "Long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_TbLongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Each Enter handler takes a snapshot of the box text into the single shared lastvalue.
        /// This works because only the focused box edits it between its Enter and Leave.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Enter(object sender, EventArgs e)
        {
            // The snapshot is taken before any edit, so the rejection paths of the KeyDown and
            // Leave handlers can return the box to this text.
            lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
        }

        /// <summary>
        /// Pressing Enter writes at once without waiting for focus loss. The check, scaling and
        /// mask match the Leave handler, so a change to one must be made to the other.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            // The try wraps the key test as well, so a parse failure from the Enter key ends in
            // the catch below. Other keys never parse anything.
            try
            {

                // Keys other than Enter fall through with no effect. The Leave handler below
                // validates and writes the same value again when focus moves away.
                if (e.KeyCode == Keys.Enter)
                {
                    // Both bounds are inclusive. For example, 25.5 scales to 255, which the shift
                    // below turns into 0xFF00.
                    if ((Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5) && (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        try
                        {

                        // The value is shifted left by eight bits into the high byte of
                        // Controller_setting. For example, 2.5 becomes 25, which is 0x1900. The
                        // 25.5 limit keeps the scaled value at 255 or below, so nothing spills
                        // past 16 bits.
                        ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10) << 8);


                        // The mask 0xFF00 keeps the long push time in the low byte of the same
                        // register.
                        SetMaskValue(0xFF00, value, (int)UC220Constants.RegistersAddr.Controller_setting);

                        // Once lastvalue matches the text, the later Leave event parses the same
                        // text, passes the same check and writes the same high byte again.
                        lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;


                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // The text parsed but was outside 0 to 25.5, so nothing is written and the
                        // box reverts.
                        string message = "Only number (0 -> 25,5)";
                        string title = "Super long push time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception e1)
            {
                // This catches parse failures and any exception from the write. The text falls
                // back to lastvalue.
                string message = "Only number (0 -> 25,5)";
                string title = "Super long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// This repeats the Enter-key path on focus loss, with the same range, scaling and byte
        /// position.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Leave(object sender, EventArgs e)
        {
            // Focus loss runs the full check again, whether or not the Enter key already wrote the
            // value.
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5) && (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0))
                {



                    // Monitor locks are reentrant for the owning thread, so the UI thread can take
                    // this lock even if it already holds it.
                    Monitor.Enter(this);

                    // Convert.ToInt64 rounds halves to the even integer. For example, 0.25 scales
                    // to 2.5, which becomes 2 (0x0200), while 0.75 scales to 7.5, which becomes 8
                    // (0x0800).
                    ushort value = (ushort)(Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10)) << 8);

                    // The mask and the shifted value both cover only bits 8 to 15, so the long
                    // push time in the low byte is kept.
                    SetMaskValue(0xFF00, value, (int)UC220Constants.RegistersAddr.Controller_setting);

                    // lastvalue is set only after the write call returns, so an exception from the
                    // write leaves the older text to restore.
                    lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;


                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 25,5)";
                    string title = "Super long push time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                }
            }
            catch (Exception e1)
            {
                string message = "Only number (0 -> 25,5)";
                string title = "Super long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }
        }


        /// <summary>
        /// The snapshot here is the one the P band rejection paths restore.
        /// </summary>
        private void Tb_ControllerSettings_Pband_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_Pband.Text;
        }

        /// <summary>
        /// This applies the P band on the Enter key, using the same check and scaling as the Leave
        /// handler below.
        /// </summary>
        private void Tb_ControllerSettings_Pband_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {

                // All other keys leave the register and lastvalue untouched.
                if (e.KeyCode == Keys.Enter)
                {
                    // The limit 6553.5 times 10 is 65535, which is the full unsigned 16-bit range
                    // of Controller_Pband.
                    if ((Convert.ToDouble(Tb_ControllerSettings_Pband.Text) <= 6553.5) && (Convert.ToDouble(Tb_ControllerSettings_Pband.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        try
                        {

                        // Convert.ToUInt16 rounds to the nearest integer. For example, 12.54
                        // becomes 125.4, which is stored as 125. Anything above 65535.5 after
                        // scaling would throw OverflowException.
                        ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_Pband.Text) * 10);
                        // The mask 0xFFFF replaces the whole register, because the P band uses all
                        // 16 bits.
                        SetMaskValue(0xFFFF, ushortvalue, (int)UC220Constants.RegistersAddr.Controller_Pband);

                        // Recording the text after the write keeps lastvalue equal to what was
                        // last sent for this box.
                        lastvalue = Tb_ControllerSettings_Pband.Text;


                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }

                    }
                    else
                    {
                        // The text parsed but was negative or above 6553.5.
                        string message = "Only number (0 -> 6553,5)";
                        string title = "P band";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        Tb_ControllerSettings_Pband.Text = lastvalue;
                    }
                }
            }
            catch (Exception e1)
            {
                // This message shows the raw register range, while the range check above uses the
                // user-facing limit of 6553.5.
                string message = "Only number (0 -> 65535)";
                string title = "P band";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_Pband.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs on focus loss, with the same range, scaling to tenths and full-register write as
        /// the Enter-key path.
        /// </summary>
        private void Tb_ControllerSettings_Pband_Leave(object sender, EventArgs e)
        {
            try
            {
                // Both bounds are inclusive, so 6553.5 passes and scales to exactly 65535.
                if ((Convert.ToDouble(Tb_ControllerSettings_Pband.Text) <= 6553.5) && (Convert.ToDouble(Tb_ControllerSettings_Pband.Text) >= 0))
                {
                    Monitor.Enter(this);

                    // ushortvalue is a form field, not a local. For example, 100.25 scales to
                    // 1002.5, which rounds to the even value 1002.
                    ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_Pband.Text) * 10);
                    // The mask 0xFFFF replaces all 16 bits of Controller_Pband with ushortvalue.
                    SetMaskValue(0xFFFF, ushortvalue, (int)UC220Constants.RegistersAddr.Controller_Pband);
                  
                    lastvalue = Tb_ControllerSettings_Pband.Text;

                   
                    Monitor.Exit(this);

                }
                else
                {
                    string message = "Only number (0 -> 6553,5)";
                    string title = "P band";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    // The text is restored to lastvalue, so the box again shows a value that was
                    // written or was present on entry.
                    Tb_ControllerSettings_Pband.Text = lastvalue;
                }
            }
            catch (Exception e1)
            {
                // This message gives the raw register range, unlike the range branch above.
                string message = "Only number (0 -> 65535)";
                string title = "P band";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_Pband.Text = lastvalue;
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

                if (e.KeyCode == Keys.Enter)
                {
                    // The bounds match the unsigned 16-bit range, so no scaling is needed. Text
                    // such as 65535.4 passes and rounds down to 65535.
                    if ((Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535) && (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0))
                    {
                        // The lock guards ushortvalue, which the P band handlers also write.
                        Monitor.Enter(this);

                        // Fractions are rounded to the nearest integer. For example, 100.6 is
                        // stored as 101.
                        ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
                        // The mask 0xFFFF writes every bit of Controller_Iconst.
                        SetMaskValue(0xFFFF, ushortvalue, (int)UC220Constants.RegistersAddr.Controller_Iconst);

                        lastvalue = Tb_ControllerSettings_Iconst.Text;


                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The text parsed but was negative or above 65535.
                        string message = "Only number (0 -> 65535)";
                        string title = "I const";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        Tb_ControllerSettings_Iconst.Text = lastvalue;
                    }
                }
            }
            catch (Exception e1)
            {
                // This catches parse failures and write exceptions, with the same message as the
                // range branch.
                string message = "Only number (0 -> 65535)";
                string title = "I const";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs on focus loss, repeating the Enter-key check and the full-register write.
        /// </summary>
        private void Tb_ControllerSettings_Iconst_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535) && (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0))
                {
                    Monitor.Enter(this);

                    // Convert.ToUInt16 rounds halves to even. For example, 2.5 is stored as 2 and
                    // 3.5 as 4.
                    ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
                    SetMaskValue(0xFFFF, ushortvalue, (int)UC220Constants.RegistersAddr.Controller_Iconst);

                    // lastvalue changes only after the write call returns.
                    lastvalue = Tb_ControllerSettings_Iconst.Text;


                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 65535)";
                    string title = "I const";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    Tb_ControllerSettings_Iconst.Text = lastvalue;
                }
            }
            catch (Exception e1)
            {
                string message = "Only number (0 -> 65535)";
                string title = "I const";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }



        /// <summary>
        /// The snapshot is restored if the time schedule step is rejected.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
        }

        /// <summary>
        /// This applies the time schedule step on the Enter key, writing only the high byte of
        /// Regulation_methods.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == Keys.Enter)
                {
                    // Whole numbers from 0 to 255 fit one byte. Fractions also pass and are
                    // rounded by the conversion below.
                    if ((Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255) && (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0))
                    {
                        Monitor.Enter(this);

                        // The time schedule step is a whole number from 0 to 255, placed in the
                        // high byte of Regulation_methods. For example, 10 becomes 0x0A00. The low
                        // byte of that register belongs to the temperature step.
                        ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);

                        // The mask 0xFF00 leaves the temperature step in the low byte untouched.
                        SetMaskValue(0xFF00, value, (int)UC220Constants.RegistersAddr.Regulation_methods);

                        // The text is recorded only after a successful write.
                        lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;


                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The text parsed but was outside 0 to 255.
                        string message = "Only number (0 -> 255)";
                        string title = "Time sched. step";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                    }
                }
            }
            catch (Exception e1)
            {
                string message = "Only number (0 -> 255)";
                string title = "Time sched. step";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs on focus loss, with the same check, rounding and high-byte write as the Enter-key
        /// path.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255) && (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0))
                {
                    Monitor.Enter(this);

                    // Rounding happens before the shift. For example, 254.5 rounds to the even
                    // value 254 and becomes 0xFE00, and 255 becomes 0xFF00.
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);

                    // Regulation_methods is shared with the temperature step, so this write stays
                    // inside the 0xFF00 mask.
                    SetMaskValue(0xFF00, value, (int)UC220Constants.RegistersAddr.Regulation_methods);

                    lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;


                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 255)";
                    string title = "Time sched. step";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                }
            }
            catch (Exception e1)
            {
                string message = "Only number (0 -> 255)";
                string title = "Time sched. step";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// The snapshot is what the edit return time rejection paths restore.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
        }

        /// <summary>
        /// This applies the edit return time on the Enter key, writing the high byte of
        /// Controller_settings1.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == Keys.Enter)
                {
                    // Comparing with false does not change the result. The lower bound here is
                    // 0.01, so 0 is rejected and shown the message.
                    if ((Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255) !=false && (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) >= 0.01))
                    {
                        // The lock keeps this masked write from running at the same moment as
                        // other writes that lock the form.
                        Monitor.Enter(this);

                        // No scaling is applied, so fractional input is rounded to a whole number
                        // before being shifted into the high byte of Controller_settings1. For
                        // example, 12.6 becomes 13, which is 0x0D00.
                        ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);

                        // Only the high byte is written, and the low byte of Controller_settings1
                        // is preserved.
                        SetMaskValue(0xFF00, value, (int)UC220Constants.RegistersAddr.Controller_settings1);

                        // lastvalue is set after the write call returns.
                        lastvalue = Tb_ControllerSettings_EditReturnTime.Text;


                        Monitor.Exit(this);
                    }
                    else
                    {
                        // This branch covers text that parsed but was below 0.01 or above 255.
                        string message = "Only number (0 -> 255)";
                        string title = "Edit return time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception e1)
            {
                string message = "Only number (0 -> 255)";
                string title = "Edit return time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs on focus loss, with the same 0.01 to 255 check and high-byte write as the Enter-key
        /// path.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_Leave(object sender, EventArgs e)
        {
            try
            {
                // Values from 0.01 up to 0.5 pass this check but round to 0 below, so the high
                // byte becomes 0x00.
                if ((Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255) != false && (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) >= 0.01))
                {
                    Monitor.Enter(this);

                    // For example, 254.5 rounds to the even value 254, giving 0xFE00.
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);

                    SetMaskValue(0xFF00, value, (int)UC220Constants.RegistersAddr.Controller_settings1);

                    lastvalue = Tb_ControllerSettings_EditReturnTime.Text;


                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 255)";
                    string title = "Edit return time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                }
            }
            catch (Exception e1)
            {
                string message = "Only number (0 -> 255)";
                string title = "Edit return time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }
        }



        /// <summary>
        /// The snapshot is restored if the temperature step is rejected.
        /// </summary>
        private void Tb_ControllerSettings_TempStep_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TempStep.Text;
        }

        /// <summary>
        /// This applies the temperature step on the Enter key. It is stored in hundredths in the
        /// low byte of Regulation_methods.
        /// </summary>
        private void Tb_ControllerSettings_TempStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == Keys.Enter)
                {
                    // The limit 2.55 times 100 is 255, so the temperature step is stored in
                    // hundredths within one byte.
                    if ((Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) <= 2.55) && (Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) >= 0))
                    {
                        // The lock covers this low-byte write, which shares Regulation_methods
                        // with the time schedule step.
                        Monitor.Enter(this);

                        // In binary floating point, 2.55 * 100 is 254.99999999999997.
                        // Convert.ToInt64 rounds it to 255 rather than truncating it to 254.
                        ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) * 100));

                        // The low byte of Regulation_methods is written, which sits beside the
                        // time schedule step in the high byte.
                        SetMaskValue(0x00FF, value, (int)UC220Constants.RegistersAddr.Regulation_methods);

                        // The text is recorded only after the write call returns.
                        lastvalue = Tb_ControllerSettings_TempStep.Text;


                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The text parsed but was negative or above 2.55.
                        string message = "Only number (0 -> 2,55)";
                        string title = "Temperature step";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        Tb_ControllerSettings_TempStep.Text = lastvalue;
                    }
                }
            }
            catch (Exception e1)
            {
                string message = "Only number (0 -> 2,55)";
                string title = "Temperature step";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_TempStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs on focus loss, with the same scaling to hundredths and low-byte write as the
        /// Enter-key path.
        /// </summary>
        private void Tb_ControllerSettings_TempStep_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) <= 2.55) && (Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) >= 0))
                {
                    Monitor.Enter(this);

                    // For example, 1.234 scales to about 123.4, which rounds to 123 (0x7B).
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) * 100));

                    // The mask 0x00FF keeps the time schedule step stored in the high byte.
                    SetMaskValue(0x00FF, value, (int)UC220Constants.RegistersAddr.Regulation_methods);

                    lastvalue = Tb_ControllerSettings_TempStep.Text;


                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 2,55)";
                    string title = "Temperature step";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    Tb_ControllerSettings_TempStep.Text = lastvalue;
                }
            }
            catch (Exception e1)
            {
                string message = "Only number (0 -> 2,55)";
                string title = "Temperature step";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_TempStep.Text = lastvalue;
            }
        }


        /// <summary>
        /// The snapshot is what the temperature sensor correction rejection paths put back.
        /// </summary>
        private void Tb_ControllerSettings_TempSensCorr_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TempSensCorr.Text;
        }

        /// <summary>
        /// This applies the sensor correction on the Enter key, writing a signed value in
        /// hundredths to Temp_offset.
        /// </summary>
        private void Tb_ControllerSettings_TempSensCorr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == Keys.Enter)
                {
                    // The upper bound is inclusive at 199.99, while the lower bound is exclusive
                    // at -200. After scaling by 100, both stay well inside the signed 16-bit
                    // range.
                    if ((Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) <= 199.99) && (Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) > (-200)))
                    {
                        // The lock also covers the shortvalue field, which the set temperature
                        // correction handlers assign too.
                        Monitor.Enter(this);
                        try
                        {

                        // The correction is stored in hundredths as a signed value. For example,
                        // -1.25 becomes -125, and 199.99 becomes 19999. Convert.ToInt16 rounds to
                        // the nearest value.
                        shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) * 100);
                        // SetValue writes the whole register unmasked, because the signed offset
                        // occupies all 16 bits.
                        SetValue(shortvalue, (int)UC220Constants.RegistersAddr.Temp_offset);

                        lastvalue = Tb_ControllerSettings_TempSensCorr.Text;


                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }

                    }
                    else
                    {
                        // The text parsed but was at or below -200 or above 199.99.
                        string message = "Only number (-199,99 -> +199,99)";
                        string title = "Temp sensor corr.";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        Tb_ControllerSettings_TempSensCorr.Text = lastvalue;
                    }
                }
            }
            catch (Exception e1)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Temp sensor corr.";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_TempSensCorr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs on focus loss, repeating the signed range check and the unmasked write.
        /// </summary>
        private void Tb_ControllerSettings_TempSensCorr_Leave(object sender, EventArgs e)
        {
            try
            {
                // Because the lower bound is exclusive, -199.999 passes. It scales to about
                // -19999.9 and rounds to -20000, which still fits a short.
                if ((Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) <= 199.99) && (Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) > (-200)))
                {
                    Monitor.Enter(this);

                    // shortvalue is a form field shared with the set temperature correction
                    // handlers, and it is assigned here while the lock is held.
                    shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) * 100);
                    // SetValue takes no mask, so the whole Temp_offset register receives
                    // shortvalue.
                    SetValue(shortvalue, (int)UC220Constants.RegistersAddr.Temp_offset);

                    lastvalue = Tb_ControllerSettings_TempSensCorr.Text;


                    Monitor.Exit(this);

                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string title = "Temp sensor corr.";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    Tb_ControllerSettings_TempSensCorr.Text = lastvalue;
                }
            }
            catch (Exception e1)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Temp sensor corr.";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_TempSensCorr.Text = lastvalue;
            }
        }





        /// <summary>
        /// The snapshot is restored if the change over period is rejected.
        /// </summary>
        private void Tb_ControllerSettings_ChangeOverPeriod_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_ChangeOverPeriod.Text;
        }

        /// <summary>
        /// This applies the change over period on the Enter key, writing the high byte of
        /// Setting_Period.
        /// </summary>
        private void Tb_ControllerSettings_ChangeOverPeriod_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == Keys.Enter)
                {
                    // The change over period is a whole number from 1 to 255, so 0 is rejected.
                    if ((Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) <= 255) && (Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) >= 1))
                    {
                        // The lock runs this masked write one at a time against other code that
                        // locks the form.
                        Monitor.Enter(this);

                        // The value goes into the high byte of Setting_Period. For example, 30
                        // becomes 0x1E00.
                        ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text)) << 8);

                        // The mask 0xFF00 keeps the low byte of Setting_Period as it was.
                        SetMaskValue(0xFF00, value, (int)UC220Constants.RegistersAddr.Setting_Period);

                        // lastvalue is updated only after the write call returns.
                        lastvalue = Tb_ControllerSettings_ChangeOverPeriod.Text;


                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The text parsed but was below 1 or above 255.
                        string message = "Only number (1 -> 255)";
                        string title = "Change over period";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
                    }
                }
            }
            catch (Exception e1)
            {
                string message = "Only number (1 -> 255)";
                string title = "Change over period";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs on focus loss, with the same 1 to 255 check and high-byte write as the Enter-key
        /// path.
        /// </summary>
        private void Tb_ControllerSettings_ChangeOverPeriod_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) <= 255) && (Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) >= 1))
                {
                    Monitor.Enter(this);

                    // Rounding happens before the shift. For example, 1.4 becomes 1 (0x0100), and
                    // 255 becomes 0xFF00.
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text)) << 8);

                    SetMaskValue(0xFF00, value, (int)UC220Constants.RegistersAddr.Setting_Period);

                    lastvalue = Tb_ControllerSettings_ChangeOverPeriod.Text;


                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (1 -> 255)";
                    string title = "Change over period";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
                }
            }
            catch (Exception e1)
            {
                string message = "Only number (1 -> 255)";
                string title = "Change over period";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
            }
        }




        /// <summary>
        /// The snapshot is what the set temperature correction rejection paths restore.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetTempCorrection.Text;
        }

        /// <summary>
        /// This applies the set temperature correction on the Enter key. The range comes from the
        /// valueminreltempcorr and valuemaxreltempcorr fields, not from constants.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == Keys.Enter)
                {
                    // The limits come from valueminreltempcorr and valuemaxreltempcorr and are
                    // parsed again on every check. If either one cannot be parsed, the catch path
                    // shows the message and restores the box.
                    if ((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr)) && (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) >= Convert.ToDouble(valueminreltempcorr)))
                    {
                        // The lock also guards shortvalue, which the sensor correction handlers
                        // assign too.
                        Monitor.Enter(this);
                        try
                        {

                        // The value is scaled to hundredths as a signed 16-bit number. For
                        // example, 1.5 becomes 150. A result outside -32768 to 32767 throws
                        // OverflowException and ends up in the catch.
                        shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100);
                   
                        // SetValue writes the full setTempCorrection register with the signed
                        // value in hundredths.
                        SetValue(shortvalue, (int)UC220Constants.RegistersAddr.setTempCorrection);

                        // The text is recorded only after the write call returns.
                        lastvalue = Tb_Temperature_SetTempCorrection.Text;


                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // The message is built from the current limits, so it always matches the
                        // range that was actually checked.
                        string message = "Only number (" + valueminreltempcorr +" ->"+ valuemaxreltempcorr +")";
                        // The title here is a generic out-of-range title, and the message uses the
                        // limits as they are currently held.
                        string title = "Value out of range";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        Tb_Temperature_SetTempCorrection.Text = lastvalue;
                    }
                }
            }
            catch (Exception e1)
            {
                // This also runs when the limits themselves cannot be converted. The message is
                // built the same way as in the range branch.
                string message = "Only number ("+ valueminreltempcorr +" ->"+ valuemaxreltempcorr +")";
                string title = "Value out of range";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs on focus loss and writes the same register in the same way as the Enter-key path.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                // This uses the same dynamic range check as the Enter-key path, applied on focus
                // loss.
                if ((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr))&& (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) >= Convert.ToDouble(valueminreltempcorr)))
                {
                    Monitor.Enter(this);

                    // For example, -0.35 scales to about -35 and is stored as -35. The result must
                    // fit the signed 16-bit range, or the conversion throws into the catch.
                    shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100);
                  
                    // The write is unmasked, so all 16 bits of setTempCorrection are replaced.
                    SetValue(shortvalue, (int)UC220Constants.RegistersAddr.setTempCorrection);

                    lastvalue = Tb_Temperature_SetTempCorrection.Text;


                    Monitor.Exit(this);
                }
                else
                {
                    // The limits are concatenated as they are into the message shown with the
                    // reverted text.
                    string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                    string title = "Value out of range";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    Tb_Temperature_SetTempCorrection.Text = lastvalue;
                }
            }
            catch (Exception e1)
            {
                string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                string title = "Value out of range";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }

    }
    #endregion
}
