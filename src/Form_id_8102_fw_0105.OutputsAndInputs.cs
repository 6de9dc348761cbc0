/*
 * Event handlers on the device form that turn operator choices in combo boxes, typed values and
 * buttons into SetMaskValue writes, plus the initialization, software-reset and dispose routines.
 * Most handlers compare the control's text with fixed option strings and pick a mask and a value.
 * In every call here the value's bits lie inside the mask, and the third number groups related
 * settings: 4 for analog input ranges, 5 to 8 for digital input and relay behaviour, 9 and 10 for
 * the two analog outputs, and 3 for the baud rate. Most selection handlers first check the shared
 * allowwrite flag. The numeric boxes share the lastvalue field: their Enter handlers save the
 * current text, and a rejected entry is restored from it. Initialization and reset stop
 * ReadingTimer, read status back through mDriver, report the result and then restart the timer.
 */
using System;
using System.Drawing;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;



namespace Caldelio
{
    public partial class Form_id_8102_fw_0105 : Form
    {
        /// <summary>
        /// Sets the range of analog input 2. A modal prompt comes first, then a 4-bit range code is
        /// written to bits 4–7 (mask 240 = 0xF0) with third argument 4, and the unit label is
        /// updated. The codes are 0-10V → 2 (32 = 0x20), Pt1000/3850 → 1 (0x10), 0-1600Ohm → 3
        /// (0x30), 0-20mA → 4 (0x40) and 0-5000Ohm → 5 (0x50). Text that matches none of these
        /// leaves both the device and the label untouched.
        /// </summary>
        private void CbAOChangeRange2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selection changes made from code also raise SelectedIndexChanged, so while
            // allowwrite is false this gate turns them into no-ops instead of device writes.
            if (allowwrite == true)
            {
                if(CbAOChangeRange2.Text == "0-10V")
                {
                    // Firmware below 4 gets pictures 3, 4 or 5; firmware 4 and above gets the same
                    // picture six numbers higher (9, 10 or 11). picture and message are static, so
                    // they are assigned on the class after the instance exists but before
                    // ShowDialog.
                    if (firmware < 4)
                    {
                        FormMMIOChangeinputs f = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 5;
                        FormMMIOChangeinputs.message = "Set voltage range!";
                        // ShowDialog is modal, so the write below happens only after the operator
                        // closes the prompt. The dialog result is not read, so closing it by any
                        // means still leads to the write.
                        f.ShowDialog();
                    }
                    else
                    {
                        FormMMIOChangeinputs f = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 11;
                        FormMMIOChangeinputs.message = "Set voltage range!";
                        f.ShowDialog();
                    }
                    // 32 is 0x20 inside mask 0xF0, so the 4-bit field holds code 2 for the voltage
                    // range.
                    SetMaskValue(240, 32, 4); 
                    LbAIRange2.Text = "V";
                }

                else if(CbAOChangeRange2.Text == "Pt1000/3850")
                {
                    if (firmware < 4)
                    {
                        FormMMIOChangeinputs f = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 4;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        f.ShowDialog();
                    }
                    else
                    {
                        FormMMIOChangeinputs f = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 10;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        f.ShowDialog();
                    }
                    // 16 is 0x10 inside mask 0xF0, giving code 1. Channels 3 and 4 below use the
                    // same code for Pt1000/3850.
                    SetMaskValue(240, 16, 4);
                    LbAIRange2.Text = "°C";
                }

                else if (CbAOChangeRange2.Text == "0-1600Ohm")
                {
                    if (firmware < 4)
                    {
                        FormMMIOChangeinputs f = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 4;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        f.ShowDialog(); 
                    }
                    else
                    {
                        FormMMIOChangeinputs f = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 10;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        f.ShowDialog();
                    }
                    // 48 is 0x30, code 3. 0-1600Ohm and 0-5000Ohm share one prompt and differ only
                    // in this code.
                    SetMaskValue(240, 48, 4);
                    LbAIRange2.Text = "Ohm";
                }

                else if (CbAOChangeRange2.Text == "0-20mA")
                {
                    if (firmware < 4)
                    {
                        FormMMIOChangeinputs f = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 3;
                        FormMMIOChangeinputs.message = "Set current range  and\r\nconnect a resistor of 125 ohms!";
                        f.ShowDialog();
                    }
                    else
                    {
                        FormMMIOChangeinputs f = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 9;
                        FormMMIOChangeinputs.message = "Set current range  and\r\nconnect a resistor of 125 ohms!";
                        f.ShowDialog();
                    }
                    // 64 is 0x40, code 4. This range appears only on input 2, and its prompt is
                    // the only one that asks for an added resistor.
                    SetMaskValue(240, 64, 4);
                    LbAIRange2.Text = "mA";
                }

                else if (CbAOChangeRange2.Text == "0-5000Ohm")
                {
                    if (firmware < 4)
                    {
                        FormMMIOChangeinputs f = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 4;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        f.ShowDialog();
                    }
                    else
                    {
                        FormMMIOChangeinputs f = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 10;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        f.ShowDialog();
                    }
                    SetMaskValue(240, 80, 4);
                    LbAIRange2.Text = "Ohm";
                }
            }
        }

        /// <summary>
        /// Range of analog input 3, written to bits 8–11 (mask 3840 = 0xF00) with third argument 4
        /// and no prompt. The codes match input 2 shifted four more bits: 256 = 0x100 → 1, 768 =
        /// 0x300 → 3, 1280 = 0x500 → 5. Only three ranges are offered here.
        /// </summary>
        private void CbAOChangeRange3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbAOChangeRange3.Text == "Pt1000/3850")
                {
                    SetMaskValue(3840, 256, 4);
                    LbAIRange3.Text = "°C";
                }

                else if(CbAOChangeRange3.Text == "0-1600Ohm")
                {
                    SetMaskValue(3840, 768, 4);
                    LbAIRange3.Text = "Ohm";
                }

                else if(CbAOChangeRange3.Text == "0-5000Ohm")
                {
                    SetMaskValue(3840, 1280, 4);
                    LbAIRange3.Text = "Ohm";
                }
            }
        }

        /// <summary>
        /// Range of analog input 4, written to bits 12–15 (mask 61440 = 0xF000) with the same
        /// codes: 4096 = 0x1000 → 1, 12288 = 0x3000 → 3, 20480 = 0x5000 → 5. Inputs 2 to 4 share
        /// argument 4, and their masks do not overlap.
        /// </summary>
        private void CbAOChangeRange4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbAOChangeRange4.Text == "Pt1000/3850")
                {
                    SetMaskValue(61440, 4096, 4);
                    LbAIRange4.Text = "°C";
                }

                else if (CbAOChangeRange4.Text == "0-1600Ohm")
                {
                    SetMaskValue(61440, 12288, 4);
                    LbAIRange4.Text = "Ohm";
                }

                else if (CbAOChangeRange4.Text == "0-5000Ohm")
                {
                    SetMaskValue(61440, 20480, 4);
                    LbAIRange4.Text = "Ohm";
                }
            }
        }

        /// <summary>
        /// Behaviour of digital input 1, kept in two places: an enable bit (256, bit 8) under
        /// argument 8 and a level bit (1, bit 0) under argument 5. Disable clears only the enable
        /// bit and leaves the level bit as it was. Log(0) and Log(1) write the level first and then
        /// set the enable bit. The zero button is usable only while the input is enabled.
        /// </summary>
        private void CbLDIState1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbLDIState1.Text == "Disable")
                {
                    SetMaskValue(256, 0, 8);
                    BtZeroLDI1.Enabled = false;
                }

                if (CbLDIState1.Text == "Log(0)")
                {
                    SetMaskValue(1, 0, 5);
                    SetMaskValue(256, 256, 8);
                    BtZeroLDI1.Enabled = true;
                }

                if (CbLDIState1.Text == "Log(1)")
                {
                    SetMaskValue(1, 1, 5);
                    SetMaskValue(256, 256, 8);
                    BtZeroLDI1.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Input 2 uses level bit 1 (2) under argument 5 and enable bit 9 (512) under argument 8.
        /// In general, input n uses bit n−1 and bit n+7.
        /// </summary>
        private void CbLDIState2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbLDIState2.Text == "Disable")
                {
                    SetMaskValue(512, 0, 8);
                    BtZeroLDI2.Enabled = false;
                }

                if (CbLDIState2.Text == "Log(0)")
                {
                    SetMaskValue(2, 0, 5);
                    SetMaskValue(512, 512, 8);
                    BtZeroLDI2.Enabled = true;
                }

                if (CbLDIState2.Text == "Log(1)")
                {
                    SetMaskValue(2, 2, 5);
                    SetMaskValue(512, 512, 8);
                    BtZeroLDI2.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Input 3: level bit 2 (4) under argument 5, enable bit 10 (1024) under argument 8.
        /// </summary>
        private void CbLDIState3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbLDIState3.Text == "Disable")
                {
                    SetMaskValue(1024, 0, 8);
                    BtZeroLDI3.Enabled = false;
                }

                if (CbLDIState3.Text == "Log(0)")
                {
                    SetMaskValue(4, 0, 5);
                    SetMaskValue(1024, 1024, 8);
                    BtZeroLDI3.Enabled = true;
                }

                if (CbLDIState3.Text == "Log(1)")
                {
                    SetMaskValue(4, 4, 5);
                    SetMaskValue(1024, 1024, 8);
                    BtZeroLDI3.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Input 4: level bit 3 (8) and enable bit 11 (2048). Under argument 5 these level bits 0–3
        /// sit beside the offline-relay enable bits 8–14 without overlapping.
        /// </summary>
        private void CbLDIState4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbLDIState4.Text == "Disable")
                {
                    SetMaskValue(2048, 0, 8);
                    BtZeroLDI4.Enabled = false;
                }

                if (CbLDIState4.Text == "Log(0)")
                {
                    SetMaskValue(8, 0, 5);
                    SetMaskValue(2048, 2048, 8);
                    BtZeroLDI4.Enabled = true;
                }

                if (CbLDIState4.Text == "Log(1)")
                {
                    SetMaskValue(8, 8, 5);
                    SetMaskValue(2048, 2048, 8);
                    BtZeroLDI4.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Writes 0 and then 1 to the enable bit of input 1 (mask 256, argument 8). The order
        /// matters: ending on 256 leaves the input enabled, as Log(0)/Log(1) set it. Swapping the
        /// two calls would leave it disabled.
        /// </summary>
        private void BtZeroLDI1_Click(object sender, EventArgs e)
        {
            SetMaskValue(256, 0, 8);
            SetMaskValue(256, 256, 8);
        }

        /// <summary>
        /// Same clear-then-set pair for input 2 on bit 9 (512).
        /// </summary>
        private void BtZeroLDI2_Click(object sender, EventArgs e)
        {
            SetMaskValue(512, 0, 8);
            SetMaskValue(512, 512, 8);
        }

        /// <summary>
        /// Same pair for input 3 on bit 10 (1024).
        /// </summary>
        private void BtZeroLDI3_Click(object sender, EventArgs e)
        {
            SetMaskValue(1024, 0, 8);
            SetMaskValue(1024, 1024, 8);
        }

        /// <summary>
        /// Same pair for input 4 on bit 11 (2048).
        /// </summary>
        private void BtZeroLDI4_Click(object sender, EventArgs e)
        {
            SetMaskValue(2048, 0, 8);
            SetMaskValue(2048, 2048, 8);
        }

        /// <summary>
        /// On Return, sends the typed value of analog output 1. Values up to 10 are converted and
        /// written as a full 16-bit word (mask 65535) with argument 9. Other keys do nothing. This
        /// handler has no allowwrite check, so Return writes whenever it is pressed.
        /// </summary>
        private void CbAO1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(CbAO1.Text) <= 10)
                    {
                        // Requests entry to the critical section and waits if necessary.
                        System.Threading.Monitor.Enter(this);

                        // The value is divided by 2.442002442002442e-8, rounded to a whole Int64,
                        // then integer-divided by 100000, which truncates. For example, 10 gives
                        // about 409,500,000 and then 4095; 5 gives 204,750,000 and then 2047; 0.1
                        // gives 4,095,000 and then 40. The lock on the form instance orders this
                        // update of longvalue and lastvalue against other code locking the same
                        // object.
                        longvalue = Convert.ToInt64((Convert.ToDouble(CbAO1.Text) / 2.442002442002442e-8)) / 100000;
                        // For inputs from 0 to 10 the result lies between 0 and 4095, which fits
                        // UInt16.
                        SetMaskValue(65535, Convert.ToUInt16(longvalue), 9);
                        // Recording the accepted text means a later rejected entry reverts to this
                        // value, not to the one saved on Enter.
                        lastvalue = CbAO1.Text;
                        // Signals waiting threads to enter the critical section.
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // Values above 10 are rejected with a message, and the box is reset from
                        // lastvalue. That field is shared with CbAO2 and CbWaitTime and is
                        // refreshed by each of their Enter handlers.
                        string message = "Only number (0-10)";
                        string caption = "Only number (0-10)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);
                        CbAO1.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Reached when the text cannot be parsed; the same message is shown and the box is
                // restored.
                string message = "Only number (0-10)";
                string caption = "Only number (0-10)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                CbAO1.Text = lastvalue;

            }
        }

        /// <summary>
        /// Runs the same check and write when focus leaves the box, so a value typed without
        /// pressing Return is still sent. Pressing Return and then leaving sends the same value
        /// twice.
        /// </summary>
        private void CbAO1_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(CbAO1.Text) <= 10)
                {
                    // Requests entry to the critical section and waits if necessary.
                    System.Threading.Monitor.Enter(this);

                    longvalue = Convert.ToInt64((Convert.ToDouble(CbAO1.Text) / 2.442002442002442e-8)) / 100000;
                    SetMaskValue(65535, Convert.ToUInt16(longvalue), 9);
                    lastvalue = CbAO1.Text;
                    // Signals waiting threads to enter the critical section.
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0-10)";
                    string caption = "Only number (0-10)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);
                    CbAO1.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0-10)";
                string caption = "Only number (0-10)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                CbAO1.Text = lastvalue;

            }
        }

        /// <summary>
        /// Same validation and write for a value picked from the list, but here the allowwrite gate
        /// applies.
        /// </summary>
        private void CbAO1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                try
                {
                    if (Convert.ToDouble(CbAO1.Text) <= 10)
                    {
                        // Requests entry to the critical section and waits if necessary.
                        System.Threading.Monitor.Enter(this);

                        longvalue = Convert.ToInt64((Convert.ToDouble(CbAO1.Text) / 2.442002442002442e-8)) / 100000;
                        SetMaskValue(65535, Convert.ToUInt16(longvalue), 9);
                        lastvalue = CbAO1.Text;
                        // Signals waiting threads to enter the critical section.
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0-10)";
                        string caption = "Only number (0-10)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);
                        CbAO1.Text = lastvalue;
                    }
                }
                catch (Exception)
                {
                    string message = "Only number (0-10)";
                    string caption = "Only number (0-10)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);
                    CbAO1.Text = lastvalue;

                }
            }
        }

        /// <summary>
        /// Analog output 2 works like output 1 with the same scaling: 10 becomes 4095. The only
        /// difference is third argument 10 instead of 9.
        /// </summary>
        private void CbAO2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                try
                {
                    if (Convert.ToDouble(CbAO2.Text) <= 10)
                    {
                        // Requests entry to the critical section and waits if necessary.
                        System.Threading.Monitor.Enter(this);

                        longvalue = Convert.ToInt64((Convert.ToDouble(CbAO2.Text) / 2.442002442002442e-8)) / 100000;
                        SetMaskValue(65535, Convert.ToUInt16(longvalue), 10);
                        lastvalue = CbAO2.Text;
                        // Signals waiting threads to enter the critical section.
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0-10)";
                        string caption = "Only number (0-10)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);
                        CbAO2.Text = lastvalue;
                    }
                }
                catch (Exception)
                {
                    string message = "Only number (0-10)";
                    string caption = "Only number (0-10)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);
                    CbAO2.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Leave variant for output 2, with no allowwrite check, like the output 1 version.
        /// </summary>
        private void CbAO2_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(CbAO2.Text) <= 10)
                {
                    // Requests entry to the critical section and waits if necessary.
                    System.Threading.Monitor.Enter(this);

                    longvalue = Convert.ToInt64((Convert.ToDouble(CbAO2.Text) / 2.442002442002442e-8)) / 100000;
                    SetMaskValue(65535, Convert.ToUInt16(longvalue), 10);
                    lastvalue = CbAO2.Text;
                    // Signals waiting threads to enter the critical section.
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0-10)";
                    string caption = "Only number (0-10)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);
                    CbAO2.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0-10)";
                string caption = "Only number (0-10)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                CbAO2.Text = lastvalue;

            }
        }

        /// <summary>
        /// Return-key variant for output 2. It writes the same word as the selection and Leave
        /// handlers, under argument 10.
        /// </summary>
        private void CbAO2_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(CbAO2.Text) <= 10)
                    {
                        // Requests entry to the critical section and waits if necessary.
                        System.Threading.Monitor.Enter(this);

                        longvalue = Convert.ToInt64((Convert.ToDouble(CbAO2.Text) / 2.442002442002442e-8)) / 100000;
                        SetMaskValue(65535, Convert.ToUInt16(longvalue), 10);
                        lastvalue = CbAO2.Text;
                        // Signals waiting threads to enter the critical section.
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0-10)";
                        string caption = "Only number (0-10)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);
                        CbAO2.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0-10)";
                string caption = "Only number (0-10)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                CbAO2.Text = lastvalue;

            }
        }

        /// <summary>
        /// Delegates directly to writealltoeeprom, with no allowwrite check or timer change here.
        /// </summary>
        private void BtWritealleeprom_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        /// <summary>
        /// Runs the initialization sequence on the UI thread. ReadingTimer stays stopped until the
        /// end, and the button stays hidden so it cannot be started again while the sequence runs.
        /// </summary>
        private void BtInitialization_Click(object sender, EventArgs e)
        {
            ReadingTimer.Enabled = false;
            BtInitialization.Visible = false;
            TbInfo.Text = "";
            // Sets bit 4 (16) under argument 2 before the status is read back.
            SetMaskValue(16, 16, 2);
            // A fresh status read follows: variables are registered, mStatusItem is refreshed
            // through the driver, and mStatus is then read as a raw Int64 into doublevalue.
            CreateAndRegisterVariables(2);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes statusattributes;
            doublevalue = mStatus.GetInt64(ValueSelection.Current, out statusattributes, ValueTransformation.Raw);
            // Bit 10 (0x0400) decides the path. For example, status 0x0410 continues to
            // calibration, while 0x0010 stops with "Must set init mode!".
            if ((Convert.ToInt32(doublevalue) & 0x0400) > 0)
            {
                // Settings are read before kalibrujnew runs, and the OK line is logged between the
                // two.
                readsettings();
                TbInfo.AppendText("Initialization eeprom: OK!\r\n");
                kalibrujnew();
            }
            else
            {
                TbInfo.AppendText("Must set init mode!\r\n");
                TbInfo.AppendText("Calibration break!\r\n");
            }
            // On both paths the timer is restarted and readsettings runs once more, so a
            // successful run reads settings twice.
            ReadingTimer.Enabled = true;
            readsettings();
            // Processes pending window messages, such as repaints of TbInfo, before the closing
            // lines run.
            Application.DoEvents();
            TbInfo.AppendText("Finish!\r\n");
            BtInitialization.Visible = true;
        }

        /// <summary>
        /// Maps the baud-rate text to codes 10–17 (1200 → 10 up to 115200 → 17). The code is
        /// shifted into the high byte and written with mask 65280 (0xFF00) under argument 3. For
        /// example, 9600 gives 13, then 13 &lt;&lt; 8 = 3328 (0x0D00). Text matching no option
        /// leaves br at its previous value, which is still written.
        /// </summary>
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbBaudrate.Text == "1200")
                {
                    br = 10;
                }
                if (CbBaudrate.Text == "2400")
                {
                    br = 11;
                }
                if (CbBaudrate.Text == "4800")
                {
                    br = 12;
                }
                if (CbBaudrate.Text == "9600")
                {
                    br = 13;
                }
                if (CbBaudrate.Text == "19200")
                {
                    br = 14;
                }
                if (CbBaudrate.Text == "38400")
                {
                    br = 15;
                }
                if (CbBaudrate.Text == "57600")
                {
                    br = 16;
                }
                if (CbBaudrate.Text == "115200")
                {
                    br = 17;
                }
                UInt16 data = (UInt16)(br << 8);
                SetMaskValue(65280, data, 3);
                // Returns the box to the normal window background once the choice has been
                // written.
                CbBaudrate.BackColor = SystemColors.Window;
            }
        }

        /// <summary>
        /// Offline action for relay output 1, kept in two places. The enable bit sits at bit 8
        /// (256) under argument 5. The relay state sits at bit 0 (1) under argument 6. None clears
        /// only the enable bit and leaves the state bit as it was. Relay On and Relay Off set the
        /// enable bit and then write the state.
        /// </summary>
        private void CbOffllineActDO1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbOffllineActDO1.Text == "None")
                {
                    SetMaskValue(256, 0, 5);
                }
                if (CbOffllineActDO1.Text == "Relay On")
                {
                    SetMaskValue(256, 256, 5);
                    SetMaskValue(1, 1, 6);
                }
                if (CbOffllineActDO1.Text == "Relay Off")
                {
                    SetMaskValue(256, 256, 5);
                    SetMaskValue(1, 0, 6);
                }
            }
        }

        /// <summary>
        /// Output 2 uses enable bit 9 (512) and state bit 1 (2). Output n uses 256 &lt;&lt; (n−1)
        /// and 1 &lt;&lt; (n−1).
        /// </summary>
        private void CbOffllineActDO2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbOffllineActDO2.Text == "None")
                {
                    SetMaskValue(512, 0, 5);
                }
                if (CbOffllineActDO2.Text == "Relay On")
                {
                    SetMaskValue(512, 512, 5);
                    SetMaskValue(2, 2, 6);
                }
                if (CbOffllineActDO2.Text == "Relay Off")
                {
                    SetMaskValue(512, 512, 5);
                    SetMaskValue(2, 0, 6);
                }
            }
        }

        /// <summary>
        /// Output 3: enable 1024 (bit 10), state 4 (bit 2).
        /// </summary>
        private void CbOffllineActDO3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbOffllineActDO3.Text == "None")
                {
                    SetMaskValue(1024, 0, 5);
                }
                if (CbOffllineActDO3.Text == "Relay On")
                {
                    SetMaskValue(1024, 1024, 5);
                    SetMaskValue(4, 4, 6);
                }
                if (CbOffllineActDO3.Text == "Relay Off")
                {
                    SetMaskValue(1024, 1024, 5);
                    SetMaskValue(4, 0, 6);
                }
            }
        }

        /// <summary>
        /// Output 4: enable 2048 (bit 11), state 8 (bit 3).
        /// </summary>
        private void CbOffllineActDO4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbOffllineActDO4.Text == "None")
                {
                    SetMaskValue(2048, 0, 5);
                }
                if (CbOffllineActDO4.Text == "Relay On")
                {
                    SetMaskValue(2048, 2048, 5);
                    SetMaskValue(8, 8, 6);
                }
                if (CbOffllineActDO4.Text == "Relay Off")
                {
                    SetMaskValue(2048, 2048, 5);
                    SetMaskValue(8, 0, 6);
                }
            }
        }

        /// <summary>
        /// Output 5: enable 4096 (bit 12), state 16 (bit 4).
        /// </summary>
        private void CbOffllineActDO5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbOffllineActDO5.Text == "None")
                {
                    SetMaskValue(4096, 0, 5);
                }
                if (CbOffllineActDO5.Text == "Relay On")
                {
                    SetMaskValue(4096, 4096, 5);
                    SetMaskValue(16, 16, 6);
                }
                if (CbOffllineActDO5.Text == "Relay Off")
                {
                    SetMaskValue(4096, 4096, 5);
                    SetMaskValue(16, 0, 6);
                }
            }
        }

        /// <summary>
        /// Output 6: enable 8192 (bit 13), state 32 (bit 5).
        /// </summary>
        private void CbOffllineActDO6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbOffllineActDO6.Text == "None")
                {
                    SetMaskValue(8192, 0, 5);
                }
                if (CbOffllineActDO6.Text == "Relay On")
                {
                    SetMaskValue(8192, 8192, 5);
                    SetMaskValue(32, 32, 6);
                }
                if (CbOffllineActDO6.Text == "Relay Off")
                {
                    SetMaskValue(8192, 8192, 5);
                    SetMaskValue(32, 0, 6);
                }
            }
        }

        /// <summary>
        /// Output 7 uses the highest bits: enable 16384 (bit 14) and state 64 (bit 6). The state
        /// bits 0–6 under argument 6 stay clear of the wait-time byte in bits 8–15.
        /// </summary>
        private void CbOffllineActDO7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbOffllineActDO7.Text == "None")
                {
                    SetMaskValue(16384, 0, 5);
                }
                if (CbOffllineActDO7.Text == "Relay On")
                {
                    SetMaskValue(16384, 16384, 5);
                    SetMaskValue(64, 64, 6);
                }
                if (CbOffllineActDO7.Text == "Relay Off")
                {
                    SetMaskValue(16384, 16384, 5);
                    SetMaskValue(64, 0, 6);
                }
            }
        }

        /// <summary>
        /// Start action for relay output 1. Both settings sit under argument 7, but the layout is
        /// the reverse of the offline case: the enable bit is bit 0 (1) and the state is bit 8
        /// (256). None clears the enable bit only, while Relay On and Relay Off set it and then
        /// write the state.
        /// </summary>
        private void CbStartActDO1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbStartActDO1.Text == "None")
                {
                    SetMaskValue(1, 0, 7);
                }
                if (CbStartActDO1.Text == "Relay On")
                {
                    SetMaskValue(1, 1, 7);
                    SetMaskValue(256, 256, 7);
                }
                if (CbStartActDO1.Text == "Relay Off")
                {
                    SetMaskValue(1, 1, 7);
                    SetMaskValue(256, 0, 7);
                }
            }
        }

        /// <summary>
        /// Output 2: enable 2 (bit 1), state 512 (bit 9).
        /// </summary>
        private void CbStartActDO2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbStartActDO2.Text == "None")
                {
                    SetMaskValue(2, 0, 7);
                }
                if (CbStartActDO2.Text == "Relay On")
                {
                    SetMaskValue(2, 2, 7);
                    SetMaskValue(512, 512, 7);
                }
                if (CbStartActDO2.Text == "Relay Off")
                {
                    SetMaskValue(2, 2, 7);
                    SetMaskValue(512, 0, 7);
                }
            }
        }

        /// <summary>
        /// Output 3: enable 4 (bit 2), state 1024 (bit 10).
        /// </summary>
        private void CbStartActDO3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbStartActDO3.Text == "None")
                {
                    SetMaskValue(4, 0, 7);
                }
                if (CbStartActDO3.Text == "Relay On")
                {
                    SetMaskValue(4, 4, 7);
                    SetMaskValue(1024, 1024, 7);
                }
                if (CbStartActDO3.Text == "Relay Off")
                {
                    SetMaskValue(4, 4, 7);
                    SetMaskValue(1024, 0, 7);
                }
            }
        }

        /// <summary>
        /// Output 4: enable 8 (bit 3), state 2048 (bit 11).
        /// </summary>
        private void CbStartActDO4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbStartActDO4.Text == "None")
                {
                    SetMaskValue(8, 0, 7);
                }
                if (CbStartActDO4.Text == "Relay On")
                {
                    SetMaskValue(8, 8, 7);
                    SetMaskValue(2048, 2048, 7);
                }
                if (CbStartActDO4.Text == "Relay Off")
                {
                    SetMaskValue(8, 8, 7);
                    SetMaskValue(2048, 0, 7);
                }
            }
        }

        /// <summary>
        /// Output 5: enable 16 (bit 4), state 4096 (bit 12).
        /// </summary>
        private void CbStartActDO5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbStartActDO5.Text == "None")
                {
                    SetMaskValue(16, 0, 7);
                }
                if (CbStartActDO5.Text == "Relay On")
                {
                    SetMaskValue(16, 16, 7);
                    SetMaskValue(4096, 4096, 7);
                }
                if (CbStartActDO5.Text == "Relay Off")
                {
                    SetMaskValue(16, 16, 7);
                    SetMaskValue(4096, 0, 7);
                }
            }
        }

        /// <summary>
        /// Output 6: enable 32 (bit 5), state 8192 (bit 13).
        /// </summary>
        private void CbStartActDO6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbStartActDO6.Text == "None")
                {
                    SetMaskValue(32, 0, 7);
                }
                if (CbStartActDO6.Text == "Relay On")
                {
                    SetMaskValue(32, 32, 7);
                    SetMaskValue(8192, 8192, 7);
                }
                if (CbStartActDO6.Text == "Relay Off")
                {
                    SetMaskValue(32, 32, 7);
                    SetMaskValue(8192, 0, 7);
                }
            }
        }

        /// <summary>
        /// Output 7: enable 64 (bit 6), state 16384 (bit 14), the top of both 7-bit groups.
        /// </summary>
        private void CbStartActDO7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbStartActDO7.Text == "None")
                {
                    SetMaskValue(64, 0, 7);
                }
                if (CbStartActDO7.Text == "Relay On")
                {
                    SetMaskValue(64, 64, 7);
                    SetMaskValue(16384, 16384, 7);
                }
                if (CbStartActDO7.Text == "Relay Off")
                {
                    SetMaskValue(64, 64, 7);
                    SetMaskValue(16384, 0, 7);
                }
            }
        }

        /// <summary>
        /// Saves the text on entry into the shared lastvalue, so a rejected wait time can be
        /// restored.
        /// </summary>
        private void CbWaitTime_Enter(object sender, EventArgs e)
        {
            lastvalue = CbWaitTime.Text;
        }

        /// <summary>
        /// On Return, accepts whole numbers up to 255 and writes them to bits 8–15 (mask 65280)
        /// under argument 6. For example, 30 &lt;&lt; 8 = 7680 (0x1E00). Rejected input is reverted
        /// silently, with no message box.
        /// </summary>
        private void CbWaitTime_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    // The range check parses as a double, but the shift below parses as Int64. So
                    // 2.5 passes here, then throws FormatException and is reverted. The value −1
                    // becomes −256, and Convert.ToUInt16 throws OverflowException, which is also
                    // reverted.
                    if (Convert.ToDouble(CbWaitTime.Text) <= 255)
                    {
                        Int64 data;
                        data = Convert.ToInt64(CbWaitTime.Text) << 8;
                        SetMaskValue(65280, Convert.ToUInt16(data), 6);
                    }
                    else
                    {
                        CbWaitTime.Text = lastvalue;
                    }
                }
                catch (Exception)
                {
                    CbWaitTime.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Same check and write when focus leaves the box.
        /// </summary>
        private void CbWaitTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(CbWaitTime.Text) <= 255)
                {
                    Int64 data;
                    data = Convert.ToInt64(CbWaitTime.Text) << 8;
                    SetMaskValue(65280, Convert.ToUInt16(data), 6);
                }
                else
                {
                    CbWaitTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                CbWaitTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same check and write on a list selection. It runs on every selection change, including
        /// ones made from code.
        /// </summary>
        private void CbWaitTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(CbWaitTime.Text) <= 255)
                {
                    Int64 data;
                    data = Convert.ToInt64(CbWaitTime.Text) << 8;
                    SetMaskValue(65280, Convert.ToUInt16(data), 6);
                }
                else
                {
                    CbWaitTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                CbWaitTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the analog output 1 text on entry as the value to restore after a rejected entry.
        /// </summary>
        private void CbAO1_Enter(object sender, EventArgs e)
        {
            lastvalue = CbAO1.Text;
        }

        /// <summary>
        /// The menu entry only calls reset.
        /// </summary>
        private void sWResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            reset();
        }

        /// <summary>
        /// Starts a software reset and polls for confirmation. The timer is stopped, bit 1 (2) is
        /// set under 1002, and the status is read up to three times.
        /// </summary>
        private void reset()
        {
            ReadingTimer.Enabled = false;
            SetMaskValue(2, 2, 1002);
            bool resetok = false;
            for (int i = 0; i < 3; i++)
            {
                // Each attempt registers one variable at 1002 and refreshes mStatusItem before
                // m100Variables[0] is read, so every read is fresh.
                CreateAndRegisterVariables100(1002, 1);
                mDriver.UpdateItem(mStatusItem);
                Int64 datavalue = m100Variables[0].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
                // Bit 13 (0x2000) confirms the reset. The code then writes 1 into the low four
                // bits (mask 15) under 1011, reports success and leaves the loop.
                if ((datavalue & 0x2000) > 0)
                {
                    SetMaskValue(15, 1, 1011);
                    string message = "SW reset OK!";
                    string caption = "SW reset";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    // Displays the MessageBox.

                    result = MessageBox.Show(message, caption, buttons, MessageBoxIcon.Asterisk);
                    resetok = true;
                    break;
                }
                else
                {
                    // Sleeping on the UI thread freezes the form for 100 ms. It also sleeps after
                    // the third miss, so a failed reset waits about 300 ms in total before the
                    // error appears.
                    System.Threading.Thread.Sleep(100);  
                }
            }
            // Reached only when none of the three reads showed bit 13.
            if (resetok == false)
            {
                string message = "Reset error!";
                string caption = "Reset error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.

                result = MessageBox.Show(message, caption, buttons);
            }
            // The timer restarts after both success and failure.
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Only unchecks the four range checkboxes; no device write is made and the timer is not
        /// touched.
        /// </summary>
        private void BtAbortInitialzitation_Click(object sender, EventArgs e)
        {
            Chb1600Ohm.Checked = false;
            Chb5000Ohm.Checked = false;
            Chb10V.Checked = false;
            Chb20mA.Checked = false;
        }

        /// <summary>
        /// Saves the analog output 2 text on entry for a later revert.
        /// </summary>
        private void CbAO2_Enter(object sender, EventArgs e)
        {
            lastvalue = CbAO2.Text;
        }

        private void kalibrujnove()
        {

        }

        /// <summary>
        /// Designer-created components are disposed only when disposing is true (an explicit
        /// Dispose call), not during finalization. base.Dispose runs in both cases so the form's
        /// own resources are released.
        /// </summary>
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
