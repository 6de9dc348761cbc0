/*
 * Reads controller registers over Modbus and shows their values on the settings tabs: serial and
 * RF settings, allowed and current presence modes, editable operations, the presence-mode group
 * boxes, and digital input settings. Every block follows the same order. It registers a window
 * with CreateAndRegisterVariables100(start, count), or a single register with
 * CreateAndRegisterVariables, calls mDriver.UpdateItem(mStatusItem), and then reads m100Variables
 * or mStatus. Indices always refer to the window registered most recently, so moving a block, or
 * reading before its registration, makes a read land on a different register. Packed registers are
 * split into low and high bytes, and some bytes are sign-extended.
 */
using System;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
    partial class FormFA010_fw_0104
    {
        /// <summary>
        /// Fills the serial and RF tabs from registers 4, 152, 160, 52, 147, 168 and 184, plus
        /// whatever readrffrequencepwr reads. The baud rate comes from CbBaudrate on this form, not
        /// from the device.
        /// </summary>
        private void serialport()
        {
            CreateAndRegisterVariables100(4, 1);
            mDriver.UpdateItem(mStatusItem);
            Cb_SerialPortSettings_Baudrate.Text = CbBaudrate.Text;
            // parity and stop
            RuntimeValueAttributes attributes;
            Int64 value = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out attributes);

            // The parity checks run in sequence, so a later match overwrites an earlier one. For
            // 0x11 the text is set to Even and then Mark, and ends as Mark. If only a bit such as
            // 0x04 is set, no check matches and the parity text keeps its previous value.
            if ((value & 0x01) > 0)
            {
                Cb_SerialPortSettings_Parity.Text = "Even";
            }
            if ((value & 0x10) > 0)
            {
                Cb_SerialPortSettings_Parity.Text  = "Mark";
            }
            // The mask 0xfd ignores only bit 0x02, the stop-bit flag. So 0x02 still yields None
            // parity together with Two stop bits.
            if ((value & 0xfd) == 0)
            {
                Cb_SerialPortSettings_Parity.Text = "None";
            }
            if ((value & 0x02) > 0)
            {
                Cb_SerialPortSettings_StopBits.Text = "Two";
            }
            // The two stop-bit checks are complementary, so exactly one of them sets the text.
            if ((value & 0x02) == 0)
            {
                Cb_SerialPortSettings_StopBits.Text = "One";
            }


            readrffrequencepwr();

            
            // Eight registers, each giving two characters with the low byte first, make a
            // 16-character key. A register holding 0x4241 appends char 0x41 and then char 0x42.
            // Zero bytes are appended as '\0' characters, not trimmed.
            CreateAndRegisterVariables100(152 + FA_MB_OFFSET, 8);
            mDriver.UpdateItem(mStatusItem);

            // Cleared first, because the lines below only append, and a second call would
            // otherwise double the key.
            Tb_RFSettings_Key.Text = "";

            value = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out attributes);
            Tb_RFSettings_Key.Text += ((char)((value & 0xff)  )).ToString();
            Tb_RFSettings_Key.Text += ((char)((value & 0xff00)>> 8)).ToString();
            value = ((CommunicationVariable)m100Variables[1]).GetInt64(0, out attributes);
            Tb_RFSettings_Key.Text += ((char)((value & 0xff)  )).ToString();
            Tb_RFSettings_Key.Text += ((char)((value & 0xff00)>> 8)).ToString();
            value = ((CommunicationVariable)m100Variables[2]).GetInt64(0, out attributes);
            Tb_RFSettings_Key.Text += ((char)((value & 0xff)  )).ToString();
            Tb_RFSettings_Key.Text += ((char)((value & 0xff00)>> 8)).ToString();
            value = ((CommunicationVariable)m100Variables[3]).GetInt64(0, out attributes);
            Tb_RFSettings_Key.Text += ((char)((value & 0xff)  )).ToString();
            Tb_RFSettings_Key.Text += ((char)((value & 0xff00)>> 8)).ToString();
            value = ((CommunicationVariable)m100Variables[4]).GetInt64(0, out attributes);
            Tb_RFSettings_Key.Text += ((char)((value & 0xff)  )).ToString();
            Tb_RFSettings_Key.Text += ((char)((value & 0xff00)>> 8)).ToString();
            value = ((CommunicationVariable)m100Variables[5]).GetInt64(0, out attributes);
            Tb_RFSettings_Key.Text += ((char)((value & 0xff)  )).ToString();
            Tb_RFSettings_Key.Text += ((char)((value & 0xff00)>> 8)).ToString();
            value = ((CommunicationVariable)m100Variables[6]).GetInt64(0, out attributes);
            Tb_RFSettings_Key.Text += ((char)((value & 0xff)  )).ToString();
            Tb_RFSettings_Key.Text += ((char)((value & 0xff00)>> 8)).ToString();
            value = ((CommunicationVariable)m100Variables[7]).GetInt64(0, out attributes);
            Tb_RFSettings_Key.Text += ((char)((value & 0xff)  )).ToString();
            Tb_RFSettings_Key.Text += ((char)((value & 0xff00)>> 8)).ToString();


            // The same eight-register layout is shown as 16 hex bytes, low byte first, each
            // followed by a space, so the text ends with a space. For 0x1A2B the loop appends "2B
            // 1A ".
            CreateAndRegisterVariables100(160 + FA_MB_OFFSET, 8);
            mDriver.UpdateItem(mStatusItem);

            Tb_RFSettings_WmbusKey.Text = "";

            for (int i = 0; i < 8; i++)
            {
                value = ((CommunicationVariable)m100Variables[i]).GetInt64(0, out attributes);
                Tb_RFSettings_WmbusKey.Text += string.Format("{0,0:X2} ", (value & 0xff));
                // The high byte is taken by shifting without a mask, so any bits above 16 would
                // also appear in this field.
                Tb_RFSettings_WmbusKey.Text += string.Format("{0,0:X2} ", (value >> 8));
            }


            // One register carries two byte-sized values. For 0x0C24, the low byte 36 divided by
            // 10 shows 3.6, and the high byte 12 times 10 shows 120.
            CreateAndRegisterVariables100(52 + FA_MB_OFFSET, 1);
            mDriver.UpdateItem(mStatusItem);

            value = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out attributes);
            double rpt = System.Convert.ToDouble((value & 0xff) ) / 10.0;
            Tb_RFSettings_UaBatteryVoltage.Text = string.Format("{0,0:F1}", rpt); 
            rpt = System.Convert.ToDouble((value & 0xff00) >> 8)* 10.0;
            Tb_RFSettings_UaBattery.Text = string.Format("{0,0:F0}", rpt); 



            // Window of four registers at 147: index 0 holds BkRssi and LearnTO, indices 1 and 2
            // hold the UaAddr words, and index 3 holds the two UA RSSI bytes.
            CreateAndRegisterVariables100(147 + FA_MB_OFFSET, 4);
            mDriver.UpdateItem(mStatusItem);

            value = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out attributes);
            int i_value = System.Convert.ToInt32((value & 0xff));
            // Low byte read as a signed two's-complement value: 0xC4 (196) becomes 196 - 256 =
            // -60. Values up to 127 are left positive.
            if (i_value > 127)
            {
                i_value = i_value - 256;
            }
            Tb_RFSettings_BkRssi.Text = string.Format("{0,0:D}", i_value);

            // The high byte is shown unsigned, with no sign correction.
            int i2_value = System.Convert.ToInt32((value & 0xff00)>>8);
            Tb_RFSettings_LearnTO.Text = string.Format("{0,0:D}", i2_value);

            value = ((CommunicationVariable)m100Variables[1]).GetInt64(0, out attributes);
            // The 32-bit address is put together low word first. Index 1 = 0x5678 and index 2 =
            // 0x1234 give 0x12345678, shown in decimal and in hex.
            ulong ui64_value = unchecked((ulong)value);

            value = ((CommunicationVariable)m100Variables[2]).GetInt64(0, out attributes);
            ui64_value = ui64_value | unchecked((ulong)(value << 16));

            Tb_RFSettings_UaAddr.Text = string.Format("{0,0:D}", ui64_value);
            Tb_RFSettings_UaAddrHex.Text = string.Format("0x{0,0:X}", ui64_value);


            value = ((CommunicationVariable)m100Variables[3]).GetInt64(0, out attributes);
            Int64 i64_value = System.Convert.ToInt64((value & 0xff));
            if (i64_value > 127)
            {
                i64_value = i64_value - 256;
            }
            Tb_RFSettings_UaRssi.Text = string.Format("{0,0:D}", System.Convert.ToInt32(i64_value));

            // Both bytes of this register are sign-corrected separately. The low byte goes to
            // UaRssi and the high byte to UaRssiRx.
            Int64 rssi = System.Convert.ToInt64((value & 0xff00) >> 8);
            if (rssi > 127)
            {
                rssi = rssi - 256;
            }
            Tb_RFSettings_UaRssiRx.Text = string.Format("{0,0:D}", System.Convert.ToInt32(rssi));



            // Sixteen registers from 168 hold four address pairs at a stride of four (indices 0/1,
            // 4/5, 8/9, 12/13). Each pair is joined low word first, as for UaAddr. Indices 2, 3,
            // 6, 7, 10, 11, 14 and 15 are read but not used here.
            CreateAndRegisterVariables100(168 + FA_MB_OFFSET, 16);
            mDriver.UpdateItem(mStatusItem);

            value = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out attributes);
            ui64_value = unchecked((ulong)value);

            value = ((CommunicationVariable)m100Variables[1]).GetInt64(0, out attributes);
            ui64_value = ui64_value | unchecked((ulong)(value << 16));

            Tb_RFSettings_W1Addr.Text = string.Format("{0,0:D}", ui64_value);
            Tb_RFSettings_W1AddrHex.Text = string.Format("0x{0,0:X}", ui64_value);



            value = ((CommunicationVariable)m100Variables[4]).GetInt64(0, out attributes);
            ui64_value = unchecked((ulong)value);

            value = ((CommunicationVariable)m100Variables[5]).GetInt64(0, out attributes);
            ui64_value = ui64_value | unchecked((ulong)(value << 16));

            Tb_RFSettings_W2Addr.Text = string.Format("{0,0:D}", ui64_value);
            Tb_RFSettings_W2AddrHex.Text = string.Format("0x{0,0:X}", ui64_value);

            
            value = ((CommunicationVariable)m100Variables[8]).GetInt64(0, out attributes);
            ui64_value = unchecked((ulong)value);

            value = ((CommunicationVariable)m100Variables[9]).GetInt64(0, out attributes);
            ui64_value = ui64_value | unchecked((ulong)(value << 16));

            Tb_RFSettings_W3Addr.Text = string.Format("{0,0:D}", ui64_value);
            Tb_RFSettings_W3AddrHex.Text = string.Format("0x{0,0:X}", ui64_value);



            value = ((CommunicationVariable)m100Variables[12]).GetInt64(0, out attributes);
            ui64_value = unchecked((ulong)value);

            value = ((CommunicationVariable)m100Variables[13]).GetInt64(0, out attributes);
            ui64_value = ui64_value | unchecked((ulong)(value << 16));

            Tb_RFSettings_W4Addr.Text = string.Format("{0,0:D}", ui64_value);
            Tb_RFSettings_W4AddrHex.Text = string.Format("0x{0,0:X}", ui64_value);



            // One register per W1..W4 entry. Only the high byte is used, sign-corrected like the
            // other RSSI values, and the low byte is ignored.
            CreateAndRegisterVariables100(184 + FA_MB_OFFSET, 4);
            mDriver.UpdateItem(mStatusItem);

            value = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out attributes);
            rssi = System.Convert.ToInt64((value & 0xff00) >> 8);
            
            if (rssi > 127)
            {
                rssi = rssi - 256;
            }
            Tb_RFSettings_W1Rssi.Text = string.Format("{0,0:D}", System.Convert.ToInt32(rssi));

            value = ((CommunicationVariable)m100Variables[1]).GetInt64(0, out attributes);
            rssi = System.Convert.ToInt64((value & 0xff00) >> 8);
            if (rssi > 127)
            {
                rssi = rssi - 256;
            }
            Tb_RFSettings_W2Rssi.Text = string.Format("{0,0:D}", System.Convert.ToInt32(rssi));

            value = ((CommunicationVariable)m100Variables[2]).GetInt64(0, out attributes);
            rssi = System.Convert.ToInt64((value & 0xff00) >> 8);
            if (rssi > 127)
            {
                rssi = rssi - 256;
            }
            Tb_RFSettings_W3Rssi.Text = string.Format("{0,0:D}", System.Convert.ToInt32(rssi));

            value = ((CommunicationVariable)m100Variables[3]).GetInt64(0, out attributes);
            rssi = System.Convert.ToInt64((value & 0xff00) >> 8);
            if (rssi > 127)
            {
                rssi = rssi - 256;
            }
            Tb_RFSettings_W4Rssi.Text = string.Format("{0,0:D}", System.Convert.ToInt32(rssi));

        }

        /// <summary>
        /// Register 45 decides which presence-mode radio buttons and their pictures are enabled,
        /// and register 22 decides which are checked. Both use the same bit-to-mode mapping. Each
        /// bit drives a pair of radio buttons: 0x01 drives Day and Comfort, 0x02 Night and
        /// Precomfort, 0x04 Depression and Economy. Bit 0x08 drives Auto alone and 0x10 drives
        /// Party alone.
        /// </summary>
        private void setmodes()
        {
            CreateAndRegisterVariables100(45 + FA_MB_OFFSET, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attributes;
            Int64 value = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out attributes);

            // Bits above 0x10 are not checked and have no effect on the controls.
            if ((value & 0x01) > 0)
            {
                Rb_PresenceMode_SET_Day.Enabled = true;
                pictureBox29.Enabled = true;
                pictureBox28.Enabled = true;
                pictureBox30.Enabled = true;
                Rb_PresenceMode_SET_Comfort.Enabled = true;
                pictureBox4.Enabled = true;
                pictureBox1.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Day.Enabled = false;
                pictureBox29.Enabled = false;
                pictureBox28.Enabled = false;
                pictureBox30.Enabled = false;
                Rb_PresenceMode_SET_Comfort.Enabled = false;
                pictureBox4.Enabled = false;
                pictureBox1.Enabled = false;
            }
            if ((value & 0x02) > 0)
            {
                Rb_PresenceMode_SET_Night.Enabled = true;
                pictureBox27.Enabled = true;
                pictureBox26.Enabled = true;
                pictureBox20.Enabled = true;
                Rb_PresenceMode_SET_Precomfort.Enabled = true;
                pictureBox3.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Night.Enabled = false;
                pictureBox27.Enabled = false;
                pictureBox26.Enabled = false;
                pictureBox20.Enabled = false;
                Rb_PresenceMode_SET_Precomfort.Enabled = false;
                pictureBox3.Enabled = false;
            }
            if ((value & 0x04) > 0)
            {
                Rb_PresenceMode_SET_Depression.Enabled = true;
                pictureBox9.Enabled = true;
                Rb_PresenceMode_SET_Economy.Enabled = true;
                pictureBox2.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Depression.Enabled = false;
                pictureBox9.Enabled = false;
                Rb_PresenceMode_SET_Economy.Enabled = false;
                pictureBox2.Enabled = false;
            }
            if ((value & 0x08) > 0)
            {
                Rb_PresenceMode_SET_Auto.Enabled = true;
                pictureBox8.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Enabled = false;
                pictureBox8.Enabled = false;
            }
            if ((value & 0x10) > 0)
            {
                Rb_PresenceMode_SET_Party.Enabled = true;
                pictureBox7.Enabled = true;
                pictureBox6.Enabled = true;
                pictureBox5.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Party.Enabled = false;
                pictureBox7.Enabled = false;
                pictureBox6.Enabled = false;
                pictureBox5.Enabled = false;
            }



            // Registered after the enabling pass, so the checked state is applied to controls
            // whose Enabled state already matches register 45.
            CreateAndRegisterVariables100(22 + FA_MB_OFFSET, 1);
            mDriver.UpdateItem(mStatusItem);

            value = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out attributes);
 
                if ((value & 0x01) > 0)
                {
                    Rb_PresenceMode_SET_Comfort.Checked = true;
                    Rb_PresenceMode_SET_Day.Checked = true;
                }
                else
                {
                    Rb_PresenceMode_SET_Comfort.Checked = false;
                    Rb_PresenceMode_SET_Day.Checked = false;
                }

                if ((value & 0x02) > 0)
                {
                    Rb_PresenceMode_SET_Precomfort.Checked = true;
                    Rb_PresenceMode_SET_Night.Checked = true;
                }
                else
                {
                    Rb_PresenceMode_SET_Precomfort.Checked = false;
                    Rb_PresenceMode_SET_Night.Checked = false;
                }

                if ((value & 0x04) > 0)
                {
                    Rb_PresenceMode_SET_Economy.Checked = true;
                    Rb_PresenceMode_SET_Depression.Checked = true;
                }
                else
                {        
                    Rb_PresenceMode_SET_Economy.Checked = false;
                    Rb_PresenceMode_SET_Depression.Checked = false;
                }

                if ((value & 0x08) > 0)
                {
                    Rb_PresenceMode_SET_Auto.Checked = true;
                }
                else
                {
                    Rb_PresenceMode_SET_Auto.Checked = false;
                }

                if ((value & 0x10) > 0)
                {
                    Rb_PresenceMode_SET_Party.Checked = true;
                }
                else
                {
                    Rb_PresenceMode_SET_Party.Checked = false;
                }
            
        }

        /// <summary>
        /// Reads the same register 45 as setmodes, but shows it as the allowed-mode checkboxes
        /// instead of enabling radio buttons. It uses the same pairing per bit.
        /// </summary>
        private void allowedmodes()
        {
            CreateAndRegisterVariables100(45 + FA_MB_OFFSET, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attributes;
            Int64 value = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out attributes);

                if ((value & 0x01) > 0)
                {
                    Chb_PresenceMode_Allowed_Comfort.Checked = true;
                    Chb_PresenceMode_Allowed_Day.Checked = true;
                }
                else
                {
                    Chb_PresenceMode_Allowed_Comfort.Checked = false;
                    Chb_PresenceMode_Allowed_Day.Checked = false;
                }

                if ((value & 0x02) > 0)
                {
                    Chb_PresenceMode_Allowed_Night.Checked = true;
                    Chb_PresenceMode_Allowed_Precomfort.Checked = true;
                }
                else
                {
                    Chb_PresenceMode_Allowed_Night.Checked = false;
                    Chb_PresenceMode_Allowed_Precomfort.Checked = false;
                }

                if ((value & 0x04) > 0)
                {
                    Chb_PresenceMode_Allowed_Depression.Checked = true;
                    Chb_PresenceMode_Allowed_Economy.Checked = true;
                }
                else
                {
                    Chb_PresenceMode_Allowed_Depression.Checked = false;
                    Chb_PresenceMode_Allowed_Economy.Checked = false;
                }

                if ((value & 0x08) > 0)
                {
                    Chb_PresenceMode_Allowed_Auto.Checked = true;
                }
                else
                {
                    Chb_PresenceMode_Allowed_Auto.Checked = false;
                }

                if ((value & 0x10) > 0)
                {
                    Chb_PresenceMode_Allowed_Party.Checked = true;
                }
                else
                {
                    Chb_PresenceMode_Allowed_Party.Checked = false;
                }
        }

        /// <summary>
        /// Register 44 is a bitmask with one checkbox per bit, from 0x0001 (TempCorrection) to
        /// 0x0800 (Contrast). Each checkbox is set or cleared explicitly. Bits above 0x0800 are
        /// ignored.
        /// </summary>
        private void allowedoperationsmodes()
        {
            CreateAndRegisterVariables100(44 + FA_MB_OFFSET, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attributes;
            Int64 value = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out attributes);

                if ((value & 0x0001) > 0)
                {
                    Chb_EditModes_TempCorrection.Checked = true;
                }
                else
                {
                    Chb_EditModes_TempCorrection.Checked = false;
                }

                if ((value & 0x0002) > 0)
                {
                    Chb_EditModes_DayTemp.Checked = true;
                }
                else
                {
                    Chb_EditModes_DayTemp.Checked = false;
                }

                if ((value & 0x0004) > 0)
                {
                    Chb_EditModes_NightTemp.Checked = true;
                }
                else
                {
                    Chb_EditModes_NightTemp.Checked = false;
                }

                if ((value & 0x0008) > 0)
                {
                    Chb_EditModes_DepressTemp.Checked = true;
                }
                else
                {
                    Chb_EditModes_DepressTemp.Checked = false;
                }

                if ((value & 0x0010) > 0)
                {
                    Chb_EditModes_CoolingDayTemp.Checked = true;
                }
                else
                {
                    Chb_EditModes_CoolingDayTemp.Checked = false;
                }

                if ((value & 0x0020) > 0)
                {
                    Chb_EditModes_CoolingNightTemp.Checked = true;
                }
                else
                {
                    Chb_EditModes_CoolingNightTemp.Checked = false;
                }

                if ((value & 0x0040) > 0)
                {
                    Chb_EditModes_CoolingDepressTemp.Checked = true;
                }
                else
                {
                    Chb_EditModes_CoolingDepressTemp.Checked = false;
                }

                if ((value & 0x0080) > 0)
                {
                    Chb_EditModes_Time.Checked = true;
                }
                else
                {
                    Chb_EditModes_Time.Checked = false;
                }
                if ((value & 0x0100) > 0)
                {
                    Chb_EditModes_PresenceMode.Checked = true;
                }
                else
                {
                    Chb_EditModes_PresenceMode.Checked = false;
                }

                if ((value & 0x0200) > 0)
                {
                    Chb_EditModes_FanMode.Checked = true;
                }
                else
                {
                    Chb_EditModes_FanMode.Checked = false;
                }

                if ((value & 0x0400) > 0)
                {
                    Chb_EditModes_TimeProgram.Checked = true;
                }
                else
                {
                    Chb_EditModes_TimeProgram.Checked = false;
                }

                if ((value & 0x0800) > 0)
                {
                    Chb_EditModes_Contrast.Checked = true;
                }
                else
                {
                    Chb_EditModes_Contrast.Checked = false;
                }
        }

        /// <summary>
        /// Enables one group box of each pair from bit 0x01 of register 25. When the bit is set,
        /// groupBox10 and groupBox13 are enabled and 9 and 12 are disabled. When it is clear, the
        /// reverse applies. So exactly one box of each pair is enabled.
        /// </summary>
        private void presencemode()
        {
            // allowwrite is cleared while the controls change and then restored to its saved value
            // rather than set to true. A caller that had writes turned off keeps them off.
            bool previousAllowWrite = allowwrite;
            allowwrite = false;

            CreateAndRegisterVariables100(25 + FA_MB_OFFSET, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attributes;
            Int64 value = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out attributes);

                if ((value & 0x01) > 0)
                {
                    groupBox10.Enabled = true;
                    groupBox9.Enabled = false;
                    groupBox13.Enabled = true;
                    groupBox12.Enabled = false;
                }
                else
                {
                    groupBox9.Enabled = true;
                    groupBox10.Enabled = false;
                    groupBox12.Enabled = true;
                    groupBox13.Enabled = false;
                }

            allowwrite = previousAllowWrite;

        }
        /// <summary>
        /// Register 25 is read again, this time for bits 8 to 11. The value 0x0500 gives DI1
        /// regulation enabled and normally open, and DI2 regulation disabled and normally closed.
        /// </summary>
        private void inputss()
        {
            CreateAndRegisterVariables100(25 + FA_MB_OFFSET, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attributes;
            Int64 value = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out attributes);

            if ((value & 0x100) > 0)
            {
                Cb_Inputs_DI1_regulation.Text = "Regulation enable";
            }
            else
            {
                Cb_Inputs_DI1_regulation.Text = "Regulation disable";
            }
            if ((value & 0x200) > 0)
            {
                Cb_Inputs_DI2_regulation.Text = "Regulation enable";
            }
            else
            {
                Cb_Inputs_DI2_regulation.Text = "Regulation disable";
            }

            if ((value & 0x400) > 0)
            {
                Cb_Inputs_DI1_NormalState.Text = "Normally open";
            }
            else
            {
                Cb_Inputs_DI1_NormalState.Text = "Normally close";
            }
            if ((value & 0x800) > 0)
            {
                Cb_Inputs_DI2_NormalState.Text = "Normally open";
            }
            else
            {
                Cb_Inputs_DI2_NormalState.Text = "Normally close";
            }

            // Reads one register through mStatus instead of m100Variables. Bits 0x01 and 0x02 give
            // the latch level of DI1 and DI2.
            CreateAndRegisterVariables(37 + FA_MB_OFFSET);
            mDriver.UpdateItem(mStatusItem);

            value = ((CommunicationVariable)mStatus).GetInt64(0, out attributes);

            if ((value & 0x01) == 0)
            {
                Cb_Digital_LatchStateDI1Enabled.Text  = "Log(0)";
            }
            if ((value & 0x01) > 0)
            {
                Cb_Digital_LatchStateDI1Enabled.Text  = "Log(1)";
            }
            if ((value & 0x02) == 0)
            {
                Cb_Digital_LatchStateDI2Enabled.Text  = "Log(0)";
            }
            if ((value & 0x02) > 0)
            {
                Cb_Digital_LatchStateDI2Enabled.Text  = "Log(1)";
            }


            // Register 30 must be read after register 37. When an input's enable bit (0x01 for
            // DI1, 0x02 for DI2) is clear, this block overwrites the latch text with "Disabled"
            // and disables the matching clear button. If the order were reversed, the
            // Log(0)/Log(1) text would replace "Disabled".
            CreateAndRegisterVariables(30 + FA_MB_OFFSET);
            mDriver.UpdateItem(mStatusItem);

            value = ((CommunicationVariable)mStatus).GetInt64(0, out attributes);

            if ((value & 0x01) == 0)
            {   
                Cb_Digital_LatchStateDI1Enabled.Text  = "Disabled";
                Bt_Digital_LatchDI1Clear.Enabled = false;
            }
            else
            {
                // When the bit is set, only the button is enabled, and the Log(0)/Log(1) text from
                // register 37 stays.
                Bt_Digital_LatchDI1Clear.Enabled = true;
            }
            if ((value & 0x02) == 0)
            {   
                Cb_Digital_LatchStateDI2Enabled.Text  = "Disabled";
                Bt_Digital_LatchDI2Clear.Enabled = false;
            }
            else
            {
                Bt_Digital_LatchDI2Clear.Enabled = true;
            }
        }
    }
}
