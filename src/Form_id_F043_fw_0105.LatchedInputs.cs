/*
 * Turns each latched-input combo box choice for inputs 9 to 32 into SetMaskValue calls, and runs a
 * software reset handshake with the device. Every handler maps its input to one bit of a 16-bit
 * word: inputs 9 to 16 use bits 8 to 15 with the numbers 7 and 1101, and inputs 17 to 32 use bits
 * 0 to 15 with 8 and 1102. All handlers are gated by the shared allowwrite flag. reset() shares
 * ReadingTimer, mDriver, mStatusItem and m100Variables with the rest of the form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio
{
    partial class Form_id_F043_fw_0105
    {
        /// <summary>
        /// Input 9 maps to bit 256 (1 &lt;&lt; 8). The rule for this group is bit 1 &lt;&lt; (n -
        /// 1), so input 12 gets 2048 and input 16 gets 32768. The first call in each branch pairs
        /// the bit with 7 and the second pairs it with 1101.
        /// </summary>
        private void CbLDI9_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndexChanged also fires when code changes the selection, so this flag is
            // what keeps such changes from producing any SetMaskValue call. While it is false, the
            // handler does nothing.
            if (allowwrite)
            {
                // Disabled passes 0 for the bit with 7 only, so the bit paired with 1101 keeps
                // whatever was last passed for it.
                if (CbLDI9.Text == "Disabled") SetMaskValue(256, 0, 7);

                // The text is compared exactly and case-sensitively. Any other text, including an
                // empty one, matches no branch and makes no call.
                if (CbLDI9.Text == "Log(0)")
                {
                    // Both Log choices first pass the bit itself with 7 and only then choose the
                    // 1101 value: 0 for Log(0) and the bit for Log(1).
                    SetMaskValue(256, 256, 7);
                    SetMaskValue(256, 0, 1101);
                }

                // Same first call as Log(0); only the second call differs, passing 256 instead of
                // 0 with 1101.
                if (CbLDI9.Text == "Log(1)")
                {
                    SetMaskValue(256, 256, 7);
                    SetMaskValue(256, 256, 1101);
                }
            }
    }

        /// <summary>
        /// Same pattern as input 9, with bit 512 (1 &lt;&lt; 9) for input 10.
        /// </summary>
        private void CbLDI10_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // As with input 9, Disabled leaves the 1101 bit for input 10 untouched.
                if (CbLDI10.Text == "Disabled") SetMaskValue(512, 0, 7);

                if (CbLDI10.Text == "Log(0)")
                {
                    SetMaskValue(512, 512, 7);
                    SetMaskValue(512, 0, 1101);
                }
                if (CbLDI10.Text == "Log(1)")
                {
                    SetMaskValue(512, 512, 7);
                    SetMaskValue(512, 512, 1101);
                }
            }
        }

        private void CbLDI11_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLDI11.Text == "Disabled") SetMaskValue(1024, 0, 7);

                if (CbLDI11.Text == "Log(0)")
                {
                    SetMaskValue(1024, 1024, 7);
                    SetMaskValue(1024, 0, 1101);
                }
                if (CbLDI11.Text == "Log(1)")
                {
                    SetMaskValue(1024, 1024, 7);
                    SetMaskValue(1024, 1024, 1101);
                }
            }
        }

        private void CbLDI12_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLDI12.Text == "Disabled") SetMaskValue(2048, 0, 7);

                if (CbLDI12.Text == "Log(0)")
                {
                    SetMaskValue(2048, 2048, 7);
                    SetMaskValue(2048, 0, 1101);
                }

                if (CbLDI12.Text == "Log(1)")
                {
                    SetMaskValue(2048, 2048, 7);
                    SetMaskValue(2048, 2048, 1101);
                }
            }
        }

        private void CbLDI13_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLDI13.Text == "Disabled") SetMaskValue(4096, 0, 7);

                if (CbLDI13.Text == "Log(0)")
                {
                    SetMaskValue(4096, 4096, 7);
                    SetMaskValue(4096, 0, 1101);
                }

                if (CbLDI13.Text == "Log(1)")
                {
                    SetMaskValue(4096, 4096, 7);
                    SetMaskValue(4096, 4096, 1101);
                }
            }
        }

        private void CbLDI14_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLDI14.Text == "Disabled") SetMaskValue(8192, 0, 7);

                if (CbLDI14.Text == "Log(0)")
                {
                    SetMaskValue(8192, 8192, 7);
                    SetMaskValue(8192, 0, 1101);
                }

                if (CbLDI14.Text == "Log(1)")
                {
                    SetMaskValue(8192, 8192, 7);
                    SetMaskValue(8192, 8192, 1101);
                }
            }
        }

        private void CbLDI15_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLDI15.Text == "Disabled") SetMaskValue(16384, 0, 7);

                if (CbLDI15.Text == "Log(0)")
                {
                    SetMaskValue(16384, 16384, 7);
                    SetMaskValue(16384, 0, 1101);
                }

                if (CbLDI15.Text == "Log(1)")
                {
                    SetMaskValue(16384, 16384, 7);
                    SetMaskValue(16384, 16384, 1101);
                }
            }
        }

        private void CbLDI16_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLDI16.Text == "Disabled") SetMaskValue(32768, 0, 7);

                if (CbLDI16.Text == "Log(0)")
                {
                    SetMaskValue(32768, 32768, 7);
                    SetMaskValue(32768, 0, 1101);
                }

                if (CbLDI16.Text == "Log(1)")
                {
                    SetMaskValue(32768, 32768, 7);
                    SetMaskValue(32768, 32768, 1101);
                }
            }
        }

        /// <summary>
        /// From input 17 the pattern moves to 8 and 1102 and restarts at bit 1, so input n uses 1
        /// &lt;&lt; (n - 17). For example, input 25 gets 256, the same bit as input 9 but in the
        /// other pair.
        /// </summary>
        private void CbLDI17_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Disabled here only passes 0 with 8, so the 1102 bit chosen by an earlier Log
                // selection is not cleared.
                if (CbLDI17.Text == "Disabled") SetMaskValue(1, 0, 8);

                if (CbLDI17.Text == "Log(0)")
                {
                    SetMaskValue(1, 1, 8);
                    SetMaskValue(1, 0, 1102);
                }

                if (CbLDI17.Text == "Log(1)")
                {
                    SetMaskValue(1, 1, 8);
                    // Log(1) for input 17 passes 1 as both mask and value with 1102, where Log(0)
                    // passed 0.
                    SetMaskValue(1, 1, 1102);
                }
            }
        }

        private void CbLDI18_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLDI18.Text == "Disabled") SetMaskValue(2, 0, 8);

                if (CbLDI18.Text == "Log(0)")
                {
                    SetMaskValue(2, 2, 8);
                    SetMaskValue(2, 0, 1102);
                }

                if (CbLDI18.Text == "Log(1)")
                {
                    SetMaskValue(2, 2, 8);
                    SetMaskValue(2, 2, 1102);
                }
            }
        }

        private void CbLDI19_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLDI19.Text == "Disabled") SetMaskValue(4, 0, 8);

                if (CbLDI19.Text == "Log(0)")
                {
                    SetMaskValue(4, 4, 8);
                    SetMaskValue(4, 0, 1102);
                }

                if (CbLDI19.Text == "Log(1)")
                {
                    SetMaskValue(4, 4, 8);
                    SetMaskValue(4, 4, 1102);
                }
            }
        }

        private void CbLDI20_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLDI20.Text == "Disabled") SetMaskValue(8, 0, 8);

                if (CbLDI20.Text == "Log(0)")
                {
                    SetMaskValue(8, 8, 8);
                    SetMaskValue(8, 0, 1102);
                }

                if (CbLDI20.Text == "Log(1)")
                {
                    SetMaskValue(8, 8, 8);
                    SetMaskValue(8, 8, 1102);
                }
            }
        }

        private void CbLDI21_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLDI21.Text == "Disabled") SetMaskValue(16, 0, 8);

                if (CbLDI21.Text == "Log(0)")
                {
                    SetMaskValue(16, 16, 8);
                    SetMaskValue(16, 0, 1102);
                }

                if (CbLDI21.Text == "Log(1)")
                {
                    SetMaskValue(16, 16, 8);
                    SetMaskValue(16, 16, 1102);
                }
            }
        }

        private void CbLDI22_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLDI22.Text == "Disabled") SetMaskValue(32, 0, 8);

                if (CbLDI22.Text == "Log(0)")
                {
                    SetMaskValue(32, 32, 8);
                    SetMaskValue(32, 0, 1102);
                }

                if (CbLDI22.Text == "Log(1)")
                {
                    SetMaskValue(32, 32, 8);
                    SetMaskValue(32, 32, 1102);
                }
            }
        }

        private void CbLDI23_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLDI23.Text == "Disabled") SetMaskValue(64, 0, 8);

                if (CbLDI23.Text == "Log(0)")
                {
                    SetMaskValue(64, 64, 8);
                    SetMaskValue(64, 0, 1102);
                }

                if (CbLDI23.Text == "Log(1)")
                {
                    SetMaskValue(64, 64, 8);
                    SetMaskValue(64, 64, 1102);
                }
            }
        }

        private void CbLDI24_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLDI24.Text == "Disabled") SetMaskValue(128, 0, 8);

                if (CbLDI24.Text == "Log(0)")
                {
                    SetMaskValue(128, 128, 8);
                    SetMaskValue(128, 0, 1102);
                }

                if (CbLDI24.Text == "Log(1)")
                {
                    SetMaskValue(128, 128, 8);
                    SetMaskValue(128, 128, 1102);
                }
            }
        }

        /// <summary>
        /// Input 25 reuses bit 256, but with 8 and 1102, so it does not overlap input 9, which uses
        /// 7 and 1101.
        /// </summary>
        private void CbLDI25_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLDI25.Text == "Disabled") SetMaskValue(256, 0, 8);

                if (CbLDI25.Text == "Log(0)")
                {
                    SetMaskValue(256, 256, 8);
                    SetMaskValue(256, 0, 1102);
                }

                if (CbLDI25.Text == "Log(1)")
                {
                    SetMaskValue(256, 256, 8);
                    SetMaskValue(256, 256, 1102);
                }
            }
        }

        private void CbLDI26_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLDI26.Text == "Disabled") SetMaskValue(512, 0, 8);

                if (CbLDI26.Text == "Log(0)")
                {
                    SetMaskValue(512, 512, 8);
                    SetMaskValue(512, 0, 1102);
                }

                if (CbLDI26.Text == "Log(1)")
                {
                    SetMaskValue(512, 512, 8);
                    SetMaskValue(512, 512, 1102);
                }
            }
        }

        private void CbLDI27_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLDI27.Text == "Disabled") SetMaskValue(1024, 0, 8);

                if (CbLDI27.Text == "Log(0)")
                {
                    SetMaskValue(1024, 1024, 8);
                    SetMaskValue(1024, 0, 1102);
                }

                if (CbLDI27.Text == "Log(1)")
                {
                    SetMaskValue(1024, 1024, 8);
                    SetMaskValue(1024, 1024, 1102);
                }
            }
        }

        private void CbLDI28_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLDI28.Text == "Disabled") SetMaskValue(2048, 0, 8);

                if (CbLDI28.Text == "Log(0)")
                {
                    SetMaskValue(2048, 2048, 8);
                    SetMaskValue(2048, 0, 1102);
                }

                if (CbLDI28.Text == "Log(1)")
                {
                    SetMaskValue(2048, 2048, 8);
                    SetMaskValue(2048, 2048, 1102);
                }
            }
        }

        private void CbLDI29_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLDI29.Text == "Disabled") SetMaskValue(4096, 0, 8);

                if (CbLDI29.Text == "Log(0)")
                {
                    SetMaskValue(4096, 4096, 8);
                    SetMaskValue(4096, 0, 1102);
                }

                if (CbLDI29.Text == "Log(1)")
                {
                    SetMaskValue(4096, 4096, 8);
                    SetMaskValue(4096, 4096, 1102);
                }
            }
        }

        private void CbLDI30_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLDI30.Text == "Disabled") SetMaskValue(8192, 0, 8);

                if (CbLDI30.Text == "Log(0)")
                {
                    SetMaskValue(8192, 8192, 8);
                    SetMaskValue(8192, 0, 1102);
                }

                if (CbLDI30.Text == "Log(1)")
                {
                    SetMaskValue(8192, 8192, 8);
                    SetMaskValue(8192, 8192, 1102);
                }
            }
        }

        private void CbLDI31_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLDI31.Text == "Disabled") SetMaskValue(16384, 0, 8);

                if (CbLDI31.Text == "Log(0)")
                {
                    SetMaskValue(16384, 16384, 8);
                    SetMaskValue(16384, 0, 1102);
                }

                if (CbLDI31.Text == "Log(1)")
                {
                    SetMaskValue(16384, 16384, 8);
                    SetMaskValue(16384, 16384, 1102);
                }
            }
        }

        /// <summary>
        /// Menu entry that runs the reset handshake. The UI thread is blocked until reset returns,
        /// including while its message boxes are open.
        /// </summary>
        private void sWResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            reset();
        }

        /// <summary>
        /// Input 32 takes 32768 (1 &lt;&lt; 15), the highest bit of the second pair.
        /// </summary>
        private void CbLDI32_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLDI32.Text == "Disabled") SetMaskValue(32768, 0, 8);

                if (CbLDI32.Text == "Log(0)")
                {
                    SetMaskValue(32768, 32768, 8);
                    SetMaskValue(32768, 0, 1102);
                }

                if (CbLDI32.Text == "Log(1)")
                {
                    SetMaskValue(32768, 32768, 8);
                    SetMaskValue(32768, 32768, 1102);
                }
            }
        }

        /// <summary>
        /// Starts a software reset by passing 0x0002 with 1002, then checks the status up to three
        /// times, 100 ms apart, for bit 0x2000, and reports the outcome in a message box.
        /// ReadingTimer stays off for the whole run. MessageBox.Show pumps messages, so without
        /// this the timer's Tick could fire while a box is open.
        /// </summary>
        private void reset()
        {
            //stop timer
            ReadingTimer.Enabled = false;

            //start reset
            SetMaskValue(0x0002, 0x0002, 1002);//start reset

            // Three attempts at most: i = 0 and i = 1 sleep and retry, and i = 2 sleeps once more
            // and then shows the error box. A success on any attempt breaks out before the sleep.
            for (int i = 0; i < 3; i++)
            {
                // Runs again on every attempt with the same arguments, 1002 and 1, before
                // m100Variables[0] is read.
                CreateAndRegisterVariables100(1002, 1);

                //stat
                mDriver.UpdateItem(mStatusItem);
                // The Work value is read as a 64-bit integer. attributes receives its attributes
                // but is not checked here.
                long mSTAT = m100Variables[0].GetInt64(ValueSelection.Work, out attributes);
                // Only bit 13 (0x2000) decides success. A status of 0x2001 gives 0x2000, which is
                // greater than 0, and ends the loop. A status of 0x0001 gives 0 and leads to a
                // retry.
                if ((mSTAT & 0x2000) > 0)//OK
                {
                    // Passes mask 15 (bits 0 to 3) with value 1, paired with 1011, before the
                    // success box is shown.
                    SetMaskValue(15, 1, 1011);//END RESET

                    string messageBoxText = "SW reset OK!";
                    string caption = "SW reset";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    // Modal: reset stays paused here, with ReadingTimer still off, until the user
                    // closes the box.
                    DialogResult result = MessageBox.Show(messageBoxText, caption, buttons, MessageBoxIcon.Asterisk);

                    break;
                }
                // Runs only after a failed check and holds the UI thread for 100 ms before the
                // next attempt.
                System.Threading.Thread.Sleep(100);

                // Checked after the sleep, so the error box appears only once the third check has
                // failed. The 0x0002 start value is passed only once, before the loop, and is not
                // sent again between attempts.
                if (i == 2)
                {
                    string messageBoxText = "Reset error!";
                    string caption = "Reset error!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(messageBoxText, caption, buttons);
                }
            }

            //start timer
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Releases the components container only on an explicit Dispose (disposing true) and only
        /// when one was created. It then lets the base Form release its handle and child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // On the finalizer path disposing is false, so managed components are not touched
            // there.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
