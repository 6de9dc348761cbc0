/*
 * Polls one module on each timer tick and maps its registers onto the form: status strip,
 * indicator pictures, button colours and text boxes, with each shown value also passed to a Popis
 * object under a numbered slot. The other handlers go the opposite way: setpoint boxes, the
 * baud-rate list and the symbol displays write values back through SetValue or SetMaskValue. Reads
 * of single addresses share one pattern: CreateAndRegisterVariables picks the address,
 * mDriver.UpdateItem(mStatusItem) refreshes it, and mStatus is read, so those three steps must
 * stay in that order. The tick and the setpoint writes take the monitor on this form, and the
 * allowwrite flag stops tab refreshes from writing back what they just loaded.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using System.Diagnostics;
using Display_V2;





namespace Caldelio
{
    public partial class FormUI09x : Form
    {

        #region Timer
        /// <summary>
        /// Runs once per timer interval and holds the monitor on this form from the first read to
        /// the end, the same lock the setpoint handlers take around their writes. r is re-pointed
        /// at a new register before each block, so every test below works on the register last
        /// passed to Update.
        /// </summary>
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {

            // p is created fresh on each tick. Its Update calls pair a text value with a slot
            // number: 0 relay, 3 DI1, 5 push button, 6 to 9 temperatures and humidities, 10 and 11
            // CO2.
            Register r = new Register(channel, realadresamoduluUI, 1);
            Popis p = new Popis();

            System.Threading.Monitor.Enter(this);

            // Register 3 carries the connection error and the write-lock bits. init is a separate
            // object so register 2 can be tested without a further Update on r.
            r.Update(channel,realadresamoduluUI,3);
            Register init = new Register(channel,realadresamoduluUI,2);

            // An ErrorValue of exactly 1 marks the module as disconnected. Any other value shows
            // it as connected.
            if ((int)r.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }




            // Bit 8 (0x0100) of register 2 alone decides whether the initialisation picture
            // is shown.
            if ((init.LongValue & 0x0100) == 0)
            {
                PictureInit.Visible = false;
            }
            else
            {
                PictureInit.Visible = true;
            }



            // The non-short-circuit & still gives a boolean AND: the lock picture is hidden only
            // when both bit 11 (0x0800) and bit 12 (0x1000) of register 3 are clear, and one set
            // bit is enough to show it.
            if (((r.LongValue & 0x0800) == 0) & ((r.LongValue & 0x1000) == 0))
            {
                PictureWriteLock.Visible = false;
            }
            else
            {
                PictureWriteLock.Visible = true;
            }
            

            r.Update(channel, realadresamoduluUI, 1000);


            // Uptime spans two 16-bit registers: 1000 holds the low word and 1001 the high word.
            // For example, 1000 = 2 and 1001 = 1 give 2 + (1 << 16) = 65538, shown as a plain
            // decimal number.
            uptime = Convert.ToInt64(r.LongValue);


            r.Update(channel, realadresamoduluUI, 1001);
            toolStripStatusUPTIME.Text = Convert.ToString((uptime) + Convert.ToInt64(r.LongValue << 16));


            // Register 10 holds the input states: bit 0 (value 1) is DI1 and bit 2 (value 4) is
            // the push button.
            r.Update(channel, realadresamoduluUI, 10);

            if ((r.LongValue & 1) > 0)
            {
                BtDI1.BackColor = System.Drawing.Color.LightGreen;
                
                p.Update(channel,realadresamoduluUI,"1",3);

            }
            else
            {
                BtDI1.BackColor = System.Drawing.Color.Empty;
               
                p.Update(channel,realadresamoduluUI,"0",3);
            }

            if ((r.LongValue & 4) > 0)
            {
                
                BtPush.BackColor = System.Drawing.Color.LightGreen;
                
               p.Update(channel,realadresamoduluUI,"1",5);

            }
            else
            {
                BtPush.BackColor = System.Drawing.Color.Empty;
                
                p.Update(channel,realadresamoduluUI,"0",5);
            }


            // Register 7 holds the relay state in bit 0. Its latch bits are read below from this
            // same value.
            r.Update(channel, realadresamoduluUI, 7);
           
            if ((r.LongValue & 1 )> 0)
            {
               
                BTRelay1.BackColor = System.Drawing.Color.LightGreen;
                
                p.Update(channel, realadresamoduluUI,"1",0);

            }
            else
            {

                BTRelay1.BackColor = System.Drawing.Color.Empty;
                
                p.Update(channel, realadresamoduluUI,"0",0);
            }



            // The latch buttons are recoloured only while the third tab (index 2) is selected. On
            // other tabs they keep the colour they had last.
            if (tabControl1.SelectedIndex == 2)
            {
                // Bit 8 (0x0100) of register 7 is the DI1 latch and bit 10 (0x0400) is the
                // push-button latch.
                if ((r.LongValue & 0x0100) > 0)
                {

                    BtLatchDI1.BackColor = System.Drawing.Color.LightGreen;

                }
                else
                {
                    BtLatchDI1.BackColor = System.Drawing.Color.Empty;
                }

                if ((r.LongValue & 0x0400) > 0)
                {
                    BtLatchPush.BackColor = System.Drawing.Color.LightGreen;
                }
                else
                {
                    BtLatchPush.BackColor = System.Drawing.Color.Empty;
                }



            }

            r.Update(channel, realadresamoduluUI, 11);
          
            // The Int16 cast sign-extends the 16-bit register. ~a + 1 is -a in two's complement,
            // and dividing by -100 restores the sign, so the result is a / 100. Example: raw
            // 0xFF38 becomes -200, then 200 / -100 = -2.00 °C. Raw 2150 gives 21.50 °C.
            Int64 a = (Int16)r.LongValue;
            double aa = (Convert.ToDouble(~a + 1)) / -100;
            TbTimeSetTemp.Text = string.Format("{0:F2}", aa) + "°C";
            p.Update(channel, realadresamoduluUI, string.Format("{0:F2}", aa), 6);
            

            r.Update(channel, realadresamoduluUI, 17);
           
            // The actual temperature in register 17 is decoded the same way as the setpoint in
            // register 11: signed 16-bit hundredths of a degree.
            Int64 b = (Int16)r.LongValue;
            double bb = (Convert.ToDouble(~b + 1)) / -100;
            TbTimeActualTemp.Text = string.Format("{0:F2}", bb) + "°C";
            p.Update(channel, realadresamoduluUI, string.Format("{0:F2}", bb), 7);

            r.Update(channel, realadresamoduluUI, 18);
           
            // Humidity registers 18 and 19 are not sign-cast, only divided by 100. Raw 4550 shows
            // as 45.50%.
            Int64 c = r.LongValue;
            double cc = (Convert.ToDouble(c)) / 100;
            TbTimeSetRH.Text = string.Format("{0:F2}", cc) + "%";
            p.Update(channel, realadresamoduluUI, string.Format("{0:F2}", cc), 8);

            r.Update(channel, realadresamoduluUI, 19);
          
            Int64 d = r.LongValue;
            double dd = (Convert.ToDouble(d)) / 100;
            TbTimeActualRH.Text = string.Format("{0:F2}", dd) + "%";
            p.Update(channel, realadresamoduluUI, string.Format("{0:F2}", dd), 9);



            r.Update(channel, realadresamoduluUI, 200);

            // The CO2 values in registers 200 and 201 are unscaled. The text box shows them with
            // no decimals (F0), while the text passed to p uses two (F2).
            Int64 ppm = r.LongValue;
            double ppmValue = (Convert.ToDouble(ppm));
            Tb_CO2_ActualCO2ppm.Text = string.Format("{0:F0}", ppmValue) + " ppm";
            p.Update(channel, realadresamoduluUI, string.Format("{0:F2}", ppmValue), 10);


            r.Update(channel, realadresamoduluUI, 201);

            Int64 percent = r.LongValue;
            double percentValue = (Convert.ToDouble(percent));
            Tb_CO2_ActualCO2percent.Text = string.Format("{0:F0}", percentValue) + " %";
            p.Update(channel, realadresamoduluUI, string.Format("{0:F2}", percentValue), 11);
            // Releases the monitor taken at the start of the tick, so the setpoint handlers can
            // take it.
            System.Threading.Monitor.Exit(this);
        }
        #endregion

        #region Funkcie

        /// <summary>
        /// Pins the form to one size by setting the minimum, maximum and current size to the same
        /// value, so the user cannot resize it. FormMain.BorderWidth is added to the width only.
        /// </summary>
        private void ChangeFormSize(int width, int height)
        {
            this.MinimumSize = new System.Drawing.Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
        }
        #endregion

        #region vratenie kliknute nastavenie
        /// <summary>
        /// Calls SetMaskValue for the remote1symbols0 address with mask 0xFFFF and value 0xFFFF.
        /// pictureBox1 below uses the same mask with value 0.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            //vratenie na pociatocne nastavenia display
            SetMaskValue((long)65535, (long)65535, remote1symbols0);
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            SetMaskValue((long)65535, (long)0, remote1symbols0);
        }
        #endregion
        #region Initialization


        /// <summary>
        /// Writes 0b00010000 (16) to the statusMSB address, waits one second, reads the address
        /// back and reports success when bit 10 (0x0400) is set.
        /// </summary>
        private void BtInitialization_Click(object sender, EventArgs e)
        {
            TbInitialization.AppendText("");
            TbInitialization.AppendText("Initializating eeprom...\r\n");

            long l = 0b00010000;


            CreateAndRegisterVariables(statusMSB);
            RuntimeValueAttributes attr;
            // This read supplies attr, which the write below passes back unchanged.
            long value = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.CurrentValue, out attr, ValueTransformation.DecimalToHex);

            value = l;
            ((CommunicationVariable)mStatus).SetInt64Value(ValueSelection.WriteValue, value, attr, ValueTransformation.DecimalToHex);
            mDriver.WriteItem(mStatusItem);


            // Blocks the calling thread, the UI thread for a click handler, for one second before
            // reading back. The form does not respond during the wait.
            System.Threading.Thread.Sleep(1000);

            // The address is registered again and refreshed before the read, because mStatus may
            // not hold the current module value after the write.
            CreateAndRegisterVariables(statusMSB);
            mDriver.UpdateItem(mStatusItem);
            // Read with NoTransformation, then round-tripped through a string to an int, so the
            // bit test at 255 works on the plain numeric value.
            string m = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.CurrentValue, out attr, ValueTransformation.NoTransformation).ToString();


            if ((Convert.ToInt32(m) & (0x0400)) > 0)// init done
            {
                TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
            }
            else
            {
                TbInitialization.AppendText("Initialization eeprom: Failed!\r\n");
            }





        }
        #endregion

        #region Baudrate
        /// <summary>
        /// Ignored while allowwrite is false, which the tab-change handler sets while it loads
        /// controls. Loading the stored baud rate therefore does not write it back.
        /// </summary>
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // Baud rates map to codes 0x0A (1200) to 0x11 (115200). Text matching none of them
                // leaves br at its previous value, so the last code is written again.
                if (this.CbBaudrate.Text == "1200")
                {
                    br = 0b00001010;
                }
                if (this.CbBaudrate.Text == "2400")
                {
                    br = 0b00001011;
                }

                if (this.CbBaudrate.Text == "4800")
                {
                    br = 0b00001100;
                }

                if (this.CbBaudrate.Text == "9600")
                {
                    br = 0b00001101;
                }

                if (this.CbBaudrate.Text == "19200")
                {
                    br = 0b00001110;
                }

                if (this.CbBaudrate.Text == "38400")
                {
                    br = 0b00001111;
                }

                if (this.CbBaudrate.Text == "57600")
                {
                    br = 0b00010000;
                }

                if (this.CbBaudrate.Text == "115200")
                {
                    br = 0b00010001;
                }

                // The code goes in the high byte, and the 0xFF00 mask given to SetMaskValue for
                // address 3 targets only that byte. Example: 9600 gives 0x0D, which shifts to
                // 0x0D00.
                ushort bit = (ushort)(br << 8);

                SetMaskValue((long)0xff00, (long)bit, 3);

                // Resets the background to the normal window colour after a write.
                CbBaudrate.BackColor = SystemColors.Window;
            }

        }
        #endregion

        #region Remote2Max
        private void TbRemote2Max_Leave(object sender, EventArgs e)
        {
            try
            {
                // (x <= 199.99) XOR (x <= -200.00) holds only for -200.00 < x <= 199.99. Example:
                // 150 gives true^false = accept. -250 gives true^true = reject. 250 gives
                // false^false = reject.
                if ((Convert.ToDouble(Tb_Rem2_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem2_Max.Text) <= -200.00))
                {
                    System.Threading.Monitor.Enter(this);
                    // Stored as hundredths: 21.5 becomes 2150. Convert.ToInt64 rounds to the
                    // nearest integer, and an exact half goes to the even value.
                    Int64 s = Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Max.Text) * 100);

                    SetValue(s, maxremote2);
                    
                    // A value that passes becomes the new fallback, so the next bad entry restores
                    // it.
                    lastvalue = Tb_Rem2_Max.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {


                    string a = "Only number (-199,99 -> +199,99)";
                    string b = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons d = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(a, b, d);
                    Tb_Rem2_Max.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string a = "Only number (-199,99 -> +199,99)";
                string b = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons d = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(a, b, d);
                Tb_Rem2_Max.Text = lastvalue;
            }
            
        }
        #endregion
        #region Remote4Min
        /// <summary>
        /// Uses the same range check and ×100 scaling as Remote2Max. Here, though, neither branch
        /// reads or sets lastvalue, so a rejected entry stays in the box.
        /// </summary>
        private void TbRemote4Min_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem4_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem4_Min.Text) <= -200.00))
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 s = Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Min.Text) * 100);

                    SetValue(s, minremote4);
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string a = "Only number (-199,99 -> +199,99)";
                    string b = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons d = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(a, b, d);
                }
            }
            catch (Exception)
            {
                string a = "Only number (-199,99 -> +199,99)";
                string b = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons d = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(a, b, d);
            }

        }
        #endregion

        #region TabControlIndex

        /// <summary>
        /// allowwrite stays false for the whole dispatch, so change events raised while a read
        /// method fills controls do not write back. The refresh menu item also calls this handler
        /// to reload the current tab. A tab name not listed here loads nothing.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            allowwrite = false;
            if (tabControl1.SelectedTab.Name == "TPTemperature")
            {

                readTPTemperature();

            }
            if (tabControl1.SelectedTab.Name == "TPHumidity")
            {
                readTPHumidity();
            }


            if (tabControl1.SelectedTab.Name == "TPDigital")
            {

                readTPDigital();


            }
            if (tabControl1.SelectedTab.Name == "TPSettings")
            {

                readTPSettings();

            }
            if (tabControl1.SelectedTab.Name == "TPModes")
            {

                readTPModes();

            }
            if (tabControl1.SelectedTab.Name == "TPSymbolControl")
            {

                readTPSymbolControl();

            }
            if (tabControl1.SelectedTab.Name == "TPUserPattern")
            {

                readTPUserPattern();

            }
            if (tabControl1.SelectedTab.Name == "TPRemote0")
            {

                readTPRemote0();


            }
            if (tabControl1.SelectedTab.Name == "TPRemote1")
            {

                readTPRemote1();


            }
            if (tabControl1.SelectedTab.Name == "TPRemote2")
            {

                readTPRemote2();

            }
            if (tabControl1.SelectedTab.Name == "TPRemote3")
            {

                readTPRemote3();

            }
            if (tabControl1.SelectedTab.Name == "TPRemote4")
            {

                readTPRemote4();

            }
            if (tabControl1.SelectedTab.Name == "TPCO2")
            {
                readTPCO2();

            }
            allowwrite = true;
        }
        #endregion
        #region tabkontrol2_index

        /// <summary>
        /// Indices 0 and 1 load the same six addresses. Index 1 also repaints both display controls
        /// afterwards.
        /// </summary>
        private void tabControl2_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (tabControl2.SelectedIndex == 1)
            {
                // Each remote-local register is used twice: as the allow mask of Display_Display
                // and as the symbol value of Display_Remote, whose own allow mask is set to all 16
                // bits (0xFFFF).
                CreateAndRegisterVariables(remotelocalsymbols0);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes attr;
                long m = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.CurrentValue, out attr, ValueTransformation.DecimalToHex);
                Display_Display.SymbolRegisterAllow0 = m;
                Display_Remote.SymbolRegisterAllow0 = 0xffff;
                Display_Remote.SymbolRegister0 = m;

                CreateAndRegisterVariables(remotelocalsymbols1);
                mDriver.UpdateItem(mStatusItem);
                m = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.CurrentValue, out attr, ValueTransformation.DecimalToHex);
                Display_Display.SymbolRegisterAllow1 = m;
                Display_Remote.SymbolRegisterAllow1 = 0xffff;
                Display_Remote.SymbolRegister1 = m;

                CreateAndRegisterVariables(remotelocalsymbols2);
                mDriver.UpdateItem(mStatusItem);
                m = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.CurrentValue, out attr, ValueTransformation.DecimalToHex);
                Display_Display.SymbolRegisterAllow2 = m;
                Display_Remote.SymbolRegisterAllow2 = 0xffff;
                Display_Remote.SymbolRegister2 = m;



                // The display symbol registers set only Display_Display's symbol values, after its
                // allow masks above have been loaded.
                CreateAndRegisterVariables(displaysymbols0);
                mDriver.UpdateItem(mStatusItem);
                m = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.CurrentValue, out attr, ValueTransformation.DecimalToHex);
                Display_Display.SymbolRegister0 = m;

                CreateAndRegisterVariables(displaysymbols1);
                mDriver.UpdateItem(mStatusItem);
                m = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.CurrentValue, out attr, ValueTransformation.DecimalToHex);
                Display_Display.SymbolRegister1 = m;

                CreateAndRegisterVariables(displaysymbols2);
                mDriver.UpdateItem(mStatusItem);
                m = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.CurrentValue, out attr, ValueTransformation.DecimalToHex);
                Display_Display.SymbolRegister2 = m;

                Display_Display.Refresh();
                Display_Remote.Refresh();





            }
            if (tabControl2.SelectedIndex == 0)
            {

                CreateAndRegisterVariables(remotelocalsymbols0);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes attr;
                long m = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.CurrentValue, out attr, ValueTransformation.DecimalToHex);
                Display_Display.SymbolRegisterAllow0 = m;
                Display_Remote.SymbolRegisterAllow0 = 0xffff;
                Display_Remote.SymbolRegister0 = m;

                CreateAndRegisterVariables(remotelocalsymbols1);
                mDriver.UpdateItem(mStatusItem);
                m = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.CurrentValue, out attr, ValueTransformation.DecimalToHex);
                Display_Display.SymbolRegisterAllow1 = m;
                Display_Remote.SymbolRegisterAllow1 = (long)0xffff;
                Display_Remote.SymbolRegister1 = m;

                CreateAndRegisterVariables(remotelocalsymbols2);
                mDriver.UpdateItem(mStatusItem);
                m = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.CurrentValue, out attr, ValueTransformation.DecimalToHex);
                Display_Display.SymbolRegisterAllow2 = m;
                Display_Remote.SymbolRegisterAllow2 = (long)0xffff;
                Display_Remote.SymbolRegister2 = m;


                CreateAndRegisterVariables(displaysymbols0);
                mDriver.UpdateItem(mStatusItem);
                m = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.CurrentValue, out attr, ValueTransformation.DecimalToHex);
                Display_Display.SymbolRegister0 = m;

                CreateAndRegisterVariables(displaysymbols1);
                mDriver.UpdateItem(mStatusItem);
                m = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.CurrentValue, out attr, ValueTransformation.DecimalToHex);
                Display_Display.SymbolRegister1 = m;

                CreateAndRegisterVariables(displaysymbols2);
                mDriver.UpdateItem(mStatusItem);
                m = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.CurrentValue, out attr, ValueTransformation.DecimalToHex);
                Display_Display.SymbolRegister2 = m;


            }
        }
        #endregion
        #region DisplayRegisterChange
        /// <summary>
        /// When a display control reports a symbol change, its three 16-bit symbol registers are
        /// written to the three matching addresses, in order 0, 1, 2. The handlers below follow the
        /// same pattern for each remote control.
        /// </summary>
        private void display_V22_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(Display_Display.SymbolRegister0, displaysymbols0);
            SetValue(Display_Display.SymbolRegister1, displaysymbols1);
            SetValue(Display_Display.SymbolRegister2, displaysymbols2);
        }


        private void display_V21_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(Display_Remote.SymbolRegister0, remotelocalsymbols0);
            SetValue(Display_Remote.SymbolRegister1, remotelocalsymbols1);
            SetValue(Display_Remote.SymbolRegister2, remotelocalsymbols2);
        }

        private void display_Remote0_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_Remote0.SymbolRegister0, remote0symbols0);
            SetValue(display_Remote0.SymbolRegister1, remote0symbols1);
            SetValue(display_Remote0.SymbolRegister2, remote0symbols2);
        }

        private void display_Remote1_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_Remote1.SymbolRegister0, remote1symbols0);
            SetValue(display_Remote1.SymbolRegister1, remote1symbols1);
            SetValue(display_Remote1.SymbolRegister2, remote1symbols2);
        }

        private void display_Remote2_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_Remote2.SymbolRegister0, remote2symbols0);
            SetValue(display_Remote2.SymbolRegister1, remote2symbols1);
            SetValue(display_Remote2.SymbolRegister2, remote2symbols2);
        }

        private void display_Remote3_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_Remote3.SymbolRegister0, remote3symbols0);
            SetValue(display_Remote3.SymbolRegister1, remote3symbols1);
            SetValue(display_Remote3.SymbolRegister2, remote3symbols2);
        }

        private void display_Remote4_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_Remote4.SymbolRegister0, remote4symbols0);
            SetValue(display_Remote4.SymbolRegister1, remote4symbols1);
            SetValue(display_Remote4.SymbolRegister2, remote4symbols2);
        }
        #endregion

        #region UI menu
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Passes false as the last argument. openSettingFile below builds the same form with true,
        /// and that flag is the only difference between the two items.
        /// </summary>
        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList check = new FormRegisterList(this.frmTransfer, LbModul.Text, this.realadresamoduluUI, this.channel, false);

            check.Show();
        }

        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            graph_demo.FormGraph f = new graph_demo.FormGraph();
            f.Show();
        }

        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {

            writealltoeeprom();
        }

        private void initializationToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Raising the maximum height to 578 lets the form show the initialization area. The
            // close item below sets the height back to 465.
            this.MaximumSize = new System.Drawing.Size(780, 578);
            this.Size = new System.Drawing.Size(780, 578);

        }

        private void closeInitializationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.MaximumSize = new System.Drawing.Size(780, 465);
            this.Size = new System.Drawing.Size(780, 465);

        }

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList check = new FormRegisterList(this.frmTransfer, LbModul.Text, this.realadresamoduluUI, this.channel, true);
            check.Show();
        }

        private void webSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://" + FormMain.COMCHANNEL[channel, 1]);
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reloads the settings first, then re-runs the tab handler so the visible tab shows
            // the fresh values.
            readsettings();
            tabControl1_SelectedIndexChanged(sender, e);
        }
        /// <summary>
        /// Expands the form to 760×465. When FormMain.programuser is "service", it resizes again to
        /// 760×590 and shows the initialization group.
        /// </summary>
        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(760, 465);
            PbMaxSize.Visible = false;
            PbMinSize.Visible = true;
            GbInitialization.Visible = false;
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(760, 590);
                GbInitialization.Visible = true;
            }
        }
        /// <summary>
        /// Collapses the form to 310 wide, hides the initialization group and swaps the two size
        /// buttons.
        /// </summary>
        private void PbMinSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(310, 465);
            GbInitialization.Visible = false;
            PbMinSize.Visible = false;
            PbMaxSize.Visible = true;
        }

        #endregion
        
        #region Buttons _temperature

        private void BTRelay1_Click(object sender, EventArgs e)
        {
            SetRelayValue(1);
        }

        private void BtRelay2_Click(object sender, EventArgs e)
        {
            SetRelayValue(2);
        }

        private void BtRelay3_Click(object sender, EventArgs e)
        {

        }

        





        /// <summary>
        /// Saves the text on entry, so a rejected edit can be restored to it.
        /// </summary>
        private void Tb_Temperature_SetTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetTemp.Text;
        }

        /// <summary>
        /// Acts only on the Return key. It validates, scales and writes the value the same way the
        /// Leave handler does.
        /// </summary>
        private void Tb_Temperature_SetTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Temperature_SetTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetTemp.Text) <= -200.00))
                    {
                        System.Threading.Monitor.Enter(this);
                        Int64 s = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp.Text) * 100);

                        // Called while holding the monitor on this form, so the write does not run
                        // while the timer tick holds it.
                        SetValue(s, settemp);
                        
                        lastvalue = Tb_Temperature_SetTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string a = "Only number (-199,99 -> +199,99)";
                        string b = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons d = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(a, b, d);
                        Tb_Temperature_SetTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string a = "Only number (-199,99 -> +199,99)";
                string b = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons d = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(a, b, d);
                Tb_Temperature_SetTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Repeats the validation and write on focus loss. A value already confirmed with Return is
        /// therefore written again when the box is left.
        /// </summary>
        private void Tb_Temperature_SetTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetTemp.Text) <= -200.00))
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 s = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp.Text) * 100);

                    SetValue(s, settemp);

                    lastvalue = Tb_Temperature_SetTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string a = "Only number (-199,99 -> +199,99)";
                    string b = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons d = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(a, b, d);
                    Tb_Temperature_SetTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string a = "Only number (-199,99 -> +199,99)";
                string b = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons d = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(a, b, d);
                Tb_Temperature_SetTemp.Text = lastvalue;
            }
        }


        private void Tb_Temperature_SetDayTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayTemp.Text;
        }

        /// <summary>
        /// Return-key path for the day setpoint. It uses the same range, the ×100 scaling and the
        /// lastvalue restore, and writes to setdaytemp.
        /// </summary>
        private void Tb_Temperature_SetDayTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= -200.00))
                    {
                        System.Threading.Monitor.Enter(this);
                        Int64 s = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) * 100);

                        SetValue(s, setdaytemp);

                        lastvalue = Tb_Temperature_SetDayTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string a = "Only number (-199,99 -> +199,99)";
                        string b = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons d = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(a, b, d);
                        Tb_Temperature_SetDayTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string a = "Only number (-199,99 -> +199,99)";
                string b = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons d = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(a, b, d);
                Tb_Temperature_SetDayTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss path for the day setpoint. It writes to setdaytemp, so a value confirmed with
        /// Return is sent a second time.
        /// </summary>
        private void Tb_Temperature_SetDayTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= -200.00))
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 s = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) * 100);

                    SetValue(s, setdaytemp);

                    lastvalue = Tb_Temperature_SetDayTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string a = "Only number (-199,99 -> +199,99)";
                    string b = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons d = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(a, b, d);
                    Tb_Temperature_SetDayTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string a = "Only number (-199,99 -> +199,99)";
                string b = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons d = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(a, b, d);
                Tb_Temperature_SetDayTemp.Text = lastvalue;
            }
        }


        /// <summary>
        /// Saves the night setpoint's text on entry, so it can be restored through lastvalue.
        /// </summary>
        private void Tb_Temperature_SetNightTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightTemp.Text;
        }

        #endregion
    }
}
