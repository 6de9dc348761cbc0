/*
 * Polls a device module's registers on a timer and shows its connection, input, relay,
 * temperature, humidity and CO2 values, and also holds the form's menu, tab, sizing and edit
 * handlers that write values back. Reading goes through one shared status item:
 * CreateAndRegisterVariables selects a register, mDriver.UpdateItem refreshes it and
 * mStatus.GetInt64 returns it. Writing keeps the same first step, then calls SetInt64Value and
 * mDriver.WriteItem. The allowwrite flag stops tab refreshes from echoing values back to the
 * device. The lastvalue field holds the text that edit boxes restore after bad input. The timer
 * and the edit handlers take a Monitor lock on the form.
 */
namespace Caldelio
{
    using ESG.RcWare.SCADA.Runtime.Shared.Data;
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;
    using graph_demo;

    public partial class FormUI09x_fw_0205 : Form
    {
        /// <summary>
        /// Sorts seven blocks of SCHEDULE by key, each block six (key, value) pairs over twelve
        /// slots: 54–65, 66–77, 78–89, 90–101, 102–113, 114–125 and 126–137. Keys sit at even
        /// indexes and each value at the odd index after its key. Each block gets five bubble
        /// passes, since pass runs 1, 3, 5, 7, 9, and five passes are enough for six keys. The
        /// comparison is strict, so pairs with equal keys keep their order. Example: keys 500 at 54
        /// and 300 at 56 swap, and their values at 55 and 57 swap with them.
        /// </summary>
        private void sortprogram()
        {
            long t;
            for (int pass = 1; pass < 11; pass += 2)
            {
                // j runs 54, 56, 58, 60 and 62, so the last comparison reaches key 64 and this
                // block never reads past slot 65.
                for (int j = 0x36; j < 0x40; j += 2)
                {
                    if (this.SCHEDULE[j] > this.SCHEDULE[j + 2])
                    {
                        // Saves the right-hand key and its value before they are overwritten, so
                        // the key pair and the value pair both swap as one entry.
                        t = this.SCHEDULE[j + 2];
                        long next = this.SCHEDULE[j + 3];
                        this.SCHEDULE[j + 2] = this.SCHEDULE[j];
                        this.SCHEDULE[j] = t;
                        this.SCHEDULE[j + 3] = this.SCHEDULE[j + 1];
                        this.SCHEDULE[j + 1] = next;
                    }
                }
            }
            for (int pass = 1; pass < 11; pass += 2)
            {
                for (int j = 0x42; j < 0x4c; j += 2)
                {
                    if (this.SCHEDULE[j] > this.SCHEDULE[j + 2])
                    {
                        t = this.SCHEDULE[j + 2];
                        long next = this.SCHEDULE[j + 3];
                        this.SCHEDULE[j + 2] = this.SCHEDULE[j];
                        this.SCHEDULE[j] = t;
                        this.SCHEDULE[j + 3] = this.SCHEDULE[j + 1];
                        this.SCHEDULE[j + 1] = next;
                    }
                }
            }
            for (int pass = 1; pass < 11; pass += 2)
            {
                for (int j = 0x4e; j < 0x58; j += 2)
                {
                    if (this.SCHEDULE[j] > this.SCHEDULE[j + 2])
                    {
                        t = this.SCHEDULE[j + 2];
                        long next = this.SCHEDULE[j + 3];
                        this.SCHEDULE[j + 2] = this.SCHEDULE[j];
                        this.SCHEDULE[j] = t;
                        this.SCHEDULE[j + 3] = this.SCHEDULE[j + 1];
                        this.SCHEDULE[j + 1] = next;
                    }
                }
            }
            for (int pass = 1; pass < 11; pass += 2)
            {
                for (int j = 90; j < 100; j += 2)
                {
                    if (this.SCHEDULE[j] > this.SCHEDULE[j + 2])
                    {
                        t = this.SCHEDULE[j + 2];
                        long next = this.SCHEDULE[j + 3];
                        this.SCHEDULE[j + 2] = this.SCHEDULE[j];
                        this.SCHEDULE[j] = t;
                        this.SCHEDULE[j + 3] = this.SCHEDULE[j + 1];
                        this.SCHEDULE[j + 1] = next;
                    }
                }
            }
            for (int pass = 1; pass < 11; pass += 2)
            {
                for (int j = 0x66; j < 0x70; j += 2)
                {
                    if (this.SCHEDULE[j] > this.SCHEDULE[j + 2])
                    {
                        t = this.SCHEDULE[j + 2];
                        long next = this.SCHEDULE[j + 3];
                        this.SCHEDULE[j + 2] = this.SCHEDULE[j];
                        this.SCHEDULE[j] = t;
                        this.SCHEDULE[j + 3] = this.SCHEDULE[j + 1];
                        this.SCHEDULE[j + 1] = next;
                    }
                }
            }
            for (int pass = 1; pass < 11; pass += 2)
            {
                for (int j = 0x72; j < 0x7c; j += 2)
                {
                    if (this.SCHEDULE[j] > this.SCHEDULE[j + 2])
                    {
                        t = this.SCHEDULE[j + 2];
                        long next = this.SCHEDULE[j + 3];
                        this.SCHEDULE[j + 2] = this.SCHEDULE[j];
                        this.SCHEDULE[j] = t;
                        this.SCHEDULE[j + 3] = this.SCHEDULE[j + 1];
                        this.SCHEDULE[j + 1] = next;
                    }
                }
            }
            for (int pass = 1; pass < 11; pass += 2)
            {
                for (int j = 0x7e; j < 0x88; j += 2)
                {
                    if (this.SCHEDULE[j] > this.SCHEDULE[j + 2])
                    {
                        t = this.SCHEDULE[j + 2];
                        long next = this.SCHEDULE[j + 3];
                        this.SCHEDULE[j + 2] = this.SCHEDULE[j];
                        this.SCHEDULE[j] = t;
                        this.SCHEDULE[j + 3] = this.SCHEDULE[j + 1];
                        this.SCHEDULE[j + 1] = next;
                    }
                }
            }
        }

        /// <summary>
        /// Writes 1 to the register chosen by statusLSB. The raw read is needed only for its
        /// attributes, which the write passes back unchanged; the value it reads is discarded.
        /// </summary>
        private void iniceprom()
        {
            this.longvalue = 1L;
            this.CreateAndRegisterVariables(this.statusLSB);
            long value = this.mStatus.GetInt64(ValueSelection.Raw, out RuntimeValueAttributes attributes, ValueTransformation.PreScale);
            value = this.longvalue;
            this.mStatus.SetInt64Value(ValueSelection.Active, value, attributes, ValueTransformation.PreScale);
            this.mDriver.WriteItem(this.mStatusItem);
        }

        /// <summary>
        /// Runs once per timer tick and refreshes the status bar, the indicator pictures, the input
        /// and relay buttons and the measurement boxes from the module at realadresamoduluUI. Each
        /// value is also passed to a Popis object together with an index: 0–1 for the relays, 3–5
        /// for the inputs and 6–11 for the measurements. One Register object is moved from register
        /// to register by Update, and after each Update the code reads LongValue as that register's
        /// value.
        /// </summary>
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            Register modbusRegisterValue = new Register(this.channel, this.realadresamoduluUI, 1);
            Popis popis = new Popis();
            // The lock is held from here until the end of the register reads, so this tick's reads
            // do not interleave with edit handlers that take the same lock on the form.
            Monitor.Enter(this);
            modbusRegisterValue.Update(this.channel, this.realadresamoduluUI, 3);
            Register initRegister = new Register(this.channel, this.realadresamoduluUI, 2);
            // The connection state comes from the ErrorValue of the register 3 read; 1 means the
            // module did not answer.
            if (modbusRegisterValue.ErrorValue == 1)
            {
                this.toolStripStatusSTATUS.BackColor = Color.Red;
                this.toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                this.toolStripStatusSTATUS.BackColor = Color.Transparent;
                this.toolStripStatusSTATUS.Text = "Connected...";
            }
            // Bit 0x100 of register 2 shows the init picture.
            if ((initRegister.LongValue & 0x100L) == 0L)
            {
                this.PictureInit.Visible = false;
            }
            else
            {
                this.PictureInit.Visible = true;
            }
            // The write-lock picture shows if either bit 0x800 or bit 0x1000 of register 3 is set.
            if (((modbusRegisterValue.LongValue & 0x800L) == 0L) && ((modbusRegisterValue.LongValue & 0x1000L) == 0L))
            {
                this.PictureWriteLock.Visible = false;
            }
            else
            {
                this.PictureWriteLock.Visible = true;
            }
            // Uptime is a 32-bit count split over registers 1000 (low word) and 1001 (high word).
            // Example: a low word of 5 and a high word of 2 give 2 × 65536 + 5 = 131077.
            modbusRegisterValue.Update(this.channel, this.realadresamoduluUI, 0x3e8);
            this.uptime = Convert.ToInt64(modbusRegisterValue.LongValue);
            modbusRegisterValue.Update(this.channel, this.realadresamoduluUI, 0x3e9);
            this.toolStripStatusUPTIME.Text = Convert.ToString((long) (this.uptime + Convert.ToInt64((long) (modbusRegisterValue.LongValue << 0x10))));
            modbusRegisterValue.Update(this.channel, this.realadresamoduluUI, 9);
            this.PictureEepromWrite.Text = modbusRegisterValue.LongValue.ToString();
            // In register 10, bits 0, 1 and 2 drive DI1, DI2 and the push button; the indicator
            // turns light green when its bit is set.
            modbusRegisterValue.Update(this.channel, this.realadresamoduluUI, 10);
            if ((modbusRegisterValue.LongValue & 1L) > 0L)
            {
                this.BtDI1.BackColor = Color.LightGreen;
                popis.Update(this.channel, this.realadresamoduluUI, "1", 3);
            }
            else
            {
                this.BtDI1.BackColor = Color.Empty;
                popis.Update(this.channel, this.realadresamoduluUI, "0", 3);
            }
            if ((modbusRegisterValue.LongValue & 2L) > 0L)
            {
                this.BtDI2.BackColor = Color.LightGreen;
                popis.Update(this.channel, this.realadresamoduluUI, "1", 4);
            }
            else
            {
                this.BtDI2.BackColor = Color.Empty;
                popis.Update(this.channel, this.realadresamoduluUI, "0", 4);
            }
            if ((modbusRegisterValue.LongValue & 4L) > 0L)
            {
                this.BtPush.BackColor = Color.LightGreen;
                popis.Update(this.channel, this.realadresamoduluUI, "1", 5);
            }
            else
            {
                this.BtPush.BackColor = Color.Empty;
                popis.Update(this.channel, this.realadresamoduluUI, "0", 5);
            }
            // Bit 0 of register 7 is relay 1; bits 0x100, 0x400 and 0x200 of the same register are
            // the latched DI1, push and DI2 states.
            modbusRegisterValue.Update(this.channel, this.realadresamoduluUI, 7);
            if ((modbusRegisterValue.LongValue & 1L) > 0L)
            {
                this.BTRelay1.BackColor = Color.LightGreen;
                popis.Update(this.channel, this.realadresamoduluUI, "1", 0);
            }
            else
            {
                this.BTRelay1.BackColor = Color.Empty;
                popis.Update(this.channel, this.realadresamoduluUI, "0", 0);
            }
            // The latch buttons are only updated while the tab at index 2 is selected.
            if (this.tabControl1.SelectedIndex == 2)
            {
                if ((modbusRegisterValue.LongValue & 0x100L) > 0L)
                {
                    this.BtLatchDI1.BackColor = Color.LightGreen;
                }
                else
                {
                    this.BtLatchDI1.BackColor = Color.Empty;
                }
                if ((modbusRegisterValue.LongValue & 0x400L) > 0L)
                {
                    this.BtLatchPush.BackColor = Color.LightGreen;
                }
                else
                {
                    this.BtLatchPush.BackColor = Color.Empty;
                }
                if ((modbusRegisterValue.LongValue & 0x200L) > 0L)
                {
                    this.BtLatchDI2.BackColor = Color.LightGreen;
                }
                else
                {
                    this.BtLatchDI2.BackColor = Color.Empty;
                }
            }
            // Register 7 is updated again before bit 1, which is relay 2, is tested.
            modbusRegisterValue.Update(this.channel, this.realadresamoduluUI, 7);
            if ((modbusRegisterValue.LongValue & 2L) > 0L)
            {
                this.BtRelay2.BackColor = Color.LightGreen;
                popis.Update(this.channel, this.realadresamoduluUI, "1", 1);
            }
            else
            {
                this.BtRelay2.BackColor = Color.Empty;
                popis.Update(this.channel, this.realadresamoduluUI, "0", 1);
            }
            modbusRegisterValue.Update(this.channel, this.realadresamoduluUI, 11);
            // The cast to short sign-extends the 16-bit value, and ~x + 1 equals -x, so the
            // division by -100 gives x / 100. Example: raw 0xFF38 becomes -200, then 200, then 200
            // / -100 = -2.00 °C.
            long rawSetTemp = (short) modbusRegisterValue.LongValue;
            double setTemp = Convert.ToDouble(~rawSetTemp + 1L) / -100.0;
            this.TbTimeSetTemp.Text = string.Format("{0:F2}", setTemp) + "°C";
            popis.Update(this.channel, this.realadresamoduluUI, string.Format("{0:F2}", setTemp), 6);
            modbusRegisterValue.Update(this.channel, this.realadresamoduluUI, 0x11);
            long rawActualTemp = (short) modbusRegisterValue.LongValue;
            double actualTemp = Convert.ToDouble(~rawActualTemp + 1L) / -100.0;
            this.TbTimeActualTemp.Text = string.Format("{0:F2}", actualTemp) + "°C";
            popis.Update(this.channel, this.realadresamoduluUI, string.Format("{0:F2}", actualTemp), 7);
            // Humidity registers 0x12 and 0x13 are unsigned hundredths of a percent. Example: 4550
            // shows as 45.50%.
            modbusRegisterValue.Update(this.channel, this.realadresamoduluUI, 0x12);
            long rawSetRH = modbusRegisterValue.LongValue;
            double setRH = Convert.ToDouble(rawSetRH) / 100.0;
            this.TbTimeSetRH.Text = string.Format("{0:F2}", setRH) + "%";
            popis.Update(this.channel, this.realadresamoduluUI, string.Format("{0:F2}", setRH), 8);
            modbusRegisterValue.Update(this.channel, this.realadresamoduluUI, 0x13);
            long rawActualRH = modbusRegisterValue.LongValue;
            double actualRH = Convert.ToDouble(rawActualRH) / 100.0;
            this.TbTimeActualRH.Text = string.Format("{0:F2}", actualRH) + "%";
            popis.Update(this.channel, this.realadresamoduluUI, string.Format("{0:F2}", actualRH), 9);
            // CO2 comes from registers 200 (ppm) and 201 (percent). It is shown with no decimals
            // on screen but passed to Popis with two.
            modbusRegisterValue.Update(this.channel, this.realadresamoduluUI, 200);
            long rawPpm = modbusRegisterValue.LongValue;
            double ppm = Convert.ToDouble(rawPpm);
            this.Tb_CO2_ActualCO2ppm.Text = string.Format("{0:F0}", ppm) + " ppm";
            popis.Update(this.channel, this.realadresamoduluUI, string.Format("{0:F2}", ppm), 10);
            modbusRegisterValue.Update(this.channel, this.realadresamoduluUI, 0xc9);
            long rawPercent = modbusRegisterValue.LongValue;
            double percent = Convert.ToDouble(rawPercent);
            this.Tb_CO2_ActualCO2percent.Text = string.Format("{0:F0}", percent) + " %";
            popis.Update(this.channel, this.realadresamoduluUI, string.Format("{0:F2}", percent), 11);
            Monitor.Exit(this);
            // Processes pending window messages after the lock is released, so the updated
            // controls can repaint within this tick.
            Application.DoEvents();
        }

        /// <summary>
        /// Setting MinimumSize and MaximumSize to the same size fixes the form at that size, so the
        /// user cannot resize it. FormMain.BorderWidth is added to the width given.
        /// </summary>
        private void ChangeFormSize(int width, int height)
        {
            this.MinimumSize = new Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            base.Size = this.MinimumSize;
        }

        /// <summary>
        /// Passes mask 0xFFFF with every bit set to the remote1symbols0 register, turning all
        /// sixteen symbol bits on.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            this.SetMaskValue(0xffffL, 0xffffL, this.remote1symbols0);
        }

        /// <summary>
        /// The same full 0xFFFF mask with a value of 0 turns all sixteen remote1symbols0 symbol
        /// bits off.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            this.SetMaskValue(0xffffL, 0L, this.remote1symbols0);
        }

        /// <summary>
        /// Writes 0x10 to the statusMSB register, waits 1000 ms, then reads the same register
        /// again. Bit 0x400 being set after the wait is reported as a successful EEPROM
        /// initialization.
        /// </summary>
        private void BtInitialization_Click(object sender, EventArgs e)
        {
            this.TbInitialization.AppendText("");
            this.TbInitialization.AppendText("Initializating eeprom...\r\n");
            long int64Value = 0x10L;
            this.CreateAndRegisterVariables(this.statusMSB);
            long status = this.mStatus.GetInt64(ValueSelection.Raw, out RuntimeValueAttributes attributes, ValueTransformation.PreScale);
            status = int64Value;
            this.mStatus.SetInt64Value(ValueSelection.Active, status, attributes, ValueTransformation.PreScale);
            this.mDriver.WriteItem(this.mStatusItem);
            Thread.Sleep(0x3e8);
            // The register is selected again and refreshed with UpdateItem before reading, so
            // GetInt64 returns the value after the wait, not the one just written.
            this.CreateAndRegisterVariables(this.statusMSB);
            this.mDriver.UpdateItem(this.mStatusItem);
            // If the value does not fit in an int, Convert.ToInt32 throws and this handler does
            // not catch it.
            string str = this.mStatus.GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.NoScale).ToString();
            if ((Convert.ToInt32(str) & 0x400) > 0)
            {
                this.TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
            }
            else
            {
                this.TbInitialization.AppendText("Initialization eeprom: Failed!\r\n");
            }
        }

        /// <summary>
        /// Maps the chosen baud rate to codes 10–17 (1200 → 10 … 115200 → 0x11) and writes the code
        /// into the high byte of register 3 through mask 0xFF00. Example: 9600 → 13 → 0x0D00. When
        /// allowwrite is false the change came from a tab refresh and nothing is written. Text that
        /// matches no entry leaves br at its previous code.
        /// </summary>
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (CbBaudrate.Text == "1200")
                    this.br = 10;
                if (CbBaudrate.Text == "2400")
                    this.br = 11;
                if (CbBaudrate.Text == "4800")
                    this.br = 12;
                if (CbBaudrate.Text == "9600")
                    this.br = 13;
                if (CbBaudrate.Text == "19200")
                    this.br = 14;
                if (CbBaudrate.Text == "38400")
                    this.br = 15;
                if (CbBaudrate.Text == "57600")
                    this.br = 0x10;
                if (CbBaudrate.Text == "115200")
                    this.br = 0x11;
                var value = (ushort)(((long)this.br) << 8);
                this.SetMaskValue(0xFF00L, value, 3);
                this.CbBaudrate.BackColor = SystemColors.Window;
            }
        }

        private void TbRemote2Max_Leave(object sender, EventArgs e)
        {
            try
            {
                // The XOR is true only when the value is at most 199.99 and not at most -200, so
                // it accepts -200 < v ≤ 199.99. Text that does not parse throws and reaches the
                // catch below.
                if ((Convert.ToDouble(this.Tb_Rem2_Max.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Rem2_Max.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    // The entry is stored in hundredths; Convert.ToInt64 rounds the double to the
                    // nearest integer. Example: "12.5" → 1250.
                    long num = Convert.ToInt64((double) (Convert.ToDouble(this.Tb_Rem2_Max.Text) * 100.0));
                    this.SetValue(num, this.maxremote2);
                    // The accepted text becomes the value that later invalid entries restore.
                    this.lastvalue = this.Tb_Rem2_Max.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", buttons);
                    // Invalid or out-of-range entries are replaced with the last accepted text.
                    this.Tb_Rem2_Max.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", buttons);
                this.Tb_Rem2_Max.Text = this.lastvalue;
            }
        }

        private void TbRemote4Min_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same range check and ×100 scaling as the remote-2 maximum, written to
                // minremote4. This handler does not update or restore lastvalue, so invalid text
                // stays in the box after the message.
                if ((Convert.ToDouble(this.Tb_Rem4_Min.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Rem4_Min.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    long num = Convert.ToInt64((double) (Convert.ToDouble(this.Tb_Rem4_Min.Text) * 100.0));
                    this.SetValue(num, this.minremote4);
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", buttons);
                }
            }
            catch (Exception)
            {
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", buttons);
            }
        }

        /// <summary>
        /// Refreshes the controls of the selected page by calling the reader that matches the tab's
        /// Name. Tab names that match none of these leave the page unchanged.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // allowwrite stays false while the readers fill in the controls, so change handlers
            // such as CbBaudrate_SelectedIndexChanged skip writing those values back to the
            // device.
            this.allowwrite = false;
            if (tabControl1.SelectedTab.Name == "TPTemperature")
                this.readTPTemperature();
            if (tabControl1.SelectedTab.Name == "TPHumidity")
                this.readTPHumidity();
            if (tabControl1.SelectedTab.Name == "TPDigital")
                this.readTPDigital();
            if (tabControl1.SelectedTab.Name == "TPSettings")
                this.readTPSettings();
            if (tabControl1.SelectedTab.Name == "TPModes")
                this.readTPModes();
            if (tabControl1.SelectedTab.Name == "TPSymbolControl")
                this.readTPSymbolControl();
            if (tabControl1.SelectedTab.Name == "TPUserPattern")
                this.readTPUserPattern();
            if (tabControl1.SelectedTab.Name == "TPRemote0")
                this.readTPRemote0();
            if (tabControl1.SelectedTab.Name == "TPRemote1")
                this.readTPRemote1();
            if (tabControl1.SelectedTab.Name == "TPRemote2")
                this.readTPRemote2();
            if (tabControl1.SelectedTab.Name == "TPRemote3")
                this.readTPRemote3();
            if (tabControl1.SelectedTab.Name == "TPRemote4")
                this.readTPRemote4();
            if (tabControl1.SelectedTab.Name == "TPCO2")
                this.readTPCO2();
            if (tabControl1.SelectedTab.Name == "Backlight")
                this.readBacklight();
            this.allowwrite = true;
        }

        /// <summary>
        /// Loads both symbol displays from six registers: the three remote-local registers and the
        /// three display registers. Each register is selected, refreshed with UpdateItem and then
        /// read, in that order. The remote display gets the remote-local values with every bit
        /// allowed (0xFFFF). The local display uses the same values as its allow masks and takes
        /// its own shown symbols from the display registers. Tab index 1 also repaints both
        /// displays; index 0 loads the same values without a repaint, and other indexes change
        /// nothing.
        /// </summary>
        private void tabControl2_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (this.tabControl2.SelectedIndex == 1)
            {
                this.CreateAndRegisterVariables(this.remotelocalsymbols0);
                this.mDriver.UpdateItem(this.mStatusItem);
                long value = this.mStatus.GetInt64(ValueSelection.Raw, out RuntimeValueAttributes attributes, ValueTransformation.PreScale);
                // The bits enabled in the remote-local register become the allow mask of the local
                // display, so it can only use symbols that are enabled here.
                this.Display_Display.SymbolRegisterAllow0 = value;
                this.Display_Remote.SymbolRegisterAllow0 = 0xffffL;
                this.Display_Remote.SymbolRegister0 = value;
                this.CreateAndRegisterVariables(this.remotelocalsymbols1);
                this.mDriver.UpdateItem(this.mStatusItem);
                value = this.mStatus.GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.PreScale);
                this.Display_Display.SymbolRegisterAllow1 = value;
                this.Display_Remote.SymbolRegisterAllow1 = 0xffffL;
                this.Display_Remote.SymbolRegister1 = value;
                this.CreateAndRegisterVariables(this.remotelocalsymbols2);
                this.mDriver.UpdateItem(this.mStatusItem);
                value = this.mStatus.GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.PreScale);
                this.Display_Display.SymbolRegisterAllow2 = value;
                this.Display_Remote.SymbolRegisterAllow2 = 65535L;
                this.Display_Remote.SymbolRegister2 = value;
                this.CreateAndRegisterVariables(this.displaysymbols0);
                this.mDriver.UpdateItem(this.mStatusItem);
                value = this.mStatus.GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.PreScale);
                this.Display_Display.SymbolRegister0 = value;
                this.CreateAndRegisterVariables(this.displaysymbols1);
                this.mDriver.UpdateItem(this.mStatusItem);
                value = this.mStatus.GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.PreScale);
                this.Display_Display.SymbolRegister1 = value;
                this.CreateAndRegisterVariables(this.displaysymbols2);
                this.mDriver.UpdateItem(this.mStatusItem);
                value = this.mStatus.GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.PreScale);
                this.Display_Display.SymbolRegister2 = value;
                this.Display_Display.Refresh();
                this.Display_Remote.Refresh();
            }
            if (this.tabControl2.SelectedIndex == 0)
            {
                this.CreateAndRegisterVariables(this.remotelocalsymbols0);
                this.mDriver.UpdateItem(this.mStatusItem);
                long value = this.mStatus.GetInt64(ValueSelection.Raw, out RuntimeValueAttributes attributes, ValueTransformation.PreScale);
                this.Display_Display.SymbolRegisterAllow0 = value;
                this.Display_Remote.SymbolRegisterAllow0 = 65535L;
                this.Display_Remote.SymbolRegister0 = value;
                this.CreateAndRegisterVariables(this.remotelocalsymbols1);
                this.mDriver.UpdateItem(this.mStatusItem);
                value = this.mStatus.GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.PreScale);
                this.Display_Display.SymbolRegisterAllow1 = value;
                this.Display_Remote.SymbolRegisterAllow1 = 65535L;
                this.Display_Remote.SymbolRegister1 = value;
                this.CreateAndRegisterVariables(this.remotelocalsymbols2);
                this.mDriver.UpdateItem(this.mStatusItem);
                value = this.mStatus.GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.PreScale);
                this.Display_Display.SymbolRegisterAllow2 = value;
                this.Display_Remote.SymbolRegisterAllow2 = 65535L;
                this.Display_Remote.SymbolRegister2 = value;
                this.CreateAndRegisterVariables(this.displaysymbols0);
                this.mDriver.UpdateItem(this.mStatusItem);
                value = this.mStatus.GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.PreScale);
                this.Display_Display.SymbolRegister0 = value;
                this.CreateAndRegisterVariables(this.displaysymbols1);
                this.mDriver.UpdateItem(this.mStatusItem);
                value = this.mStatus.GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.PreScale);
                this.Display_Display.SymbolRegister1 = value;
                this.CreateAndRegisterVariables(this.displaysymbols2);
                this.mDriver.UpdateItem(this.mStatusItem);
                value = this.mStatus.GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.PreScale);
                this.Display_Display.SymbolRegister2 = value;
            }
        }

        /// <summary>
        /// Writes the local display's three symbol registers back to the displaysymbols registers
        /// whenever the control reports a change.
        /// </summary>
        private void display_V22_SymbolRegisterChange(object sender, EventArgs e)
        {
            this.SetValue(this.Display_Display.SymbolRegister0, displaysymbols0);
            this.SetValue(this.Display_Display.SymbolRegister1, displaysymbols1);
            this.SetValue(this.Display_Display.SymbolRegister2, displaysymbols2);
        }

        /// <summary>
        /// Writes the remote display's three registers back to the remotelocalsymbols registers.
        /// These values feed the local display's allow masks when tabControl2 next reloads.
        /// </summary>
        private void display_V21_SymbolRegisterChange(object sender, EventArgs e)
        {
            this.SetValue(this.Display_Remote.SymbolRegister0, remotelocalsymbols0);
            this.SetValue(this.Display_Remote.SymbolRegister1, remotelocalsymbols1);
            this.SetValue(this.Display_Remote.SymbolRegister2, remotelocalsymbols2);
        }

        /// <summary>
        /// Each remote display control has its own three remoteNsymbols registers, written back in
        /// order 0, 1, 2 whenever the control reports a change.
        /// </summary>
        private void display_Remote0_SymbolRegisterChange(object sender, EventArgs e)
        {
            this.SetValue(this.display_Remote0.SymbolRegister0, this.remote0symbols0);
            this.SetValue(this.display_Remote0.SymbolRegister1, this.remote0symbols1);
            this.SetValue(this.display_Remote0.SymbolRegister2, this.remote0symbols2);
        }

        private void display_Remote1_SymbolRegisterChange(object sender, EventArgs e)
        {
            this.SetValue(this.display_Remote1.SymbolRegister0, this.remote1symbols0);
            this.SetValue(this.display_Remote1.SymbolRegister1, this.remote1symbols1);
            this.SetValue(this.display_Remote1.SymbolRegister2, this.remote1symbols2);
        }

        private void display_Remote2_SymbolRegisterChange(object sender, EventArgs e)
        {
            this.SetValue(this.display_Remote2.SymbolRegister0, this.remote2symbols0);
            this.SetValue(this.display_Remote2.SymbolRegister1, this.remote2symbols1);
            this.SetValue(this.display_Remote2.SymbolRegister2, this.remote2symbols2);
        }

        private void display_Remote3_SymbolRegisterChange(object sender, EventArgs e)
        {
            this.SetValue(this.display_Remote3.SymbolRegister0, this.remote3symbols0);
            this.SetValue(this.display_Remote3.SymbolRegister1, this.remote3symbols1);
            this.SetValue(this.display_Remote3.SymbolRegister2, this.remote3symbols2);
        }

        private void display_Remote4_SymbolRegisterChange(object sender, EventArgs e)
        {
            this.SetValue(this.display_Remote4.SymbolRegister0, this.remote4symbols0);
            this.SetValue(this.display_Remote4.SymbolRegister1, this.remote4symbols1);
            this.SetValue(this.display_Remote4.SymbolRegister2, this.remote4symbols2);
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The final false opens the register list form in its create mode; openSettingFile
            // passes true for the same form.
            FormRegisterList list = new FormRegisterList(this.frmTransfer, this.LbModul.Text, this.realadresamoduluUI, this.channel, false);
            list.Show();
        }

        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormGraph graph = new FormGraph();
            graph.Show();
        }

        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.writealltoeeprom();
        }

        /// <summary>
        /// Enlarges the form to 780×578 by raising MaximumSize as well as Size; closing
        /// initialization sets both back to 780×465 (0x1d1).
        /// </summary>
        private void initializationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormUI09x_fw_0205 form = this;
            form.MaximumSize = new Size(780, 578);
            form.Size = new Size(780, 578);
        }

        private void closeInitializationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormUI09x_fw_0205 form = this;
            form.MaximumSize = new Size(780, 0x1d1);
            form.Size = new Size(780, 0x1d1);
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList list = new FormRegisterList(this.frmTransfer, this.LbModul.Text, this.realadresamoduluUI, this.channel, true);
            list.Show();
        }

        private void webSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the address stored in column 1 of FormMain.COMCHANNEL for this channel as an
            // http URL in the system's default handler.
            Process.Start("http://" + FormMain.COMCHANNEL[this.channel, 1]);
        }

        /// <summary>
        /// Reloads the settings, then reruns the tab refresh so the current page is read again with
        /// writes suppressed.
        /// </summary>
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.readsettings();
            this.tabControl1_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Widens the form to 760×465 with the initialization group hidden. When
        /// FormMain.programuser is "service", the form is made 760×590 instead and the group is
        /// shown.
        /// </summary>
        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            this.ChangeFormSize(760, 0x1d1);
            this.PbMaxSize.Visible = false;
            this.PbMinSize.Visible = true;
            this.GbInitialization.Visible = false;
            if (FormMain.programuser == "service")
            {
                this.ChangeFormSize(760, 590);
                this.GbInitialization.Visible = true;
            }
        }

        /// <summary>
        /// Shrinks the form to 310×465 and swaps which of the two size buttons is visible.
        /// </summary>
        private void PbMinSize_Click(object sender, EventArgs e)
        {
            this.ChangeFormSize(310, 0x1d1);
            this.GbInitialization.Visible = false;
            this.PbMinSize.Visible = false;
            this.PbMaxSize.Visible = true;
        }

        private void BTRelay1_Click(object sender, EventArgs e)
        {
            // The values 1 and 2 passed here are the same bit masks that the timer tests in
            // register 7 for relay 1 and relay 2.
            this.SetRelayValue(1L);
        }

        private void BtRelay2_Click(object sender, EventArgs e)
        {
            this.SetRelayValue(2L);
        }

        /// <summary>
        /// Remembers the text on entry, so a rejected entry in the KeyDown handler can be put back.
        /// </summary>
        private void Tb_Temperature_SetTemp_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Temperature_SetTemp.Text;
        }

        /// <summary>
        /// Acts only on Enter. It uses the same -200 &lt; v ≤ 199.99 check and the same hundredths
        /// scaling as the remote-limit boxes, then writes to settemp. Example: "21.75" → 2175. Bad
        /// or unparsable input shows the message and restores the last accepted text.
        /// </summary>
        private void Tb_Temperature_SetTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(this.Tb_Temperature_SetTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_SetTemp.Text) <= -200.0))
                    {
                        Monitor.Enter(this);
                        long num = Convert.ToInt64((double) (Convert.ToDouble(this.Tb_Temperature_SetTemp.Text) * 100.0));
                        this.SetValue(num, this.settemp);
                        this.lastvalue = this.Tb_Temperature_SetTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", buttons);
                        this.Tb_Temperature_SetTemp.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", buttons);
                this.Tb_Temperature_SetTemp.Text = this.lastvalue;
            }
        }
    }
}
