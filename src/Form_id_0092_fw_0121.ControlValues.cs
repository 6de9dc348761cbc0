/*
 * Handlers on this form write entered numbers to device registers. The Enter handlers copy the
 * current text into lastvalue. Pressing Return, leaving a box or picking a combo box item calls
 * SetValueFromControl. That method parses the text, checks its range, scales it and passes it to
 * SetMaskValue, or it shows a message and puts lastvalue back. Because lastvalue is shared by
 * every control, the restore only returns to the text from before an edit when an Enter handler
 * has run for that control.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

using Caldelio;

namespace Caldelio
{
    public partial class Form_id_0092_fw_0121 : Form
    {
        #region "Events"

        private void TbSettingsMPTOnormal_Leave(object sender, System.EventArgs e)
        {
            // Factor 1 sends the typed number unscaled to register 0x17 as a full word.
            SetValueFromControl(TbSettingsMPTOnormal, 0x17, "WORD", 0, 65535, 1);
        }

        private void TbSettingsMPTObroadcast_Enter(object sender, EventArgs e)
        {
            // Saved so SetValueFromControl can put this text back if the next entry is rejected.
            lastvalue = this.TbSettingsMPTObroadcast.Text;
        }

        private void TbSettingsMPTObroadcast_KeyDown(object sender, KeyEventArgs e)
        {
            // Return commits without leaving the box, so the later Leave commits the same text a
            // second time.
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(TbSettingsMPTObroadcast, 0x18, "WORD", 0, 65535, 1);
            }
        }

        private void TbSettingsMPTObroadcast_Leave(object sender, System.EventArgs e)
        {
            SetValueFromControl(TbSettingsMPTObroadcast, 0x18, "WORD", 0, 65535, 1);
        }

        private void TbSettingsMPCommandDelay_Enter(object sender, System.EventArgs e)
        {
            lastvalue = TbSettingsMPCommandDelay.Text;
        }

        private void TbSettingsMPCommandDelay_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(TbSettingsMPCommandDelay, 0x19, "WORD", 0, 65535, 1);
            }
        }

        private void TbSettingsMPCommandDelay_Leave(object sender, System.EventArgs e)
        {
            SetValueFromControl(TbSettingsMPCommandDelay, 0x19, "WORD", 0, 65535, 1);
        }

        private void CbMP8SetpointMinVmin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                SetValueFromControl(CbMP8SetpointMinVmin, 0x482, "WORD", 0, 100, 0.01d);
        }
        private void CbMP8SetpointMinVmin_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Picking a list item writes at once, without waiting for Return or Leave.
            SetValueFromControl(CbMP8SetpointMinVmin, 0x482, "WORD", 0, 100, 0.01d);
        }
        private void CbMP8SetpointmaxVmax_Enter(object sender, EventArgs e)
        {

            lastvalue = CbMP8SetpointMaxVmax.Text;


        }
        private void CbMP8SetpointmaxVmax_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(CbMP8SetpointMaxVmax, 0x483, "WORD", 0, 100, 0.01);
        }
        private void CbMP8SetpointmaxVmax_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(CbMP8SetpointMaxVmax, 0x483, "WORD", 0, 100, 0.01);
            }
        }
        private void CbMP8SetpointmaxVmax_SelectedIndexChanged(object sender, EventArgs e)
        {

            SetValueFromControl(CbMP8SetpointMaxVmax, 0x483, "WORD", 0, 100, 0.01d);
        }
        #endregion

        #region "OwnFunctions  PRIVATE"

        private void SetValueFromControl(Control control, int reg, string pos, int min, int max, double koef)
        {
            double setval;
            try
            {
                setval = Convert.ToDouble(control.Text);
                // The range check uses the value as typed, before koef scaling.
                if (setval >= min && setval <= max)
                {

                    if (pos == "MSB")
                    {
                        // MSB moves the raw value into the upper byte under mask 0xff00, so 3
                        // becomes 0x0300.
                        ushort pomval = (ushort)(Convert.ToInt64(setval / koef) << 8);
                        SetMaskValue(0xff00, pomval, reg - 1);
                    }
                    else
                    {
                        // LSB uses mask 0x00ff; any other pos string, such as WORD, writes all 16
                        // bits.
                        if (pos == "LSB")
                        {
                            // Convert.ToInt64 rounds the quotient to the nearest integer instead
                            // of truncating it.
                            ushort pomval = (ushort)Convert.ToInt64(setval / koef);
                            SetMaskValue(0x00ff, pomval, reg - 1);
                        }
                        else
                        {
                            ushort pomval = (ushort)Convert.ToInt64(setval / koef);
                            SetMaskValue(0xffff, pomval, reg - 1);
                        }
                    }
                    // An accepted entry becomes the new restore point.
                    lastvalue = control.Text;

                }
                else
                {
                    string messageBoxText = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                    string caption = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(messageBoxText, caption, button);
                    // Rejected input is replaced by the last saved text.
                    control.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string messageBoxText = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                string caption = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(messageBoxText, caption, button);
                control.Text = this.lastvalue;

            }
        }


        #endregion

        protected override void Dispose(bool disposing)
        {
            // The designer components container is released only on explicit disposal and only if
            // it was created.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
