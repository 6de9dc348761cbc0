/*
 * Fills the form's controls for three devices, MP4, MP5 and MP6, from values read through a Modbus
 * driver. There is one method per device, and each follows the same steps, differing only in its
 * base address, its status mask and the controls it writes. Each method first reads the single
 * register at address 19 and takes one bit of it as the device's active flag. It then reads a
 * block of 19 registers that starts one below its base address, and formats each register into a
 * text box, a combo box or an error label. The shared fields longvalue and attributes carry every
 * reading, and allowwrite stays false for the whole refresh.
 */
namespace Caldelio
{
    using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
    using ESG.RcWare.SCADA.Runtime.Shared;
    using ESG.RcWare.SCADA.Runtime.Shared.Data;
    using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
    using System;
    using System.Data;
    using System.Windows.Forms;

    public partial class Form_id_0092_fw_0117 : Form
    {
        /// <summary>
        /// Refreshes every MP4 control in a fixed order: first the active bit, then the register
        /// block at 1060. Most values are raw integers in hundredths and are shown with two
        /// decimals. Selectors take the low byte as a list index, and the error word is split into
        /// single bits. allowwrite is set back to true only on the last line, so an exception from
        /// any step leaves it false.
        /// </summary>
        private void readMP4()
        {
            // Base address for MP4. The block below is registered at 1061 - 1 = 1060 with a count
            // of 19, and MP5 and MP6 follow at steps of 20.
            int MP4_1101_addr = 1061;
            // Setting Checked and SelectedIndex below raises the controls' change events. The flag
            // is held false until every control has been given its freshly read value.
            allowwrite = false;

            // Only the status register is registered at this point. The order create, then
            // UpdateItem, then GetInt64 is kept for both reads in each method.
            this.CreateAndRegisterVariables100(19, 1);                                                   // always create variables first  
            this.mDriver.UpdateItem(this.mStatusItem);

            longvalue = this.m100Variables[0].GetInt64(0, out attributes);                               //Reading of the bit IN 21 
            // Mask 8 is bit 3 of the status word, and MP5 and MP6 test 16 and 32 on the same
            // register, so each device has its own bit. For example, a raw 0x0018 shows both MP4
            // and MP5 as active, and 0 clears all three boxes.
            if ((longvalue & 8) == 0)
            {
                this.ChBMP4ActivedeviceMP4.Checked = false;
            }
            else
            {
                this.ChBMP4ActivedeviceMP4.Checked = true;
            }

            // From here on, index 0 is read as the setpoint and not as the status word. Every
            // index below therefore counts from the start of the block at 1060.
            this.CreateAndRegisterVariables100((MP4_1101_addr) - 1, 19);                                 // always create variables first   
            this.mDriver.UpdateItem(this.mStatusItem);

            longvalue = this.m100Variables[0].GetInt64(0, out attributes);                               // Setpoint    
            // Dividing a double by 100 keeps fractions: 4250 becomes 42.50 and 5 becomes 0.05
            // instead of 0. String.Format uses the current culture, so the separator may print as
            // a comma, as in 42,50.
            this.TbMP4Setpoint.Text = (String.Format("{0:F2}", Convert.ToDouble(longvalue) / 100));

            longvalue = this.m100Variables[1].GetInt64(0, out attributes);                               // Override Control                     
            // Only the low byte is used, so 0x0103 selects index 3. Convert.ToInt16 cannot
            // overflow on 0 to 255, but SelectedIndex throws ArgumentOutOfRangeException for any
            // value at or above the item count.
            this.CbMP4OverrideControl.SelectedIndex = Convert.ToInt16(longvalue & 0xFF);

            longvalue = this.m100Variables[2].GetInt64(0, out attributes);                               // Service Command                      
            this.CbMP4ServiceCommand.SelectedIndex = Convert.ToInt16(longvalue & 0xFF);

            longvalue = this.m100Variables[3].GetInt64(0, out attributes);                               // MFCActualPosition                    
            // Same hundredths scaling, with a percent sign appended: 7525 is shown as 75.25%.
            this.TbMP4ActualPosition.Text = (String.Format("{0:F2}", Convert.ToDouble(longvalue) / 100) + "%");

            longvalue = this.m100Variables[4].GetInt64(0, out attributes);                               // Relative Flow                          
            this.TbMP4RelativeFlow.Text = (String.Format("{0:F2}", Convert.ToDouble(longvalue) / 100) + "%");

            longvalue = this.m100Variables[5].GetInt64(0, out attributes);                               // Error                          
            // Shows the error word in binary, padded on the left with zeros to at least 16 digits,
            // so 0x2040 becomes 0010000001000000. PadLeft never shortens a longer string.
            this.LbMP4ErrorValue.Text = Convert.ToString(longvalue, 2).PadLeft(16, '0');

            // Each set bit shows its label and each clear bit hides it, so the labels always match
            // the latest read rather than building up over time. Only bits 6 to 9 and 11 to 13
            // have labels. With 0x2040, only LbMP4ErrorBit13 and LbMP4ErrorBit6 end up visible.
            if ((longvalue & 0x2000) == 0) // bit 13                          
            {
                this.LbMP4ErrorBit13.Hide();
            }
            else
            {
                this.LbMP4ErrorBit13.Show();
            }

            if ((longvalue & 0x1000) == 0) // bit 12                          
            {
                this.LbMP4ErrorBit12.Hide();
            }
            else
            {
                this.LbMP4ErrorBit12.Show();
            }

            if ((longvalue & 0x0800) == 0) // bit 11                          
            {
                this.LbMP4ErrorBit11.Hide();
            }
            else
            {
                this.LbMP4ErrorBit11.Show();
            }

            if ((longvalue & 0x0200) == 0) // bit 9                          
            {
                this.LbMP4ErrorBit9.Hide();
            }
            else
            {
                this.LbMP4ErrorBit9.Show();
            }

            if ((longvalue & 0x0100) == 0) // bit 8                          
            {
                this.LbMP4ErrorBit8.Hide();
            }
            else
            {
                this.LbMP4ErrorBit8.Show();
            }

            if ((longvalue & 0x0080) == 0) // bit 7                          
            {
                this.LbMP4ErrorBit7.Hide();
            }
            else
            {
                this.LbMP4ErrorBit7.Show();
            }

            if ((longvalue & 0x0040) == 0) // bit 6                          
            {
                this.LbMP4ErrorBit6.Hide();
            }
            else
            {
                this.LbMP4ErrorBit6.Show();
            }

            longvalue = this.m100Variables[6].GetInt64(0, out attributes);                               // Sensor Type                      
            // Same low-byte index rule as the override control: the masked value must be below
            // CbMP4SensorType's item count.
            this.CbMP4SensorType.SelectedIndex = Convert.ToInt16(longvalue & 0xFF);

            longvalue = this.m100Variables[7].GetInt64(0, out attributes);                               // Unit Battery                         
            // Written as the raw integer with no scaling and no unit, unlike the values around it.
            this.TbMP4OActualValue.Text = (longvalue).ToString();

            longvalue = this.m100Variables[11].GetInt64(0, out attributes);                              // Actuator Type                     
            this.CbMP4ActuatorType.SelectedIndex = Convert.ToInt16(longvalue & 0xFF);

            longvalue = this.m100Variables[12].GetInt64(0, out attributes);                              // TimeMonitoring                     
            // Dividing by 1 and formatting with F0 gives whole seconds, so a raw 30 is shown as 30
            // s.
            TbTimeMonitoringMP4.Text = (String.Format("{0:F0}", Convert.ToDouble(longvalue) / 1) + " s");

            longvalue = this.m100Variables[13].GetInt64(0, out attributes);                              // SetpointMin            
            // The minimum and maximum are written into the Text of combo boxes, also in
            // hundredths: 1000 becomes 10.00.
            this.CbMP4SetpointMinVmin.Text = (String.Format("{0:F2}", Convert.ToDouble(longvalue) / 100));

            longvalue = this.m100Variables[14].GetInt64(0, out attributes);                              // SetpointMax             
            this.CbMP4SetpointMaxVmax.Text = (String.Format("{0:F2}", Convert.ToDouble(longvalue) / 100));

            longvalue = this.m100Variables[15].GetInt64(0, out attributes);                              // Absolute Flow             
            this.TbAbsoluteflowMP4.Text = (String.Format("{0:F2}", Convert.ToDouble(longvalue) / 100));

            longvalue = this.m100Variables[16].GetInt64(0, out attributes);                              // Nominal Flow              
            this.TbNominalflowMP4.Text = (String.Format("{0:F2}", Convert.ToDouble(longvalue) / 100));
            // Set back to true only after the final control is filled. Every change event raised
            // during this refresh therefore runs while allowwrite is false.
            allowwrite = true;
        }

        /// <summary>
        /// Same sequence as readMP4, but for MP5, with its own controls, base address 1081 and
        /// status mask 16.
        /// </summary>
        private void readMP5()
        {
            // The block is registered at 1081 - 1 = 1080, twenty registers above MP4's block.
            int MP5_1101_addr = 1081;
            allowwrite = false;

            this.CreateAndRegisterVariables100(19, 1);                                                   // always create variables first  
            this.mDriver.UpdateItem(this.mStatusItem);

            longvalue = this.m100Variables[0].GetInt64(0, out attributes);                               //Reading of the bit IN 21

            // Mask 16 is bit 4 of the register at address 19. It is read fresh here rather than
            // reused from an earlier MP4 read.
            if ((longvalue & 16) == 0)
            {
                this.ChBMP5ActivedeviceMP5.Checked = false;
            }
            else
            {
                this.ChBMP5ActivedeviceMP5.Checked = true;
            }
            // Re-registering makes index 0 the MP5 setpoint at 1080. The indices below match the
            // MP4 layout one for one.
            this.CreateAndRegisterVariables100((MP5_1101_addr) - 1, 19);                                 // always create variables first   
            this.mDriver.UpdateItem(this.mStatusItem);

            longvalue = this.m100Variables[0].GetInt64(0, out attributes);                               // Setpoint    
            this.TbMP5Setpoint.Text = (String.Format("{0:F2}", Convert.ToDouble(longvalue) / 100));

            longvalue = this.m100Variables[1].GetInt64(0, out attributes);                               // Override Control                     
            this.CbMP5OverrideControl.SelectedIndex = Convert.ToInt16(longvalue & 0xFF);

            longvalue = this.m100Variables[2].GetInt64(0, out attributes);                               // Service Command                      
            this.CbMP5ServiceCommand.SelectedIndex = Convert.ToInt16(longvalue & 0xFF);

            longvalue = this.m100Variables[3].GetInt64(0, out attributes);                               // MFCActualPosition                    
            this.TbMP5ActualPosition.Text = (String.Format("{0:F2}", Convert.ToDouble(longvalue) / 100) + "%");

            longvalue = this.m100Variables[4].GetInt64(0, out attributes);                               // Relative Flow                          
            this.TbMP5RelativeFlow.Text = (String.Format("{0:F2}", Convert.ToDouble(longvalue) / 100) + "%");

            longvalue = this.m100Variables[5].GetInt64(0, out attributes);                               // Error                          
            // The MP5 error word goes through the same padding and per-bit show/hide as MP4, using
            // the MP5 labels.
            this.LbMP5ErrorValue.Text = Convert.ToString(longvalue, 2).PadLeft(16, '0');

            if ((longvalue & 0x2000) == 0) // bit 13                          
            {
                this.LbMP5ErrorBit13.Hide();
            }
            else
            {
                this.LbMP5ErrorBit13.Show();
            }

            if ((longvalue & 0x1000) == 0) // bit 12                          
            {
                this.LbMP5ErrorBit12.Hide();
            }
            else
            {
                this.LbMP5ErrorBit12.Show();
            }

            if ((longvalue & 0x0800) == 0) // bit 11                          
            {
                this.LbMP5ErrorBit11.Hide();
            }
            else
            {
                this.LbMP5ErrorBit11.Show();
            }

            if ((longvalue & 0x0200) == 0) // bit 9                          
            {
                this.LbMP5ErrorBit9.Hide();
            }
            else
            {
                this.LbMP5ErrorBit9.Show();
            }

            if ((longvalue & 0x0100) == 0) // bit 8                          
            {
                this.LbMP5ErrorBit8.Hide();
            }
            else
            {
                this.LbMP5ErrorBit8.Show();
            }

            if ((longvalue & 0x0080) == 0) // bit 7                          
            {
                this.LbMP5ErrorBit7.Hide();
            }
            else
            {
                this.LbMP5ErrorBit7.Show();
            }

            if ((longvalue & 0x0040) == 0) // bit 6                          
            {
                this.LbMP5ErrorBit6.Hide();
            }
            else
            {
                this.LbMP5ErrorBit6.Show();
            }

            longvalue = this.m100Variables[6].GetInt64(0, out attributes);                               // Sensor Type                      
            // Low byte only, so it must be a valid index into CbMP5SensorType.
            this.CbMP5SensorType.SelectedIndex = Convert.ToInt16(longvalue & 0xFF);

            longvalue = this.m100Variables[7].GetInt64(0, out attributes);                               // Unit Battery                         
            this.TbMP5OActualValue.Text = (longvalue).ToString();

            longvalue = this.m100Variables[11].GetInt64(0, out attributes);                              // Actuator Type                     
            this.CbMP5ActuatorType.SelectedIndex = Convert.ToInt16(longvalue & 0xFF);

            longvalue = this.m100Variables[12].GetInt64(0, out attributes);                              // TimeMonitoring                     
            // Whole seconds with no decimals, as for MP4.
            TbTimeMonitoringMP5.Text = (String.Format("{0:F0}", Convert.ToDouble(longvalue) / 1) + " s");

            longvalue = this.m100Variables[13].GetInt64(0, out attributes);                              // SetpointMin            
            this.CbMP5SetpointMinVmin.Text = (String.Format("{0:F2}", Convert.ToDouble(longvalue) / 100));

            longvalue = this.m100Variables[14].GetInt64(0, out attributes);                              // SetpointMax             
            this.CbMP5SetpointMaxVmax.Text = (String.Format("{0:F2}", Convert.ToDouble(longvalue) / 100));

            longvalue = this.m100Variables[15].GetInt64(0, out attributes);                              // Absolute Flow             
            this.TbAbsoluteflowMP5.Text = (String.Format("{0:F2}", Convert.ToDouble(longvalue) / 100));

            longvalue = this.m100Variables[16].GetInt64(0, out attributes);                              // Nominal Flow              
            this.TbNominalflowMP5.Text = (String.Format("{0:F2}", Convert.ToDouble(longvalue) / 100));
            // Set back to true last, once the nominal flow box is filled.
            allowwrite = true;
        }

        /// <summary>
        /// MP6 counterpart of readMP4, with base address 1101 and status mask 32.
        /// </summary>
        private void readMP6()
        {
            // The block is registered at 1101 - 1 = 1100, the third block spaced 20 registers
            // apart.
            int MP6_1101_addr = 1101;
            allowwrite = false;

            this.CreateAndRegisterVariables100(19, 1);                                                   // always create variables first  
            this.mDriver.UpdateItem(this.mStatusItem);

            longvalue = this.m100Variables[0].GetInt64(0, out attributes);                               //Reading of the bit IN 21
            // Mask 32 is bit 5 of the status register. For example, 0x0020 checks MP6 while
            // leaving MP4 and MP5 unchecked.
            if ((longvalue & 32) == 0)
            {
                this.ChBMP6ActivedeviceMP6.Checked = false;
            }
            else
            {
                this.ChBMP6ActivedeviceMP6.Checked = true;
            }

            // From here on, index 0 is the MP6 setpoint at 1100.
            this.CreateAndRegisterVariables100((MP6_1101_addr) - 1, 19);                                 // always create variables first   
            this.mDriver.UpdateItem(this.mStatusItem);

            longvalue = this.m100Variables[0].GetInt64(0, out attributes);                               // Setpoint    
            this.TbMP6Setpoint.Text = (String.Format("{0:F2}", Convert.ToDouble(longvalue) / 100));

            longvalue = this.m100Variables[1].GetInt64(0, out attributes);                               // Override Control                     
            this.CbMP6OverrideControl.SelectedIndex = Convert.ToInt16(longvalue & 0xFF);

            longvalue = this.m100Variables[2].GetInt64(0, out attributes);                               // Service Command                      
            this.CbMP6ServiceCommand.SelectedIndex = Convert.ToInt16(longvalue & 0xFF);

            longvalue = this.m100Variables[3].GetInt64(0, out attributes);                               // MFCActualPosition                    
            this.TbMP6ActualPosition.Text = (String.Format("{0:F2}", Convert.ToDouble(longvalue) / 100) + "%");

            longvalue = this.m100Variables[4].GetInt64(0, out attributes);                               // Relative Flow                          
            this.TbMP6RelativeFlow.Text = (String.Format("{0:F2}", Convert.ToDouble(longvalue) / 100) + "%");

            longvalue = this.m100Variables[5].GetInt64(0, out attributes);                               // Error                          
            // Binary text of the MP6 error word, at least 16 digits long. The checks below read
            // the same longvalue before it is overwritten by the sensor type.
            this.LbMP6ErrorValue.Text = Convert.ToString(longvalue, 2).PadLeft(16, '0');

            if ((longvalue & 0x2000) == 0) // bit 13                          
            {
                this.LbMP6ErrorBit13.Hide();
            }
            else
            {
                this.LbMP6ErrorBit13.Show();
            }

            if ((longvalue & 0x1000) == 0) // bit 12                          
            {
                this.LbMP6ErrorBit12.Hide();
            }
            else
            {
                this.LbMP6ErrorBit12.Show();
            }

            if ((longvalue & 0x0800) == 0) // bit 11                          
            {
                this.LbMP6ErrorBit11.Hide();
            }
            else
            {
                this.LbMP6ErrorBit11.Show();
            }

            if ((longvalue & 0x0200) == 0) // bit 9                          
            {
                this.LbMP6ErrorBit9.Hide();
            }
            else
            {
                this.LbMP6ErrorBit9.Show();
            }

            if ((longvalue & 0x0100) == 0) // bit 8                          
            {
                this.LbMP6ErrorBit8.Hide();
            }
            else
            {
                this.LbMP6ErrorBit8.Show();
            }

            if ((longvalue & 0x0080) == 0) // bit 7                          
            {
                this.LbMP6ErrorBit7.Hide();
            }
            else
            {
                this.LbMP6ErrorBit7.Show();
            }

            if ((longvalue & 0x0040) == 0) // bit 6                          
            {
                this.LbMP6ErrorBit6.Hide();
            }
            else
            {
                this.LbMP6ErrorBit6.Show();
            }

            longvalue = this.m100Variables[6].GetInt64(0, out attributes);                               // Sensor Type                      
            // The masked low byte must be below CbMP6SensorType's item count.
            this.CbMP6SensorType.SelectedIndex = Convert.ToInt16(longvalue & 0xFF);

            longvalue = this.m100Variables[7].GetInt64(0, out attributes);                               // Unit Battery                         
            // Raw integer, unscaled.
            this.TbMP6OActualValue.Text = (longvalue).ToString();

            longvalue = this.m100Variables[11].GetInt64(0, out attributes);                              // Actuator Type                     
            this.CbMP6ActuatorType.SelectedIndex = Convert.ToInt16(longvalue & 0xFF);

            longvalue = this.m100Variables[12].GetInt64(0, out attributes);                              // TimeMonitoring                     
            // Whole seconds, so a raw 30 is shown as 30 s.
            TbTimeMonitoringMP6.Text = (String.Format("{0:F0}", Convert.ToDouble(longvalue) / 1) + " s");

            longvalue = this.m100Variables[13].GetInt64(0, out attributes);                              // SetpointMin            
            this.CbMP6SetpointMinVmin.Text = (String.Format("{0:F2}", Convert.ToDouble(longvalue) / 100));

            longvalue = this.m100Variables[14].GetInt64(0, out attributes);                              // SetpointMax             
            this.CbMP6SetpointMaxVmax.Text = (String.Format("{0:F2}", Convert.ToDouble(longvalue) / 100));

            longvalue = this.m100Variables[15].GetInt64(0, out attributes);                              // Absolute Flow             
            this.TbAbsoluteflowMP6.Text = (String.Format("{0:F2}", Convert.ToDouble(longvalue) / 100));

            longvalue = this.m100Variables[16].GetInt64(0, out attributes);                              // Nominal Flow              
            this.TbNominalflowMP6.Text = (String.Format("{0:F2}", Convert.ToDouble(longvalue) / 100));
            // Set back to true only after all MP6 controls hold their new values.
            allowwrite = true;
        }
    }
}
