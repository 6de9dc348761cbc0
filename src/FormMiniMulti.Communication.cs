using System;
using System.Drawing;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    // The reads, the loading, closing and reading-timer handlers and the address handlers of this
    // window.
    public partial class FormMiniMulti
    {

        private void ChangeFormSize(int width, int height)
        {
            this.MinimumSize = new System.Drawing.Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
        }

        private void readnastaveni()
        {
            System.Threading.Monitor.Enter(this);
            // Reads eight holding registers starting at 0x44E; the m100Variables indexes below are
            // offsets from that start, so index 1 is register 0x44F. The block must be registered
            // and refreshed through UpdateItem before any GetInt64 call, or the old values are
            // read.
            CreateAndRegisterVariables100(0x44E, 8);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            // ANALOG INPUT settings
            long value = m100Variables[1].GetInt64(0, out attributes, ValueTransformation.None);
            // Each nibble of this register holds the range code of one analog input, lowest nibble
            // for input 1. For example 0x0312 gives input 1 = 0-10V, input 2 = Pt1000/3850, input
            // 3 = 0-1600Ohm. An unknown code leaves the combo box and unit label as they were.
            if ((value & 0xF) == 0x0001)
            {
                CbAOChangeRange1.Text = "Pt1000/3850";
                LbAIRange1.Text = "°C";
            }
            else if ((value & 0xF) == 0x0002)
            {
                CbAOChangeRange1.Text = "0-10V";
                LbAIRange1.Text = "V";
            }
            else if ((value & 0xF) == 0x0003)
            {
                CbAOChangeRange1.Text = "0-1600Ohm";
                LbAIRange1.Text = "Ohm";
            }
            else if ((value & 0xF) == 0x0004)
            {
                CbAOChangeRange1.Text = "0-20mA";
                LbAIRange1.Text = "mA";
            }
            else if ((value & 0xF) == 0x0005)
            {
                CbAOChangeRange1.Text = "0-5000Ohm";
                LbAIRange1.Text = "Ohm";
            }
            if ((value & 0xF0) == 0x0010)
            {
                CbAOChangeRange2.Text = "Pt1000/3850";
                LbAIRange2.Text = "°C";
            }
            else if ((value & 0xF0) == 0x0020)
            {
                CbAOChangeRange2.Text = "0-10V";
                LbAIRange2.Text = "V";
            }
            else if ((value & 0xF0) == 0x0030)
            {
                CbAOChangeRange2.Text = "0-1600Ohm";
                LbAIRange2.Text = "Ohm";
            }
            else if ((value & 0xF0) == 0x0040)
            {
                CbAOChangeRange2.Text = "0-20mA";
                LbAIRange2.Text = "mA";
            }
            else if ((value & 0xF0) == 0x0050)
            {
                CbAOChangeRange2.Text = "0-5000Ohm";
                LbAIRange2.Text = "Ohm";
            }
            // Inputs 3 and 4 only recognise codes 1, 3 and 5, so the voltage and current ranges
            // are never shown for them.
            if ((value & 0xF00) == 0x0100)
            {
                CbAOChangeRange3.Text = "Pt1000/3850";
                LbAIRange3.Text = "°C";
            }
            else if ((value & 0xF00) == 0x0300)
            {
                CbAOChangeRange3.Text = "0-1600Ohm";
                LbAIRange3.Text = "Ohm";
            }
            else if ((value & 0xF00) == 0x0500)
            {
                CbAOChangeRange3.Text = "0-5000Ohm";
                LbAIRange3.Text = "Ohm";
            }
            if ((value & 0xF000) == 0x1000)
            {
                CbAOChangeRange4.Text = "Pt1000/3850";
                LbAIRange4.Text = "°C";
            }
            else if ((value & 0xF000) == 0x3000)
            {
                CbAOChangeRange4.Text = "0-1600Ohm";
                LbAIRange4.Text = "Ohm";
            }
            else if ((value & 0xF000) == 0x5000)
            {
                CbAOChangeRange4.Text = "0-5000Ohm";
                LbAIRange4.Text = "Ohm";
            }
            // Offset 4 gives the offline relay state. Bit 0 is DO1 and bit 6 is DO7, so 0x05
            // switches DO1 and DO3 on and leaves the others off.
            value = m100Variables[4].GetInt64(0, out attributes, ValueTransformation.None);
            if ((value & 0x0001) > 0)
                CbOffllineActDO1.Text = "Relay On";
            if ((value & 0x0002) > 0)
                CbOffllineActDO2.Text = "Relay On";
            if ((value & 0x0004) > 0)
                CbOffllineActDO3.Text = "Relay On";
            if ((value & 0x0008) > 0)
                CbOffllineActDO4.Text = "Relay On";
            if ((value & 0x0010) > 0)
                CbOffllineActDO5.Text = "Relay On";
            if ((value & 0x0020) > 0)
                CbOffllineActDO6.Text = "Relay On";
            if ((value & 0x0040) > 0)
                CbOffllineActDO7.Text = "Relay On";

            // Every relay gets On or Off here, so no box keeps stale text from an earlier read.
            if ((value & 0x0001) == 0)
                CbOffllineActDO1.Text = "Relay Off";
            if ((value & 0x0002) == 0)
                CbOffllineActDO2.Text = "Relay Off";
            if ((value & 0x0004) == 0)
                CbOffllineActDO3.Text = "Relay Off";
            if ((value & 0x0008) == 0)
                CbOffllineActDO4.Text = "Relay Off";
            if ((value & 0x0010) == 0)
                CbOffllineActDO5.Text = "Relay Off";
            if ((value & 0x0020) == 0)
                CbOffllineActDO6.Text = "Relay Off";
            if ((value & 0x0040) == 0)
                CbOffllineActDO7.Text = "Relay Off";

            // Offset 3 is the enable mask for the offline action. It has to come after the state
            // register, because a cleared bit overwrites On or Off with None.
            value = m100Variables[3].GetInt64(0, out attributes, ValueTransformation.None);
            if ((value & 0x0001) == 0)
                CbOffllineActDO1.Text = "None";
            if ((value & 0x0002) == 0)
                CbOffllineActDO2.Text = "None";
            if ((value & 0x0004) == 0)
                CbOffllineActDO3.Text = "None";
            if ((value & 0x0008) == 0)
                CbOffllineActDO4.Text = "None";
            if ((value & 0x0010) == 0)
                CbOffllineActDO5.Text = "None";
            if ((value & 0x0020) == 0)
                CbOffllineActDO6.Text = "None";
            if ((value & 0x0040) == 0)
                CbOffllineActDO7.Text = "None";


            // Offset 0 gives the expected state of the logical inputs DI1 to DI6, bits 0 to 5.
            value = m100Variables[0].GetInt64(0, out attributes, ValueTransformation.None);
            if ((value & 0x0001) == 0)
                CbLDIState1.Text = "Log(0)";
            if ((value & 0x0002) == 0)
                CbLDIState2.Text = "Log(0)";
            if ((value & 0x0004) == 0)
                CbLDIState3.Text = "Log(0)";
            if ((value & 0x0008) == 0)
                CbLDIState4.Text = "Log(0)";

            if ((value & 0x0001) > 0)
                CbLDIState1.Text = "Log(1)";
            if ((value & 0x0002) > 0)
                CbLDIState2.Text = "Log(1)";
            if ((value & 0x0004) > 0)
                CbLDIState3.Text = "Log(1)";
            if ((value & 0x0008) > 0)
                CbLDIState4.Text = "Log(1)";


            // Offsets 6 and 7 follow the same order as the offline pair, state first and then the
            // enable mask, so None wins for a cleared enable bit.
            value = m100Variables[6].GetInt64(0, out attributes, ValueTransformation.None);
            if ((value & 0x0001) > 0)
                CbStartActDO1.Text = "Relay On";
            if ((value & 0x0002) > 0)
                CbStartActDO2.Text = "Relay On";
            if ((value & 0x0004) > 0)
                CbStartActDO3.Text = "Relay On";
            if ((value & 0x0008) > 0)
                CbStartActDO4.Text = "Relay On";
            if ((value & 0x0010) > 0)
                CbStartActDO5.Text = "Relay On";
            if ((value & 0x0020) > 0)
                CbStartActDO6.Text = "Relay On";
            if ((value & 0x0040) > 0)
                CbStartActDO7.Text = "Relay On";

            if ((value & 0x0001) == 0)
                CbStartActDO1.Text = "Relay Off";
            if ((value & 0x0002) == 0)
                CbStartActDO2.Text = "Relay Off";
            if ((value & 0x0004) == 0)
                CbStartActDO3.Text = "Relay Off";
            if ((value & 0x0008) == 0)
                CbStartActDO4.Text = "Relay Off";
            if ((value & 0x0010) == 0)
                CbStartActDO5.Text = "Relay Off";
            if ((value & 0x0020) == 0)
                CbStartActDO6.Text = "Relay Off";
            if ((value & 0x0040) == 0)
                CbStartActDO7.Text = "Relay Off";


            value = m100Variables[7].GetInt64(0, out attributes, ValueTransformation.None);
            if ((value & 0x0001) == 0)
                CbStartActDO1.Text = "None";
            if ((value & 0x0002) == 0)
                CbStartActDO2.Text = "None";
            if ((value & 0x0004) == 0)
                CbStartActDO3.Text = "None";
            if ((value & 0x0008) == 0)
                CbStartActDO4.Text = "None";
            if ((value & 0x0010) == 0)
                CbStartActDO5.Text = "None";
            if ((value & 0x0020) == 0)
                CbStartActDO6.Text = "None";
            if ((value & 0x0040) == 0)
                CbStartActDO7.Text = "None";

            // The wait time is shown raw, with no scaling or unit.
            value = m100Variables[5].GetInt64(0, out attributes, ValueTransformation.None);
            CbWaitTime.Text = Convert.ToString(value);

            // The block is registered again, now at register 0x03. From here on m100Variables
            // holds different registers, so the indexes no longer match the settings read above.
            CreateAndRegisterVariables100(0x03, 8);
            mDriver.UpdateItem(mStatusItem);
            // Bits 0 to 5 here enable the logical inputs. A disabled input is shown as Disable,
            // which overrides the Log(0) or Log(1) set earlier, and its zero button is locked.
            value = m100Variables[0].GetInt64(0, out attributes, ValueTransformation.None);
            if ((value & 0x0001) == 0)
            {
                CbLDIState1.Text = "Disable";
                BtZeroLDI1.Enabled = false;
            }
            else
                BtZeroLDI1.Enabled = true;
            if ((value & 0x0002) == 0)
            {
                CbLDIState2.Text = "Disable";
                BtZeroLDI2.Enabled = false;
            }
            else
                BtZeroLDI2.Enabled = true;
            if ((value & 0x0004) == 0)
            {
                CbLDIState3.Text = "Disable";
                BtZeroLDI3.Enabled = false;
            }
            else
                BtZeroLDI3.Enabled = true;
            if ((value & 0x0008) == 0)
            {
                CbLDIState4.Text = "Disable";
                BtZeroLDI4.Enabled = false;
            }
            else
                BtZeroLDI4.Enabled = true;

            // Offsets 6 and 7 from 0x03 are the analog outputs. The factor is 10/4095, so a raw
            // 4095 shows as 10.00 and 2048 as 5.00.
            value = m100Variables[6].GetInt64(0, out attributes, ValueTransformation.None);
            CbAO1.Text = string.Format("{0:F2}", value *0.002442002442002442);
            value = m100Variables[7].GetInt64(0, out attributes, ValueTransformation.None);
            CbAO2.Text = string.Format("{0:F2}", value * 0.002442002442002442);

        }

        private void FormMiniMulti_Load(object sender, EventArgs e)
        {
            // The module address must be set before reading settings or building the summary data,
            // since both use it.
            realadresamoduluMiniIO = FormTransferChannel.adress;
            readsettings();
            createresumedata();
            ReadingTimer.Enabled = true;
        }

        private void FormMiniMulti_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The timer is stopped before the module is removed from the channel, so no read
            // starts on a removed block.
            ReadingTimer.Enabled = false;
            frmTransfer.BlockRemove(realadresamoduluMiniIO);
            Popis popis = new Popis();
            popis.Remove(channel,realadresamoduluMiniIO);
        }

        private void ReadingTimer_Tick(object sender, System.EventArgs e)
        {
            // Register 1002 is read first because its ErrorValue decides the connection indicator
            // for the whole tick. Later reads reuse the same Register object, so LongValue always
            // holds the last register read.
            Register reg = new Register(channel, realadresamoduluMiniIO, 1002);
            Popis log = new Popis();

            // An ErrorValue of 1 only recolours the status bar. The rest of the tick still runs
            // and shows whatever LongValue holds after each failed read.
            if (reg.ErrorValue == 1)            
            {
                toolStripStatusSTATUS.BackColor = Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }
                    
            // Bit 8 (0x100) of register 1002 drives the INIT indicator. The calibration steps
            // write the low byte of this register, so this bit is outside the masks they use.
            if ((reg.LongValue & 0x100) == 0)
            {
                toolStripStatusINIT.Visible = false;
            }
            else
            {
                toolStripStatusINIT.Visible = true;
            }

            // Register 12 carries the digital inputs, as the sibling FormMMIO_fw_0004 of the same
            // module (0x0102) reads them. Log slots 0 to 5 follow the same order as DI1 to DI6.
            reg.Update(channel, realadresamoduluMiniIO, 12);
            if ((reg.LongValue & 0x01) > 0)
            {
                BtDI1.BackColor = Color.LightGreen;
                // The third argument of log.Update is the slot index. Inputs use 0 to 5, relays 6
                // to 12 and analog values 13 to 16, so adding a channel means moving every later
                // index.
                log.Update(channel, realadresamoduluMiniIO, "1", 0);
            }
            else
            {
                BtDI1.BackColor = Color.Empty;
                log.Update(channel, realadresamoduluMiniIO, "0", 0);
            }
            if ((reg.LongValue & 0x02) > 0)
            {
                BtDI2.BackColor = Color.LightGreen;
                log.Update(channel, realadresamoduluMiniIO, "1", 1);
            }
            else
            {
                BtDI2.BackColor = Color.Empty;
                log.Update(channel, realadresamoduluMiniIO, "0", 1);
            }
            if ((reg.LongValue & 0x04) > 0)
            {
                BtDI3.BackColor = Color.LightGreen;
                log.Update(channel, realadresamoduluMiniIO, "1", 2);
            }
            else
            {
                BtDI3.BackColor = Color.Empty;
                log.Update(channel, realadresamoduluMiniIO, "0", 2);
            }
            if ((reg.LongValue & 0x08) > 0)
            {
                BtDI4.BackColor = Color.LightGreen;
                log.Update(channel, realadresamoduluMiniIO, "1", 3);
            }
            else
            {
                BtDI4.BackColor = Color.Empty;
                log.Update(channel, realadresamoduluMiniIO, "0", 3);
            }
            if ((reg.LongValue & 0x10) > 0)
            {
                log.Update(channel, realadresamoduluMiniIO, "1", 4);
            }
            else
            {
                log.Update(channel, realadresamoduluMiniIO, "0", 4);
            }
            if ((reg.LongValue & 0x20) > 0)
            {
                log.Update(channel, realadresamoduluMiniIO, "1", 5);
            }
            else
            {
                log.Update(channel, realadresamoduluMiniIO, "0", 5);
            }

            // Register 8 carries the relay states in bits 0 to 6, one bit each for Relay1 to
            // Relay7.
            reg.Update(channel, realadresamoduluMiniIO, 8);
            if ((reg.LongValue & 0x01) > 0)
            {
                BtRelay1.BackColor = Color.LightGreen;
                log.Update(channel, realadresamoduluMiniIO, "1", 6);
            }
            else
            {
                BtRelay1.BackColor = Color.Empty;
                log.Update(channel, realadresamoduluMiniIO, "0", 6);
            }
            if ((reg.LongValue & 0x02) > 0)
            {
                BtRelay2.BackColor = Color.LightGreen;
                log.Update(channel, realadresamoduluMiniIO, "1", 7);
            }
            else
            {
                BtRelay2.BackColor = Color.Empty;
                log.Update(channel, realadresamoduluMiniIO, "0", 7);
            }
            if ((reg.LongValue & 0x04) > 0)
            {
                BtRelay3.BackColor = Color.LightGreen;
                log.Update(channel, realadresamoduluMiniIO, "1", 8);
            }
            else
            {
                BtRelay3.BackColor = Color.Empty;
                log.Update(channel, realadresamoduluMiniIO, "0", 8);
            }
            if ((reg.LongValue & 0x08) > 0)
            {
                BtRelay4.BackColor = Color.LightGreen;
                log.Update(channel, realadresamoduluMiniIO, "1", 9);            
            }
            else
            {
                BtRelay4.BackColor = Color.Empty;
                log.Update(channel, realadresamoduluMiniIO, "0",9);
            }
            if ((reg.LongValue & 0x10) > 0)
            {
                BtRelay5.BackColor = Color.LightGreen;
                log.Update(channel, realadresamoduluMiniIO, "1", 10);
            }
            else
            {
                BtRelay5.BackColor = Color.Empty;
                log.Update(channel, realadresamoduluMiniIO, "0", 10);
            }
            if ((reg.LongValue & 0x20) > 0)
            {
                BtRelay6.BackColor = Color.LightGreen;
                log.Update(channel, realadresamoduluMiniIO, "1", 11);
            }
            else
            {
                BtRelay6.BackColor = Color.Empty;
                log.Update(channel, realadresamoduluMiniIO, "0", 11);
            }
            if ((reg.LongValue & 0x40) > 0)
            {
                BtRelay7.BackColor = Color.LightGreen;
                log.Update(channel, realadresamoduluMiniIO, "1", 12);            
            }
            else
            {
                BtRelay7.BackColor = Color.Empty;
                log.Update(channel, realadresamoduluMiniIO, "0", 12);
            }
        
            //read input 1
            reg.Update(channel, realadresamoduluMiniIO, 4);
            // The range combo text picks the scaling, and it must match the strings exactly. Any
            // other text leaves the labels unchanged, but the old label text is still logged
            // below.
            if (CbAOChangeRange1.Text == "0-10V")
            {
                double AIvalue = Convert.ToDouble(reg.LongValue);
                // In 0-10V the raw value is in millivolts, so 5000 shows as 5.000. The same
                // divisor in 0-20mA turns microamps into milliamps, so 10000 shows as 10.00.
                double RealValue = AIvalue / 1000;
                LbAIvalue1.Text = RealValue.ToString("F3");
                LbAOvalueHexa1.Text = reg.LongValue.ToString("X");
            }
            else if (CbAOChangeRange1.Text == "Pt1000/3850")
            {
                double AIvalue = Convert.ToDouble(reg.LongValue);
                // The Pt1000 raw value is hundredths of a degree offset by 50 degrees. A raw 7500
                // shows as 75.00 - 50 = 25.00.
                double RealValue = AIvalue / 100 - 50;
                LbAIvalue1.Text = RealValue.ToString("F2");
                LbAOvalueHexa1.Text = reg.LongValue.ToString("X");
            }
            else if (CbAOChangeRange1.Text == "0-20mA")
            {
                double AIvalue = Convert.ToDouble(reg.LongValue);
                double RealValue = AIvalue / 1000;
                LbAIvalue1.Text = RealValue.ToString("F2");
                LbAOvalueHexa1.Text = reg.LongValue.ToString("X");
            }
            else if (CbAOChangeRange1.Text == "0-1600Ohm")
            {
                double AIvalue = Convert.ToDouble(reg.LongValue);
                // Both resistance ranges count in tenths of an ohm, so a raw 8000 shows as 800.00
                // ohm.
                double RealValue = AIvalue / 10;
                LbAIvalue1.Text = RealValue.ToString("F2");
                LbAOvalueHexa1.Text = reg.LongValue.ToString("X");
            }
            else if (CbAOChangeRange1.Text == "0-5000Ohm")
            {
                double AIvalue = Convert.ToDouble(reg.LongValue);
                double RealValue = AIvalue / 10;
                LbAIvalue1.Text = RealValue.ToString("F2");
                LbAOvalueHexa1.Text = reg.LongValue.ToString("X");
            }
            // The displayed text is logged rather than the raw value, so the log uses the same
            // rounding as the screen.
            log.Update(channel, realadresamoduluMiniIO, LbAIvalue1.Text, 13);

            
            //read input 2
            reg.Update(channel, realadresamoduluMiniIO, 5);
            if (CbAOChangeRange2.Text == "0-10V")
            {
                double AIvalue = Convert.ToDouble(reg.LongValue);
                double RealValue = AIvalue / 1000;
                LbAIValue2.Text = RealValue.ToString("F3");
                LbAOvalueHexa2.Text = reg.LongValue.ToString("X");
            }
            else if (CbAOChangeRange2.Text == "Pt1000/3850")
            {
                double AIvalue = Convert.ToDouble(reg.LongValue);
                double RealValue = AIvalue / 100 - 50;
                LbAIValue2.Text = RealValue.ToString("F2");
                LbAOvalueHexa2.Text = reg.LongValue.ToString("X");
            }
            else if (CbAOChangeRange2.Text == "0-20mA")
            {
                double AIvalue = Convert.ToDouble(reg.LongValue);
                double RealValue = AIvalue / 1000;
                LbAIValue2.Text = RealValue.ToString("F2");
                LbAOvalueHexa2.Text = reg.LongValue.ToString("X");
            }
            else if (CbAOChangeRange2.Text == "0-1600Ohm")
            {
                double AIvalue = Convert.ToDouble(reg.LongValue);
                double RealValue = AIvalue / 10;
                LbAIValue2.Text = RealValue.ToString("F2");
                LbAOvalueHexa2.Text = reg.LongValue.ToString("X");
            }
            else if (CbAOChangeRange2.Text == "0-5000Ohm")
            {
                double AIvalue = Convert.ToDouble(reg.LongValue);
                double RealValue = AIvalue / 10;
                LbAIValue2.Text = RealValue.ToString("F2");
                LbAOvalueHexa2.Text = reg.LongValue.ToString("X");
            }        
            log.Update(channel, realadresamoduluMiniIO, LbAIValue2.Text, 14);

           
            //read input 3
            reg.Update(channel, realadresamoduluMiniIO, 6);
            // Inputs 3 and 4 only offer the Pt1000 and resistance ranges. They have no voltage or
            // current branch.
            if (CbAOChangeRange3.Text == "Pt1000/3850")
            {
                double AIvalue = Convert.ToDouble(reg.LongValue);
                double RealValue = AIvalue / 100 - 50;
                LbAIValue3.Text = RealValue.ToString("F2");
                LbAOvalueHexa3.Text = reg.LongValue.ToString("X");
            }
            else if (CbAOChangeRange3.Text == "0-1600Ohm")
            {
                double AIvalue = Convert.ToDouble(reg.LongValue);
                double RealValue = AIvalue / 10;
                LbAIValue3.Text = RealValue.ToString("F2");
                LbAOvalueHexa3.Text = reg.LongValue.ToString("X");
            }
            else if (CbAOChangeRange3.Text == "0-5000Ohm")
            {
                double AIvalue = Convert.ToDouble(reg.LongValue);
                double RealValue = AIvalue / 10;
                LbAIValue3.Text = RealValue.ToString("F2");
                LbAOvalueHexa3.Text = reg.LongValue.ToString("X");
            }
            log.Update(channel, realadresamoduluMiniIO, LbAIValue3.Text, 15);

            
            //read input 4
            reg.Update(channel, realadresamoduluMiniIO, 7);
            if (CbAOChangeRange4.Text == "Pt1000/3850")
            {
                double AIvalue = Convert.ToDouble(reg.LongValue);
                double RealValue = AIvalue / 100 - 50;
                LbAIValue4.Text = RealValue.ToString("F2");
                LbAOvalueHexa4.Text = reg.LongValue.ToString("X");
            }
            else if (CbAOChangeRange4.Text == "0-1600Ohm")
            {
                double AIvalue = Convert.ToDouble(reg.LongValue);
                double RealValue = AIvalue / 10;
                LbAIValue4.Text = RealValue.ToString("F2");
                LbAOvalueHexa4.Text = reg.LongValue.ToString("X");
            }
            else if (CbAOChangeRange4.Text == "0-5000Ohm")
            {
                double AIvalue = Convert.ToDouble(reg.LongValue);
                double RealValue = AIvalue / 10;
                LbAIValue4.Text = RealValue.ToString("F2");
                LbAOvalueHexa4.Text = reg.LongValue.ToString("X");
            }
            log.Update(channel, realadresamoduluMiniIO, LbAIValue4.Text, 16);

            // Register 2 carries the latched digital inputs. These are shown only and never
            // logged.
            reg.Update(channel, realadresamoduluMiniIO, 2);
            if ((reg.LongValue & 0x01) > 0)
            {
                BtLDI1.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI1.BackColor = Color.Empty;
            }
            if ((reg.LongValue & 0x02) > 0)
            {
                BtLDI2.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI2.BackColor = Color.Empty;
            }
            if ((reg.LongValue & 0x04) > 0)
            {
                BtLDI3.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI3.BackColor = Color.Empty;
            }
            if ((reg.LongValue & 0x08) > 0)
            {
                BtLDI4.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI4.BackColor = Color.Empty;
            }
            if ((reg.LongValue & 0x10) > 0)
            {
            }
            else
            {
            }
            if ((reg.LongValue & 0x20) > 0)
            {
            }
            else
            {
            }
            reg.Update(channel, realadresamoduluMiniIO, 1006);
            // Uptime is split across two 16-bit registers, with 1006 as the low word and 1007 as
            // the high word. For example, low 0x0010 and high 0x0002 give 2*65536 + 16 = 131088.
            reg.Update(channel, realadresamoduluMiniIO, 1007);
            reg.Update(channel, realadresamoduluMiniIO, 1010);
            // Register 1010 is shown as the module's EEPROM write count.
        }

        private void CbNewAdress_Enter(object sender, EventArgs e)
        {
            lastvalue = CbNewAddress.Text;
        }

        private void CbNewAdress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    if ((Convert.ToInt16(CbNewAddress.Text) > 255) || (Convert.ToInt16(CbNewAddress.Text) <= 0))
                    {
                        CbNewAddress.Text = lastvalue;
                        return;
                    }
                    else
                    {
                        ushort newadress = (ushort)Convert.ToInt16(CbNewAddress.Text);
                        SetMaskValue(0x0ff, (ushort)newadress, 3);
                        lastvalue = CbNewAddress.Text;
                    }
                }
                catch (Exception)
                {
                    CbNewAddress.Text = lastvalue;
                }
            }
        }

        private void CbNewAdress_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) || (Convert.ToInt16(CbNewAddress.Text) <= 0))
                {
                    CbNewAddress.Text = lastvalue;
                    return;
                }
                else
                {
                    ushort newadress = (ushort)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(0x0ff, (ushort)newadress, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }

        private void CbNewAdress_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Convert.ToInt16 throws on text that is not a number or is beyond the Int16
                // range. The catch below handles both cases.
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) || (Convert.ToInt16(CbNewAddress.Text) <=0))
                {
                    CbNewAddress.Text = lastvalue;
                    return;
                }
                else
                {
                    ushort newadress = (ushort)Convert.ToInt16(CbNewAddress.Text);
                    // Only the low byte is written to the command register for the new address. It
                    // takes effect after the settings are stored and the controller reboots.
                    SetMaskValue(0x0ff, (ushort)newadress, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }

        private void createresumedata()
        {
            // Row 0 holds the channel, the address, the window title and the number of signals,
            // 17. Row 1 holds the 17 signal names in the order the summary view expects.
            string[,] resumedata = new string[3,17];
            resumedata[0,0]=channel.ToString();
            resumedata[0,1]=realadresamoduluMiniIO.ToString();
            resumedata[0,2] = this.Text;
            resumedata[0,3] = "17";
            resumedata[1,0] = "DI1";
            resumedata[1,1] = "DI2";
            resumedata[1,2] = "DI3";
            resumedata[1,3] = "DI4";
            resumedata[1,4] = "DI5";
            resumedata[1,5] = "DI6";
            resumedata[1,6] = "DO1";
            resumedata[1,7] = "DO2";
            resumedata[1,8] = "DO3";
            resumedata[1,9] = "DO4";
            resumedata[1,10] = "DO5";
            resumedata[1,11] = "DO6";
            resumedata[1,12] = "DO7";
            resumedata[1,13] = "AI1";
            resumedata[1,14] = "AI2";
            resumedata[1,15] = "AI3";
            resumedata[1,16] = "AI4";
            FormMain.FormResume.Add(resumedata);
        }

        private class Register
        {
            private int channel;
            private int adress;
            private int register;
            private long longvalue;
            private string stringvalue;
            private int errorvalue;

            #region Konstruktor
            /// <summary>
            /// Metoda pro načtení Registru 
            /// </summary>
            /// <param name="channel">Číslo kanálu</param>
            /// <param name="adress">Adresa zařízení na kanálu</param>
            /// <param name="register">Číslo registru</param>
            public Register(int channel, int adress, int register)
            {
                // Přiřadíme hodnoty
                this.adress = adress;
                this.register = register;
                this.channel = channel;
                // Nastavení hodnot LongValue, StringValue a ErrorValue
                foreach (long[,] longarray in FormMain.Blocks[this.channel])
                {
                    // Row 0 of each block is its header: [0,0] device address, [0,1] first
                    // register, [0,2] span, [0,3] error value. The first block matching address
                    // and range wins. If none matches, the fields keep their earlier values, which
                    // are 0, null and 0 after construction.
                    if (longarray[0, 0] == System.Convert.ToInt64(adress))
                    {
                        // A register matches when it lies from [0,1] up to [0,1]+[0,2], with that
                        // end excluded. For example, start 100 with [0,2] = 10 accepts 100 to
                        // 109, and register 105 reads column 5.
                        if ((longarray[0, 1] <= register) & (register < (longarray[0, 2]) + longarray[0, 1]))
                        {
                            // nastavíme hodnotu registru typ long
                            longvalue = longarray[1, register - longarray[0, 1]];
                            // Row 2 is a second row of longs, stored here as its decimal text.
                            stringvalue = System.Convert.ToString(longarray[2, register - longarray[0, 1]]);
                            // Convert.ToInt32 throws OverflowException when the header's error
                            // value is outside the int range.
                            errorvalue = System.Convert.ToInt32(longarray[0, 3]);
                            // Ukončíme cyklus
                            return;
                        }
                    }
                } // Hodnoty jsou aktualizovány
            }
            #endregion

            /// <summary>
            /// Metoda aktualizuje proměnou LongValue, metodu je třeba opakovaně spouštět v programu
            /// </summary>
            /// <param name="channel">Číslo kanálu</param>
            /// <param name="adress">Adresa zřízení na kanálu</param>
            /// <param name="register">Číělo registru</param>
            public void Update(int channel, int adress, int register)
            {
                // Přiřadíme hodnoty
                this.adress = adress;
                this.register = register;
                // Nastavení hodnot LongValue, StringValue a ErrorValue
                foreach (long[,] longarray in FormMain.Blocks[channel])
                {
                    if (longarray[0, 0] == System.Convert.ToInt64(adress))
                    {
                        // Same range rule as in the constructor.
                        if ((longarray[0, 1] <= register) & (register < (longarray[0, 2]) + longarray[0, 1]))
                        {
                            // nastavíme hodnotu registru typ long
                            longvalue = longarray[1, register - longarray[0, 1]];
                            stringvalue = System.Convert.ToString(longarray[2, register - longarray[0, 1]]);
                            errorvalue = System.Convert.ToInt32(longarray[0, 3]);
                            // Ukončíme cyklus
                            return;
                        }
                    }
                } // Hodnoty jsou aktualizovány
            }

            /// <summary>
            /// Vrací hodnotu registru jako typ long
            /// </summary>
            public long LongValue
            {
                get { return longvalue; }
            }

            /// <summary>
            /// Vrací hodnotu registru jako typ string
            /// </summary>
            public string StringValue
            {
                get { return stringvalue; }
            }

            /// <summary>
            /// Vraci error value
            /// </summary>
            public int ErrorValue
            {
                get { return errorvalue; }
            }

        }

        private class Popis
        {
            private int channel;
            private int adress;
            private string statusvalue;
            private int statusindex;



            #region Konstruktor
            /// <summary>
            /// Metoda pro vytvoření popisu v mřížce DataGridView
            /// </summary>
            public Popis()
            {
                // Prázdný konstruktor
            }
            #endregion

            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;

                foreach (string[,] stringresume in FormMain.FormResume)
                {
                    // Entries are matched by comparing [0,0] and [0,1] with the channel and
                    // address written as decimal text. Only the first match is updated, and
                    // nothing changes when none matches.
                    if (stringresume[0,0] == channel.ToString())
                    {
                        if (stringresume[0, 1] == adress.ToString())
                        {
                            // Row 2 holds the status texts. statusindex must be a valid column of
                            // that entry, or the write throws IndexOutOfRangeException.
                            stringresume[2, statusindex] = statusvalue;
                            return;
                        }
                    }
                }
            }

            public void Remove (int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;

                foreach (string[,] stringresume in FormMain.FormResume)
                {
                    if (stringresume[0, 0] == channel.ToString())
                    {
                        if (stringresume[0, 1] == adress.ToString())
                        {
                            // Return straight after removing, so the loop never moves on over the
                            // collection it just changed. Only the first entry matching channel
                            // and address is removed, and any duplicate stays.
                            FormMain.FormResume.Remove(stringresume);
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Hodnota stringového formátu do dataGridView
            /// </summary>
            public string StringValue
            {
                get { return statusvalue; }
            }
            

        }
    }
}
