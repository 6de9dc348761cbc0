using System;
using System.Windows.Forms;

namespace Caldelio
{
	partial class Form_id_0092_fw_0124
	{
        private void TbSettingsMPTOnormal_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(this.TbSettingsMPTOnormal, 23, "WORD", 0, 65535, 1);
        }

        private void TbSettingsMPTObroadcast_Enter(object sender, EventArgs e)
        {
            lastvalue = this.TbSettingsMPTObroadcast.Text;
        }
        private void TbSettingsMPTObroadcast_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(this.TbSettingsMPTObroadcast, 24, "WORD", 0, 65535, 1);
            }
        }
        private void TbSettingsMPTObroadcast_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(this.TbSettingsMPTObroadcast, 24, "WORD", 0, 65535, 1);
        }

        private void TbSettingsMPCommandDelay_Enter(object sender, EventArgs e)
        {
            lastvalue = this.TbSettingsMPCommandDelay.Text;
        }
        private void TbSettingsMPCommandDelay_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(this.TbSettingsMPCommandDelay, 25, "WORD", 0, 65535, 1);
            }
        }
        private void TbSettingsMPCommandDelay_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(this.TbSettingsMPCommandDelay, 25, "WORD", 0, 65535, 1);
        }

        private void CbMP8SetpointMinVmin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(this.CbMP8SetpointMinVmin, 1154, "WORD", 0, 100, 0.01);
            }
        }

        private void CbMP8SetpointMinVmin_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetValueFromControl(this.CbMP8SetpointMinVmin, 1154, "WORD", 0, 100, 0.01);
        }

        private void CbMP8SetpointmaxVmax_Enter(object sender, EventArgs e)
        {
            lastvalue = this.CbMP8SetpointMaxVmax.Text;
        }

        private void CbMP8SetpointmaxVmax_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(this.CbMP8SetpointMaxVmax, 1155, "WORD", 0, 100, 0.01);
        }

        private void CbMP8SetpointmaxVmax_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(this.CbMP8SetpointMaxVmax, 1155, "WORD", 0, 100, 0.01);
            }
        }

        private void CbMP8SetpointmaxVmax_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetValueFromControl(this.CbMP8SetpointMaxVmax, 1155, "WORD", 0, 100, 0.01);
        }

        private void SetValueFromControl(Control control, int reg, string pos, int min, int max, double koef)
        {
            try
            {
                UInt16 UI16UtoS = 0;
                double SetPointTmp = Convert.ToDouble(control.Text);
                if (SetPointTmp >= min && SetPointTmp <= max)
                {
                    if (pos == "MSB")
                    {
                        UI16UtoS = (UInt16)(Convert.ToInt64(SetPointTmp / koef) << 8);
                        this.SetMaskValue(65280L, UI16UtoS, reg - 1);
                    }
                    else if (pos == "LSB")
                    {
                        UI16UtoS = (UInt16)Convert.ToInt64(SetPointTmp / koef);
                        this.SetMaskValue(255L, UI16UtoS, reg - 1);
                    }
                    else
                    {
                        UI16UtoS = (UInt16)Convert.ToInt64(SetPointTmp / koef);
                        this.SetMaskValue(65535L, UI16UtoS, reg - 1);
                    }
                    lastvalue = control.Text;
                }
                else
                {
                    string message = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                    string caption = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    control.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                string caption = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                control.Text = lastvalue;
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

	}
}
