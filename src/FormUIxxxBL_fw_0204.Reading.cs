/*
 * Polls one module, at the channel and address held in channel and realadresamoduluUI, on a timer
 * and shows its registers on the form, while the event handlers send user edits back to the
 * module. On each tick a single Register object is re-pointed with Update to one register number
 * after another, and bits or scaled values are decoded into control colours and texts. The same
 * values are passed to a Popis object under fixed slot numbers. Reads and writes through mStatus
 * always follow one order: CreateAndRegisterVariables with the target variable, then
 * mDriver.UpdateItem or WriteItem on mStatusItem, then GetInt64 or SetInt64Value. Shared fields
 * tie the handlers together: allowwrite gates writes while a tab is being loaded, lastvalue holds
 * the text to restore after a rejected entry, and a Monitor lock on the form wraps the timer reads
 * and the remote-value writes.
 */
namespace Caldelio
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using ESG.RcWare.SCADA.Runtime.Shared.Data;

    public partial class FormUIxxxBL_fw_0204 : Form
    {
        
     // serial port info refresh
     private void serialport()
     {
     // Registers serialportsettings so that UpdateItem and the GetInt64 below act on that
     // variable; the returned attr is not used again here.
     CreateAndRegisterVariables(serialportsettings);
    mDriver.UpdateItem(mStatusItem);
    RuntimeValueAttributes attr;
    long statusvariable = mStatus.GetInt64(ValueSelection.CurrentValue, out attr);
    //parity string
    if ((statusvariable & 1) > 0){Cb_Settings_SerialPort_Parity.Text = "Even";}
    // Order matters here. Bit 16 (Mark) overrides bit 1 (Even), and a value with neither parity bit
    // then forces None.
    if ((statusvariable & 16) > 0){Cb_Settings_SerialPort_Parity.Text = "Mark";}
    // Examples: 0x01 gives Even, 0x11 gives Mark, 0x12 gives None with Two stop bits.
    if ((statusvariable & 0x11) == 0){Cb_Settings_SerialPort_Parity.Text = "None";}
    //stop bits
     if ((statusvariable & 2) > 0){ Cb_Settings_SerialPort__StopBits.Text = "Two"; }
     // Only bit 2 sets the stop bits; the other bits of the status word do not affect it.
     if ((statusvariable & 2) == 0){ Cb_Settings_SerialPort__StopBits.Text = "One"; }
     }


     /// <summary>
     /// Sorts each day's block of 12 SCHEDULE slots, which hold 6 value pairs, in ascending order
     /// of the first value of each pair. The second value always moves with its pair. Ties in the
     /// first value are left in their current order, whatever their second values.
     /// </summary>
     private void sortprogram()
     {
        //bubble sort symbols from monday to sunday in actual time  
        // monday
        //minutes
        for(int j = 1;j < 11;j++){
        
        // The body also increments i, so i runs 54, 56, 58, 60, 62 and compares every pair at even
        // offset with the pair after it, covering slots 54 through 65.
        for (int i=54;i < 64;i++){
        // Only the first slot of each pair is compared. For example, with SCHEDULE[54]=8 and
        // SCHEDULE[56]=6 the pairs are swapped.
        if (SCHEDULE[i] > SCHEDULE[i+2])
        {
        // Swaps both slots of the two pairs through ho and mi, so the two values of each pair stay
        // together.
        long ho = SCHEDULE[i+2];
        long mi = SCHEDULE[i+3];
        SCHEDULE[i+2] = SCHEDULE[i];
        SCHEDULE[i] = ho;
        SCHEDULE[i+3] = SCHEDULE[i+1];
        SCHEDULE[i+1] = mi;
        }
        i=i+1;
        }
        // The extra increment of j makes j run 1, 3, 5, 7, 9, which gives 5 passes, the number a
        // bubble sort of 6 pairs needs to finish.
        j=j+1;
        }

        
        // tue
        //minutes
        for(int j = 1;j < 11;j++){
        
        // Tuesday uses the same passes as Monday, moved 12 slots on; each later day starts 12
        // further on (78, 90, 102, 114, 126), so no two days share a slot.
        for (int i=66;i < 76;i++){
        if (SCHEDULE[i] > SCHEDULE[i+2])
        {
        long ho = SCHEDULE[i+2];
        long mi = SCHEDULE[i+3];
        SCHEDULE[i+2] = SCHEDULE[i];
        SCHEDULE[i] = ho;
        SCHEDULE[i+3] = SCHEDULE[i+1];
        SCHEDULE[i+1] = mi;
        }
        i=i+1;
        }
        j=j+1;
        }
        // wed
        //minutes
        for(int j = 1;j < 11;j++){
        
        for (int i=78;i < 88;i++){
        if (SCHEDULE[i] > SCHEDULE[i+2])
        {
        long ho = SCHEDULE[i+2];
        long mi = SCHEDULE[i+3];
        SCHEDULE[i+2] = SCHEDULE[i];
        SCHEDULE[i] = ho;
        SCHEDULE[i+3] = SCHEDULE[i+1];
        SCHEDULE[i+1] = mi;
        }
        i=i+1;
        }
        j=j+1;
        }
        // thu
        //minutes
        for(int j = 1;j < 11;j++){
        
        for (int i=90;i < 100;i++){
        if (SCHEDULE[i] > SCHEDULE[i+2])
        {
        long ho = SCHEDULE[i+2];
        long mi = SCHEDULE[i+3];
        SCHEDULE[i+2] = SCHEDULE[i];
        SCHEDULE[i] = ho;
        SCHEDULE[i+3] = SCHEDULE[i+1];
        SCHEDULE[i+1] = mi;
        }
        i=i+1;
        }
        j=j+1;
        }
        // fri
        //minutes
        for(int j = 1;j < 11;j++){
        
        for (int i=102;i < 112;i++){
        if (SCHEDULE[i] > SCHEDULE[i+2])
        {
        long ho = SCHEDULE[i+2];
        long mi = SCHEDULE[i+3];
        SCHEDULE[i+2] = SCHEDULE[i];
    SCHEDULE[i] = ho;
        SCHEDULE[i+3] = SCHEDULE[i+1];
        SCHEDULE[i+1] = mi;
        }
        i=i+1;
        }
        j=j+1;
        }
        // SAT
       //minutes
        for(int j = 1;j < 11;j++){
        
        for (int i=114;i < 124;i++){
        if (SCHEDULE[i] > SCHEDULE[i+2])
        {
        long ho = SCHEDULE[i+2];
        long mi = SCHEDULE[i+3];
        SCHEDULE[i+2] = SCHEDULE[i];
        SCHEDULE[i] = ho;
        SCHEDULE[i+3] = SCHEDULE[i+1];
        SCHEDULE[i+1] = mi;
        }
        i=i+1;
        }
        j=j+1;
        }
        // sun
       //minutes
        for(int j = 1;j < 11;j++){
        
        // Sunday's last comparison reads SCHEDULE[138] and SCHEDULE[139] at i=134, so SCHEDULE
        // must hold at least 140 entries.
        for (int i=126;i < 136;i++){
        if (SCHEDULE[i] > SCHEDULE[i+2])
        {
        long ho = SCHEDULE[i+2];
        long mi = SCHEDULE[i+3];
        SCHEDULE[i+2] = SCHEDULE[i];
        SCHEDULE[i] = ho;
        SCHEDULE[i+3] = SCHEDULE[i+1];
        SCHEDULE[i+1] = mi;
        }
        i=i+1;
        }
        j=j+1;
        }
       }
  
 
        private void iniceprom()
        {
            
    // Sets the longvalue field before the write below uses it.
    longvalue = 0x01;   
    CreateAndRegisterVariables(statusLSB);     
    RuntimeValueAttributes attr;
    // The current value is read only to obtain attr and is then replaced by longvalue; attr is
    // passed back with the new value.
    long value = mStatus.GetInt64(ValueSelection.CurrentValue, out attr);
    value = longvalue;
    mStatus.SetInt64Value(ValueSelection.NewValue, value, attr);
    mDriver.WriteItem(mStatusItem);
    
   }

        private void ReadingTimer_Tick(object sender, EventArgs e)
           {
            // VV is built for register 1, but the first value used comes from the Update to
            // register 3 below; each later Update is followed by a read of LongValue for that
            // register.
            Register VV = new Register(channel, realadresamoduluUI, 1);
            Popis popis = new Popis();
            // The Leave handlers that call SetValue take the same lock; nothing between Enter and
            // Exit below catches exceptions.
            System.Threading.Monitor.Enter(this);
            VV.Update(channel, realadresamoduluUI, 3);
            Register initRegister = new Register(channel, realadresamoduluUI, 2);
            // An ErrorValue of 1 after the register-3 update is shown as a lost connection; any
            // other value counts as connected.
            if (VV.ErrorValue == 1)
            {
               toolStripStatusSTATUS.BackColor = System.Drawing.Color.Red;
               toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
               toolStripStatusSTATUS.BackColor = System.Drawing.Color.Transparent;
               toolStripStatusSTATUS.Text = "Connected...";
            }
  
    // Bit 0x0100 of register 2 drives the init indicator.
    if ((initRegister.LongValue & 0x0100) == 0)
    {
      PictureInit.Visible = false;
    } 
     else
    {
     PictureInit.Visible = true;
    }

    // Register 3 shows the write-lock picture when either bit 0x0800 or bit 0x1000 is set, and
    // hides it only when both are clear.
    if (((VV.LongValue & 0x0800) == 0) & (VV.LongValue & 0x1000) == 0)
    {
     PictureWriteLock.Visible = false;
    }
     else
     {
       PictureWriteLock.Visible = true;
     }
       
   // Uptime is built from two 16-bit words: register 1000 is the low word and register 1001 the
   // high word. For example, 5 and 2 give 2*65536+5 = 131077. The uptime field keeps only the low
   // word.
   VV.Update(channel, realadresamoduluUI, 1000);
   uptime = Convert.ToInt64(VV.LongValue);
   VV.Update(channel, realadresamoduluUI, 1001);
   toolStripStatusUPTIME.Text = Convert.ToString(uptime + Convert.ToInt64(VV.LongValue<<16));

//write eeprom image
   VV.Update(channel, realadresamoduluUI, 9);
   // The raw value of register 9 is shown as text, without scaling.
   PictureEepromWrite.Text = VV.LongValue.ToString();

//DI status
      VV.Update(channel, realadresamoduluUI, 10);
      // Bits 0x01, 0x02 and 0x04 of register 10 set BtDI1, BtDI2 and BtPush, and go to Popis slots
      // 3, 4 and 5 as "1" or "0".
      if ((VV.LongValue & 0x01) > 0)
            {
               BtDI1.BackColor = System.Drawing.Color.LightGreen;
               popis.Update(channel, realadresamoduluUI, "1", 3);
            }
            else
            {
               BtDI1.BackColor = System.Drawing.Color.Empty;
               popis.Update(channel, realadresamoduluUI, "0", 3);
            }
            if ((VV.LongValue & 0x02) > 0)
            {
               BtDI2.BackColor = System.Drawing.Color.LightGreen;
               popis.Update(channel, realadresamoduluUI, "1", 4);
            }
            else
            {
               BtDI2.BackColor = System.Drawing.Color.Empty;
               popis.Update(channel, realadresamoduluUI, "0", 4);
            }
            if ((VV.LongValue & 0x04) > 0)
            {
               BtPush.BackColor = System.Drawing.Color.LightGreen;
               popis.Update(channel, realadresamoduluUI, "1", 5);
            }
            else
            {
               BtPush.BackColor = System.Drawing.Color.Empty;
               popis.Update(channel, realadresamoduluUI, "0", 5);
            }

//Relay status 
            VV.Update(channel, realadresamoduluUI, 7);
            // Bit 0x01 of register 7 is relay 1 and goes to Popis slot 0; relay 2 below uses bit
            // 0x02 and slot 1.
            if ((VV.LongValue & 0x01) > 0)
            {
                BTRelay1.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamoduluUI, "1", 0);
            }
            else
            {
                BTRelay1.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamoduluUI, "0", 0);
            }
           // Latched status
            if (tabControl1.SelectedIndex == 2)
            {    
                // The latched bits 0x0100, 0x0200 and 0x0400 of register 7 are decoded only while
                // the third tab (index 2) is selected; on other tabs those buttons keep their last
                // colours.
                if ((VV.LongValue & 0x0100) > 0)
                {
                    BtLatchDI1.BackColor = System.Drawing.Color.LightGreen;                  
                }
                else { BtLatchDI1.BackColor = System.Drawing.Color.Empty; }
                        
                            
                if ((VV.LongValue & 0x0400) > 0)
                {
                    BtLatchPush.BackColor = System.Drawing.Color.LightGreen;                   
                }
                else { BtLatchPush.BackColor = System.Drawing.Color.Empty; }

                if ((VV.LongValue & 0x0200) > 0)
                {
                    BtLatchDI2.BackColor = System.Drawing.Color.LightGreen;                    
                }
                else { BtLatchDI2.BackColor = System.Drawing.Color.Empty; }                 
            }
            // Register 7 is read again, so relay 2 reflects this second read and not the value the
            // latched bits came from.
            VV.Update(channel, realadresamoduluUI, 7);
            if ((VV.LongValue & 0x02) > 0)
            {
                BtRelay2.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamoduluUI, "1", 1);
            }
            else 
            {
             BtRelay2.BackColor = System.Drawing.Color.Empty;
             popis.Update(channel, realadresamoduluUI, "0", 1);
            }       
            
            
//Temperature
            VV.Update(channel, realadresamoduluUI, 11);
            // The cast to Int16 sign-extends the low 16 bits, and ~x+1 negates x, so dividing by
            // -100 gives x/100. For example, 2150 gives 21.50 and 0xFF38 (-200) gives -2.00.
            // Register 11 is the set temperature and register 17 the actual temperature; they go
            // to Popis slots 6 and 7.
            long cislo32 = (Int16)VV.LongValue;
		    double value32 = System.Convert.ToDouble(~cislo32+1)/(-100); 
		    TbTimeSetTemp.Text = string.Format("{0:F2}", value32) + "°C";
		    popis.Update(channel, realadresamoduluUI, string.Format("{0:F2}", value32), 6);

            VV.Update(channel, realadresamoduluUI, 17);
            long cislo33 = (Int16)VV.LongValue;
            double value33 = System.Convert.ToDouble(~cislo33 + 1) / (-100); 
            TbTimeActualTemp.Text = string.Format("{0:F2}", value33) + "°C";
            popis.Update(channel, realadresamoduluUI, string.Format("{0:F2}", value33), 7);
            
//Humidity
            VV.Update(channel, realadresamoduluUI, 18);
            // Humidity is not sign-extended; the raw value is divided by 100, so 4550 gives
            // 45.50%. Register 18 (set) goes to slot 8 and register 19 (actual) to slot 9.
            long cislo34 = VV.LongValue;
            double value34 = System.Convert.ToDouble(cislo34) / 100;
            TbTimeSetRH.Text = string.Format("{0:F2}", value34) + "%";
            popis.Update(channel, realadresamoduluUI, string.Format("{0:F2}", value34), 8);

            VV.Update(channel, realadresamoduluUI, 19);
            long cislo35 = VV.LongValue;
            double value35 = System.Convert.ToDouble(cislo35) / 100;
            TbTimeActualRH.Text = string.Format("{0:F2}", value35) + "%";
            popis.Update(channel, realadresamoduluUI, string.Format("{0:F2}", value35), 9);

//CO2
            VV.Update(channel, realadresamoduluUI, 200);
            // CO2 registers 200 and 201 are used unscaled and go to Popis slots 10 and 11.
            long cislo42 = VV.LongValue;
            double value42 = System.Convert.ToDouble(cislo42);
            Tb_CO2_ActualCO2ppm.Text = string.Format("{0:F0}", value42) + " ppm";
            // The screen shows no decimals but Popis gets two, so 415 appears as "415 ppm" and is
            // passed as "415.00"; both formats use the current culture's decimal separator.
            popis.Update(channel, realadresamoduluUI, string.Format("{0:F2}", value42), 10);

            VV.Update(channel, realadresamoduluUI, 201);
            long cislo43 = VV.LongValue;
            double value43 = System.Convert.ToDouble(cislo43);
            Tb_CO2_ActualCO2percent.Text = string.Format("{0:F0}", value43) + " %";
            popis.Update(channel, realadresamoduluUI, string.Format("{0:F2}", value43), 11);                      

            // The lock is released before DoEvents so that no queued messages are processed while
            // the lock is held.
            System.Threading.Monitor.Exit(this);
            Application.DoEvents();
      }

        private void ChangeFormSize(int width, int height)
        {
            // Setting the minimum, maximum and current size to one value fixes the form size.
            // FormMain.BorderWidth is added to the width only.
            MinimumSize = new Size(width + FormMain.BorderWidth, height);
            MaximumSize = MinimumSize;
            Size = MinimumSize;
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            // Uses the same full 16-bit mask as pictureBox1_Click; this one passes all ones as the
            // value, the other passes zero.
            this.SetMaskValue(0x0ffff, 0x0FFFF, this.remote1symbols0);
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            this.SetMaskValue(0x0ffff, 0x0, this.remote1symbols0);
        }


        private void BtInitialization_Click(object sender, EventArgs e)
        {
        
            TbInitialization.AppendText("");
            TbInitialization.AppendText("Initializating eeprom...\r\n");

            // Writes 0x0010 to statusMSB; as in iniceprom, the current value is read only to
            // obtain attr.
            long value = 0x0010;
            CreateAndRegisterVariables(statusMSB);     
            RuntimeValueAttributes attr;
            long value2 = mStatus.GetInt64(ValueSelection.CurrentValue, out attr);
            value2 = value;           
            mStatus.SetInt64Value(ValueSelection.NewValue, value2, attr);
            mDriver.WriteItem(mStatusItem);
            // Blocks the UI thread for one second between the write and the read-back, so the form
            // does not repaint during that time.
            System.Threading.Thread.Sleep(1000);
            CreateAndRegisterVariables(statusMSB);
            mDriver.UpdateItem(mStatusItem);
            // The scaled value is turned into a string and parsed back with Convert.ToInt32 before
            // the bit test.
            string txt2 = mStatus.GetInt64(ValueSelection.CurrentValue, out attr, ValueTransformation.ScaledValue).ToString();
          
            // Success is judged only by bit 1024 (0x0400) of the read-back, so 1040 (0x0410)
            // reports OK and 16 reports Failed.
            if ((Convert.ToInt32(txt2) & 1024) > 0)
            {
                    TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
            }
            else
            {
                    TbInitialization.AppendText("Initialization eeprom: Failed!\r\n");
            }
        }

         private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {

                // Writes happen only when allowwrite is true, so setting the combo box text while
                // a tab is loading does not send a baud rate.
                if (allowwrite == true)
                {
                    // Maps the baud-rate text to codes 10 to 17. Text that matches none of these
                    // leaves br at its previous value, and that value is still written below.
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

                   // The code goes into the high byte under the mask 0xff00, so 9600 gives 13 << 8
                   // = 0x0D00.
                   ushort m = (ushort)(br << 8);
                   SetMaskValue(0xff00, m,3);
                   CbBaudrate.BackColor = SystemColors.Window;
                }
        }
      



        private void TbRemote2Max_Leave(object sender, EventArgs e)
        {
            try {
                // The XOR is true only when exactly one comparison holds, so the accepted range is
                // -200 < x <= 199.99: -200 itself makes both comparisons true and is rejected, and
                // 200 makes both false.
                if ((Convert.ToDouble(Tb_Rem2_Max.Text)  <= 199.99) ^ (Convert.ToDouble(Tb_Rem2_Max.Text)  <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    // The stored value is hundredths, so "12.5" becomes 1250. Text that will not
                    // parse throws before the lock is taken and is handled by the catch.
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Max.Text) * 100);
                    SetValue(value, maxremote2);
                    // On success lastvalue becomes the accepted text, so a later rejected entry in
                    // this box is restored to it.
                    lastvalue = Tb_Rem2_Max.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK; ;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                    // lastvalue is a single field also set by Tb_Temperature_SetTemp_Enter, so the
                    // restored text is whichever value was stored there last.
                    Tb_Rem2_Max.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // Non-numeric text gets the same message and restore as an out-of-range value.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK; ;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem2_Max.Text = lastvalue;
            }
        }
       

        private void TbRemote4Min_Leave(object sender, EventArgs e)
        {
            try {
                 // Uses the same range check and scaling as the remote-2 maximum. A rejected entry
                 // is left in the box and lastvalue is neither read nor updated.
                 if ((Convert.ToDouble(Tb_Rem4_Min.Text)  <= 199.99) ^ (Convert.ToDouble(Tb_Rem4_Min.Text) <= -200))
                 {
                    System.Threading.Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Min.Text) * 100);
                    SetValue(value, minremote4);
                    System.Threading.Monitor.Exit(this);
                 }
                 else
                 {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK; ;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                 }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK; ;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
            }
        }


        
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {

           // allowwrite stays false while the selected page is read, so handlers gated on it, such
           // as the baud-rate one, do not write back the values being loaded. It is set to true
           // again only after the read method returns.
           allowwrite = false;
            // Determine which tab is new.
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
               if (tabControl1.SelectedTab.Name == "Backlight")
           {
             readBacklight();
           }
               if (tabControl1.SelectedTab.Name == "TPTPG")
               {
                   readTPG();
               }

           

            allowwrite = true;
        }



        private void tabControl2_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // Remot LCD
            if (tabControl2.SelectedIndex == 1)
            {
            //Local

            CreateAndRegisterVariables(remotelocalsymbols0);
           // Index 1 and index 0 run the same reads; only index 1 also calls Refresh on both
           // displays.
           mDriver.UpdateItem(mStatusItem);
           RuntimeValueAttributes attr;
           long txt = mStatus.GetInt64(ValueSelection.CurrentValue, out attr);
           Display_Display.SymbolRegisterAllow0 = txt;
           // Display_Remote enables all 16 bits of each word and shows the local values. The same
           // values become Display_Display's allow masks, and Display_Display's own registers are
           // filled afterwards from displaysymbols.
           Display_Remote.SymbolRegisterAllow0 = 0xFFFF;
           Display_Remote.SymbolRegister0 = txt;

            CreateAndRegisterVariables(remotelocalsymbols1);
            mDriver.UpdateItem(mStatusItem);
            txt = mStatus.GetInt64(ValueSelection.CurrentValue, out attr);
            Display_Display.SymbolRegisterAllow1 = txt;
            Display_Remote.SymbolRegisterAllow1= 0xFFFF;
            Display_Remote.SymbolRegister1 = txt;

            CreateAndRegisterVariables(remotelocalsymbols2);
            mDriver.UpdateItem(mStatusItem);
            txt = mStatus.GetInt64(ValueSelection.CurrentValue, out attr);
            Display_Display.SymbolRegisterAllow2 = txt;
            Display_Remote.SymbolRegisterAllow2 = 0xFFFF;
            Display_Remote.SymbolRegister2 = txt;

            //Display
            CreateAndRegisterVariables(displaysymbols0);
            mDriver.UpdateItem(mStatusItem);
            txt = mStatus.GetInt64(ValueSelection.CurrentValue, out attr);
            Display_Display.SymbolRegister0 = txt;


            CreateAndRegisterVariables(displaysymbols1);
            mDriver.UpdateItem(mStatusItem);
            txt = mStatus.GetInt64(ValueSelection.CurrentValue, out attr);
            Display_Display.SymbolRegister1 = txt;

            CreateAndRegisterVariables(displaysymbols2);
            mDriver.UpdateItem(mStatusItem);
            txt = mStatus.GetInt64(ValueSelection.CurrentValue, out attr);
            Display_Display.SymbolRegister2 = txt;
            Display_Display.Refresh();
            Display_Remote.Refresh();
            }
//Display LCD
            if (tabControl2.SelectedIndex == 0)
            {
            //Local

            CreateAndRegisterVariables(remotelocalsymbols0);
            // Same reads as for index 1, without the final Refresh calls.
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;
            long txt = mStatus.GetInt64(ValueSelection.CurrentValue, out attr);
            Display_Display.SymbolRegisterAllow0 = txt;
            Display_Remote.SymbolRegisterAllow0 = 0xFFFF;
            Display_Remote.SymbolRegister0 = txt;

            CreateAndRegisterVariables(remotelocalsymbols1);
            mDriver.UpdateItem(mStatusItem);
            txt = mStatus.GetInt64(ValueSelection.CurrentValue, out attr);
            Display_Display.SymbolRegisterAllow1 = txt;
            Display_Remote.SymbolRegisterAllow1 = 0xFFFF;
            Display_Remote.SymbolRegister1 = txt;

            CreateAndRegisterVariables(remotelocalsymbols2);
            mDriver.UpdateItem(mStatusItem);
            txt = mStatus.GetInt64(ValueSelection.CurrentValue, out attr);
            Display_Display.SymbolRegisterAllow2 = txt;
            Display_Remote.SymbolRegisterAllow2 = 0xFFFF;
            Display_Remote.SymbolRegister2 = txt;

            //Display
            CreateAndRegisterVariables(displaysymbols0);
            mDriver.UpdateItem(mStatusItem);
            txt = mStatus.GetInt64(ValueSelection.CurrentValue, out attr);
            Display_Display.SymbolRegister0 = txt;


            CreateAndRegisterVariables(displaysymbols1);
            mDriver.UpdateItem(mStatusItem);
            txt = mStatus.GetInt64(ValueSelection.CurrentValue, out attr);
            Display_Display.SymbolRegister1 = txt;

            CreateAndRegisterVariables(displaysymbols2);
            mDriver.UpdateItem(mStatusItem);
            txt = mStatus.GetInt64(ValueSelection.CurrentValue, out attr);
            Display_Display.SymbolRegister2 = txt;
            }
          }
        

        private void display_V22_SymbolRegisterChange(object sender, EventArgs e)
        {
            // Writes Display_Display's three registers back to displaysymbols0 to 2, the variables
            // the tab handler reads into that control.
            SetValue(Display_Display.SymbolRegister0, displaysymbols0);
            SetValue(Display_Display.SymbolRegister1, displaysymbols1);
            SetValue(Display_Display.SymbolRegister2, displaysymbols2);
        }

        private void display_V21_SymbolRegisterChange(object sender, EventArgs e)
        {
            // Writes Display_Remote's three registers to remotelocalsymbols0 to 2, the variables
            // that also feed Display_Display's allow masks.
            SetValue(Display_Remote.SymbolRegister0, remotelocalsymbols0);
            SetValue(Display_Remote.SymbolRegister1, remotelocalsymbols1);
            SetValue(Display_Remote.SymbolRegister2, remotelocalsymbols2);
        }

        private void display_Remote0_SymbolRegisterChange(object sender, EventArgs e)
        {
            // Each remote display's handler copies its three registers, in order 0 to 2, to that
            // remote's three symbol variables.
            SetValue(this.display_Remote0.SymbolRegister0, this.remote0symbols0);
          SetValue(this.display_Remote0.SymbolRegister1, this.remote0symbols1);
           SetValue(this.display_Remote0.SymbolRegister2, this.remote0symbols2);
        }
        

        private void display_Remote1_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(this.display_Remote1.SymbolRegister0, this.remote1symbols0);
          SetValue(this.display_Remote1.SymbolRegister1, this.remote1symbols1);
           SetValue(this.display_Remote1.SymbolRegister2, this.remote1symbols2);
        }


        private void display_Remote2_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(this.display_Remote2.SymbolRegister0, this.remote2symbols0);
            SetValue(this.display_Remote2.SymbolRegister1, this.remote2symbols1);
            SetValue(this.display_Remote2.SymbolRegister2, this.remote2symbols2);
        }

        private void display_Remote3_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(this.display_Remote3.SymbolRegister0, this.remote3symbols0);
            SetValue(this.display_Remote3.SymbolRegister1, this.remote3symbols1);
            SetValue(this.display_Remote3.SymbolRegister2, this.remote3symbols2);
        }

        private void display_Remote4_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(this.display_Remote4.SymbolRegister0, this.remote4symbols0);
            SetValue(this.display_Remote4.SymbolRegister1, this.remote4symbols1);
            SetValue(this.display_Remote4.SymbolRegister2, this.remote4symbols2);
        } 

         private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {           
                Close();            
        }

       private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The same FormRegisterList constructor is used by
            // openSettingFileToolStripMenuItem_Click, which passes true as the last argument; this
            // one passes false.
            FormRegisterList objformRegLisFrm = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluUI, channel,false);
            objformRegLisFrm.Show();
        }

        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            graph_demo.FormGraph objformMainFrm = new graph_demo.FormGraph();
            objformMainFrm.Show();
        }

       private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }


        private void initializationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormUIxxxBL_fw_0204 thisform = this;
            // Only MaximumSize and Size change here; MinimumSize is left as ChangeFormSize last
            // set it.
            thisform.MaximumSize = new Size(780, 578);
            thisform.Size = new Size(780, 578);
        }

      private void closeInitializationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormUIxxxBL_fw_0204 thisform = this;
            thisform.MaximumSize = new Size(780, 465);
            thisform.Size = new Size(780, 465);
        }
        
   
    private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
          FormRegisterList objformRegLisFrm = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluUI, channel,true);
          objformRegLisFrm.Show();
        }


    private void webSettingsToolStripMenuItem_Click(object sender, EventArgs e)
         {
            // Column 1 of this channel's row in FormMain.COMCHANNEL supplies the host part of the
            // URL, which is passed to Process.Start.
            System.Diagnostics.Process.Start("http://" + FormMain.COMCHANNEL[channel, 1]);
         }


    private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
         {
           // Runs the tab handler again after readsettings, so the current page is reloaded with
           // allowwrite cleared during the read.
           readsettings();
           tabControl1_SelectedIndexChanged(sender, e);
         } 


    private void PbMaxSize_Click(object sender, EventArgs e)
        {
            // For the "service" user the expanded height becomes 590 and the initialization group
            // is shown; for any other user it stays 465 and the group stays hidden.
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


    private void PbMinSize_Click(object sender, EventArgs e)
        {
            // Shrinks the form to a width of 310, hides the initialization group and swaps which
            // size button is visible.
            ChangeFormSize(310, 465);
            GbInitialization.Visible = false;
            PbMinSize.Visible = false;
            PbMaxSize.Visible = true;
        }

    private void BTRelay1_Click(object sender, EventArgs e)
     {
          // The relay buttons only pass the relay number 1 or 2 to SetRelayValue.
          SetRelayValue(1);
     }

    private void BtRelay2_Click(object sender, EventArgs e)
        {
         SetRelayValue(2);
        }

    private void Tb_Temperature_SetTemp_Enter(object sender, EventArgs e)
        {
            // Saves the text on entry into the shared lastvalue field, which the remote-2 Leave
            // handler restores after a rejected entry.
            lastvalue = Tb_Temperature_SetTemp.Text;
        }

       
    }
}
