/*
 * Displays and edits the settings of a device reached through mDriver. It fills a settings tab and
 * the MP1 to MP3 tabs from device variables, and writes a baud code and a station address back
 * into register 3. Each read method follows the same steps: it clears allowwrite, registers a
 * block of variables with CreateAndRegisterVariables100, calls mDriver.UpdateItem, copies values
 * out of m100Variables by index, and then sets allowwrite again. Both write handlers check
 * allowwrite first, so values put into controls during a read are not sent back to the device.
 * Register 3 holds the baud code in its high byte and the address in its low byte, and each half
 * is written with its own masked SetMaskValue call.
 */
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class Form_id_0092_fw_0117 : Form
    {
        /// <summary>
        /// When the baud box loses focus, its text is turned into a one-byte code, and that code is
        /// written into the high byte of register 3.
        /// </summary>
        private void CbBaudrate_Leave(object sender, EventArgs e)
        {
            // allowwrite is false while a read method fills the controls, so a Leave event during
            // loading sends nothing to the device.
            if (allowwrite == true)
            {
                // Each supported rate gets its own code, from 0x0A for 1200 up to 0x11 for 115200,
                // rising by one per rate step; for example, "9600" gives 0x0D. The text must match
                // exactly, so "9600 " with a trailing space matches no branch.
                if (CbBaudrate.Text == "1200")
                {
                    br = Convert.ToByte(0x0A);

                }
                if (CbBaudrate.Text == "2400")
                {
                    br = Convert.ToByte(0x0B);

                }
                if (CbBaudrate.Text == "4800")
                {
                    br = Convert.ToByte(0x0C);

                }
                if (CbBaudrate.Text == "9600")
                {
                    br = Convert.ToByte(0x0D);

                }
                if (CbBaudrate.Text == "19200")
                {
                    br = Convert.ToByte(0x0E);
                }
                if (CbBaudrate.Text == "38400")
                {
                    br = Convert.ToByte(0x0F);
                }
                if (CbBaudrate.Text == "57600")
                {
                    br = Convert.ToByte(0x10);
                }
                if (CbBaudrate.Text == "115200")
                {
                    br = Convert.ToByte(0x11);
                }

                // If the text matched none of the eight rates, br keeps whatever value it held
                // before and that value is written. The shift puts the code into the high byte:
                // 0x0D becomes 0x0D00.
                ushort usbr = Convert.ToUInt16((br << 8));

                // The 0xFF00 mask limits the write to the high byte of register 3, so the station
                // address in the low byte is kept.
                SetMaskValue(0xFF00, usbr, 3);

                // After the write, the box is set back to the default window background color.
                CbBaudrate.BackColor = SystemColors.Window;
            }
        }
        /// <summary>
        /// Checks the address box against the range 1 to 255 and writes it into the low byte of
        /// register 3; an out-of-range entry is replaced by the last accepted value.
        /// </summary>
        private void CbNewAddress_TextChanged(object sender, EventArgs e)
        {
            // Typed text is written when the box is left, so no prefix of an address reaches the
            // module on the way; while a read fills the box, allowwrite is false.
            if (!allowwrite || CbNewAddress.Focused) return;
            // Text that is not a number, or that lies outside the Int16 range, makes
            // Convert.ToInt16 throw. The empty catch below takes that exception, so nothing is
            // written and lastvalue stays as it was.
            try
            {
                // The two tests can never both be true, so the XOR acts as an OR: "0" or "300" is
                // rejected, while "1" to "255" passes.
                if (Convert.ToInt16(CbNewAddress.Text) > 255 ^ (Convert.ToInt16(CbNewAddress.Text) < 1 )) 
                {
                    // Putting lastvalue back into the box undoes the rejected entry and leaves the
                    // module's address untouched.
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    // The value is already known to be between 1 and 255, so the cast keeps it as
                    // it is; for example, "42" becomes 0x002A.
                    ushort uscb = (ushort)Convert.ToInt16(CbNewAddress.Text);
                    // The 0xFF mask writes only the low byte of register 3, so the baud code in
                    // the high byte is kept.
                    SetMaskValue(0xFF, uscb, 3);
                    // Only an address that was written is kept as lastvalue, and it is what the
                    // box falls back to on the next rejected entry.
                    lastvalue = CbNewAddress.Text;
                }

            }
            catch (Exception)
            {
 
            }
           
        }

        //*****************************************************
        private void readtabsettings()
        {
            // allowwrite is cleared before any control is filled, so handlers that check it do not
            // write the loaded values back to the device.
            allowwrite = false;
            // The reads below use m100Variables indices 0 to 2, so they depend on the block
            // registered by this call.
            CreateAndRegisterVariables100(19, 3);
            // The values are read only after mDriver.UpdateItem, so this call must come between
            // registering the variables and reading them.
            mDriver.UpdateItem(mStatusItem);
            // In this mask, bit n stands for station MP(n+1). For example, 0x05 checks MP1 and MP3
            // and clears the other six boxes.
            longvalue = m100Variables[0].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);     // MP8...MP1 station control disable/enable
            if ((longvalue & (Convert.ToInt64(0x01))) == 0)                                                                             //MP1.enable - (binary2,value "1")
            {
                ChBSettingsActivedeviceMP1.Checked = false;
            }
            else
            {
                ChBSettingsActivedeviceMP1.Checked = true;
            }
            if ((longvalue & (Convert.ToInt64(0x02))) == 0)                                                                             //MP2.enable - (binary3,value "1")
            {
                ChBSettingsActivedeviceMP2.Checked = false;
            }
            else
            {
                ChBSettingsActivedeviceMP2.Checked = true;
            }
            if ((longvalue & (Convert.ToInt64(0x04))) == 0)                                                                             //MP3.enable - (binary4,value "1")
            {
                ChBSettingsActivedeviceMP3.Checked = false;
            }
            else
            {
                ChBSettingsActivedeviceMP3.Checked = true;
            }
            if ((longvalue & (Convert.ToInt64(0x08))) == 0)                                                                             //MP4.enable - (binary5,value "1")
            {
                ChBSettingsActivedeviceMP4.Checked = false;
            }
            else
            {
                ChBSettingsActivedeviceMP4.Checked = true;
            }
            if ((longvalue & (Convert.ToInt64(0x10))) == 0)                                                                             //MP5.enable - (binary6,value "1")
            {
                ChBSettingsActivedeviceMP5.Checked = false;
            }
            else
            {
                ChBSettingsActivedeviceMP5.Checked = true;
            }
            if ((longvalue & (Convert.ToInt64(0x20))) == 0)                                                                             //MP6.enable - (binary7,value "1")
            {
                ChBSettingsActivedeviceMP6.Checked = false;
            }
            else
            {
                ChBSettingsActivedeviceMP6.Checked = true;
            }
            if ((longvalue & (Convert.ToInt64(0x40))) == 0)                                                                             //MP7.enable - (binary8,value "1")
            {
                ChBSettingsActivedeviceMP7.Checked = false;
            }
            else
            {
                ChBSettingsActivedeviceMP7.Checked = true;
            }
            if ((longvalue & (Convert.ToInt64(0x80))) == 0)                                                                             //MP8.enable - (binary9,value "1")
            {
                ChBSettingsActivedeviceMP8.Checked = false;
            }
            else
            {
                ChBSettingsActivedeviceMP8.Checked = true;
            }

            // Only the low four bits are used as the list index, so 0x23 selects entry 3 and any
            // higher bits are dropped.
            longvalue = m100Variables[1].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);               //MBUS.Retries
            CbSettingsRetries.SelectedIndex = Convert.ToUInt16(longvalue & (Convert.ToInt64(0x0F)));



            // The mode uses the same low-nibble rule as the retries, and the result becomes the
            // selected index of the complex-mode box.
            longvalue = m100Variables[2].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);               //MP8...MP1 mode
            CbSettingsComplexMode.SelectedIndex = Convert.ToUInt16(longvalue & (Convert.ToInt64(0x0F)));
            // allowwrite is set again only after every control has been filled, so changes the
            // user makes from now on are written.
            allowwrite = true;

        }

        //*****************************************************
        private void readMP1()
        {
            // MP1's block starts at 1001, and the variables are registered from 1000. MP2 and MP3
            // use 1021 and 1041, so each station's block starts 20 above the previous one.
            int repeataddress = 1001;
            allowwrite = false;
            // The same variable that readtabsettings reads first is registered here, alone, so the
            // enable bit can be taken from it.
            CreateAndRegisterVariables100(19, 1);   //Read first variable - 1
            mDriver.UpdateItem(mStatusItem);

            // The enable bit must be read before the next CreateAndRegisterVariables100 call,
            // because after that call index 0 stands for the first variable of the station block.
            longvalue = m100Variables[0].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            if ((longvalue & (Convert.ToInt64(0x01))) == 0)                                                                             //MP1.enable - (binary2,value "1")
            {
                ChBMP1ActivedeviceMP1.Checked = false;
            }
            else
            {
                ChBMP1ActivedeviceMP1.Checked = true;
            }

            // This registers the station block, and indices 0 to 16 are read from it below.
            CreateAndRegisterVariables100(repeataddress - 1, 19);    //Read other variable
            mDriver.UpdateItem(mStatusItem);

            // The setpoint is stored in hundredths and shown with two decimals: 2350 is shown as
            // "23.50".
            longvalue = m100Variables[0].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            TbMP1Setpoint.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);


            longvalue = m100Variables[1].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            // The low byte becomes the selected index of the list, so a raw 0x0102 selects entry
            // 2.
            CbMP1OverrideControl.SelectedIndex = Convert.ToInt16(longvalue & (Convert.ToInt64(0xFF)));

            longvalue = m100Variables[2].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            CbMP1ServiceCommand.SelectedIndex = Convert.ToInt16(longvalue & (Convert.ToInt64(0xFF)));

            longvalue = m100Variables[3].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            // Position and relative flow use the same hundredths scale with a percent sign: 4575
            // is shown as "45.75%".
            TbMP1ActualPosition.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100) + "%";


            longvalue = m100Variables[4].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            TbMP1RelativeFlow.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100) + "%";

            longvalue = m100Variables[5].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            // The error word is shown as a binary string padded on the left to 16 digits; a value
            // that needs more than 16 binary digits is shown in full, not cut. For example, 0x2040
            // is shown as "0010000001000000", and the checks below then show the labels for bit 13
            // and bit 6.
            LbMP1ErrorValue.Text = Convert.ToString(longvalue, 2).PadLeft(16, '0');

            // Only bits 13, 12, 11, 9, 8, 7 and 6 have labels. A set bit in any other position
            // appears only in the binary string above.
            if ((longvalue & (Convert.ToInt64(0x2000))) == 0)                                                                             //MP1.MP1IsInLowerSafetyPositionError
            {
                LbMP1ErrorBit13.Hide();
            }
            else
            {
                LbMP1ErrorBit13.Show();
            }
            if ((longvalue & (Convert.ToInt64(0x1000))) == 0)                                                                             //MP1.MP1HereIsToLowFlowError
            {
                LbMP1ErrorBit12.Hide();
            }
            else
            {
                LbMP1ErrorBit12.Show();
            }
            if ((longvalue & (Convert.ToInt64(0x800))) == 0)                                                                             //MP1.MP1SensorIsInErrorError
            {
                LbMP1ErrorBit11.Hide();
            }
            else
            {
                LbMP1ErrorBit11.Show();
            }
            if ((longvalue & (Convert.ToInt64(0x200))) == 0)                                                                             //MP1.MP1IsInUpperSafetyPositionError
            {
                LbMP1ErrorBit9.Hide();
            }
            else
            {
                LbMP1ErrorBit9.Show();
            }
            if ((longvalue & (Convert.ToInt64(0x100))) == 0)                                                                             //MP1.MP1MotorOverloadedError
            {
                LbMP1ErrorBit8.Hide();
            }
            else
            {
                LbMP1ErrorBit8.Show();
            }
            if ((longvalue & (Convert.ToInt64(0x80))) == 0)                                                                             //MP1.MP1IsInMaxPositionError
            {
                LbMP1ErrorBit7.Hide();
            }
            else
            {
                LbMP1ErrorBit7.Show();
            }
            if ((longvalue & (Convert.ToInt64(0x40))) == 0)                                                                             //MP1.MP1IsInMinPositionError
            {
                LbMP1ErrorBit6.Hide();
            }
            else
            {
                LbMP1ErrorBit6.Show();
            }

            // The sensor type takes the low byte as the selected index, in the same way as the
            // override and service lists.
            longvalue = m100Variables[6].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            CbMP1SensorType.SelectedIndex = Convert.ToInt16(longvalue & (Convert.ToInt64(0xFF))); 

            longvalue = m100Variables[7].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);   
            // The actual value is shown as the raw integer, with no scaling.
            TbMP1OActualValue.Text = longvalue.ToString();


            // Indices 8 to 10 of the block are not read. Reading moves straight on to index 11.
            longvalue = m100Variables[11].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            CbMP1ActuatorType.SelectedIndex = Convert.ToInt16(longvalue & (Convert.ToInt64(0xFF))); 

            longvalue = m100Variables[12].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);               //Time monitoring
            // The monitoring time is shown as whole seconds, because the division by 1 and the F0
            // format leave the stored number unchanged: 30 is shown as "30 s".
            TbTimeMonitoringMP1.Text = string.Format("{0:F0}", Convert.ToDouble(longvalue) / 1) + " s";

            longvalue = m100Variables[13].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);               
            // The lower and upper setpoint limits are put into the combo boxes' text, in
            // hundredths, not chosen by index, so a value that is not in the list is still shown.
            CbMP1SetpointMinVmin.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);

            longvalue = m100Variables[14].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);               
            CbMP1SetpointMaxVmax.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);

            longvalue = m100Variables[15].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);               //Absolute flow
            // Absolute and nominal flow are shown in hundredths with two decimals, but without the
            // percent sign that relative flow uses.
            TbAbsoluteflowMP1.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);

            longvalue = m100Variables[16].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);               //Nominal flow
            TbNominalflowMP1.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);

            // Writing is enabled again only after all seventeen reads are done, so none of the
            // values just loaded is sent back.
            allowwrite = true;

        }

        //*****************************************************
        private void readMP2()
        {
            // Uses the same layout as readMP1, with the block starting at 1021 and registered from
            // 1020.
            int repeataddress = 1021;
            allowwrite = false;
            CreateAndRegisterVariables100(19, 1);   //Read first variable - 1
            mDriver.UpdateItem(mStatusItem);

            longvalue = m100Variables[0].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            // MP2's enable flag is bit 1 (0x02) of the shared mask, one position above MP1's bit.
            if ((longvalue & (Convert.ToInt64(0x02))) == 0)                                                                             //MP2.enable
            {
                ChBMP2ActivedeviceMP2.Checked = false;
            }
            else
            {
                ChBMP2ActivedeviceMP2.Checked = true;
            }


            // After this call, index 0 stands for MP2's setpoint, so the enable bit has to be read
            // before this line.
            CreateAndRegisterVariables100(repeataddress - 1, 19);    //Read other variable
            mDriver.UpdateItem(mStatusItem);

            longvalue = m100Variables[0].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            TbMP2Setpoint.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);


            longvalue = m100Variables[1].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            CbMP2OverrideControl.SelectedIndex = Convert.ToInt16(longvalue & (Convert.ToInt64(0xFF)));

            longvalue = m100Variables[2].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            CbMP2ServiceCommand.SelectedIndex = Convert.ToInt16(longvalue & (Convert.ToInt64(0xFF)));


            longvalue = m100Variables[3].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            TbMP2ActualPosition.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100) + "%";


            longvalue = m100Variables[4].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            TbMP2RelativeFlow.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100) + "%";

            longvalue = m100Variables[5].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            // The error bits use the same positions and labels as MP1; only the controls being
            // shown or hidden are MP2's.
            LbMP2ErrorValue.Text = Convert.ToString(longvalue, 2).PadLeft(16, '0');

            if ((longvalue & (Convert.ToInt64(0x2000))) == 0)                                                                             //MP2.MP2IsInLowerSafetyPositionError
            {
                LbMP2ErrorBit13.Hide();
            }
            else
            {
                LbMP2ErrorBit13.Show();
            }
            if ((longvalue & (Convert.ToInt64(0x1000))) == 0)                                                                             //MP2.MP2HereIsToLowFlowError
            {
                LbMP2ErrorBit12.Hide();
            }
            else
            {
                LbMP2ErrorBit12.Show();
            }
            if ((longvalue & (Convert.ToInt64(0x800))) == 0)                                                                             //MP2.MP2SensorIsInErrorError
            {
                LbMP2ErrorBit11.Hide();
            }
            else
            {
                LbMP2ErrorBit11.Show();
            }
            if ((longvalue & (Convert.ToInt64(0x200))) == 0)                                                                             //MP2.MP2IsInUpperSafetyPositionError
            {
                LbMP2ErrorBit9.Hide();
            }
            else
            {
                LbMP2ErrorBit9.Show();
            }
            if ((longvalue & (Convert.ToInt64(0x100))) == 0)                                                                             //MP2.MP2MotorOverloadedError
            {
                LbMP2ErrorBit8.Hide();
            }
            else
            {
                LbMP2ErrorBit8.Show();
            }
            if ((longvalue & (Convert.ToInt64(0x80))) == 0)                                                                             //MP2.MP2IsInMaxPositionError
            {
                LbMP2ErrorBit7.Hide();
            }
            else
            {
                LbMP2ErrorBit7.Show();
            }
            if ((longvalue & (Convert.ToInt64(0x40))) == 0)                                                                             //MP2.MP2IsInMinPositionError
            {
                LbMP2ErrorBit6.Hide();
            }
            else
            {
                LbMP2ErrorBit6.Show();
            }

            longvalue = m100Variables[6].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            CbMP2SensorType.SelectedIndex = Convert.ToInt16(longvalue & (Convert.ToInt64(0xFF)));

            longvalue = m100Variables[7].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);                
            TbMP2OActualValue.Text = longvalue.ToString();


            // As for MP1, indices 8 to 10 are skipped here.
            longvalue = m100Variables[11].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            CbMP2ActuatorType.SelectedIndex = Convert.ToInt16(longvalue & (Convert.ToInt64(0xFF))); 

            longvalue = m100Variables[12].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);               //Time monitoring
            TbTimeMonitoringMP2.Text = string.Format("{0:F0}", Convert.ToDouble(longvalue) / 1) + " s";

            longvalue = m100Variables[13].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);               
            CbMP2SetpointMinVmin.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);

            longvalue = m100Variables[14].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);               
            CbMP2SetpointMaxVmax.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);

            longvalue = m100Variables[15].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);               //Absolute flow
            TbAbsoluteflowMP2.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);

            longvalue = m100Variables[16].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);               //Nominal flow
            TbNominalflowMP2.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);

            // allowwrite is set again only after MP2's controls are all filled.
            allowwrite = true;

        }

        //*****************************************************
        private void readMP3()
        {
            // Uses the same layout again, with the block starting at 1041 and registered from
            // 1040.
            int repeataddress = 1041;
            allowwrite = false;
            CreateAndRegisterVariables100(19, 1);   //Read first variable - 1
            mDriver.UpdateItem(mStatusItem);

            longvalue = m100Variables[0].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            // MP3's enable flag is bit 2 (0x04) of the shared mask.
            if ((longvalue & (Convert.ToInt64(0x04))) == 0)                                                                             //MP3.enable
            {
                ChBMP3ActivedeviceMP3.Checked = false;
            }
            else
            {
                ChBMP3ActivedeviceMP3.Checked = true;
            }

            // After this call, index 0 stands for MP3's setpoint, so the enable bit has to be read
            // before this line.
            CreateAndRegisterVariables100(repeataddress - 1, 19);    //Read other variable
            mDriver.UpdateItem(mStatusItem);

            longvalue = m100Variables[0].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);            
            TbMP3Setpoint.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);


            longvalue = m100Variables[1].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            CbMP3OverrideControl.SelectedIndex = Convert.ToInt16(longvalue & (Convert.ToInt64(0xFF)));

            longvalue = m100Variables[2].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            CbMP3ServiceCommand.SelectedIndex = Convert.ToInt16(longvalue & (Convert.ToInt64(0xFF)));


            longvalue = m100Variables[3].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            TbMP3ActualPosition.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100) + "%";


            longvalue = m100Variables[4].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            TbMP3RelativeFlow.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100) + "%";


            longvalue = m100Variables[5].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            // The error bits are decoded with the same positions as the MP1 and MP2 blocks.
            LbMP3ErrorValue.Text = Convert.ToString(longvalue, 2).PadLeft(16, '0');

            if ((longvalue & (Convert.ToInt64(0x2000))) == 0)                                                                             //MP3.MP3IsInLowerSafetyPositionError
            {
                LbMP3ErrorBit13.Hide();
            }
            else
            {
                LbMP3ErrorBit13.Show();
            }
            if ((longvalue & (Convert.ToInt64(0x1000))) == 0)                                                                             //MP3.MP3HereIsToLowFlowError
            {
                LbMP3ErrorBit12.Hide();
            }
            else
            {
                LbMP3ErrorBit12.Show();
            }
            if ((longvalue & (Convert.ToInt64(0x800))) == 0)                                                                             //MP3.MP3SensorIsInErrorError
            {
                LbMP3ErrorBit11.Hide();
            }
            else
            {
                LbMP3ErrorBit11.Show();
            }
            if ((longvalue & (Convert.ToInt64(0x200))) == 0)                                                                             //MP3.MP3IsInUpperSafetyPositionError
            {
                LbMP3ErrorBit9.Hide();
            }
            else
            {
                LbMP3ErrorBit9.Show();
            }
            if ((longvalue & (Convert.ToInt64(0x100))) == 0)                                                                             //MP3.MP3MotorOverloadedError
            {
                LbMP3ErrorBit8.Hide();
            }
            else
            {
                LbMP3ErrorBit8.Show();
            }
            if ((longvalue & (Convert.ToInt64(0x80))) == 0)                                                                             //MP3.MP3IsInMaxPositionError
            {
                LbMP3ErrorBit7.Hide();
            }
            else
            {
                LbMP3ErrorBit7.Show();
            }
            if ((longvalue & (Convert.ToInt64(0x40))) == 0)                                                                             //MP3.MP3IsInMinPositionError
            {
                LbMP3ErrorBit6.Hide();
            }
            else
            {
                LbMP3ErrorBit6.Show();
            }

            longvalue = m100Variables[6].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            CbMP3SensorType.SelectedIndex = Convert.ToInt16(longvalue & (Convert.ToInt64(0xFF)));  

            longvalue = m100Variables[7].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);   
            TbMP3OActualValue.Text = longvalue.ToString();


            longvalue = m100Variables[11].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            CbMP3ActuatorType.SelectedIndex = Convert.ToInt16(longvalue & (Convert.ToInt64(0xFF)));

            // The monitoring time is shown in whole seconds, the same as for the other stations.
            longvalue = m100Variables[12].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);               //Time monitoring
            TbTimeMonitoringMP3.Text = string.Format("{0:F0}", Convert.ToDouble(longvalue) / 1) + " s";


            longvalue = m100Variables[13].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            CbMP3SetpointMinVmin.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);


            longvalue = m100Variables[14].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
            CbMP3SetpointMaxVmax.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);


            longvalue = m100Variables[15].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);               //Absolute flow
            TbAbsoluteflowMP3.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);

            longvalue = m100Variables[16].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);               //Nominal flow
            TbNominalflowMP3.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);

            // allowwrite is set again at the end, so edits the user makes on the MP3 tab are
            // written from now on.
            allowwrite = true;

        }
    }
}
