/*
 * Turns edits on the fan-mode, serial-port, radio, address and controller-option controls into
 * register writes through SetMaskValue, which each call hands a bit mask, a value inside that mask
 * and a register number, nearly always shifted by FA_MB_OFFSET. Check boxes and radio buttons set
 * or clear single bits or small bit fields, combo boxes map their displayed text to a code, and
 * text boxes are parsed and split into 16-bit words. Every check box, radio and combo handler
 * writes only while the shared allowwrite flag is true, whereas the text-box paths write whenever
 * they run. Text boxes save their text into the shared lastvalue field on Enter and send on Return
 * or Leave, holding the form's monitor while they write.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.IO.Ports;
using Microsoft.Win32;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.Graphs.Implementation;



namespace Caldelio
{
    public partial class FormFA010_fw_0104 : Form
    {
        /// <summary>
        /// Bit 9 (0x0200) of register 44 + FA_MB_OFFSET follows the check box: checked writes
        /// 0x0200, unchecked writes 0 into that bit alone.
        /// </summary>
        private void Chb_EditModes_FanMode_CheckedChanged(object sender, EventArgs e)
        {
            // With allowwrite false the box changes on screen but no register is touched; the same
            // guard opens every check box, radio and combo handler in this file.
            if (allowwrite)
            {
                if (Chb_EditModes_FanMode.Checked)
                {
                    SetMaskValue(0x0200, 0x0200, 44 + FA_MB_OFFSET); 
                }
                else
                {
                    SetMaskValue(0x0200, 0, 44 + FA_MB_OFFSET);
                }
            }
        }

        /// <summary>
        /// Register 46 + FA_MB_OFFSET holds one allow bit per fan mode: Auto 0x0001, Off 0x0002,
        /// Man1 0x0004, Man2 0x0008, Man3 0x0010, the same bit order the Rb_FanMode_Set handlers
        /// put into register 23. Each of these five handlers changes only its own bit, so the
        /// others keep their state.
        /// </summary>
        private void Chb_FanMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Auto.Checked)
                {
                    SetMaskValue(0x0001, 0x0001, 46 + FA_MB_OFFSET); 
                }
                else
                {
                    SetMaskValue(0x0001, 0, 46 + FA_MB_OFFSET);
                }
            }
        }

        private void Chb_FanMode_Allowed_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Off.Checked)
                {
                    SetMaskValue(0x0002, 0x0002, 46 + FA_MB_OFFSET); 
                }
                else
                {
                    SetMaskValue(0x0002, 0, 46 + FA_MB_OFFSET);
                }
            }
        }

        private void Chb_FanMode_Allowed_Man1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Man1.Checked)
                {
                    SetMaskValue(0x0004, 0x0004, 46 + FA_MB_OFFSET); 
                }
                else
                {
                    SetMaskValue(0x0004, 0, 46 + FA_MB_OFFSET);
                }
            }
        }

        private void Chb_FanMode_Allowed_Man2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Man2.Checked)
                {
                    SetMaskValue(0x0008, 0x0008, 46 + FA_MB_OFFSET); 
                }
                else
                {
                    SetMaskValue(0x0008, 0, 46 + FA_MB_OFFSET);
                }
            }
        }

        private void Chb_FanMode_Allowed_Man3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Man3.Checked)
                {
                    SetMaskValue(0x0010, 0x0010, 46 + FA_MB_OFFSET); 
                }
                else
                {
                    SetMaskValue(0x0010, 0, 46 + FA_MB_OFFSET);
                }
            }
        }

        /// <summary>
        /// The mode command replaces the whole of register 23 + FA_MB_OFFSET (mask 0xFFFF) with
        /// 0x8000 plus the mode's bit, e.g. Man2 gives 0x8000 | 0x0008 = 0x8008.
        /// </summary>
        private void Rb_FanMode_Set_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // CheckedChanged fires on both the button that loses and the one that gains the
                // check, so acting only when Checked is true sends one write per selection;
                // unchecking never writes.
                if (Rb_FanMode_Set_Auto.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8001, 23 + FA_MB_OFFSET); 
                }
            }
        }

        private void Rb_FanMode_Set_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Off.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8002, 23 + FA_MB_OFFSET); 
                }
            }
           
        }

        private void Rb_FanMode_Set_Man1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Man1.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8004, 23 + FA_MB_OFFSET); 
                }
            }
            
        }



        private void Rb_FanMode_Set_Man2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Man2.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8008, 23 + FA_MB_OFFSET); 
                }
 
            }
            
        }

        private void Rb_FanMode_Set_Man3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Man3.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8010, 23 + FA_MB_OFFSET); 
                }                
            }
           
        }

        /// <summary>
        /// Parity lives in bits 0 and 4 of register 4, which, unlike most registers here, is not
        /// shifted by FA_MB_OFFSET: None clears both, Even sets bit 0 (0x0001), Odd sets bit 4
        /// (0x0010). Any other text writes nothing.
        /// </summary>
        private void Cb_SerialPortSettings_Parity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_SerialPortSettings_Parity.Text == "None")
                {
                    SetMaskValue(0x0011, 0x0000, 4);
                }
                if (Cb_SerialPortSettings_Parity.Text == "Even")
                {
                      SetMaskValue(0x0011, 0x0001, 4);                  
                }
                if (Cb_SerialPortSettings_Parity.Text == "Odd")
                {
                    SetMaskValue(0x0011, 0x0010, 4);                 
                }
            }
           
        }

        /// <summary>
        /// Stop bits use bit 1 of the same unshifted register 4 as parity, so the two combos edit
        /// different bits of one word; One clears it, Two sets 0x0002, and other text writes
        /// nothing.
        /// </summary>
        private void Cb_SerialPortSettings_StopBits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_SerialPortSettings_StopBits.Text == "One")
                {
                    SetMaskValue(0x0002, 0x0000, 4);                     
                }
                if (Cb_SerialPortSettings_StopBits.Text == "Two")
                {
                      SetMaskValue(0x0002, 0x0002, 4);                  
                }
            }
        }

    
        /// <summary>
        /// The frequency code occupies the low byte (mask 0x00FF) of register 151 + FA_MB_OFFSET,
        /// codes 0 to 3 in the order of the four texts; the high byte of the same register belongs
        /// to Cb_UASettings_Power and is left as is. Text matching none of the four strings writes
        /// nothing.
        /// </summary>
        private void Cb_RFSettings_Frequence_SelectedIndexChanged(object sender, EventArgs e)
        {
              if (allowwrite)
              {
                  if (Cb_RFSettings_Frequence.Text == "868.95 MHz (T)")
                  {
                      SetMaskValue(0x00FF, 0x0000, 151 + FA_MB_OFFSET); 
                  }
                  else if (Cb_RFSettings_Frequence.Text == "868.3 MHz (S)")
                  {
                      SetMaskValue(0x00FF, 0x0001, 151 + FA_MB_OFFSET); 
                  }
                  else if (Cb_RFSettings_Frequence.Text == "868.1 MHz (R)")
                  {
                      SetMaskValue(0x00FF, 0x0002, 151 + FA_MB_OFFSET); 
                  }
                  else if (Cb_RFSettings_Frequence.Text == "869.525 MHz (C)")
                  {
                      SetMaskValue(0x00FF, 0x0003, 151 + FA_MB_OFFSET); 
                  }
              }
                    
        }

        /// <summary>
        /// The power code sits in the high byte (mask 0xFF00) of register 151 + FA_MB_OFFSET and
        /// rises by 1 for each 5 dB step down from +20 dBm, so the code is (20 - dBm) / 5 shifted
        /// left 8 bits: -5 dBm gives (20 + 5) / 5 = 5, written as 0x0500. Unmatched text writes
        /// nothing.
        /// </summary>
        private void Cb_UASettings_Power_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_UASettings_Power.Text == "+20 dBm")
                {
                    SetMaskValue(0xFF00, 0x0000, 151 + FA_MB_OFFSET); // TransPower - 20dBm
                }
                else if (Cb_UASettings_Power.Text == "+15 dBm")
                {
                    SetMaskValue(0xFF00, 0x0100, 151 + FA_MB_OFFSET); // TransPower - 15dBm
                }
                else if (Cb_UASettings_Power.Text == "+10 dBm")
                {
                    SetMaskValue(0xFF00, 0x0200, 151 + FA_MB_OFFSET); // TransPower - 10dBm
                }
                else if (Cb_UASettings_Power.Text == "+5 dBm")
                {
                    SetMaskValue(0xFF00, 0x0300, 151 + FA_MB_OFFSET); // TransPower -  5dBm
                }
                else if (Cb_UASettings_Power.Text == "0 dBm")
                {
                    SetMaskValue(0xFF00, 0x0400, 151 + FA_MB_OFFSET); // TransPower -  0dBm
                }
                else if (Cb_UASettings_Power.Text == "-5 dBm")
                {
                    SetMaskValue(0xFF00, 0x0500, 151 + FA_MB_OFFSET); // TransPower - -5dBm
                }
                else if (Cb_UASettings_Power.Text == "-10 dBm")
                {
                    SetMaskValue(0xFF00, 0x0600, 151 + FA_MB_OFFSET); // TransPower - -10dBm
                }
                else if (Cb_UASettings_Power.Text == "-15 dBm")
                {
                    SetMaskValue(0xFF00, 0x0700, 151 + FA_MB_OFFSET); // TransPower - -15dBm
                }
                else if (Cb_UASettings_Power.Text == "-20 dBm")
                {
                    SetMaskValue(0xFF00, 0x0800, 151 + FA_MB_OFFSET); // TransPower - -20dBm
                }
            }
        }

        /// <summary>
        /// Same nine-step power coding as Cb_UASettings_Power, but into the high byte of register
        /// 28 + FA_MB_OFFSET, whose low bits carry the AutoResetFan, Slave, DI2AlarmFunction and
        /// ResetTempCorrection flags set further down.
        /// </summary>
        private void Cb_FASettings_Power_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_FASettings_Power.Text == "+20 dBm")
                {
                    SetMaskValue(0xFF00, 0x0000, 28 + FA_MB_OFFSET); // TransPower - 20dBm
                }
                else if (Cb_FASettings_Power.Text == "+15 dBm")
                {
                    SetMaskValue(0xFF00, 0x0100, 28 + FA_MB_OFFSET); // TransPower - 15dBm
                }
                else if (Cb_FASettings_Power.Text == "+10 dBm")
                {
                    SetMaskValue(0xFF00, 0x0200, 28 + FA_MB_OFFSET); // TransPower - 10dBm
                }
                else if (Cb_FASettings_Power.Text == "+5 dBm")
                {
                    SetMaskValue(0xFF00, 0x0300, 28 + FA_MB_OFFSET); // TransPower -  5dBm
                }
                else if (Cb_FASettings_Power.Text == "0 dBm")
                {
                    SetMaskValue(0xFF00, 0x0400, 28 + FA_MB_OFFSET); // TransPower -  0dBm
                }
                else if (Cb_FASettings_Power.Text == "-5 dBm")
                {
                    SetMaskValue(0xFF00, 0x0500, 28 + FA_MB_OFFSET); // TransPower - -5dBm
                }
                else if (Cb_FASettings_Power.Text == "-10 dBm")
                {
                    SetMaskValue(0xFF00, 0x0600, 28 + FA_MB_OFFSET); // TransPower - -10dBm
                }
                else if (Cb_FASettings_Power.Text == "-15 dBm")
                {
                    SetMaskValue(0xFF00, 0x0700, 28 + FA_MB_OFFSET); // TransPower - -15dBm
                }
                else if (Cb_FASettings_Power.Text == "-20 dBm")
                {
                    SetMaskValue(0xFF00, 0x0800, 28 + FA_MB_OFFSET); // TransPower - -20dBm
                }
            }
        }

        /// <summary>
        /// Remembers the text at focus entry in the shared lastvalue field, which the send paths
        /// overwrite with the sent text.
        /// </summary>
        private void Tb_RFSettings_Key_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_RFSettings_Key.Text;
        }
        /// <summary>
        /// Packs the first 16 characters of the key box into eight 16-bit words for registers 152
        /// to 159 + FA_MB_OFFSET, two characters per word with the earlier character in the low
        /// byte. Only the low 8 bits of each char are kept, so a character above 0xFF loses its
        /// upper bits, and characters past the sixteenth are not sent.
        /// </summary>
        private void TbRFSetting_Key_Send()
        {
            long value;
            long highByte;

            // Pads short text with spaces so indexes 0 to 15 exist; the loop runs from TextLength
            // - 1 to 15, adding 17 - TextLength spaces, e.g. 10 characters gain 7 and end at 17,
            // and empty text gains 17. The padding is written back into the text box itself.
            if (Tb_RFSettings_Key.TextLength < 16)
            {
                for (int i = Tb_RFSettings_Key.TextLength - 1; i < 16; i++)
                {
                    Tb_RFSettings_Key.Text = Tb_RFSettings_Key.Text + " ";
                }
            }


            // Characters 0 and 1 form the word for register 152: for text starting "AB", 'A'
            // (0x41) is the low byte and 'B' (0x42) the high byte, giving 0x4241.
            value = Tb_RFSettings_Key.Text[0];
            highByte = Tb_RFSettings_Key.Text[1];
            value = ((value & 0xFF) | ((highByte & 0xFF) << 8));
            SetMaskValue(0xFFFF, value, 152 + FA_MB_OFFSET);

            value = Tb_RFSettings_Key.Text[2];
            highByte = Tb_RFSettings_Key.Text[3];
            value = ((value & 0xFF) | ((highByte & 0xFF) << 8));
            SetMaskValue(0xFFFF, value, 153 + FA_MB_OFFSET);

            value = Tb_RFSettings_Key.Text[4];
            highByte = Tb_RFSettings_Key.Text[5];
            value = ((value & 0xFF) | ((highByte & 0xFF) << 8));
            SetMaskValue(0xFFFF, value, 154 + FA_MB_OFFSET);

            value = Tb_RFSettings_Key.Text[6];
            highByte = Tb_RFSettings_Key.Text[7];
            value = ((value & 0xFF) | ((highByte & 0xFF) << 8));
            SetMaskValue(0xFFFF, value, 155 + FA_MB_OFFSET);


            value = Tb_RFSettings_Key.Text[8];
            highByte = Tb_RFSettings_Key.Text[9];
            value = ((value & 0xFF) | ((highByte & 0xFF) << 8));
            SetMaskValue(0xFFFF, value, 156 + FA_MB_OFFSET);

            value = Tb_RFSettings_Key.Text[10];
            highByte = Tb_RFSettings_Key.Text[11];
            value = ((value & 0xFF) | ((highByte & 0xFF) << 8));
            SetMaskValue(0xFFFF, value, 157 + FA_MB_OFFSET);

            value = Tb_RFSettings_Key.Text[12];
            highByte = Tb_RFSettings_Key.Text[13];
            value = ((value & 0xFF) | ((highByte & 0xFF) << 8));
            SetMaskValue(0xFFFF, value, 158 + FA_MB_OFFSET);

            value = Tb_RFSettings_Key.Text[14];
            highByte = Tb_RFSettings_Key.Text[15];
            value = ((value & 0xFF) | ((highByte & 0xFF) << 8));
            SetMaskValue(0xFFFF, value, 159 + FA_MB_OFFSET);
        }

        /// <summary>
        /// Return sends the whole key while holding the form's monitor, then stores the padded text
        /// in lastvalue; other keys do nothing here.
        /// </summary>
        private void Tb_RFSettings_Key_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Entering the form's monitor serialises these eight writes with the other
                    // text-box send paths, which lock the same object.
                    Monitor.Enter(this);

                    TbRFSetting_Key_Send();
                    lastvalue = Tb_RFSettings_Key.Text;
                    Monitor.Exit(this);
                }
            }
            catch (Exception except)
            {
                // Any exception from the send shows a "Max 16 chars" box and replaces the text
                // with a fixed 16-character string instead of restoring lastvalue; nothing is sent
                // again until the next Return or Leave.
                DialogResult err = MessageBox.Show("Max 16 chars", "Key", MessageBoxButtons.OK);
                Tb_RFSettings_Key.Text = "PLACEHOLDERKEY16";
            }
        }

        /// <summary>
        /// Leaving the box sends the key again in the same way as Return, so pressing Return and
        /// then moving focus writes the eight registers twice.
        /// </summary>
        private void Tb_RFSettings_Key_Leave(object sender, EventArgs e)
        {

            try
            {
                Monitor.Enter(this);
                TbRFSetting_Key_Send();
                lastvalue = Tb_RFSettings_Key.Text;
                Monitor.Exit(this);
            }
            catch (Exception except)
            {
                DialogResult err = MessageBox.Show("Max 16 chars", "Key", MessageBoxButtons.OK);
                Tb_RFSettings_Key.Text = "PLACEHOLDERKEY16";
            }
        }
        private void Tb_RFSettings_WmbusKey_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_RFSettings_Key.Text;
        }

        /// <summary>
        /// Reads the Wmbus key box as hexadecimal and writes eight 16-bit words to registers 160 to
        /// 167 + FA_MB_OFFSET, word i taking the hex pairs at offsets 4i and 4i + 2 of the
        /// space-free text. At least 32 hex digits must remain after spaces are removed; fewer make
        /// Substring throw and non-hex digits make int.Parse throw, both reaching the caller's
        /// catch. Words written before the failing pair stay written.
        /// </summary>
        private void TbRFSetting_WmbusKey_Send()
        {

            long value;
            long highByte;
            string hexPair;

            // Same padding as the plain key, 17 - TextLength spaces, but the padding is stripped
            // again two lines down, so it never adds digits.
            if (Tb_RFSettings_WmbusKey.TextLength < 16)
            {
                for (int i = Tb_RFSettings_WmbusKey.TextLength - 1; i < 16; i++)
                {
                    Tb_RFSettings_WmbusKey.Text = Tb_RFSettings_WmbusKey.Text + " ";
                }
            }

            string hexKey = Tb_RFSettings_WmbusKey.Text;
            char[] seps = { ',', ' ', '.' };
            // Removing every space lets the key be typed in groups, e.g. "01 23 45 67 ..." reads
            // as "01234567..."; only spaces are removed, so commas or dots stay in the text and
            // fail the hex parse.
            hexKey = hexKey.Replace(" ", "");

            for (int i = 0; i < 8; i++)
            {
                // Two hex digits always parse to 0..255, so the & 0xFF masks below leave both
                // bytes unchanged.
                hexPair = hexKey.Substring(i * 4, 2);
                value = int.Parse(hexPair, System.Globalization.NumberStyles.HexNumber);
                hexPair = hexKey.Substring(i * 4 + 2, 2);
                highByte = int.Parse(hexPair, System.Globalization.NumberStyles.HexNumber);
                // The first pair of each group of four digits is the low byte: for digits "0123",
                // "01" gives 0x01 and "23" gives 0x23, so the word is 0x2301.
                value = ((value & 0xFF) | ((highByte & 0xFF) << 8));
                // Word i goes to register 160 + FA_MB_OFFSET + i, so the first digits typed land
                // in the lowest register.
                SetMaskValue(0xFFFF, value, 160 + FA_MB_OFFSET + i);

            }

        }

        /// <summary>
        /// Return sends the hex key under a lock on the form, then keeps the text in lastvalue; a
        /// parse or length error is caught, shown as "Max 16 chars", and the box is reset to a
        /// fixed text.
        /// </summary>
        private void Tb_RFSettings_WmbusKey_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    lock (this)
                    {
                    TbRFSetting_WmbusKey_Send();
                    lastvalue = Tb_RFSettings_WmbusKey.Text;
                    }
                }
            }
            catch (Exception except)
            {
                DialogResult err = MessageBox.Show("Max 16 chars", "Key", MessageBoxButtons.OK);
                Tb_RFSettings_WmbusKey.Text = "PLACEHOLDERKEY16";
            }
        }

        /// <summary>
        /// Leaving sends the same key again, so Return followed by a focus change writes registers
        /// 160 to 167 twice.
        /// </summary>
        private void Tb_RFSettings_WmbusKey_Leave(object sender, EventArgs e)
        {

            try
            {
                lock (this)
                {
                TbRFSetting_WmbusKey_Send();
                lastvalue = Tb_RFSettings_WmbusKey.Text;
                }
            }
            catch (Exception except)
            {
                DialogResult err = MessageBox.Show("Max 16 chars", "Key", MessageBoxButtons.OK);
                Tb_RFSettings_WmbusKey.Text = "PLACEHOLDERKEY16";
            }
        }

        /// <summary>
        /// Saves the address text so a failed parse in Tb_RFSettings_UaAddr_Set can put it back.
        /// </summary>
        private void Tb_RFSettings_UaAddr_Enter(object sender, EventArgs e)
        {

            lastvalue = Tb_RFSettings_UaAddr.Text;
        }


        private void Tb_RFSettings_UaAddr_Set()
        {
            try
            {
                lock (this)
                {
                UInt32 inttmp = Convert.ToUInt32(Convert.ToDouble(Tb_RFSettings_UaAddr.Text));
                SetMaskValue(0xFFFF, (long)(inttmp & 0xFFFF), 148 + FA_MB_OFFSET);   // LSBs                             
                SetMaskValue(0xFFFF, (long)(inttmp >> 16), 149 + FA_MB_OFFSET); // MSBs
                lastvalue = Tb_RFSettings_UaAddr.Text;
                }
            }
            catch (Exception except)
            {
                // A failed parse writes nothing and puts back the text saved on focus entry; the
                // restored text is not sent again.
                DialogResult err = MessageBox.Show("Only number (> 0)", "Only number (> 0)", MessageBoxButtons.OK);
                Tb_RFSettings_UaAddr.Text = lastvalue;
            }

        }

        /// <summary>
        /// Return triggers the same parse and write as leaving the box; unlike the check box
        /// handlers, these paths do not look at allowwrite.
        /// </summary>
        private void Tb_RFSettings_UaAddr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Tb_RFSettings_UaAddr_Set();
            }
        }

        private void Tb_RFSettings_UaAddr_Leave(object sender, EventArgs e)
        {
            Tb_RFSettings_UaAddr_Set();
        }

        private void Tb_RFSettings_W1Addr_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_RFSettings_W1Addr.Text;
        }
        /// <summary>
        /// Same parse and split as Tb_RFSettings_UaAddr_Set, into registers 168 (low word) and 169
        /// (high word) + FA_MB_OFFSET.
        /// </summary>
        private void Tb_RFSettings_W1Addr_Set()
        {
            try
            {
                lock (this)
                {
                UInt32 inttmp = Convert.ToUInt32(Convert.ToDouble(Tb_RFSettings_W1Addr.Text));
                SetMaskValue(0xFFFF, (long)(inttmp & 0xFFFF), 168 + FA_MB_OFFSET);   // LSBs                             
                SetMaskValue(0xFFFF, (long)(inttmp >> 16), 169 + FA_MB_OFFSET); // MSBs
                lastvalue = Tb_RFSettings_W1Addr.Text;
                }
            }
            catch (Exception except)
            {
                DialogResult err = MessageBox.Show("Only number (> 0)", "Only number (> 0)", MessageBoxButtons.OK);
                Tb_RFSettings_W1Addr.Text = lastvalue;
            }

        }

        private void Tb_RFSettings_W1Addr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Tb_RFSettings_W1Addr_Set();
            }
        }

        private void Tb_RFSettings_W1Addr_Leave(object sender, EventArgs e)
        {
            Tb_RFSettings_W1Addr_Set();
        }

        private void Tb_RFSettings_W2Addr_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_RFSettings_W2Addr.Text;
        }
        /// <summary>
        /// Same parse and split as Tb_RFSettings_UaAddr_Set, into registers 172 (low word) and 173
        /// (high word) + FA_MB_OFFSET.
        /// </summary>
        private void Tb_RFSettings_W2Addr_Set()
        {
            try
            {
                lock (this)
                {
                UInt32 inttmp = Convert.ToUInt32(Convert.ToDouble(Tb_RFSettings_W2Addr.Text));
                SetMaskValue(0xFFFF, (long)(inttmp & 0xFFFF), 172 + FA_MB_OFFSET);   // LSBs                             
                SetMaskValue(0xFFFF, (long)(inttmp >> 16), 173 + FA_MB_OFFSET); // MSBs
                lastvalue = Tb_RFSettings_W2Addr.Text;
                }
            }
            catch (Exception except)
            {
                DialogResult err = MessageBox.Show("Only number (> 0)", "Only number (> 0)", MessageBoxButtons.OK);
                Tb_RFSettings_W2Addr.Text = lastvalue;
            }

        }

        private void Tb_RFSettings_W2Addr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Tb_RFSettings_W2Addr_Set();
            }
        }

        private void Tb_RFSettings_W2Addr_Leave(object sender, EventArgs e)
        {
            Tb_RFSettings_W2Addr_Set();
        }

        private void Tb_RFSettings_W3Addr_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_RFSettings_W3Addr.Text;
        }
        /// <summary>
        /// Same parse and split as Tb_RFSettings_UaAddr_Set, into registers 176 (low word) and 177
        /// (high word) + FA_MB_OFFSET.
        /// </summary>
        private void Tb_RFSettings_W3Addr_Set()
        {
            try
            {
                lock (this)
                {
                UInt32 inttmp = Convert.ToUInt32(Convert.ToDouble(Tb_RFSettings_W3Addr.Text));
                SetMaskValue(0xFFFF, (long)(inttmp & 0xFFFF), 176 + FA_MB_OFFSET);   // LSBs                             
                SetMaskValue(0xFFFF, (long)(inttmp >> 16), 177 + FA_MB_OFFSET); // MSBs
                lastvalue = Tb_RFSettings_W3Addr.Text;
                }
            }
            catch (Exception except)
            {
                DialogResult err = MessageBox.Show("Only number (> 0)", "Only number (> 0)", MessageBoxButtons.OK);
                Tb_RFSettings_W3Addr.Text = lastvalue;
            }

        }

        private void Tb_RFSettings_W3Addr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Tb_RFSettings_W3Addr_Set();
            }
        }

        private void Tb_RFSettings_W3Addr_Leave(object sender, EventArgs e)
        {
            Tb_RFSettings_W3Addr_Set();
        }

        private void Tb_RFSettings_W4Addr_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_RFSettings_W4Addr.Text;
        }
        /// <summary>
        /// Same parse and split, into registers 180 and 181 + FA_MB_OFFSET; the W1 to W4 address
        /// pairs start 4 registers apart (168, 172, 176, 180).
        /// </summary>
        private void Tb_RFSettings_W4Addr_Set()
        {
            try
            {
                lock (this)
                {
                UInt32 inttmp = Convert.ToUInt32(Convert.ToDouble(Tb_RFSettings_W4Addr.Text));
                SetMaskValue(0xFFFF, (long)(inttmp & 0xFFFF), 180 + FA_MB_OFFSET);   // LSBs                             
                SetMaskValue(0xFFFF, (long)(inttmp >> 16), 181 + FA_MB_OFFSET); // MSBs
                lastvalue = Tb_RFSettings_W4Addr.Text;
                }
            }
            catch (Exception except)
            {
                DialogResult err = MessageBox.Show("Only number (> 0)", "Only number (> 0)", MessageBoxButtons.OK);
                Tb_RFSettings_W4Addr.Text = lastvalue;
            }

        }

        private void Tb_RFSettings_W4Addr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Tb_RFSettings_W4Addr_Set();
            }
        }

        private void Tb_RFSettings_W4Addr_Leave(object sender, EventArgs e)
        {
            Tb_RFSettings_W4Addr_Set();
        }

        /// <summary>
        /// Saves the timeout text so a rejected entry can be restored.
        /// </summary>
        private void Tb_RFSettings_LearnTo_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_RFSettings_LearnTO.Text;
        }
        /// <summary>
        /// Writes the number into the high byte of register 147 + FA_MB_OFFSET (mask 0xFF00),
        /// leaving the low byte as it is. Only the low 8 bits are kept, so values above 255 wrap
        /// instead of failing: 300 &amp; 0xFF = 44, written as 0x2C00. Non-numeric text or a number
        /// outside the UInt32 range throws and restores lastvalue.
        /// </summary>
        private void Tb_RFSettings_LearnTo_Set()
        {
            try
            {
                lock (this)
                {
                UInt32 inttmp = Convert.ToUInt32(Convert.ToDouble(Tb_RFSettings_LearnTO.Text));
                SetMaskValue(0xFF00, (long)((inttmp & 0xFF) << 8), 147 + FA_MB_OFFSET);
                lastvalue = Tb_RFSettings_LearnTO.Text;
                }
            }
            catch (Exception except)
            {
                DialogResult err = MessageBox.Show("Only number (0..255)", "Only number (0..255)", MessageBoxButtons.OK);
                Tb_RFSettings_LearnTO.Text = lastvalue;
            }

        }

        private void Tb_RFSettings_LearnTo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Tb_RFSettings_LearnTo_Set();
            }
        }

        private void Tb_RFSettings_LearnTo_Leave(object sender, EventArgs e)
        {
            Tb_RFSettings_LearnTo_Set();
        }
        /// <summary>
        /// Bit 0 of register 25 + FA_MB_OFFSET is 0 for Hotel and 1 otherwise. Unlike the mode-set
        /// radios this handler writes on both check and uncheck, and it also enables groupBox9 for
        /// Hotel and groupBox10 otherwise, keeping one of the two usable. The group boxes switch
        /// only while allowwrite is true, since the toggle sits inside the guard.
        /// </summary>
        private void Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_PresenceMode_Hotel.Checked)
                {
                    SetMaskValue(0x0001, 0x0000, 25 + FA_MB_OFFSET); 

                    groupBox9.Enabled = true;
                    groupBox10.Enabled = false;
                }
                else
                {
                    SetMaskValue(0x0001, 0x0001, 25 + FA_MB_OFFSET); 

                    groupBox10.Enabled = true;
                    groupBox9.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Register 25 + FA_MB_OFFSET is a bit field of controller options: bit 0 presence mode,
        /// bit 1 absolute temperature correction (0x0002), bit 2 stop fan while heating, bit 3 stop
        /// fan while cooling, bits 4 and 5 fan stage count, bit 6 valve exercise, bit 7 valve
        /// polarity. Each handler writes only its own mask.
        /// </summary>
        private void Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_TempCorr_Absolute.Checked)
                {
                    SetMaskValue(0x0002, 0x0002, 25 + FA_MB_OFFSET); 
                }
                else
                {
                    SetMaskValue(0x0002, 0, 25 + FA_MB_OFFSET); 
                }
            }               
        }

        private void Rb_ControllerSettings_StopFanWhenHeating_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked)
                {
                    SetMaskValue(0x0004, 0x0004, 25 + FA_MB_OFFSET); 
                }
                else
                {
                    SetMaskValue(0x0004, 0, 25 + FA_MB_OFFSET); 
                }
            }            
        }

        private void Rb_ControllerSettings_StopFanWhenCooling_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked)
                {
                    SetMaskValue(0x0008, 0x0008, 25 + FA_MB_OFFSET); 
                }
                else
                {
                    SetMaskValue(0x0008, 0, 25 + FA_MB_OFFSET); 
                }
            }            
        }

        /// <summary>
        /// The fan stage count is a two-bit field (mask 0x0030) coded in reverse: 1 stage writes
        /// 0x0020, 2 stages 0x0010, 3 stages 0x0000, so these three radios never set both bits.
        /// </summary>
        private void Rb_ControllerSettings_NumberFanStage_1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_NumberFanStage_1.Checked)
                {
                    SetMaskValue(0x0030, 0x0020, 25 + FA_MB_OFFSET); 
                }
            }
        }

        private void Rb_ControllerSettings_NumberFanStage_2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_NumberFanStage_2.Checked)
                {
                    SetMaskValue(0x0030, 0x0010, 25 + FA_MB_OFFSET); 
                }
            }
        }

        private void Rb_ControllerSettings_NumberFanStage_3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_NumberFanStage_3.Checked)
                {
                    SetMaskValue(0x0030, 0x0000, 25 + FA_MB_OFFSET); 
                }
            }
                   
        }

        /// <summary>
        /// Bit 6 (0x0040) is set when On becomes checked and cleared when it becomes unchecked, so
        /// every change of this button writes the bit.
        /// </summary>
        private void Rb_ControllerSettings_ValveExercise_On_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ValveExercise_On.Checked)
                {
                    SetMaskValue(0x0040, 0x0040, 25 + FA_MB_OFFSET); 
                }
                else
                {
                    SetMaskValue(0x0040, 0x0000, 25 + FA_MB_OFFSET); 
                }
            }            
        }

        private void Rb_ControllerSettings_ValvePolarity_NO_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ValvePolarity_NO.Checked)
                {
                    SetMaskValue(0x0080, 0x0080, 25 + FA_MB_OFFSET); 
                }
                else
                {
                    SetMaskValue(0x0080, 0x0000, 25 + FA_MB_OFFSET); 
                }
            }           
        }

        /// <summary>
        /// Register 28 + FA_MB_OFFSET low bits: 0x0001 auto reset fan, 0x0002 slave, 0x0004 DI2
        /// alarm function, 0x0008 reset temperature correction; its high byte holds the FA transmit
        /// power code.
        /// </summary>
        private void Rb_ControllerSettings_AutoResetFan_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_AutoResetFan_Enable.Checked)
                {
                    SetMaskValue(0x0001, 0x0001, 28 + FA_MB_OFFSET); 
                }
                else
                {
                    SetMaskValue(0x0001, 0x0000, 28 + FA_MB_OFFSET); 
                }
            }            
        }

        /// <summary>
        /// Enabling slave mode sets the slave count text to "0" and disables that box; disabling
        /// only re-enables it and leaves the text as it was.
        /// </summary>
        private void Rb_ControllerSettings_Slave_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_Slave_Enable.Checked)
                {
                    // The mask 0xFF02 with value 0x0002 sets bit 1 and also writes zero into the
                    // whole high byte of the register, which is the code Cb_FASettings_Power uses
                    // for +20 dBm; the disable branch uses mask 0x0002 alone and leaves the high
                    // byte untouched.
                    SetMaskValue(0xFF02, 0x0002, 28 + FA_MB_OFFSET); 
                    Tb_ControllerSettings_NumberOfSlave.Text = "0";
                    Tb_ControllerSettings_NumberOfSlave.Enabled = false;
                }
                else
                {
                    SetMaskValue(0x0002, 0x0000, 28 + FA_MB_OFFSET); 
                    Tb_ControllerSettings_NumberOfSlave.Enabled = true;
                }
            }           
        }

        /// <summary>
        /// Register 40 + FA_MB_OFFSET carries one ShowMode bit per check box: Temp 0x0001, OutTemp
        /// 0x0002, Time 0x0004, Rh 0x0010; bit 3 (0x0008) is not touched by any handler here.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Temp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_Temp.Checked)
                {
                    SetMaskValue(0x0001, 0x0001, 40 + FA_MB_OFFSET); 
                }
                else
                {
                    SetMaskValue(0x0001, 0x0000, 40 + FA_MB_OFFSET); 
                }
            }
            
        }

        private void Chb_ControllerSettings_ShowMode_OutTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_OutTemp.Checked)
                {
                    SetMaskValue(0x0002, 0x0002, 40 + FA_MB_OFFSET); 
                }
                else
                {
                    SetMaskValue(0x0002, 0x0000, 40 + FA_MB_OFFSET); 
                }
            }           
        }

        private void Chb_ControllerSettings_ShowMode_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_Time.Checked)
                {
                    SetMaskValue(0x0004, 0x0004, 40 + FA_MB_OFFSET); 
                }
                else
                {
                    SetMaskValue(0x0004, 0x0000, 40 + FA_MB_OFFSET); 
                }
            }           
        }

        private void Chb_ControllerSettings_ShowMode_Rh_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_Rh.Checked)
                {
                    SetMaskValue(0x0010, 0x0010, 40 + FA_MB_OFFSET); 
                }
                else
                {
                    SetMaskValue(0x0010, 0x0000, 40 + FA_MB_OFFSET); 
                }
            }            
        }

        /// <summary>
        /// Bit 2 (0x0004) of register 28 + FA_MB_OFFSET follows the Enable radio in both
        /// directions, like the other two-state options in this file.
        /// </summary>
        private void Rb_ControllerSettings_DI2AlarmFunction_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked)
                {
                    SetMaskValue(0x0004, 0x0004, 28 + FA_MB_OFFSET); 
                }
                else
                {
                    SetMaskValue(0x0004, 0x0000, 28 + FA_MB_OFFSET); 
                }
            }            
            
        }

        /// <summary>
        /// Bit 3 (0x0008) of register 28 + FA_MB_OFFSET is set when Enable is checked and cleared
        /// on uncheck; its mask keeps the power byte and the other flags in the same word intact.
        /// </summary>
        private void Rb_ControllerSettings_ResetTempCorrection_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ResetTempCorrection_Enable.Checked)
                {
                    SetMaskValue(0x0008, 0x0008, 28 + FA_MB_OFFSET); 
                }
                else
                {
                    SetMaskValue(0x0008, 0x0000, 28 + FA_MB_OFFSET); 
                }
            }
            
        }
    }
}
