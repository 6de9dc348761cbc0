/*
 * Reads a connected module's settings through the Modbus driver and shows them on the form, and
 * sets which controls the form shows for the current user mode and device id. Every read follows
 * the same order: register a batch of variables, call mDriver.UpdateItem(mStatusItem), then decode
 * values from m100Variables or mStatus. Each new registration replaces what these shared
 * collections hold, so a read must come after its own registration and update. FormUI_Load records
 * the module address and applies the user mode, and FormUI_FormClosed removes the module's row
 * from FormMain.FormResume through the nested Popis helper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class FormUI
    {
        /// <summary>
        /// Baud-rate code from the high byte of the last baud-rate register read; readbaudrate maps
        /// it to a baud-rate label.
        /// </summary>
        private int br;
        /// <summary>
        /// Frame border width in pixels, captured in FormUI_Load from SystemInformation.
        /// </summary>
        int bordersize;



        /// <summary>
        /// Module address as last read back from the device; readaddress compares it with
        /// realadresamoduluUI, the address the form was opened for.
        /// </summary>
        private int readadresamoduluUI;

        /// <summary>
        /// Sets fixed form size and control visibility from FormMain.programuser. Only "lite",
        /// "service" and "user" are handled; any other value leaves the current layout unchanged.
        /// "service" is the only mode that shows GbInitialization and gets the taller 590-pixel
        /// height.
        /// </summary>
        void readusermode()
        {
            if (FormMain.programuser == "lite")
            {
                ChangeFormSize(310, 470);
                LbBaudrate.Visible = false;
                CbBaudrate.Visible = false;
                GbInitialization.Visible = false;
                PbMinSize.Visible = false;
                PbMaxSize.Visible = false;
                tabControl1.Visible = false;
            }
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(765, 590);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                GbInitialization.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                tabControl1.Visible = true;
            }
            if (FormMain.programuser == "user")
            {
                ChangeFormSize(765, 470);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                GbInitialization.Visible = false;
                tabControl1.Visible = true;
            } 
        }

        /// <summary>
        /// Reads two registers: one holds init status in bit 8 and the other holds the address in
        /// its low byte. Example: an address register of 0x0312 gives 0x12 = 18. If bit 8 (value
        /// 256) of the init register is set, the box shows "18 (INIT)" in yellow. Otherwise it
        /// shows "18" and turns red when 18 differs from the address the form was opened for.
        /// </summary>
        void readaddress()
        {
            CreateAndRegisterVariables100(2, 2);
            mDriver.UpdateItem(mStatusItem);
            long ldat_init = m100Variables[0].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.ApplyNumericalRescale);

            long ldat_Address = m100Variables[1].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.ApplyNumericalRescale);
            // Keeps only the low byte, so the address is always in the range 0–255.
            readadresamoduluUI = Convert.ToInt32(ldat_Address & 255);
            if ((ldat_init & 256) > 0)
            {
                TbAddress.Text = Convert.ToString(readadresamoduluUI) + " (INIT)";
                TbAddress.BackColor = Color.Yellow;
            }
            else
            {
                TbAddress.Text = Convert.ToString(readadresamoduluUI);
                TbAddress.BackColor = SystemColors.Control;
                if (readadresamoduluUI != realadresamoduluUI)
                {
                    TbAddress.BackColor = Color.Red;
                }
            }
            // The new-address combo box starts at the current address, whatever the init flag
            // says.
            CbNewAddress.Text = Convert.ToString(readadresamoduluUI);
        }

        /// <summary>
        /// Decodes the baud-rate code from bits 8–15 of one register. Example: 0x0E05 masked with
        /// 0xFF00 is 0x0E00, and shifting right by 8 gives 14, so the box shows "19200". A code
        /// outside 10–17 leaves the previous text in place and paints the box red.
        /// </summary>
        void readbaudrate()
        {
            CreateAndRegisterVariables100(3, 1);
            mDriver.UpdateItem(mStatusItem);
            // Resets the colour first so a red mark from an earlier unknown code does not stay
            // after a valid read.
            CbBaudrate.BackColor = SystemColors.Window;
            longvalue = m100Variables[0].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.ApplyNumericalRescale);

            br = Convert.ToInt16((longvalue & 65280) >> 8);
            if (br == 10) //1200
            {
                CbBaudrate.Text = "1200";
            }
            else if (br == 11)//2400
            {
                CbBaudrate.Text = "2400";
            }
            else if (br == 12)//4800
            {
                CbBaudrate.Text = "4800";
            }
            else if (br == 13)//9600
            {
                CbBaudrate.Text = "9600";
            }
            else if (br == 14)//19200
            {
                CbBaudrate.Text = "19200";
            }
            else if (br == 15)//38400
            {
                CbBaudrate.Text = "38400";
            }
            else if (br == 16)//57600
            {
                CbBaudrate.Text = "57600";
            }
            else if (br == 17)//115200
            {
                CbBaudrate.Text = "115200";

            }
            else CbBaudrate.BackColor = Color.Red;
        }

        /// <summary>
        /// Currently refreshes only the temperature settings.
        /// </summary>
        void readnastaveni()
        {
            
            readtemperature();
            

        }

        /// <summary>
        /// Shows or hides groups of controls depending on whether the device id appears in each of
        /// the id tables below. Every table is checked on its own, so one id can turn on several
        /// groups. The order matters because later branches touch controls set earlier: a miss in
        /// simpledo2 hides Gb_Digital_DigitalOutputs even after a simpledo1 hit, a miss in
        /// simpledi1 hides the DO2 panels again, and a hit in simpledo3 hides the DI2 panels.
        /// </summary>
        void showcontrol(UInt16 id)
        {
            UInt16[] simplestat = { 0x200, 0x201, 0x202, 0x220, 0x241, 0x242, 0x245, 0x601, 0x602, 0x620, 0x641, 0x642, 0x645, 0x701, 0x702, 0x720, 0x741, 0x742, 0x745 };
            UInt16[] simplerko = { 0x202, 0x220, 0x242, 0x245, 0x252, 0x255, 0x262, 0x265, 0x272, 0x275, 0x282, 0x285, 0x602, 0x620, 0x642, 0x645, 0x652, 0x655, 0x662, 0x665, 0x672, 0x675, 0x682, 0x685, 0x702, 0x720, 0x742, 0x745, 0x752, 0x755, 0x762, 0x765, 0x772, 0x775, 0x782, 0x785, 0x1220, 0x1245 };
            UInt16[] simplehum = { 0x241, 0x242, 0x245, 0x261, 0x262, 0x265, 0x281, 0x282, 0x285, 0x641, 0x642, 0x645, 0x661, 0x662, 0x665, 0x681, 0x682, 0x685, 0x741, 0x742, 0x745, 0x761, 0x762, 0x765, 0x781, 0x782, 0x785 };
            UInt16[] simpledo1 = { 0x202, 0x220, 0x242, 0x245, 0x252, 0x255, 0x262, 0x265, 0x272, 0x275, 0x282, 0x285, 0x602, 0x620, 0x642, 0x645, 0x652, 0x655, 0x662, 0x665, 0x672, 0x675, 0x682, 0x685, 0x702, 0x720, 0x742, 0x745, 0x752, 0x755, 0x762, 0x765, 0x772, 0x775, 0x782, 0x785, 0x1201, 0x1220, 0x1241, 0x1245 };
            UInt16[] simpledo2 = { 0x220, 0x245, 0x255, 0x265, 0x275, 0x285, 0x620, 0x645, 0x655, 0x665, 0x675, 0x685, 0x720, 0x745, 0x755, 0x765, 0x775, 0x785, 0x1201, 0x1220, 0x1241, 0x1245 };
            UInt16[] simpledi1 = { 0x202, 0x220, 0x245, 0x255, 0x265, 0x272, 0x275, 0x285, 0x620, 0x645, 0x655, 0x665, 0x675, 0x685, 0x720, 0x745, 0x755, 0x765, 0x775, 0x785, 0x1201, 0x1220, 0x1241, 0x1245 };
            UInt16[] simpledo3 = { 0x1201, 0x1220, 0x1241, 0x1245 };
            UInt16[] CF = { 0x601, 0x602, 0x620, 0x641, 0x642, 0x645, 0x651, 0x652, 0x655, 0x661, 0x662, 0x665, 0x671, 0x672, 0x675, 0x681, 0x682, 0x685, 0x701, 0x702, 0x720, 0x741, 0x742, 0x745, 0x751, 0x752, 0x755, 0x761, 0x762, 0x765, 0x771, 0x772, 0x775, 0x781, 0x782, 0x785 };
            UInt16[] InputCount = { 0x202, 0x220, 0x242, 0x245, 0x252, 0x255, 0x262, 0x265, 0x272, 0x275, 0x282, 0x285, 0x1201, 0x1220, 0x1241, 0x1245 };
            if (simplestat.Contains(id))
            {
                Panel_PushButton.Show();
                PanelLatchPUSH.Show();
                GbKnobSettings.Show();
                Gb_Digital_Digitalinputs.Show();    

            }

            else
            {
                Panel_PushButton.Hide();
                PanelLatchPUSH.Hide();
                GbKnobSettings.Hide();
                Gb_Digital_Digitalinputs.Hide();
                // Gbox_Digital is hidden only here; the digital output, input and DO3 branches
                // below can show it again.
                Gbox_Digital.Hide();
            }
            if (simplerko.Contains(id))
            {
                GboxRTC.Show();
                Gbox_TPO.Show();
                timeScheduleToolStripMenuItem.Visible = true;
            }
            else
            {
                GboxRTC.Hide();
                Gbox_TPO.Hide();
                timeScheduleToolStripMenuItem.Visible = false;
            }
            if (simplehum.Contains(id))
            {
                GbHumidity.Show();
                GboxRH.Show();
            }
            else
            {
                GbHumidity.Hide();
                GboxRH.Hide();
            }
            if (simpledo1.Contains(id))
            {
                Panel_DO1.Show();
                PanelDO1.Show();
                Gb_Digital_DigitalOutputs.Show();
                Gbox_Digital.Show();
            }
            else
            {
                Panel_DO1.Hide();
                PanelDO1.Hide();
                Gb_Digital_DigitalOutputs.Hide();
            }
            if (simpledo2.Contains(id))
            {
                Panel_DO2.Show();
                PanelDO2.Show();
                Gb_Digital_DigitalOutputs.Show();
                Gbox_Digital.Show();
            }
            else
            {
                Panel_DO2.Hide();
                PanelDO2.Hide();
                Gb_Digital_DigitalOutputs.Hide();
            }
            if (simpledi1.Contains(id))
            {
                PanelLatchDI1.Show();
                PanelLatchDI2.Show();
                Panel_DI1.Show();
                Panel_DI2.Show();
                Gb_Digital_Digitalinputs.Show();
                Gbox_Digital.Show();
            }
            else
            {
                PanelLatchDI1.Hide();
                PanelLatchDI2.Hide();
                Panel_DI1.Hide();
                Panel_DI2.Hide();
                Panel_DO2.Hide();
                PanelDO2.Hide();
            }
            if (simpledo3.Contains(id))
            {
                Panel_DO3.Show();
                Gbox_Digital.Show();
                Panel_DI2.Hide();
                PanelLatchDI2.Hide();
            }
            else
            {
                // RemoveAt throws when fewer than 14 pages exist, and the empty catch ignores
                // that. Each call with an id missing from simpledo3 removes whichever page is at
                // index 13 at that moment.
                try
                    {tabControl1.TabPages.RemoveAt(13);}
                catch { }

                Panel_DO3.Hide();
            }
            // For ids in the CF table, the firmware panel replaces the address and baud-rate
            // panels; all other ids get the address and baud-rate panels.
            if (CF.Contains(id))
            {
                Panel_CFFirmware.Show();
                Panel_Address.Hide();
                Panel_NewAddress.Hide();
                Panel_Address.Hide();
                Panel_Baudrate.Hide();
            }
            else
            {
                Panel_CFFirmware.Hide();
                Panel_Address.Show();
                Panel_NewAddress.Show();
                Panel_Address.Show();
                Panel_Baudrate.Show();
            }

            if (InputCount.Contains(id))
            {
                LbDI1Count.Show();
                LbDI2Count.Show();
                LbPushCount.Show();
            }
            else
            {
                LbDI1Count.Hide();
                LbDI2Count.Hide();
                LbPushCount.Hide();
            }

        }

        /// <summary>
        /// Setting minimum, maximum and current size to the same value fixes the window size so it
        /// cannot be resized. Only the width gets FormMain.BorderWidth added; the height is used as
        /// given.
        /// </summary>
        private void ChangeFormSize(int width, int height)
        {
            this.MinimumSize = new Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = MinimumSize;
            this.Size = MinimumSize;
        }

        /// <summary>
        /// Reads the temperature block in batches: six setpoint registers, six min/max registers,
        /// then one register each for the unit, decimal places, correction and step. The Monitor
        /// lock on the form makes callers that lock the same form wait while the shared variable
        /// collections are being reused.
        /// </summary>
        private void readtemperature() {
            System.Threading.Monitor.Enter(this);
            long value;
            long longValue;
            double finalValue;
            RuntimeValueAttributes longValueAttributes;
            /* set point*/
            CreateAndRegisterVariables100(settemp, 6);
            mDriver.UpdateItem(mStatusItem);
            // The Int16 cast sign-extends the 16-bit register. ~x + 1 equals -x, and dividing by
            // -100 gives x / 100. Example: raw 0xFF38 is -200, which becomes 200 and then -2.00;
            // raw 2150 becomes 21.50.
            longValue = (Int16)m100Variables[0].GetInt64(ValueSelection.EngineeringValues, out longValueAttributes, ValueTransformation.None);
            finalValue = Convert.ToDouble(~longValue + 1) / -100;
            Tb_Temperature_SetTemp.Text = String.Format("{0:F2}", finalValue);
            /* set day temperature*/
            longValue = (Int16)m100Variables[1].GetInt64(ValueSelection.EngineeringValues, out longValueAttributes, ValueTransformation.None);
            finalValue = Convert.ToDouble(~longValue + 1) / -100;
            Tb_Temperature_SetDayTemp.Text = String.Format("{0:F2}", finalValue);
            /* set night temperature*/
            longValue = (Int16)m100Variables[2].GetInt64(ValueSelection.EngineeringValues, out longValueAttributes, ValueTransformation.None);
            finalValue = Convert.ToDouble(~longValue + 1) / -100;
            Tb_Temperature_SetNightTemp.Text = String.Format("{0:F2}", finalValue);
            /* set outside temperature*/
            longValue = (Int16)m100Variables[3].GetInt64(ValueSelection.EngineeringValues, out longValueAttributes, ValueTransformation.None);
            finalValue = Convert.ToDouble(~longValue + 1) / -100;
            Tb_Temperature_SetOutsideTemp.Text = String.Format("{0:F2}", finalValue);
            /* set DHW temperature*/
            longValue = (Int16)m100Variables[4].GetInt64(ValueSelection.EngineeringValues, out longValueAttributes, ValueTransformation.None);
            finalValue = Convert.ToDouble(~longValue + 1) / -100;
            Tb_Temperature_SetDHWTemp.Text = String.Format("{0:F2}", finalValue);
            /* heating curve*/
            value = m100Variables[5].GetInt64(ValueSelection.EngineeringValues, out longValueAttributes, ValueTransformation.None);
            Tb_Temperature_SetHeatingCurve.Text = String.Format("{0:F0}", value);
            /*  MIN ------------------------------------------------------------*/
            /* set point min*/
            CreateAndRegisterVariables100(mintemp, 6);
            mDriver.UpdateItem(mStatusItem);
            longValue = (Int16)m100Variables[0].GetInt64(ValueSelection.EngineeringValues, out longValueAttributes, ValueTransformation.None);
            finalValue = Convert.ToDouble(~longValue + 1) / -100;
            Tb_Temperature_SetTemp_Min.Text = String.Format("{0:F2}", finalValue);
            /* set point max*/
            longValue = (Int16)m100Variables[1].GetInt64(ValueSelection.EngineeringValues, out longValueAttributes, ValueTransformation.None);
            finalValue = Convert.ToDouble(~longValue + 1) / -100;
            Tb_Temperature_SetTemp_Max.Text = String.Format("{0:F2}", finalValue);

            /* set outside temperature min*/
            longValue = (Int16)m100Variables[2].GetInt64(ValueSelection.EngineeringValues, out longValueAttributes, ValueTransformation.None);
            finalValue = Convert.ToDouble(~longValue + 1) / -100;
            Tb_Temperature_SetOutsideTemp_Min.Text = String.Format("{0:F2}", finalValue);
            /* set outside temperature max*/
            longValue = (Int16)m100Variables[3].GetInt64(ValueSelection.EngineeringValues, out longValueAttributes, ValueTransformation.None);
            finalValue = Convert.ToDouble(~longValue + 1) / -100;
            Tb_Temperature_SetOutsideTemp_Max.Text = String.Format("{0:F2}", finalValue);

            /* set DHW temperature min*/
            longValue = (Int16)m100Variables[4].GetInt64(ValueSelection.EngineeringValues, out longValueAttributes, ValueTransformation.None);
            finalValue = Convert.ToDouble(~longValue + 1) / -100;
            Tb_Temperature_SetDHWTemp_Min.Text = String.Format("{0:F2}", finalValue);
            /* set DHW temperature max*/
            longValue = (Int16)m100Variables[5].GetInt64(ValueSelection.EngineeringValues, out longValueAttributes, ValueTransformation.None);
            finalValue = Convert.ToDouble(~longValue + 1) / -100;
            Tb_Temperature_SetDHWTemp_Max.Text = String.Format("{0:F2}", finalValue);

            /* temperature scale */
            CreateAndRegisterVariables(settings);
            mDriver.UpdateItem(mStatusItem);
            longValue = mStatus.GetInt64(ValueSelection.EngineeringValues, out longValueAttributes, ValueTransformation.None);
            if ((longValue & 0x0001) == 0) {
                Cb_Temperature_OperationMode.Text = "°C";
            } else {
                Cb_Temperature_OperationMode.Text = "°F";
            }
            /* decimal places in Display */
            CreateAndRegisterVariables(decplaces1);
            mDriver.UpdateItem(mStatusItem);
            longValue = mStatus.GetInt64(ValueSelection.EngineeringValues, out longValueAttributes, ValueTransformation.None);
            // The display decimal places are in the low nibble. Values 3–15 match no branch and
            // leave the previous text in place.
            if ((longValue & 0x000F) == 0x0000) {
                Tb_Temperature_DecShowPlace.Text = "0";
            }
            if ((longValue & 0x000F) == 0x0001) {
                Tb_Temperature_DecShowPlace.Text = "1";
            }
            if ((longValue & 0x000F) == 0x0002) {
                Tb_Temperature_DecShowPlace.Text = "2";
            }
            /* decimal places in SetPoint */
            if ((longValue & 0x0F00) == 0x0000) {
                Tb_Temperature_DecSetPlace.Text = "0";
            }
            if ((longValue & 0x0F00) == 0x0100) {
                Tb_Temperature_DecSetPlace.Text = "1";
            }
            if ((longValue & 0x0F00) == 0x0200) {
                Tb_Temperature_DecSetPlace.Text = "2";
            }
            /*  Correction  */
            CreateAndRegisterVariables(corrtemp);
            mDriver.UpdateItem(mStatusItem);
            // The correction uses the same signed hundredths decoding as the setpoints. Example:
            // raw 0xFFF6 is -10, which shows as -0.10.
            longValue = (Int16)mStatus.GetInt64(ValueSelection.EngineeringValues, out longValueAttributes, ValueTransformation.None);
            finalValue = Convert.ToDouble(~longValue + 1) / -100;
            Tb_Temperature_Corr.Text = String.Format("{0:F2}", finalValue);
            /*  Step*/
            CreateAndRegisterVariables(step1);
            mDriver.UpdateItem(mStatusItem);
            longValue = mStatus.GetInt64(ValueSelection.EngineeringValues, out longValueAttributes, ValueTransformation.None);
            // The step is taken from the low byte as an unsigned value in hundredths. Example:
            // 0x0132 masked to 0x32 = 50 shows as 0.50.
            longValue = longValue & 0x00FF;
            finalValue = Convert.ToDouble(longValue) / 100;
            Tb_Temperature_Step.Text = String.Format("{0:F2}", finalValue);
            System.Threading.Monitor.Exit(this);
        }

        /// <summary>
        /// Captures the border size and the address the form was opened for before applying the
        /// user mode. readaddress later compares against that address.
        /// </summary>
        private void FormUI_Load(object sender, EventArgs e)
        {
         
            bordersize = SystemInformation.FrameBorderSize.Width;
            realadresamoduluUI = FormTransferChannel.adress;

            readusermode();
            readsettings();
        }

        /// <summary>
        /// On close, removes the address from frmTransfer's blocks and deletes this channel and
        /// address row from FormMain.FormResume.
        /// </summary>
        private void FormUI_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmTransfer.BlockRemove(realadresamoduluUI);
            Popis block = new Popis();
            block.Remove(channel, realadresamoduluUI);
        }

        /// <summary>
        /// Finds rows in FormMain.FormResume by channel and address. Each row is a string[,] whose
        /// cell [0,0] holds the channel and cell [0,1] the address, both as decimal text. Row 2
        /// holds status values by index. Matching compares against ToString(), so stored text such
        /// as "05" would not match 5.
        /// </summary>
        private class Popis
        {
        private int channel;
        private int adress;
        private string statusvalue;
        private int statusindex;

            public Popis()
            {

            }

            /// <summary>
            /// Writes statusvalue into row 2 at statusindex of the first matching entry and stops.
            /// If no entry matches, nothing changes apart from the stored fields.
            /// </summary>
            public void Update(int kanal, int adress, String statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = kanal;

                foreach (string[,] a in FormMain.FormResume)
                {
                    if (a[0, 0] == kanal.ToString())
                    {
                        if (a[0, 1] == adress.ToString())
                        {
                            a[2, statusindex] = statusvalue;
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Removes the first entry that matches both channel and address. It returns right
            /// after Remove so the foreach does not continue over the changed collection. If no
            /// entry matches, the list is unchanged.
            /// </summary>
            public void Remove(int kanal, int adress)
            {
                this.adress = adress;
                this.channel = kanal;

                foreach (string[,] a in FormMain.FormResume)
                {
                    if (a[0, 0] == kanal.ToString())
                    {
                        if (a[0, 1] == adress.ToString())
                        {
                            FormMain.FormResume.Remove(a);
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Returns the status value stored by the last Update call, or null if Update was never
            /// called on this instance.
            /// </summary>
            public string StringValue
            {
                get
                {
                    return statusvalue;
                }
            }
        }
    }
}
