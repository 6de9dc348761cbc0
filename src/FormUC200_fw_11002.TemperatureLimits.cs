/*
 * Turns edits on a device settings form into writes to numbered registers through SetMaskValue.
 * Each temperature text box runs an Enter, KeyDown and Leave cycle: Enter saves the current text,
 * Return or loss of focus checks the range and writes hundredths of a degree, and a rejected value
 * shows a message and puts the saved text back. The combo box and check box handlers write one bit
 * or bit field, and only while allowwrite is true. TimeSynchronize packs the clock into BCD and
 * writes four registers with pauses, with polling switched off while it runs. sortprogram reorders
 * seven fixed blocks of the SCHEDULE array in place.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUC200_fw_11002 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Enter commits the value, and Leave repeats the same check. Rejected or unparsable text
        /// shows a message and restores the text saved on Enter.
        /// </summary>
        private void TbSetDepressionCoolingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Both the parse and the register write are inside this try. An exception from either
            // one goes to the catch below, which shows the same message and restores lastvalue.
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Reading each side of the XOR: it is true only when the value is above -200
                    // and at most 199.99. Values of -200 and below make both sides true, so they
                    // are rejected.
                    if (System.Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 ^
                        System.Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200)
                    {
                        // The form lock is held around the register write and the update of the
                        // saved value.
                        Monitor.Enter(this);
                        // Stores hundredths of a degree: 12.34 becomes 1234 and -5.5 becomes -550.
                        // Convert.ToInt64 rounds a half to the nearest even value.
                        Int64 toSet = System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text)*100);
                        // Register 19 receives the whole value with mask 65535. Convert.ToInt64
                        // rounds instead of truncating, so a product such as 199.99 * 100, which
                        // lands just under 19999 in floating point, is still written as 19999.
                        SetMaskValue(65535, toSet, 19);
                        // Becomes the value restored after the next rejected entry. lastvalue is
                        // shared by several text boxes, which is why each Enter handler refreshes
                        // it.
                        lastvalue = this.Tb_Temperature_SetDepressionCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // Values above 199.99 land here. For example, 200 gives false ^ false.
                        string messageBoxText = "Only number (-199,99 -> +199,99)"; //The text (message) that the message boc displays
                        string caption = "Only number (-199,99 -> +199,99)"; //The text for the title bar of the message box
                        MessageBoxButtons button = MessageBoxButtons.OK; //the message box displays one button
                        DialogResult result = MessageBox.Show(messageBoxText, caption, button);

                        // This box's Enter ran when it got focus, so lastvalue holds the text the
                        // box had then, or the value last committed here. That text is put back.
                        this.Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                string messageBoxText = "Only number (-199,99 -> +199,99)"; //The text (message) that the message boc displays
                string caption = "Only number (-199,99 -> +199,99)"; //The text for the title bar of the message box
                MessageBoxButtons button = MessageBoxButtons.OK; //the message box displays one button
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);

                this.Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs the same range check and write as the Return branch whenever focus leaves the box,
        /// by tab or by click. A value already committed with Return is therefore written to
        /// register 19 a second time.
        /// </summary>
        private void TbSetDepressionCoolingTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (System.Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 ^
                    System.Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200)
                {
                    // Takes the same lock on the form as the KeyDown path. It keeps out other
                    // threads that lock the form. The UI thread itself can enter again, because
                    // Monitor is reentrant.
                    Monitor.Enter(this);
                    Int64 toSet = System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text)*100);
                    SetMaskValue(65535, toSet, 19);
                    lastvalue = this.Tb_Temperature_SetDepressionCoolingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string messageBoxText = "Only number (-199,99 -> +199,99)"; //The text (message) that the message boc displays
                    string caption = "Only number (-199,99 -> +199,99)"; ; //The text for the title bar of the message box
                    MessageBoxButtons button = MessageBoxButtons.OK; //the message box displays one button
                    DialogResult result = MessageBox.Show(messageBoxText, caption, button);

                    // MessageBox.Show blocks until OK is pressed, so the text is restored only
                    // after the user closes the dialog.
                    this.Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
                }
            }
            catch (System.Exception)
            {
                string messageBoxText = "Only number (-199,99 -> +199,99)"; //The text (message) that the message boc displays
                string caption = "Only number (-199,99 -> +199,99)"; //The text for the title bar of the message box
                MessageBoxButtons button = MessageBoxButtons.OK; //the message box displays one button
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);

                this.Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text on focus so a rejected edit can be restored.
        /// </summary>
        private void TbSetDepressionCoolingTemp_Enter(object sender, System.EventArgs e)
        {
            // Focus arrives before any key press or Leave for this box. This is why lastvalue
            // refers to this box's own text during KeyDown and Leave.
            lastvalue = this.Tb_Temperature_SetDepressionCoolingTemp.Text;
        }

        /// <summary>
        /// Same Enter, KeyDown and Leave cycle as the depression cooling box, but for register 32.
        /// It keeps its own saved text in valueminreltempcorr, so an edit here never overwrites
        /// lastvalue.
        /// </summary>
        private void TbMinRelativeTempCorrection_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts values above -200 and up to 0 inclusive.
                    if (System.Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) <= 0 ^
                        System.Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) <= -200)
                    {
                        // Lock, write, update of the saved text and release run in the same order
                        // as for the other boxes. valueminreltempcorr is updated while the lock is
                        // held.
                        Monitor.Enter(this);
                        // Multiplies by -100, so the register receives a non-negative count of
                        // hundredths: -5.5 is written as 550.
                        Int64 toSet = System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text)*-100);
                        // Range trace: -199.99 gives 19999 and 0 gives 0, so this path writes only
                        // 0 to 19999. A positive entry such as 3 gives false ^ false and is
                        // rejected before this line.
                        SetMaskValue(65535, toSet, 32);
                        valueminreltempcorr = this.Tb_Temperature_MinRelativeTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string messageBoxText = "Only number (-199,99 -> 0)"; //The text (message) that the message boc displays
                        string caption = "Only number (-199,99 -> 0)"; //The text for the title bar of the message box
                        MessageBoxButtons button = MessageBoxButtons.OK; //the message box displays one button
                        DialogResult result = MessageBox.Show(messageBoxText, caption, button);

                        // Restores valueminreltempcorr, which holds the text from when this box
                        // last got focus or was last committed.
                        this.Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                    }
                }
            }
            catch (System.Exception)
            {
                string messageBoxText = "Only number (-199,99 -> 0)"; //The text (message) that the message boc displays
                string caption = "Only number (-199,99 -> 0)"; //The text for the title bar of the message box
                MessageBoxButtons button = MessageBoxButtons.OK; //the message box displays one button
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);

                // Catches text that cannot be parsed and any failure from the write. Both restore
                // the saved text of this box only.
                this.Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }

        /// <summary>
        /// Leave repeats the KeyDown check without the Return test, so a committed value is sent to
        /// register 32 again when focus moves on.
        /// </summary>
        private void TbMinRelativeTempCorrection_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (System.Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) <= 0 ^
                    System.Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) <= -200)
                {
                    Monitor.Enter(this);
                    // Multiplies by -100, like the KeyDown path. Both paths must flip the sign in
                    // the same way, or the same text would write different register values
                    // depending on how the edit ended.
                    Int64 toSet = System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text)*-100);
                    SetMaskValue(65535, toSet, 32);
                    valueminreltempcorr = this.Tb_Temperature_MinRelativeTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string messageBoxText = "Only number (-199,99 -> 0)"; //The text (message) that the message boc displays
                    string caption = "Only number (-199,99 -> 0)"; //The text for the title bar of the message box
                    MessageBoxButtons button = MessageBoxButtons.OK; //the message box displays one button
                    DialogResult result = MessageBox.Show(messageBoxText, caption, button);

                    this.Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                }
            }
            catch (System.Exception)
            {
                string messageBoxText = "Only number (-199,99 -> 0)"; //The text (message) that the message boc displays
                string caption = "Only number (-199,99 -> 0)"; //The text for the title bar of the message box
                MessageBoxButtons button = MessageBoxButtons.OK; //the message box displays one button
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);

                this.Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }

        /// <summary>
        /// Saves into valueminreltempcorr, not lastvalue. Edits to the boxes that share lastvalue
        /// therefore never change the restore value of this box.
        /// </summary>
        private void TbMinRelativeTempCorrection_Enter(object sender, System.EventArgs e)
        {
            valueminreltempcorr = this.Tb_Temperature_MinRelativeTempCorrection.Text;
        }

        /// <summary>
        /// Writes register 33 with plain hundredths and no sign flip, unlike the minimum relative
        /// box, which negates. It has its own saved-text field, valuemaxreltempcorr.
        /// </summary>
        private void TbMaxRelativeTempCorrection_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts values from 0 up to 199.99.
                    if (System.Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 ^
                        System.Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) < 0)
                    {
                        Monitor.Enter(this);
                        // The lower test here is < 0, not <= -200. An entry of 0 gives true ^
                        // false and is accepted, while -0.01 gives true ^ true and is rejected.
                        // 12.5 is written as 1250.
                        Int64 toSet = System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text)*100);
                        SetMaskValue(65535, toSet, 33);
                        valuemaxreltempcorr = this.Tb_Temperature_MaxRelativeTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string messageBoxText = "Only number (0 -> 199,99)"; //The text (message) that the message boc displays
                        string caption = "Only number (0 -> 199,99)"; //The text for the title bar of the message box
                        MessageBoxButtons button = MessageBoxButtons.OK; //the message box displays one button
                        DialogResult result = MessageBox.Show(messageBoxText, caption, button);

                        // Restores valuemaxreltempcorr, the saved text of this box alone.
                        this.Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                    }
                }
            }
            catch (System.Exception)
            {
                // Text that is not a number, such as 1o.5, throws while parsing and ends here with
                // the saved text put back.
                string messageBoxText = "Only number (0 -> 199,99)"; //The text (message) that the message boc displays
                string caption = "Only number (0 -> 199,99)"; //The text for the title bar of the message box
                MessageBoxButtons button = MessageBoxButtons.OK; //the message box displays one button
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);

                this.Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        }

        /// <summary>
        /// Same check and write as the Return branch, run when focus is lost. Register 33 may
        /// therefore be written twice for one edit.
        /// </summary>
        private void TbMaxRelativeTempCorrection_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (System.Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 ^
                    System.Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) < 0)
                {
                    Monitor.Enter(this);
                    Int64 toSet = System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text)*100);
                    SetMaskValue(65535, toSet, 33);
                    valuemaxreltempcorr = this.Tb_Temperature_MaxRelativeTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string messageBoxText = "Only number (0 -> 199,99)"; //The text (message) that the message boc displays
                    string caption = "Only number (0 -> 199,99)"; //The text for the title bar of the message box
                    MessageBoxButtons button = MessageBoxButtons.OK; //the message box displays one button
                    DialogResult result = MessageBox.Show(messageBoxText, caption, button);

                    this.Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                }
            }
            catch (System.Exception)
            {
                string messageBoxText = "Only number (0 -> 199,99)"; //The text (message) that the message boc displays
                string caption = "Only number (0 -> 199,99)"; //The text for the title bar of the message box
                MessageBoxButtons button = MessageBoxButtons.OK; //the message box displays one button
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);

                this.Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        }

        /// <summary>
        /// Saves the text on focus into valuemaxreltempcorr for the rejection paths above.
        /// </summary>
        private void TbMaxRelativeTempCorrection_Enter(object sender, System.EventArgs e)
        {
            valuemaxreltempcorr = this.Tb_Temperature_MaxRelativeTempCorrection.Text;
        }

        /// <summary>
        /// Same range and hundredths encoding as the depression cooling box, written to register
        /// 34. It shares lastvalue with that box and with the maximum user box.
        /// </summary>
        private void TbMinUserSettingsTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (System.Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 ^
                        System.Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        Int64 toSet = System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text)*100);
                        // Example: -12.3 becomes -1230 before the write to register 34.
                        SetMaskValue(65535, toSet, 34);
                        lastvalue = this.Tb_Temperature_MinUserSettingsTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string messageBoxText = "Only number (-199,99 -> +199,99)"; //The text (message) that the message boc displays
                        string caption = "Only number (-199,99 -> +199,99)"; //The text for the title bar of the message box
                        MessageBoxButtons button = MessageBoxButtons.OK; //the message box displays one button
                        DialogResult result = MessageBox.Show(messageBoxText, caption, button);

                        // lastvalue holds this box's own text here, because the Enter handler
                        // refreshed it when focus arrived.
                        this.Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                string messageBoxText = "Only number (-199,99 -> +199,99)"; //The text (message) that the message boc displays
                string caption = "Only number (-199,99 -> +199,99)"; //The text for the title bar of the message box
                MessageBoxButtons button = MessageBoxButtons.OK; //the message box displays one button
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);

                this.Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Repeats the check on loss of focus, so register 34 is written again even when Return
        /// already committed the same text.
        /// </summary>
        private void TbMinUserSettingsTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (System.Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 ^
                    System.Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) <= -200)
                {
                    Monitor.Enter(this);
                    Int64 toSet = System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text)*100);
                    SetMaskValue(65535, toSet, 34);
                    lastvalue = this.Tb_Temperature_MinUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string messageBoxText = "Only number (-199,99 -> +199,99)"; //The text (message) that the message boc displays
                    string caption = "Only number (-199,99 -> +199,99)"; //The text for the title bar of the message box
                    MessageBoxButtons button = MessageBoxButtons.OK; //the message box displays one button
                    DialogResult result = MessageBox.Show(messageBoxText, caption, button);

                    this.Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                }
            }
            catch (System.Exception)
            {
                string messageBoxText = "Only number (-199,99 -> +199,99)"; //The text (message) that the message boc displays
                string caption = "Only number (-199,99 -> +199,99)"; //The text for the title bar of the message box
                MessageBoxButtons button = MessageBoxButtons.OK; //the message box displays one button
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);

                this.Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// WinForms raises Leave on the previous box before Enter on this one. The previous box has
        /// therefore finished with the shared lastvalue before it is overwritten here.
        /// </summary>
        private void TbMinUserSettingsTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = this.Tb_Temperature_MinUserSettingsTemp.Text;
        }

        /// <summary>
        /// Same range, scaling and restore as the minimum user box, but it writes register 35.
        /// </summary>
        private void TbMaxUserSettingsTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (System.Convert.ToDouble(this.Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99 ^
                        System.Convert.ToDouble(this.Tb_Temperature_MaxUserSettingsTemp.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        Int64 toSet = System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Temperature_MaxUserSettingsTemp.Text)*100);
                        // For example, 23.45 is written as 2345 to register 35.
                        SetMaskValue(65535, toSet, 35);
                        lastvalue = this.Tb_Temperature_MaxUserSettingsTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string messageBoxText = "Only number (-199,99 -> +199,99)"; //The text (message) that the message boc displays
                        string caption = "Only number (-199,99 -> +199,99)"; //The text for the title bar of the message box
                        MessageBoxButtons button = MessageBoxButtons.OK; //the message box displays one button
                        DialogResult result = MessageBox.Show(messageBoxText, caption, button);

                        this.Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                string messageBoxText = "Only number (-199,99 -> +199,99)"; //The text (message) that the message boc displays
                string caption = "Only number (-199,99 -> +199,99)"; //The text for the title bar of the message box
                MessageBoxButtons button = MessageBoxButtons.OK; //the message box displays one button
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);

                this.Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// The focus-loss counterpart of the handler above. It writes register 35 with the same
        /// check.
        /// </summary>
        private void TbMaxUserSettingsTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (System.Convert.ToDouble(this.Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99 ^
                    System.Convert.ToDouble(this.Tb_Temperature_MaxUserSettingsTemp.Text) <= -200)
                {
                    Monitor.Enter(this);
                    Int64 toSet = System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Temperature_MaxUserSettingsTemp.Text)*100);
                    SetMaskValue(65535, toSet, 35);
                    lastvalue = this.Tb_Temperature_MaxUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string messageBoxText = "Only number (-199,99 -> +199,99)"; //The text (message) that the message boc displays
                    string caption = "Only number (-199,99 -> +199,99)"; //The text for the title bar of the message box
                    MessageBoxButtons button = MessageBoxButtons.OK; //the message box displays one button
                    DialogResult result = MessageBox.Show(messageBoxText, caption, button);

                    // The restore uses the shared lastvalue, which this box's Enter set when focus
                    // arrived.
                    this.Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                }
            }
            catch (System.Exception)
            {
                string messageBoxText = "Only number (-199,99 -> +199,99)"; //The text (message) that the message boc displays
                string caption = "Only number (-199,99 -> +199,99)"; //The text for the title bar of the message box
                MessageBoxButtons button = MessageBoxButtons.OK; //the message box displays one button
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);

                this.Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Refreshes lastvalue on focus, so the restores in KeyDown and Leave above give back this
        /// box's own text.
        /// </summary>
        private void TbMaxUserSettingsTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = this.Tb_Temperature_MaxUserSettingsTemp.Text;
        }

        /// <summary>
        /// Nothing is written while allowwrite is false. Text other than the two listed options
        /// also writes nothing.
        /// </summary>
        private void CbInputsDI1regulationDI1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // SelectedIndexChanged fires for selections made by code as well as by the user. While
            // allowwrite is false, either kind changes only the box.
            if (allowwrite)
            {
                // The text is compared exactly and with case, so the combo box items must match
                // these literal strings for any write to happen.
                if (this.CbInputsDI1regulationDI1.Text == "Regulation enable")
                {
                    // DI1 regulation is bit 8 (256) of register 25. DI2 uses bit 9, normal state
                    // DI1 bit 10 and DI2 bit 11.
                    SetMaskValue(256, 256, 25);
                }
                // A separate if instead of else. The two strings cannot both match, so at most one
                // write happens per change.
                if (this.CbInputsDI1regulationDI1.Text == "Regulation disable")
                {
                    SetMaskValue(256, 0, 25);
                }
            }
        }

        /// <summary>
        /// Bit 9 (512) of register 25, with the same enable and disable strings as DI1.
        /// </summary>
        private void CbInputsDI1regulationDI2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (this.CbInputsDI1regulationDI2.Text == "Regulation enable")
                {
                    SetMaskValue(512, 512, 25);
                }
                if (this.CbInputsDI1regulationDI2.Text == "Regulation disable")
                {
                    SetMaskValue(512, 0, 25);
                }
            }
        }

        /// <summary>
        /// Bit 10 (1024) of register 25. Each call passes only its own bit as the mask, so the DI1
        /// and DI2 regulation bits written by the handlers above are not part of this write.
        /// </summary>
        private void CbInputsNormalStateDI1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (this.CbInputsNormalStateDI1.Text == "Normally close")
                {
                    // Normally close clears bit 10 and normally open sets it.
                    SetMaskValue(1024, 0, 25);
                }
                if (this.CbInputsNormalStateDI1.Text == "Normally open")
                {
                    SetMaskValue(1024, 1024, 25);
                }
            }
        }

        /// <summary>
        /// Bit 11 (2048) of register 25, with the same polarity as DI1: open sets the bit and close
        /// clears it.
        /// </summary>
        private void CbInputsNormalStateDI2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (this.CbInputsNormalStateDI2.Text == "Normally close")
                {
                    SetMaskValue(2048, 0, 25);
                }
                if (this.CbInputsNormalStateDI2.Text == "Normally open")
                {
                    SetMaskValue(2048, 2048, 25);
                }
            }
        }

        /// <summary>
        /// Each edit-mode check box sets or clears one bit of register 44. The bits are 1, 2, 4, 8,
        /// 16, 32, 64, 128, 256 and 1024.
        /// </summary>
        private void ChbEditModesTempCorrection_CheckedChanged(object sender, System.EventArgs e)
        {
            // CheckedChanged fires on changes made by code too. Ticking boxes from code while
            // allowwrite is false writes nothing.
            if (allowwrite)
            {
                // Mask and value are the same bit, so checked writes 1 to bit 0 and unchecked
                // writes 0. The other bits of register 44 are left to their own boxes.
                if (this.Chb_EditModes_TempCorrection.Checked) {
                    SetMaskValue(1, 1, 44);
                }
                else {
                    SetMaskValue(1, 0, 44);
                }
            }
        }

        /// <summary>
        /// Bit 1 (value 2) of register 44, with the same checked and unchecked pattern.
        /// </summary>
        private void ChbEditModesDayTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (this.Chb_EditModes_DayTemp.Checked) {
                    SetMaskValue(2, 2, 44);
                }
                else {
                    SetMaskValue(2, 0, 44);
                }
            }
        }

        /// <summary>
        /// Bit 2 (value 4) of register 44.
        /// </summary>
        private void ChbEditModesNightTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (this.Chb_EditModes_NightTemp.Checked) {
                    SetMaskValue(4, 4, 44);
                }
                else {
                    SetMaskValue(4, 0, 44);
                }
            }
        }

        /// <summary>
        /// Bit 3 (value 8) of register 44.
        /// </summary>
        private void ChbEditModesDepressTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (this.Chb_EditModes_DepressTemp.Checked) {
                    SetMaskValue(8, 8, 44);
                }
                else {
                    SetMaskValue(8, 0, 44);
                }
            }
        }

        /// <summary>
        /// Bit 4 (value 16) of register 44.
        /// </summary>
        private void ChbEditModesCoolingDayTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (this.Chb_EditModes_CoolingDayTemp.Checked) {
                    SetMaskValue(16, 16, 44);
                }
                else {
                    SetMaskValue(16, 0, 44);
                }
            }
        }

        /// <summary>
        /// Bit 5 (value 32) of register 44.
        /// </summary>
        private void ChbEditModesCoolingNightTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (this.Chb_EditModes_CoolingNightTemp.Checked) {
                    SetMaskValue(32, 32, 44);
                }
                else {
                    SetMaskValue(32, 0, 44);
                }
            }
        }

        /// <summary>
        /// Bit 6 (value 64) of register 44.
        /// </summary>
        private void ChbEditModesCoolingDepressTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (this.Chb_EditModes_CoolingDepressTemp.Checked) {
                    SetMaskValue(64, 64, 44);
                }
                else {
                    SetMaskValue(64, 0, 44);
                }
            }
        }

        /// <summary>
        /// Bit 7 (value 128) of register 44.
        /// </summary>
        private void ChbEditModesTime_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (this.Chb_EditModes_Time.Checked) {
                    SetMaskValue(128, 128, 44);
                }
                else {
                    SetMaskValue(128, 0, 44);
                }
            }
        }

        /// <summary>
        /// Bit 8 (value 256) of register 44.
        /// </summary>
        private void ChbEditModesPresenceMode_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (this.Chb_EditModes_PresenceMode.Checked) {
                    SetMaskValue(256, 256, 44);
                }
                else {
                    SetMaskValue(256, 0, 44);
                }
            }
        }

        /// <summary>
        /// Bit 10 (value 1024) of register 44.
        /// </summary>
        private void ChbEditModesTimeProgram_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (this.Chb_EditModes_TimeProgram.Checked) {
                    SetMaskValue(1024, 1024, 44);
                }
                else {
                    SetMaskValue(1024, 0, 44);
                }
            }
        }

        /// <summary>
        /// Writes the device clock in BCD, either from the PC clock or from the Synchronize fields.
        /// The button and the reading timer stay off until all registers are written, so polling
        /// does not run between the paced writes.
        /// </summary>
        private void TimeSynchronize()
        {
            this.BtSynchronize.Enabled = false;
            this.ReadingTimer.Enabled = false;
            
            // Repaints now, so the disabled button shows before the UI thread blocks in the
            // Thread.Sleep calls below.
            this.Refresh();
            // Only FormatException and OverflowException are caught below. In this method both
            // come from the Convert.ToInt16 parses in the manual branch.
            try
            {

            // The PC branch writes registers 48, 49, 51, 50 in that order. The manual branch
            // writes 48, 49, 50, 51. Each write is preceded by setting bit 0 of register 2 and
            // followed by a pause.
            if (this.ChbSynchronizePCTime.Checked)
            {
                // Maps the day of the week to 1 (Monday) through 7 (Sunday). DayOfWeek.ToString()
                // gives the English enum name on any culture.
                if (System.DateTime.Now.DayOfWeek.ToString() == "Monday")
                {
                    // den is a field, not a local, so the day number chosen here stays set after
                    // the method returns. That matters in the manual branch when no day name
                    // matches.
                    den = 1;
                }
                else if (System.DateTime.Now.DayOfWeek.ToString() == "Tuesday")
                {
                    den = 2;
                }
                else if (System.DateTime.Now.DayOfWeek.ToString() == "Wednesday")
                {
                    den = 3;
                }
                else if (System.DateTime.Now.DayOfWeek.ToString() == "Thursday")
                {
                    den = 4;
                }
                else if (System.DateTime.Now.DayOfWeek.ToString() == "Friday")
                {
                    den = 5;
                }
                else if (System.DateTime.Now.DayOfWeek.ToString() == "Saturday")
                {
                    den = 6;
                }
                else if (System.DateTime.Now.DayOfWeek.ToString() == "Sunday")
                {
                    // Every DayOfWeek value matches one of these seven names, so this branch
                    // always sets den before register 49 is built.
                    den = 7;
                }
                // Minutes and seconds go into register 48 as four BCD nibbles, one second ahead.
                // For 37 min 45 s: 0x3746 = 14150.
                System.DateTime ahead = System.DateTime.Now.AddSeconds(1);
                // Division binds tighter than <<, so Minute / 10 << 12 means (Minute / 10) << 12.
                // At 59 min 59 s the added second rolls into the next minute, giving 00:00 and the
                // value 0.
                Int64 toSet = (ahead.Minute / 10 << 12) + (ahead.Minute % 10 << 8) + ((ahead.Second / 10 << 4)) + (ahead.Second % 10);
                // Bit 0 of register 2 is set before every clock register write in this method.
                SetMaskValue(1, 1, 2);
                // Register 48 takes the whole packed word with mask 65535.
                SetMaskValue(65535, toSet, 48);

                // Pauses between clock writes. This branch waits 300 ms and the manual branch
                // waits 500 ms after the hour register.
                Thread.Sleep(300);

                // Register 49 holds the day number in bits 8-11 and the hour as two BCD digits.
                // For Wednesday at 14 h: (3<<8)+(1<<4)+4 = 0x314 = 788.
                toSet = (den << 8) + ((System.DateTime.Now.Hour / 10 << 4) + (System.DateTime.Now.Hour % 10));
                // The hour is read from DateTime.Now at this point, after the first pause. For 23
                // h on Monday: (1<<8)+(2<<4)+3 = 0x123 = 291.
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, toSet, 49);
                
                Thread.Sleep(300);

                // In the PC-time branch the year is taken from the PC clock. It
                // is stored as two BCD digits of (year - 2000). If that difference is 31: (3<<4)+1
                // = 0x31 = 49.
                toSet = (((System.DateTime.Now.Year - 2000) / 10) << 4) + ((System.DateTime.Now.Year - 2000) % 10);
                SetMaskValue(1, 1, 2);
                // For the year 2027 the difference is 27, packed as (2<<4)+7 = 0x27 = 39.
                SetMaskValue(65535, toSet, 51);
                
                Thread.Sleep(300);

                // Register 50 holds the month in the high byte and the day of month in the low
                // byte, both BCD. For month 7, day 9 the value is 0x0709 = 1801.
                toSet = ((System.DateTime.Now.Month / 10 << 12) + (System.DateTime.Now.Month % 10 << 8) + ((System.DateTime.Now.Day / 10 << 4) + (System.DateTime.Now.Day % 10)));
                SetMaskValue(1, 1, 2);
                // Month 12, day 31 packs as 0x1231 = 4657.
                SetMaskValue(65535, toSet, 50);
                
                // With four pauses of 300 ms, this branch blocks the UI thread for about 1.2 s.
                Thread.Sleep(300);
            }
            else
            {
                // Same layout as the PC branch, including the added second. Every
                // Convert.ToInt16 here throws on empty or non-numeric text, caught below.
                TimeSpan entered = new TimeSpan(0, System.Convert.ToInt16(this.TbSynchronizeMinute.Text), System.Convert.ToInt16(this.TbSynchronizeSeconds.Text) + 1);
                // TimeSpan normalises the added second. Minute 5 and second 59 become 5 min 60 s,
                // which is 6 min 0 s, written as 0x0600 = 1536. Minute 59 and second 59 become one
                // hour, and Minutes then reads 0.
                Int64 toSet = ((entered.Minutes / 10 << 12) + (entered.Minutes % 10 << 8) + ((entered.Seconds / 10 << 4)) + (entered.Seconds % 10));
                SetMaskValue(1, 1, 2);
                // Each field is parsed just before its own write. Text in the hour box that cannot
                // be parsed is reported after this write to register 48 has already happened.
                SetMaskValue(65535, toSet, 48);
                
                Thread.Sleep(300);

                // If the combo text matches none of the names, den keeps its previous value.
                if (this.CbSynchronizeDay.Text == "Monday")
                {
                    den = 1;
                }
                else if (this.CbSynchronizeDay.Text == "Tuesday")
                {
                    den = 2;
                }
                else if (this.CbSynchronizeDay.Text == "Wednesday")
                {
                    den = 3;
                }
                else if (this.CbSynchronizeDay.Text == "Thursday")
                {
                    den = 4;
                }
                else if (this.CbSynchronizeDay.Text == "Friday")
                {
                    den = 5;
                }
                else if (this.CbSynchronizeDay.Text == "Saturday")
                {
                    den = 6;
                }
                else if (this.CbSynchronizeDay.Text == "Sunday")
                {
                    den = 7;
                }
                // Hour 7 on Friday: (5<<8)+(0<<4)+7 = 0x507 = 1287.
                toSet = ((den << 8) + ((System.Convert.ToInt16(this.TbSynchronizeHour.Text) / 10 << 4) + (System.Convert.ToInt16(this.TbSynchronizeHour.Text) % 10)));
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, toSet, 49);
                
                // The manual branch waits 500 ms after each write except the first, about 1.8 s in
                // total.
                Thread.Sleep(500);

                // Month text 3 and day text 15 pack as (0<<12)+(3<<8)+(1<<4)+5 = 0x0315 = 789.
                toSet = ((System.Convert.ToInt16(this.TbSynchronizeMonth.Text) / 10 << 12) + (System.Convert.ToInt16(this.TbSynchronizeMonth.Text) % 10 << 8) + ((System.Convert.ToInt16(this.TbSynchronizeDaynumber.Text) / 10 << 4) + (System.Convert.ToInt16(this.TbSynchronizeDaynumber.Text) % 10)));
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, toSet, 50);
                
                Thread.Sleep(500);
                
                // Year text 2027 gives 27, packed as 0x27 = 39.
                toSet = (((System.Convert.ToInt16(this.TbSynchronizeYear.Text) - 2000) / 10) << 4) + ((System.Convert.ToInt16(this.TbSynchronizeYear.Text) - 2000) % 10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, toSet, 51);
                
                Thread.Sleep(500);
            }
            
            }
            catch (FormatException)
            {
                // Raised by Convert.ToInt16 when any Synchronize field holds text that is not a
                // number.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            catch (OverflowException)
            {
                // Raised when a field's number is outside the Int16 range, such as a year typed as
                // 40000.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            finally
            {
                // These lines run also when a conversion above has thrown.
                this.BtSynchronize.Enabled = true;
                this.ReadingTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Sorts seven blocks of the SCHEDULE array, starting at 54, 66, 78, 90, 102, 114 and 126.
        /// Each block holds six two-slot entries. Entries are ordered by their first slot, and the
        /// second slot moves with it.
        /// </summary>
        private void sortprogram()
        {
            // i is incremented twice per loop, so it takes the values 1, 3, 5, 7, 9. That gives
            // five bubble passes, which is enough to fully order six entries.
            for (int i = 1; i < 11; i++)
            {
                // j is also incremented twice, so it visits 54 to 62. Each step compares entry j
                // with the next entry at j+2, and the highest slot touched is 65.
                for (int j = 54; j < 64; j++)
                {
                    // Entries with equal first slots are left in place, so their relative order
                    // does not change.
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        // Swaps whole entries. If slots 54 to 57 hold 600, 21, 300, 18, the swap
                        // leaves 300, 18, 600, 21, so each second slot stays with its first.
                        Int64 temp1 = SCHEDULE[j + 2];
                        Int64 temp2 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = temp1;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = temp2;
                    }
                    // This extra increment plus the loop's own makes j step by 2. Each comparison
                    // therefore starts on the first slot of an entry, never on a second slot.
                    j++;
                }
                i++;
            }

            // Second block, slots 66 to 77, sorted by the same five passes. j stops at 74, so no
            // comparison crosses into the next block.
            for (int i = 1; i < 11; i++)
            {
                for (int j = 66; j < 76; j++)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        Int64 temp1 = SCHEDULE[j + 2];
                        Int64 temp2 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = temp1;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = temp2;
                    }
                    j++;
                }
                i++;
            }

            // Third block, slots 78 to 89.
            for (int i = 1; i < 11; i++)
            {
                for (int j = 78; j < 88; j++)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        Int64 temp1 = SCHEDULE[j + 2];
                        Int64 temp2 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = temp1;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = temp2;
                    }
                    j++;
                }
                i++;
            }

            // Fourth block, slots 90 to 101.
            for (int i = 1; i < 11; i++)
            {
                for (int j = 90; j < 100; j++)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        Int64 temp1 = SCHEDULE[j + 2];
                        Int64 temp2 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = temp1;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = temp2;
                    }
                    j++;
                }
                i++;
            }

            // Fifth block, slots 102 to 113.
            for (int i = 1; i < 11; i++)
            {
                for (int j = 102; j < 112; j++)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        Int64 temp1 = SCHEDULE[j + 2];
                        Int64 temp2 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = temp1;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = temp2;
                    }
                    j++;
                }
                i++;
            }

            // Sixth block, slots 114 to 125.
            for (int i = 1; i < 11; i++)
            {
                for (int j = 114; j < 124; j++)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        Int64 temp1 = SCHEDULE[j + 2];
                        Int64 temp2 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = temp1;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = temp2;
                    }
                    j++;
                }
                i++;
            }

            // Seventh block, slots 126 to 137. j reaches 134 and touches up to index 137, so
            // SCHEDULE needs at least 138 elements or this loop throws IndexOutOfRangeException.
            for (int i = 1; i < 11; i++)
            {
                for (int j = 126; j < 136; j++)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        Int64 temp1 = SCHEDULE[j + 2];
                        Int64 temp2 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = temp1;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = temp2;
                    }
                    j++;
                }
                i++;
            }
        }

        /// <summary>
        /// Parity is bits 0-1 of register 4: None = 0, Even = 1, Odd = 2. Any other text writes
        /// nothing.
        /// </summary>
        private void comboBox4_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same allowwrite gate as the other combo box handlers, so a parity selection made by
            // code while it is false writes nothing.
            if (allowwrite)
            {
                if (this.CbSerialPortSettingsParity.Text == "None")
                {
                    // Mask 3 covers both parity bits, so None writes 00 over whatever the two bits
                    // held before.
                    SetMaskValue(3, 0, 4);
                }
                if (this.CbSerialPortSettingsParity.Text == "Even")
                {
                    SetMaskValue(3, 1, 4);
                }
                if (this.CbSerialPortSettingsParity.Text == "Odd")
                {
                    // Odd writes 2, binary 10. No branch here writes the value 3.
                    SetMaskValue(3, 2, 4);
                }
            }
        }
    }
}
