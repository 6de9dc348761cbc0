/*
 * Validates a speed value typed into Tb_RH_speed3 and commits it either on Enter or when the box
 * loses focus. Accepted text is rounded to a whole number, passed to SetMaskValue while the form's
 * monitor is held, and then saved in lastvalue. Rejected or unparsable text brings up a message
 * and puts lastvalue back in the box. Dispose releases the designer's component container.
 */
namespace Caldelio
{
    using System;
    using System.Windows.Forms;
    using ESG.Graphs.Implementation;
    using Display_V2;

    public partial class FormFC091 : Form
    {
        private void Tb_RH_speed3_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The XOR accepts exactly 0 to 255: 100 gives true ^ false, which is true; -5
                    // gives true ^ true, which is false; 300 gives false ^ false, which is false.
                    if (Convert.ToDouble(Tb_RH_speed3.Text) <= 255 ^ Convert.ToDouble(Tb_RH_speed3.Text) < 0)
                    {
                        // Holding the form's monitor keeps the mask write and the lastvalue update
                        // together against other code that locks this instance.
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // Convert.ToInt64 rounds to the nearest integer with ties to even, so
                        // 254.6 becomes 255 and 12.5 becomes 12.
                        UInt16 tmp = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_RH_speed3.Text));
                        SetMaskValue(0xFF, tmp, 0x8F);
                        lastvalue = Tb_RH_speed3.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }

                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Only number (0 -> 255)", MessageBoxButtons.OK);
                        Tb_RH_speed3.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // If SetMaskValue throws, the finally has already released the lock before this
                // message is shown.
                DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Only number (0 -> 255)", MessageBoxButtons.OK);
                Tb_RH_speed3.Text = lastvalue;
            }
        }

        private void Tb_RH_speed3_Leave(object sender, EventArgs e)
        {
             try
            {
            
                    // This runs the same check and write as the Enter handler, but on every focus
                    // loss and without testing a key.
                    if (Convert.ToDouble(Tb_RH_speed3.Text) <= 255 ^ Convert.ToDouble(Tb_RH_speed3.Text) < 0)
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        UInt16 tmp = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_RH_speed3.Text));
                        SetMaskValue(0xFF, tmp, 0x8F);
                        lastvalue = Tb_RH_speed3.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }

                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Only number (0 -> 255)", MessageBoxButtons.OK);
                        Tb_RH_speed3.Text = lastvalue;
                    }
                
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Only number (0 -> 255)", MessageBoxButtons.OK);
                Tb_RH_speed3.Text = lastvalue;
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // This guards a form whose designer created no component container.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
