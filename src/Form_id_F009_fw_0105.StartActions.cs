/*
 * Event handlers that turn each output's start-action choice into bit writes on two device words,
 * plus a reset routine that polls a status word. Outputs 27 to 32 use bits 10 to 15 of
 * relaystartenable17_32 and relaystart17_32, and outputs 33 to 35 use bits 0 to 2 of
 * relaystartenable33_35 and relaystart33_35. Each handler calls SetMaskValue with the output's
 * single bit as the mask and either that bit or zero as the value. The reset routine stops
 * ReadingTimer while it writes and polls, then restarts it.
 */
using System;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class Form_id_F009_fw_0105 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Output 27 is bit 10 (1024) of the 17–32 words, since 27 − 17 = 10. Each later handler up
        /// to output 32 moves up one bit, ending at 32768 (bit 15).
        /// </summary>
        void CBStartactionoc27_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Nothing is written unless allowwrite is true, so changing the selection at other
            // times only updates the combo box.
            if (allowwrite)
            {
                // The comparisons are exact, case-sensitive matches against the combo box text.
                // Text matching none of the three options writes nothing.
                if (CBStartactionoc27.Text == "None")
                {
                    // "None" clears only the enable bit. The start bit keeps whatever value it
                    // had.
                    SetMaskValue(1024, 0, relaystartenable17_32);
                }
                if (CBStartactionoc27.Text == "OC On")
                {
                    // The enable bit is written before the start bit. "OC On" sets both bits,
                    // while "OC Off" sets enable and clears start.
                    SetMaskValue(1024, 1024, relaystartenable17_32);
                    SetMaskValue(1024, 1024, relaystart17_32);
                }

                if (CBStartactionoc27.Text == "OC Off")
                {
                    SetMaskValue(1024, 1024, relaystartenable17_32);
                    SetMaskValue(1024, 0, relaystart17_32);
                }
            }
        }
        void CBStartactionoc28_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CBStartactionoc28.Text == "None")
                {
                    SetMaskValue(2048, 0, relaystartenable17_32);
                }
                if (CBStartactionoc28.Text == "OC On")
                {
                    SetMaskValue(2048, 2048, relaystartenable17_32);
                    SetMaskValue(2048, 2048, relaystart17_32);
                }

                if (CBStartactionoc28.Text == "OC Off")
                {
                    SetMaskValue(2048, 2048, relaystartenable17_32);
                    SetMaskValue(2048, 0, relaystart17_32);
                }
            }
        }
        void CBStartactionoc29_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CBStartactionoc29.Text == "None")
                {
                    SetMaskValue(4096, 0, relaystartenable17_32);
                }
                if (CBStartactionoc29.Text == "OC On")
                {
                    SetMaskValue(4096, 4096, relaystartenable17_32);
                    SetMaskValue(4096, 4096, relaystart17_32);
                }

                if (CBStartactionoc29.Text == "OC Off")
                {
                    SetMaskValue(4096, 4096, relaystartenable17_32);
                    SetMaskValue(4096, 0, relaystart17_32);
                }
            }
        }
        void CBStartactionoc30_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CBStartactionoc30.Text == "None")
                {
                    SetMaskValue(8192, 0, relaystartenable17_32);
                }
                if (CBStartactionoc30.Text == "OC On")
                {
                    SetMaskValue(8192, 8192, relaystartenable17_32);
                    SetMaskValue(8192, 8192, relaystart17_32);
                }

                if (CBStartactionoc30.Text == "OC Off")
                {
                    SetMaskValue(8192, 8192, relaystartenable17_32);
                    SetMaskValue(8192, 0, relaystart17_32);
                }
            }
        }
        void CBStartactionoc31_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CBStartactionoc31.Text == "None")
                {
                    SetMaskValue(16384, 0, relaystartenable17_32);
                }
                if (CBStartactionoc31.Text == "OC On")
                {
                    SetMaskValue(16384, 16384, relaystartenable17_32);
                    SetMaskValue(16384, 16384, relaystart17_32);
                }

                if (CBStartactionoc31.Text == "OC Off")
                {
                    SetMaskValue(16384, 16384, relaystartenable17_32);
                    SetMaskValue(16384, 0, relaystart17_32);
                }
            }
        }
        void CBStartactionoc32_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CBStartactionoc32.Text == "None")
                {
                    SetMaskValue(32768, 0, relaystartenable17_32);
                }
                if (CBStartactionoc32.Text == "OC On")
                {
                    SetMaskValue(32768, 32768, relaystartenable17_32);
                    SetMaskValue(32768, 32768, relaystart17_32);
                }

                if (CBStartactionoc32.Text == "OC Off")
                {
                    SetMaskValue(32768, 32768, relaystartenable17_32);
                    SetMaskValue(32768, 0, relaystart17_32);
                }
            }
        }
        /// <summary>
        /// Outputs 33 to 35 use a separate pair of words, starting again at bit 0. Output 33 is
        /// mask 1, 34 is mask 2, and 35 is mask 4.
        /// </summary>
        void CBStartactionoc33_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CBStartactionoc33.Text == "None")
                {
                    SetMaskValue(1, 0, relaystartenable33_35);
                }
                if (CBStartactionoc33.Text == "OC On")
                {
                    SetMaskValue(1, 1, relaystartenable33_35);
                    SetMaskValue(1, 1, relaystart33_35);
                }

                if (CBStartactionoc33.Text == "OC Off")
                {
                    SetMaskValue(1, 1, relaystartenable33_35);
                    SetMaskValue(1, 0, relaystart33_35);
                }
            }
        }
        void CBStartactionoc34_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CBStartactionoc34.Text == "None")
                {
                    SetMaskValue(2, 0, relaystartenable33_35);
                }
                if (CBStartactionoc34.Text == "OC On")
                {
                    SetMaskValue(2, 2, relaystartenable33_35);
                    SetMaskValue(2, 2, relaystart33_35);
                }

                if (CBStartactionoc34.Text == "OC Off")
                {
                    SetMaskValue(2, 2, relaystartenable33_35);
                    SetMaskValue(2, 0, relaystart33_35);
                }
            }
        }
        void CBStartactionoc35_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CBStartactionoc35.Text == "None")
                {
                    SetMaskValue(4, 0, relaystartenable33_35);
                }
                if (CBStartactionoc35.Text == "OC On")
                {
                    SetMaskValue(4, 4, relaystartenable33_35);
                    SetMaskValue(4, 4, relaystart33_35);
                }

                if (CBStartactionoc35.Text == "OC Off")
                {
                    SetMaskValue(4, 4, relaystartenable33_35);
                    SetMaskValue(4, 0, relaystart33_35);
                }
            }
        }
       
        /// <summary>
        /// The menu item only delegates to reset, which does all the work.
        /// </summary>
        void sWResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            reset();
        }

        /// <summary>
        /// Writes a request bit to status and polls up to three times for bit 13 of the status
        /// value. Then it reports success or failure in a message box.
        /// </summary>
        private void reset()
        {   
            // Stopping the timer keeps periodic reads from running while this method writes and
            // polls the status item.
            ReadingTimer.Enabled = false;
            // Writes value 2 under mask 2 into status before any polling starts.
            this.SetMaskValue(2, 2, this.status);
            DialogResult dialogResult;
            bool resetOk = false;
            // The loop runs at most three attempts, with a 100 ms sleep after each miss. If all
            // three fail, the method has waited about 300 ms before it reports the error.
            for (int i = 0; i < 3; i++)
            {
                // The status variable is created and registered again, and the item is updated, on
                // every attempt. This means each check reads a fresh value instead of one from
                // before the write.
                this.CreateAndRegisterVariable(this.status);
                this.mDriver.UpdateItem(this.mStatusItem);
                long value = this.mStatus.GetInt64(ValueSelection.Value, out this.attributes, ValueTransformation.RawValue);
                // Tests bit 13 (8192) of the raw value. For example, a raw value of 8194 has that
                // bit set and succeeds, while 2 does not.
                if ((value & (8192L)) > 0L)
                {
                    // Only after bit 13 is seen does the method write 1 under mask 1 into swreset.
                    // It then shows the success message and leaves the loop, skipping the error
                    // branch below.
                    this.SetMaskValue(1, 1, this.swreset);
                    dialogResult = MessageBox.Show("Reset OK!", "Reset", MessageBoxButtons.OK);
                    resetOk = true;
                    break;
                }
                else
                {
                    // Blocks the calling thread for 100 ms between attempts, so the form does not
                    // respond during that time.
                    Thread.Sleep(100);
                }
            }
            // resetOk stays false only when all three attempts missed bit 13.
            if (!resetOk)
            {
                dialogResult = MessageBox.Show("Reset error!", "Reset error!", MessageBoxButtons.OK);
            }
            // The timer is turned back on in both the success and the error case.
            ReadingTimer.Enabled = true;
        }
        /// <summary>
        /// Disposes the designer's components container only when called with disposing true, then
        /// passes the call on to the base Form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
