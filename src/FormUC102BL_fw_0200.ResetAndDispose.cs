/*
 * Pauses polling, sends a mask write, then re-reads the status item up to three times, 100 ms
 * apart, until a status bit confirms the reset. A message box reports the result and polling
 * resumes.
 */
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUC102BL_fw_0200 : Form
    {
        private void reset()
        {
            // Stopping the timer keeps periodic reads from running while this method polls the
            // status itself. It is re-enabled at the end whatever the outcome.
            ReadingTimer.Enabled = false;
            SetMaskValue(2L, 2L, 2);
            bool resetOk = false;
            for (int i = 0; i < 3; i++)
            {
                CreateAndRegisterVariables100(2, 1);
                mDriver.UpdateItem(mStatusItem);
                long stavMaska = m100Variables[0].GetInt64(ValueSelection.Internal, out attributes, ValueTransformation.Out);

                // 8192 is 0x2000, so only bit 13 of the status value counts as success.
                if ((stavMaska & 8192L) > 0L)
                {
                    SetValue(1, 1001);

                    string message = "Reset OK!";
                    string caption = "Reset";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                    resetOk = true;
                    break;
                }
                // After three failed reads the caller has waited about 300 ms before the error box
                // appears.
                Thread.Sleep(100);
            }
            if (!resetOk)
            {
                string message = "Reset error!";
                string caption = "Reset error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
            }
            ReadingTimer.Enabled = true;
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
