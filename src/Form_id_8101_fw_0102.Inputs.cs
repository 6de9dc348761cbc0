/*
 * Handles the input-related controls of this form by turning each selection or button press into
 * masked writes through SetMaskValue. The last argument of SetMaskValue picks the register: 5 for
 * the analog input ranges, 9 and 6 for digital-input latching, and 3 for the baud rate. The combo
 * handlers write only while the shared allowwrite flag is true, and the range handlers pause
 * ReadingTimer around a confirmation prompt. The initialization button runs the EEPROM init, reads
 * back its state and calibrates only if bit 0x400 is set. It then restores the timer and the
 * Modbus telegram limit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using System.Drawing.Imaging;
using System.Resources;
using System.Runtime.Remoting.Messaging;

namespace Caldelio
{
    public partial class Form_id_8101_fw_0102 : Form
    {
        #region Nastaveni
        /// <summary>
        /// Selects the measuring range of analog input 6 by writing a 4-bit code into bits 4-7 of
        /// register 5 (mask 0xf0) and setting the unit label next to the input. The codes written
        /// are 0x10 for Pt1000 and Pt1000/3850, 0x20 for 0-10V, 0x30 for 0-1600Ohm and both Ni1000
        /// entries, and 0x50 for 0-5000Ohm. The comparisons are exact string matches, so a text
        /// that matches none of them writes nothing and leaves the label unchanged.
        /// </summary>
        private void CbRozsah6_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While allowwrite is false, a change of selection only updates the combo box and
            // nothing is sent, so the register keeps its stored code.
            if (allowwrite == true)
                {
                    if (CbRozsah6.Text == "Pt1000")
                    {
                        // ReadingTimer is stopped before the modal prompt so polling does not run
                        // while the prompt waits for the operator; every branch enables it again.
                        ReadingTimer.Enabled = false;

                        string message = "Check if Pt1000 sensor connected!";
                        string caption = "CHECK!";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        // The prompt offers only OK, so the write always follows once the operator
                        // closes it.
                        result = MessageBox.Show(message, caption, buttons);

                        // The value 0x10 under mask 0xf0 puts 1 into bits 4-7; for example, a
                        // register value of 0x0234 becomes 0x0214, with every bit outside the mask
                        // left as it was.
                        SetMaskValue(0xf0, 0x10, 5);
                        AI6Jednotka.Text   = "°C";
                        ReadingTimer.Enabled = true;
                    }
                        

                    if (CbRozsah6.Text == "0-10V")
                    {
                        ReadingTimer.Enabled = false;

                        string message = "Check if voltage sensor connected!";
                        string caption = "CHECK!";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        ReadingTimer.Enabled = true;

                        // The value 0x20 selects the voltage range for input 6, and the label
                        // switches to V.
                        SetMaskValue(0xf0, 0x20, 5);
                        AI6Jednotka.Text   = "V";
                    }
                    
                    if (CbRozsah6.Text == "0-1600Ohm")
                    {
                        ReadingTimer.Enabled = false;

                        string message = "Check if resistance sensor connected!";
                        string caption = "CHECK!";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        ReadingTimer.Enabled = true;

                        // The value 0x30 is the resistance code for input 6; the later Ni1000
                        // branches reuse it.
                        SetMaskValue(0xf0, 0x30, 5);
                        AI6Jednotka.Text   = "Ohm";
                    }
                       
                    if (CbRozsah6.Text == "0-5000Ohm")
                    {
                        ReadingTimer.Enabled = false;

                        string message = "Check if resistance sensor connected!";
                        string caption = "CHECK!";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);

                        // The value 0x50 is written for the 0-5000Ohm range, and the label stays
                        // Ohm as in the 0-1600Ohm branch.
                        SetMaskValue(0xf0, 0x50, 5); 
                        AI6Jednotka.Text   = "Ohm";
                        ReadingTimer.Enabled = true;
                    }

                    if (CbRozsah6.Text == "Ni1000/5000")
                    {
                        ReadingTimer.Enabled = false;

                        string message = "Check if Ni1000 (Tk = 5000ppm/°C) sensor connected!";
                        string caption = "CHECK!";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        ReadingTimer.Enabled = true;

                        // This writes the same code 0x30 as the 0-1600Ohm branch, so only the
                        // message text and the °C label differ.
                        SetMaskValue(0xf0, 0x30, 5);
                        AI6Jednotka.Text   = "°C";
                    }

                    if (CbRozsah6.Text == "Ni1000/6180")
                    {
                        ReadingTimer.Enabled = false;

                        string message = "Check if Ni1000 (Tk = 6180ppm/°C) sensor connected!";
                        string caption = "CHECK!";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        ReadingTimer.Enabled = true;

                        SetMaskValue(0xf0, 0x30, 5);
                        AI6Jednotka.Text   = "°C";
                    }

                    // The Pt1000/3850 entry writes the same 0x10 code as the plain Pt1000 entry.
                    if (CbRozsah6.Text == "Pt1000/3850")
                    {
                        ReadingTimer.Enabled = false;

                        string message = "Check if Pt1000 (Tk = 3850ppm/°C) sensor connected!";
                        string caption = "CHECK!";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        ReadingTimer.Enabled = true;

                        SetMaskValue(0xf0, 0x10, 5);
                        AI6Jednotka.Text   = "°C";
                    }
                 }     
        }

        /// <summary>
        /// Analog input 7 follows the same scheme one nibble higher: the code goes into bits 8-11
        /// of register 5 under mask 0xf00, so each value is the input 6 code times 0x10. For
        /// example, 0-10V gives 0x20 &lt;&lt; 4 = 0x200. Inputs 6, 7 and 8 share register 5 in
        /// separate nibbles, and each handler's mask leaves the other inputs' selections alone.
        /// </summary>
        private void CbRozsah7_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This has the same guard as input 6, so only changes made while allowwrite is true
            // reach the device.
            if (allowwrite == true)
            {
                if (CbRozsah7.Text == "Pt1000")
                {
                    ReadingTimer.Enabled = false;

                    string message = "Check if Pt1000 sensor connected!";
                    string caption = "CHECK!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);

                    // Pt1000 on input 7 gives 0x100, which is 0x10 moved up one nibble.
                    SetMaskValue(0xf00, 0x100, 5);
                    AI7Jednotka.Text   = "°C";
                    ReadingTimer.Enabled = true;
                }


                if (CbRozsah7.Text == "0-10V")
                {
                    ReadingTimer.Enabled = false;

                    string message = "Check if voltage sensor connected!";
                    string caption = "CHECK!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    ReadingTimer.Enabled = true;

                    SetMaskValue(0xf00, 0x200, 5);
                    AI7Jednotka.Text   = "V";
                }
                
                if (CbRozsah7.Text == "0-1600Ohm")
                {
                    ReadingTimer.Enabled = false;

                    string message = "Check if resistance sensor connected!";
                    string caption = "CHECK!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    ReadingTimer.Enabled = true;

                    SetMaskValue(0xf00, 0x300, 5);
                    AI7Jednotka.Text   = "Ohm";
                }

                if (CbRozsah7.Text == "0-5000Ohm")
                {
                    ReadingTimer.Enabled = false;

                    string message = "Check if resistance sensor connected!";
                    string caption = "CHECK!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);

                    // The value 0x500 is the 0-5000Ohm code 0x5 placed in bits 8-11.
                    SetMaskValue(0xf00, 0x500, 5); 
                    AI7Jednotka.Text   = "Ohm";
                    ReadingTimer.Enabled = true;
                }

                if (CbRozsah7.Text == "Ni1000/5000")
                {
                    ReadingTimer.Enabled = false;

                    string message = "Check if Ni1000 (Tk = 5000ppm/°C) sensor connected!";
                    string caption = "CHECK!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    ReadingTimer.Enabled = true;

                    SetMaskValue(0xf00, 0x300, 5);
                    AI7Jednotka.Text   = "°C";
                }

                if (CbRozsah7.Text == "Ni1000/6180")
                {
                    ReadingTimer.Enabled = false;

                    string message = "Check if Ni1000 (Tk = 6180ppm/°C) sensor connected!";
                    string caption = "CHECK!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    ReadingTimer.Enabled = true;

                    SetMaskValue(0xf00, 0x300, 5);
                    AI7Jednotka.Text   = "°C";
                }

                if (CbRozsah7.Text == "Pt1000/3850")
                {
                    ReadingTimer.Enabled = false;

                    string message = "Check if Pt1000 (Tk = 3850ppm/°C) sensor connected!";
                    string caption = "CHECK!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    ReadingTimer.Enabled = true;

                    SetMaskValue(0xf00, 0x100, 5);
                    AI7Jednotka.Text   = "°C";
                }
             }
        }

        /// <summary>
        /// Analog input 8 uses the top nibble, bits 12-15 of register 5, under mask 0xf000; for
        /// example, 0-5000Ohm gives 0x5000 and 0-10V gives 0x2000.
        /// </summary>
        private void CbRozsah8_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbRozsah8.Text == "Pt1000")
                {
                    ReadingTimer.Enabled = false;

                    string message = "Check if Pt1000 sensor connected!";
                    string caption = "CHECK!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);

                    // Pt1000 on input 8 writes 0x1000, which is the 0x1 code in bits 12-15.
                    SetMaskValue(0xf000, 0x1000, 5);
                    AI8Jednotka.Text   = "°C";
                    ReadingTimer.Enabled = true;
                }


                if (CbRozsah8.Text == "0-10V")
                {
                    ReadingTimer.Enabled = false;

                    string message = "Check if voltage sensor connected!";
                    string caption = "CHECK!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    ReadingTimer.Enabled = true;

                    SetMaskValue(0xf000, 0x2000, 5);
                    AI8Jednotka.Text   = "V";
                }
                
                if (CbRozsah8.Text == "0-1600Ohm")
                {
                    ReadingTimer.Enabled = false;

                    string message = "Check if resistance sensor connected!";
                    string caption = "CHECK!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    ReadingTimer.Enabled = true;

                    SetMaskValue(0xf000, 0x3000, 5);
                    AI8Jednotka.Text   = "Ohm";
                }

                if (CbRozsah8.Text == "0-5000Ohm")
                {
                    ReadingTimer.Enabled = false;

                    string message = "Check if resistance sensor connected!";
                    string caption = "CHECK!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);

                    SetMaskValue(0xf000, 0x5000, 5); 
                    AI8Jednotka.Text   = "Ohm";
                    ReadingTimer.Enabled = true;
                }

                if (CbRozsah8.Text == "Ni1000/5000")
                {
                    ReadingTimer.Enabled = false;

                    string message = "Check if Ni1000 (Tk = 5000ppm/°C) sensor connected!";
                    string caption = "CHECK!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    ReadingTimer.Enabled = true;

                    // Both Ni1000 entries write 0x3000 here, the same value as 0-1600Ohm for this
                    // input.
                    SetMaskValue(0xf000, 0x3000, 5);
                    AI8Jednotka.Text   = "°C";
                }
                if (CbRozsah8.Text == "Ni1000/6180")
                {
                    ReadingTimer.Enabled = false;

                    string message = "Check if Ni1000 (Tk = 6180ppm/°C) sensor connected!";
                    string caption = "CHECK!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    ReadingTimer.Enabled = true;

                    SetMaskValue(0xf000, 0x3000, 5);
                    AI8Jednotka.Text   = "°C";
                }

                if (CbRozsah8.Text == "Pt1000/3850")
                {
                    ReadingTimer.Enabled = false;

                    string message = "Check if Pt1000 (Tk = 3850ppm/°C) sensor connected!";
                    string caption = "CHECK!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    ReadingTimer.Enabled = true;

                    SetMaskValue(0xf000, 0x1000, 5);
                    AI8Jednotka.Text   = "°C";
                }
             }
        }
        #endregion

        #region  Tlacidla Latch
        /// <summary>
        /// Pulses the store bit of digital input 1, bit 8 (0x100) of register 9. The first write
        /// clears the bit and the second sets it again, so the bit passes through 0 even when it
        /// was already 1. Swapping the two calls would leave the bit cleared. The buttons for
        /// inputs 2 to 8 use the next bits up, 0x200 through 0x8000.
        /// </summary>
        private void ButtonZero1_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x100, 0x0, 9); //reset storeDI1
            SetMaskValue(0x100, 0x100, 9);//latch storeDI1
        }
        
        /// <summary>
        /// Digital input 2 uses bit 0x200 of register 9, with the same clear-then-set order.
        /// </summary>
        private void ButtonZero2_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x200, 0x0, 9); //reset storeDI2
            SetMaskValue(0x200, 0x200, 9);//latch storeDI2
        }

        private void ButtonZero3_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x400, 0x0, 9); //reset storeDI3
            SetMaskValue(0x400, 0x400, 9);//latch storeDI3
        }

        private void ButtonZero4_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x800, 0x0, 9); //reset storeDI4
            SetMaskValue(0x800, 0x800, 9);//latch storeDI4
        }

        private void ButtonZero5_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x1000, 0x0, 9); //reset storeDI5
            SetMaskValue(0x1000, 0x1000, 9);//latch storeDI5
        }

        private void ButtonZero6_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x2000, 0x0, 9); //reset storeDI6
            SetMaskValue(0x2000, 0x2000, 9);//latch storeDI6
        }

        private void ButtonZero7_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x4000, 0x0, 9); //reset storeDI7
            SetMaskValue(0x4000, 0x4000, 9);//latch storeDI7
        }

        /// <summary>
        /// Digital input 8 uses the highest bit of register 9, 0x8000.
        /// </summary>
        private void ButtonZero8_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x8000, 0x0, 9); //reset storeDI8
            SetMaskValue(0x8000, 0x8000, 9);//latch storeDI8
        }

        /// <summary>
        /// Sets the latch mode of digital input 1 through two registers: bit 0x100 of register 9
        /// turns latching on and bit 0x1 of register 6 holds the latched level. Log(1) turns
        /// latching on and sets the level bit, and Log(0) turns it on and clears the level bit.
        /// None only clears the enable bit.
        /// </summary>
        private void CbLatchStateDI1_SelectedIndexChanged(object sender, EventArgs e)
        {   if(allowwrite == true)
            { 
                if (CbLatchStateDI1.Text == "Log(1)")
                    {
                    SetMaskValue(0x100, 0x100, 9);
                    SetMaskValue(0x1, 0x1, 6);
                    }

                if (CbLatchStateDI1.Text == "Log(0)")
                    {
                    SetMaskValue(0x100, 0x100, 9);
                    SetMaskValue(0x1, 0x0, 6);
                    }
            
                // None writes to register 9 only, so register 6 keeps the last level chosen.
                if (CbLatchStateDI1.Text == "None")
                    SetMaskValue(0x100,0x0, 9);
            }
        }

        /// <summary>
        /// Digital input 2 uses bit 0x200 of register 9 and bit 0x2 of register 6, with the same
        /// three choices as input 1.
        /// </summary>
        private void CbLatchStateDI2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(allowwrite == true)
            {
                if (CbLatchStateDI2.Text == "Log(1)")
                    {
                    SetMaskValue(0x200, 0x200, 9);
                    SetMaskValue(0x2, 0x2, 6);
                    }
                if (CbLatchStateDI2.Text == "Log(0)")
                    {
                    SetMaskValue(0x200, 0x200, 9);
                    SetMaskValue(0x2, 0x0, 6);
                    }

                if (CbLatchStateDI2.Text == "None")
                    SetMaskValue(0x200, 0x0, 9);
            }
        }

        /// <summary>
        /// Digital input n maps to bit 1 &lt;&lt; (n + 7) of register 9 and bit 1 &lt;&lt; (n - 1)
        /// of register 6; for input 3 that gives 0x400 and 0x4.
        /// </summary>
        private void CbLatchStateDI3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(allowwrite == true)
            {
                if (CbLatchStateDI3.Text == "Log(1)")
                    {
                    SetMaskValue(0x400, 0x400, 9);
                    SetMaskValue(0x4, 0x4, 6);
                    }

                if (CbLatchStateDI3.Text == "Log(0)")
                    {
                    SetMaskValue(0x400, 0x400, 9);
                    SetMaskValue(0x4, 0x0, 6);
                    }
                if (CbLatchStateDI3.Text == "None")
                    SetMaskValue(0x400, 0x0, 9);
            }
        }

        private void CbLatchStateDI4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(allowwrite == true)
            {
                if (CbLatchStateDI4.Text == "Log(1)")
                    {
                    SetMaskValue(0x800, 0x800, 9);
                    SetMaskValue(0x8, 0x8, 6);
                    }
                if (CbLatchStateDI4.Text == "Log(0)")
                    {
                    SetMaskValue(0x800, 0x800, 9);
                    SetMaskValue(0x8, 0x0, 6);
                    }
                if (CbLatchStateDI4.Text == "None")
                SetMaskValue(0x800, 0x0, 9);
            }
        }

        /// <summary>
        /// For input 5 the same formula gives 0x1000 in register 9 and 0x10 in register 6.
        /// </summary>
        private void CbLatchStateDI5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(allowwrite == true)
               {
                if (CbLatchStateDI5.Text == "Log(1)")
                    {
                    SetMaskValue(0x1000, 0x1000, 9);
                    SetMaskValue(0x10, 0x10, 6);
                    }
                if (CbLatchStateDI5.Text == "Log(0)")
                    {
                    SetMaskValue(0x1000, 0x1000, 9);
                    SetMaskValue(0x10, 0x0, 6);
                    }
                if (CbLatchStateDI5.Text == "None")
                    SetMaskValue(0x1000, 0x0, 9);
               }
        }

        private void CbLatchStateDI6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(allowwrite == true)
            {
                if (CbLatchStateDI6.Text == "Log(1)")
                    {
                    SetMaskValue(0x2000, 0x2000, 9);
                    SetMaskValue(0x20, 0x20, 6);
                    }
                if (CbLatchStateDI6.Text == "Log(0)")
                    {
                    SetMaskValue(0x2000, 0x2000, 9);
                    SetMaskValue(0x20, 0x0, 6);
                    }

                if (CbLatchStateDI6.Text == "None")
                    SetMaskValue(0x2000, 0x0, 9);
            }
        }

        private void CbLatchStateDI7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(allowwrite == true)
            {
                if (CbLatchStateDI7.Text == "Log(1)")
                    {
                    SetMaskValue(0x4000, 0x4000, 9);
                    SetMaskValue(0x40, 0x40, 6);
                    }
                if (CbLatchStateDI7.Text == "Log(0)")
                    {
                    SetMaskValue(0x4000, 0x4000, 9);
                    SetMaskValue(0x40, 0x0, 6);
                    }
                if (CbLatchStateDI7.Text == "None")
                SetMaskValue(0x4000, 0x0, 9);
            }
        }

        /// <summary>
        /// Digital input 8 is the last pair: 0x8000 in register 9 and 0x80 in register 6, the top
        /// bit of the low byte.
        /// </summary>
        private void CbLatchStateDI8_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(allowwrite == true)
            {
                if (CbLatchStateDI8.Text == "Log(1)")
                    {
                    SetMaskValue(0x8000, 0x8000, 9);
                    SetMaskValue(0x80, 0x80, 6);
                    }
                if (CbLatchStateDI8.Text == "Log(0)")
                    {
                    SetMaskValue(0x8000, 0x8000, 9);
                    SetMaskValue(0x80, 0x0, 6);
                    }
                if (CbLatchStateDI8.Text == "None")
                    SetMaskValue(0x8000, 0x0, 9);
            }
        }
        #endregion
        
        #region WriteToEEPROM
        /// <summary>
        /// Calls writealltoeeprom; unlike the combo handlers, this path does not check allowwrite.
        /// </summary>
        private void BtWriteToEeprom_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }
        #endregion
        
        #region ??
        private void button1_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region BaudRate
        /// <summary>
        /// The baud code sits in the high byte of register 3, 0x0A for 1200 up to 0x11 for 115200;
        /// for example 9600 gives 0x0D &lt;&lt; 8 = 0x0D00 under mask 0xff00, so the low byte keeps
        /// its value.
        /// </summary>
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(allowwrite == true)
            {
                // Each exact text sets br. A text that matches none of the eight leaves br at its
                // previous value, and that value is then written again.
                if (CbBaudrate.Text == "1200") 
                br = 0x000A;
                if (CbBaudrate.Text == "2400") 
                br = 0x000B;
                if (CbBaudrate.Text == "4800") 
                br = 0x000C;
                if (CbBaudrate.Text == "9600") 
                br = 0x000D;
                if (CbBaudrate.Text == "19200") 
                br = 0x000E;
                if (CbBaudrate.Text == "38400") 
                br = 0x000F;
                if (CbBaudrate.Text == "57600") 
                br = 0x0010;
                if (CbBaudrate.Text == "115200") 
                br = 0x0011;
                // Since br is at most 0x11, the shifted value peaks at 0x1100 and fits in UInt16.
                UInt16 valuebr = (UInt16)(br<<8);
                SetMaskValue(0xff00,valuebr ,3);
                // Resets the combo's background to the normal window colour once the value has
                // been written.
                CbBaudrate.BackColor = SystemColors.Window;
            }
        }
        #endregion

        #region Initialization
        /// <summary>
        /// Runs the device initialization sequence. It pauses polling, calls iniceprom and then
        /// readiniceprom, and calibrates only if the init bit is set. It then calls nastavrozsah10v
        /// in either case and restores polling and the telegram limit.
        /// </summary>
        private void BtInitialization_Click(object sender, EventArgs e)
        {
            // The DoEvents calls around disabling the timer let pending window messages be
            // processed before the sequence starts.
            Application.DoEvents();
            ReadingTimer.Enabled = false;
            Application.DoEvents();

            // Hiding the button stops it from being clicked again while the sequence runs, and it
            // is shown again at the end. The log box is cleared so it shows only this run.
            BtInitialization.Visible = false;
            TbInitialization.Text="";


            ((ModbusDriverParameters)this.mDriver.DriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(200);

            // The telegram limit stays at 200 ms from here until the end of the sequence, where it
            // is set back to 100 ms.
            ReadingTimer.Enabled=false;
            
            // iniceprom runs before readiniceprom, and the bit test below reads the field
            // longvalue right after the read-back.
            iniceprom();

            readiniceprom();

            // For example, longvalue 0x0403 gives 0x0403 & 0x400 = 0x400, so settings are read and
            // kalibruj runs; 0x03FF gives 0, so calibration is skipped with two log lines.
            if((Convert.ToInt32(longvalue) & 0x400) > 0) //Zisti ukoncenie inicializacie eeprom > 00010000000000 (init stav)
            {
                // Settings are read before kalibruj, and the OK line is logged between the two
                // calls.
                readsettings();
                TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
                kalibruj();
            }
            else
            {
                TbInitialization.AppendText("Must set init mode!\r\n");
                TbInitialization.AppendText("Calibration break!\r\n");
            }
            
            // nastavrozsah10v runs on both paths, either after calibration or after the break
            // message.
            nastavrozsah10v();

            ReadingTimer.Enabled = true;

            Application.DoEvents();
            // The closing log line is appended before the button and the telegram limit are
            // restored.
            TbInitialization.AppendText("Finish!\r\n");
            BtInitialization.Visible = true;
            ((ModbusDriverParameters)this.mDriver.DriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(100); //MaxTelegramDuration - 100 ms
            ReadingTimer.Enabled = true;
        }
        /// <summary>
        /// Cancelling does not interrupt a call that is already running. It shows a prompt,
        /// unchecks the four calibration options and both test options, and appends a note to the
        /// log.
        /// </summary>
        private void BtAbortInitialization_Click(object sender, EventArgs e)
        {
            string message = "Wait for finish!";
            string caption = "Canceling...................";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;
            result = MessageBox.Show(message, caption, buttons);

            // The unchecking happens only after the operator closes the prompt.
            Calibration1600Ohm.Checked = false;
            Calibration5000Ohm.Checked = false;
            Calibration10V.Checked = false;
            Calibration20mA.Checked = false;
            CbAnalogOutputsTest.Checked = false;
            CbRelaysTest.Checked = false;
            
            TbInitialization.AppendText("Canceled by user!\r\n");
        }
        #endregion

        /// <summary>
        /// Calls readsettings, the same call the initialization makes after a successful init
        /// check; it does not check allowwrite and does not pause ReadingTimer.
        /// </summary>
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            readsettings();
        }

        /// <summary>
        /// Disposes the components container only when disposing is true and it exists, then always
        /// calls base.Dispose last so the form's own resources are released.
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
