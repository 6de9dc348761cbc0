/*
 * Polls one module over its channel on a timer, shows its registers on the form, and turns user
 * edits into register writes. ReadingTimer_Tick reads status, uptime, input, relay, temperature,
 * humidity and CO2 registers while holding a lock on the form. It also passes most shown values to
 * popis.Update under fixed indexes. Writes that go through mStatus follow a fixed order:
 * CreateAndRegisterVariables selects the register, then SetInt64Value and mDriver.WriteItem send a
 * value, or mDriver.UpdateItem refreshes it before GetInt64 reads it. The allowwrite flag is
 * cleared while tabControl1 reloads a page, and the setpoint text boxes take the same form lock as
 * the timer while writing.
 */
namespace Caldelio
{
    using System;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Windows.Forms;
    using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
    using ESG.RcWare.SCADA.Runtime.Shared;
    using ESG.RcWare.SCADA.Runtime.Shared.Data;

    public partial class FormUI09x_fw_0204 : Form
    {
        /// <summary>
        /// Sorts seven consecutive blocks of SCHEDULE covering indices 54 to 137. Each block holds
        /// six key/value pairs, with the key at an even offset from the block start and its value
        /// in the next slot. Each block is sorted ascending by key on its own, and no pair crosses
        /// a block boundary. Only a strictly greater key causes a swap, so pairs with equal keys
        /// keep their order.
        /// </summary>
        private void sortprogram()
        {
            // Both counters are also advanced inside the loop bodies, so pass takes 1, 3, 5, 7, 9
            // (five passes) and i steps by 2 over five adjacent key comparisons. Five bubble
            // passes are enough to order six pairs. For the block at 0x36, the keys compared are
            // 54/56, 56/58, 58/60, 60/62 and 62/64.
            for (int pass = 1; pass < 11; pass++)
            {
                for (int i = 0x36; i < 0x40; i++)
                {
                    // Example: if key 54 is 900 and key 56 is 300, they swap. Afterwards slot 54
                    // holds 300 with the value that was at 57, and slot 56 holds 900 with the
                    // value that was at 55.
                    if (this.SCHEDULE[i] > this.SCHEDULE[i + 2])
                    {
                        // Both slots of the later pair are saved before they are overwritten, so
                        // each value stays attached to its key.
                        long swapKey = this.SCHEDULE[i + 2];
                        long swapValue = this.SCHEDULE[i + 3];
                        this.SCHEDULE[i + 2] = this.SCHEDULE[i];
                        this.SCHEDULE[i] = swapKey;
                        this.SCHEDULE[i + 3] = this.SCHEDULE[i + 1];
                        this.SCHEDULE[i + 1] = swapValue;
                    }
                    // Together with the loop's own increment, this keeps i on key slots and skips
                    // value slots.
                    i++;
                }
                // Together with the loop's own increment, this limits the sort to five passes
                // instead of ten.
                pass++;
            }
            // Second block, indices 66 to 77, sorted the same way.
            for (int pass = 1; pass < 11; pass++)
            {
                for (int i = 0x42; i < 0x4c; i++)
                {
                    if (this.SCHEDULE[i] > this.SCHEDULE[i + 2])
                    {
                        long swapKey = this.SCHEDULE[i + 2];
                        long swapValue = this.SCHEDULE[i + 3];
                        this.SCHEDULE[i + 2] = this.SCHEDULE[i];
                        this.SCHEDULE[i] = swapKey;
                        this.SCHEDULE[i + 3] = this.SCHEDULE[i + 1];
                        this.SCHEDULE[i + 1] = swapValue;
                    }
                    i++;
                }
                pass++;
            }
            // Third block, indices 78 to 89.
            for (int pass = 1; pass < 11; pass++)
            {
                for (int i = 0x4e; i < 0x58; i++)
                {
                    if (this.SCHEDULE[i] > this.SCHEDULE[i + 2])
                    {
                        long swapKey = this.SCHEDULE[i + 2];
                        long swapValue = this.SCHEDULE[i + 3];
                        this.SCHEDULE[i + 2] = this.SCHEDULE[i];
                        this.SCHEDULE[i] = swapKey;
                        this.SCHEDULE[i + 3] = this.SCHEDULE[i + 1];
                        this.SCHEDULE[i + 1] = swapValue;
                    }
                    i++;
                }
                pass++;
            }
            // Fourth block, indices 90 to 101. The start is written in decimal, but the 12-slot
            // stride is the same as the other blocks.
            for (int pass = 1; pass < 11; pass++)
            {
                for (int i = 90; i < 100; i++)
                {
                    if (this.SCHEDULE[i] > this.SCHEDULE[i + 2])
                    {
                        long swapKey = this.SCHEDULE[i + 2];
                        long swapValue = this.SCHEDULE[i + 3];
                        this.SCHEDULE[i + 2] = this.SCHEDULE[i];
                        this.SCHEDULE[i] = swapKey;
                        this.SCHEDULE[i + 3] = this.SCHEDULE[i + 1];
                        this.SCHEDULE[i + 1] = swapValue;
                    }
                    i++;
                }
                pass++;
            }
            // Fifth block, indices 102 to 113.
            for (int pass = 1; pass < 11; pass++)
            {
                for (int i = 0x66; i < 0x70; i++)
                {
                    if (this.SCHEDULE[i] > this.SCHEDULE[i + 2])
                    {
                        long swapKey = this.SCHEDULE[i + 2];
                        long swapValue = this.SCHEDULE[i + 3];
                        this.SCHEDULE[i + 2] = this.SCHEDULE[i];
                        this.SCHEDULE[i] = swapKey;
                        this.SCHEDULE[i + 3] = this.SCHEDULE[i + 1];
                        this.SCHEDULE[i + 1] = swapValue;
                    }
                    i++;
                }
                pass++;
            }
            // Sixth block, indices 114 to 125.
            for (int pass = 1; pass < 11; pass++)
            {
                for (int i = 0x72; i < 0x7c; i++)
                {
                    if (this.SCHEDULE[i] > this.SCHEDULE[i + 2])
                    {
                        long swapKey = this.SCHEDULE[i + 2];
                        long swapValue = this.SCHEDULE[i + 3];
                        this.SCHEDULE[i + 2] = this.SCHEDULE[i];
                        this.SCHEDULE[i] = swapKey;
                        this.SCHEDULE[i + 3] = this.SCHEDULE[i + 1];
                        this.SCHEDULE[i + 1] = swapValue;
                    }
                    i++;
                }
                pass++;
            }
            // Last block, indices 126 to 137. The largest i here is 134 and it reads i+3 = 137, so
            // SCHEDULE needs at least 138 entries.
            for (int pass = 1; pass < 11; pass++)
            {
                for (int i = 0x7e; i < 0x88; i++)
                {
                    if (this.SCHEDULE[i] > this.SCHEDULE[i + 2])
                    {
                        long swapKey = this.SCHEDULE[i + 2];
                        long swapValue = this.SCHEDULE[i + 3];
                        this.SCHEDULE[i + 2] = this.SCHEDULE[i];
                        this.SCHEDULE[i] = swapKey;
                        this.SCHEDULE[i + 3] = this.SCHEDULE[i + 1];
                        this.SCHEDULE[i + 1] = swapValue;
                    }
                    i++;
                }
                pass++;
            }
        }

        /// <summary>
        /// Writes the value 1 to the register that statusLSB selects. The field longvalue stays 1
        /// after the call.
        /// </summary>
        private void iniceprom()
        {
            this.longvalue = 1L;
            this.CreateAndRegisterVariables(this.statusLSB);
            RuntimeValueAttributes attributes;
            // The value read here is discarded; the call only supplies the attributes that the
            // following SetInt64Value needs.
            long longvalue = this.mStatus.GetInt64(0, out attributes, ValueTransformation.Static);
            longvalue = this.longvalue;
            this.mStatus.SetInt64Value(ValueSelection.Write, longvalue, attributes, ValueTransformation.Static);
            // WriteItem sends mStatusItem. This only reaches statusLSB because
            // CreateAndRegisterVariables ran first.
            this.mDriver.WriteItem(this.mStatusItem);
        }

        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            // The same Register object is reused for most reads: each Update call switches it to
            // another register number. It is built with 1 but first read as register 3, after the
            // lock is taken.
            Register register = new Register(this.channel, this.realadresamoduluUI, 1);
            Popis popis = new Popis();
            // The lock on the form is held until the Monitor.Exit near the end. The setpoint
            // text-box handlers take the same lock while they write.
            Monitor.Enter(this);
            register.Update(this.channel, this.realadresamoduluUI, 3);
            // initRegister is built with number 2 and never passed to Update. Its LongValue is
            // used only for the init indicator.
            Register initRegister = new Register(this.channel, this.realadresamoduluUI, 2);
            // ErrorValue of the register-3 read sets the status label: 1 shows Disconnected, and
            // any other value shows Connected.
            if (register.ErrorValue == 1L)
            {
                this.toolStripStatusSTATUS.BackColor = Color.Red;
                this.toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                this.toolStripStatusSTATUS.BackColor = Color.Transparent;
                this.toolStripStatusSTATUS.Text = "Connected...";
            }
            // Bit 0x100 of register 2 drives the init indicator.
            if ((initRegister.LongValue & 0x100L) == 0L)
            {
                this.PictureInit.Visible = false;
            }
            else
            {
                this.PictureInit.Visible = true;
            }
            // The write-lock picture shows when either bit 0x800 or bit 0x1000 of register 3 is
            // set. It is hidden only when both bits are clear.
            if (((register.LongValue & 0x800L) == 0L) & ((register.LongValue & 0x1000L) == 0L))
            {
                this.PictureWriteLock.Visible = false;
            }
            else
            {
                this.PictureWriteLock.Visible = true;
            }
            // Uptime is split across two registers: register 1000 is the low word and register
            // 1001 is the high word, shifted left 16 bits. Example: 1000 = 5 and 1001 = 2 gives
            // 2*65536+5 = 131077. The uptime field itself keeps only the low word.
            register.Update(this.channel, this.realadresamoduluUI, 0x3e8);
            this.uptime = Convert.ToInt64(register.LongValue);
            register.Update(this.channel, this.realadresamoduluUI, 0x3e9);
            this.toolStripStatusUPTIME.Text = Convert.ToString((long) (this.uptime + Convert.ToInt64((long) (register.LongValue << 0x10))));
            // The raw value of register 9 is shown as the text of PictureEepromWrite.
            register.Update(this.channel, this.realadresamoduluUI, 9);
            this.PictureEepromWrite.Text = register.LongValue.ToString();
            // Bits 0, 1 and 2 of register 10 drive DI1, DI2 and Push. Each state is also sent as
            // "1" or "0" to popis at index 3, 4 and 5.
            register.Update(this.channel, this.realadresamoduluUI, 10);
            if ((register.LongValue & 1L) > 0L)
            {
                this.BtDI1.BackColor = Color.LightGreen;
                popis.Update(this.channel, this.realadresamoduluUI, "1", 3);
            }
            else
            {
                this.BtDI1.BackColor = Color.Empty;
                popis.Update(this.channel, this.realadresamoduluUI, "0", 3);
            }
            if ((register.LongValue & 2L) > 0L)
            {
                this.BtDI2.BackColor = Color.LightGreen;
                popis.Update(this.channel, this.realadresamoduluUI, "1", 4);
            }
            else
            {
                this.BtDI2.BackColor = Color.Empty;
                popis.Update(this.channel, this.realadresamoduluUI, "0", 4);
            }
            if ((register.LongValue & 4L) > 0L)
            {
                this.BtPush.BackColor = Color.LightGreen;
                popis.Update(this.channel, this.realadresamoduluUI, "1", 5);
            }
            else
            {
                this.BtPush.BackColor = Color.Empty;
                popis.Update(this.channel, this.realadresamoduluUI, "0", 5);
            }
            // Bit 0 of register 7 drives relay 1, sent to popis at index 0.
            register.Update(this.channel, this.realadresamoduluUI, 7);
            if ((register.LongValue & 1L) > 0L)
            {
                this.BTRelay1.BackColor = Color.LightGreen;
                popis.Update(this.channel, this.realadresamoduluUI, "1", 0);
            }
            else
            {
                this.BTRelay1.BackColor = Color.Empty;
                popis.Update(this.channel, this.realadresamoduluUI, "0", 0);
            }
            // The latch bits of register 7 (0x100 for DI1, 0x200 for DI2, 0x400 for Push) are
            // refreshed only while tabControl1 index 2 is selected. On other pages the buttons
            // keep their last colours.
            if (this.tabControl1.SelectedIndex == 2)
            {
                if ((register.LongValue & 0x100L) > 0L)
                {
                    this.BtLatchDI1.BackColor = Color.LightGreen;
                }
                else
                {
                    this.BtLatchDI1.BackColor = Color.Empty;
                }
                if ((register.LongValue & 0x400L) > 0L)
                {
                    this.BtLatchPush.BackColor = Color.LightGreen;
                }
                else
                {
                    this.BtLatchPush.BackColor = Color.Empty;
                }
                if ((register.LongValue & 0x200L) > 0L)
                {
                    this.BtLatchDI2.BackColor = Color.LightGreen;
                }
                else
                {
                    this.BtLatchDI2.BackColor = Color.Empty;
                }
            }
            // Register 7 is read again before its bit 1 is used for relay 2, sent to popis at
            // index 1.
            register.Update(this.channel, this.realadresamoduluUI, 7);
            if ((register.LongValue & 2L) > 0L)
            {
                this.BtRelay2.BackColor = Color.LightGreen;
                popis.Update(this.channel, this.realadresamoduluUI, "1", 1);
            }
            else
            {
                this.BtRelay2.BackColor = Color.Empty;
                popis.Update(this.channel, this.realadresamoduluUI, "0", 1);
            }
            register.Update(this.channel, this.realadresamoduluUI, 11);
            // The cast to short sign-extends the low 16 bits, so register values of 0x8000 and
            // above become negative temperatures.
            long rawSetTemp = (short) register.LongValue;
            // ~x + 1 equals -x, and dividing by -100 cancels the sign, so the result is x/100.
            // Example: raw 0xFF38 becomes short -200, negates to 200, and 200 / -100 gives -2.00.
            double setTempValue = Convert.ToDouble(~rawSetTemp + 1L) / -100.0;
            this.TbTimeSetTemp.Text = string.Format("{0:F2}", setTempValue) + "°C";
            // The same two-decimal string shown in the box, without the unit, goes to popis at
            // index 6.
            popis.Update(this.channel, this.realadresamoduluUI, string.Format("{0:F2}", setTempValue), 6);
            register.Update(this.channel, this.realadresamoduluUI, 0x11);
            // Register 17 holds the actual temperature and uses the same signed /100 conversion;
            // it goes to popis at index 7.
            long rawActualTemp = (short) register.LongValue;
            double actualTemp = Convert.ToDouble(~rawActualTemp + 1L) / -100.0;
            this.TbTimeActualTemp.Text = string.Format("{0:F2}", actualTemp) + "°C";
            popis.Update(this.channel, this.realadresamoduluUI, string.Format("{0:F2}", actualTemp), 7);
            register.Update(this.channel, this.realadresamoduluUI, 0x12);
            // The humidity registers 18 and 19 are not sign-extended; they are divided by 100, so
            // 4550 shows as 45.50%. They go to popis at indexes 8 and 9.
            long rawSetRH = register.LongValue;
            double setRH = Convert.ToDouble(rawSetRH) / 100.0;
            this.TbTimeSetRH.Text = string.Format("{0:F2}", setRH) + "%";
            popis.Update(this.channel, this.realadresamoduluUI, string.Format("{0:F2}", setRH), 8);
            register.Update(this.channel, this.realadresamoduluUI, 0x13);
            long rawActualRH = register.LongValue;
            double actualRH = Convert.ToDouble(rawActualRH) / 100.0;
            this.TbTimeActualRH.Text = string.Format("{0:F2}", actualRH) + "%";
            popis.Update(this.channel, this.realadresamoduluUI, string.Format("{0:F2}", actualRH), 9);
            // Register 200 (CO2 ppm) and register 201 (CO2 percent) are shown without decimals but
            // sent to popis with two decimals, at indexes 10 and 11.
            register.Update(this.channel, this.realadresamoduluUI, 200);
            long rawCo2ppm = register.LongValue;
            double co2ppm = Convert.ToDouble(rawCo2ppm);
            this.Tb_CO2_ActualCO2ppm.Text = string.Format("{0:F0}", co2ppm) + " ppm";
            popis.Update(this.channel, this.realadresamoduluUI, string.Format("{0:F2}", co2ppm), 10);
            register.Update(this.channel, this.realadresamoduluUI, 0xc9);
            long rawCo2percent = register.LongValue;
            double co2percent = Convert.ToDouble(rawCo2percent);
            this.Tb_CO2_ActualCO2percent.Text = string.Format("{0:F0}", co2percent) + " %";
            popis.Update(this.channel, this.realadresamoduluUI, string.Format("{0:F2}", co2percent), 11);
            // This is the only release of the lock taken at the start. DoEvents then runs pending
            // window messages before the handler returns.
            Monitor.Exit(this);
            Application.DoEvents();
        }

        /// <summary>
        /// Fixes the form at one size by making MinimumSize and MaximumSize equal.
        /// FormMain.BorderWidth is added to the width only.
        /// </summary>
        private void ChangeFormSize(int width, int height)
        {
            this.MinimumSize = new Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            base.Size = this.MinimumSize;
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            // Passes SetMaskValue a 0xFFFF mask with a 0xFFFF value for remote1symbols0.
            // pictureBox1_Click passes the same mask with 0.
            this.SetMaskValue(0xffffL, 0xffffL, this.remote1symbols0);
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            this.SetMaskValue(0xffffL, 0L, this.remote1symbols0);
        }

        /// <summary>
        /// Sends command 0x10 to the statusMSB register, then reads the same register back. It
        /// reports OK only if bit 0x400 is set in the value read back.
        /// </summary>
        private void BtInitialization_Click(object sender, EventArgs e)
        {
            // Appending an empty string adds nothing to the log.
            this.TbInitialization.AppendText("");
            this.TbInitialization.AppendText("Initializating eeprom...\r\n");
            long initCommand = 0x10L;
            this.CreateAndRegisterVariables(this.statusMSB);
            RuntimeValueAttributes attributes;
            long longvalue = this.mStatus.GetInt64(0, out attributes, ValueTransformation.Static);
            longvalue = initCommand;
            this.mStatus.SetInt64Value(ValueSelection.Write, longvalue, attributes, ValueTransformation.Static);
            this.mDriver.WriteItem(this.mStatusItem);
            // Sleep runs on the UI thread, so for 1000 ms the form neither repaints nor handles
            // input.
            Thread.Sleep(0x3e8);
            // The register is selected again and UpdateItem fetches a fresh value. The read uses
            // the Dynamic transformation, unlike the Static write above.
            this.CreateAndRegisterVariables(this.statusMSB);
            this.mDriver.UpdateItem(this.mStatusItem);
            // The value is turned into a decimal string and parsed back as Int32. Only bit 0x400
            // of the result picks the message.
            string statusText = this.mStatus.GetInt64(0, out attributes, ValueTransformation.Dynamic).ToString();
            if ((Convert.ToInt32(statusText) & 0x400) > 0)
            {
                this.TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
            }
            else
            {
                this.TbInitialization.AppendText("Initialization eeprom: Failed!\r\n");
            }
        }

        /// <summary>
        /// Only when allowwrite is true, maps the chosen baud rate to a code from 10 (1200) to 17
        /// (115200). The code goes into the high byte of register 3 under mask 0xff00, so the low
        /// byte stays as it was.
        /// </summary>
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                // Text that matches none of the rates leaves br at its previous value, which is
                // then written again.
                if (this.CbBaudrate.Text == "1200")
                {
                    this.br = 10;
                }
                if (this.CbBaudrate.Text == "2400")
                {
                    this.br = 11;
                }
                if (this.CbBaudrate.Text == "4800")
                {
                    this.br = 12;
                }
                if (this.CbBaudrate.Text == "9600")
                {
                    this.br = 13;
                }
                if (this.CbBaudrate.Text == "19200")
                {
                    this.br = 14;
                }
                if (this.CbBaudrate.Text == "38400")
                {
                    this.br = 15;
                }
                if (this.CbBaudrate.Text == "57600")
                {
                    this.br = 0x10;
                }
                if (this.CbBaudrate.Text == "115200")
                {
                    this.br = 0x11;
                }
                // Example: 9600 maps to 13, and 13 << 8 gives 0x0D00.
                ushort baudMask = (ushort) (this.br << 8);
                this.SetMaskValue(0xff00L, (long) baudMask, 3);
                this.CbBaudrate.BackColor = SystemColors.Window;
            }
        }

        /// <summary>
        /// On leaving Tb_Rem2_Max, a valid number is scaled by 100 and written to the maxremote2
        /// register. A rejected entry is replaced by the last accepted text.
        /// </summary>
        private void TbRemote2Max_Leave(object sender, EventArgs e)
        {
            try
            {
                // The XOR is true only when the value is at most 199.99 and greater than -200, so
                // the accepted range is (-200, 199.99]. Example: 250 gives false^false and is
                // rejected; -250 gives true^true and is rejected; 12.5 gives true^false and is
                // accepted.
                if ((Convert.ToDouble(this.Tb_Rem2_Max.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Rem2_Max.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    // Convert.ToInt64 rounds the scaled double to the nearest integer, so 12.34
                    // becomes 1234.
                    long value = Convert.ToInt64((double) (Convert.ToDouble(this.Tb_Rem2_Max.Text) * 100.0));
                    this.SetValue(value, this.maxremote2);
                    // lastvalue changes only after a successful write, so it always holds the last
                    // text sent to the module.
                    this.lastvalue = this.Tb_Rem2_Max.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                    this.Tb_Rem2_Max.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string errorText = "Only number (-199,99 -> +199,99)";
                string errorCaption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons errorButtons = MessageBoxButtons.OK;
                DialogResult errorResult = MessageBox.Show(errorText, errorCaption, errorButtons);
                this.Tb_Rem2_Max.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Uses the same range check and ×100 scaling as TbRemote2Max_Leave, writing to minremote4.
        /// Neither branch reads or updates lastvalue, so a rejected entry stays in the box.
        /// </summary>
        private void TbRemote4Min_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_Rem4_Min.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Rem4_Min.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    long value = Convert.ToInt64((double) (Convert.ToDouble(this.Tb_Rem4_Min.Text) * 100.0));
                    this.SetValue(value, this.minremote4);
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                }
            }
            catch (Exception)
            {
                string errorText = "Only number (-199,99 -> +199,99)";
                string errorCaption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons errorButtons = MessageBoxButtons.OK;
                DialogResult errorResult = MessageBox.Show(errorText, errorCaption, errorButtons);
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Change handlers such as CbBaudrate_SelectedIndexChanged check allowwrite. Clearing
            // it while the page's controls are filled keeps those handlers from writing the loaded
            // values back to the module.
            this.allowwrite = false;
            // The selected page is matched by tab Name, and each name reads only its own page. A
            // name that matches none of these reads nothing. The backlight tab is named without
            // the TP prefix.
            if (this.tabControl1.SelectedTab.Name == "TPTemperature")
            {
                this.readTPTemperature();
            }
            if (this.tabControl1.SelectedTab.Name == "TPHumidity")
            {
                this.readTPHumidity();
            }
            if (this.tabControl1.SelectedTab.Name == "TPDigital")
            {
                this.readTPDigital();
            }
            if (this.tabControl1.SelectedTab.Name == "TPSettings")
            {
                this.readTPSettings();
            }
            if (this.tabControl1.SelectedTab.Name == "TPModes")
            {
                this.readTPModes();
            }
            if (this.tabControl1.SelectedTab.Name == "TPSymbolControl")
            {
                this.readTPSymbolControl();
            }
            if (this.tabControl1.SelectedTab.Name == "TPUserPattern")
            {
                this.readTPUserPattern();
            }
            if (this.tabControl1.SelectedTab.Name == "TPRemote0")
            {
                this.readTPRemote0();
            }
            if (this.tabControl1.SelectedTab.Name == "TPRemote1")
            {
                this.readTPRemote1();
            }
            if (this.tabControl1.SelectedTab.Name == "TPRemote2")
            {
                this.readTPRemote2();
            }
            if (this.tabControl1.SelectedTab.Name == "TPRemote3")
            {
                this.readTPRemote3();
            }
            if (this.tabControl1.SelectedTab.Name == "TPRemote4")
            {
                this.readTPRemote4();
            }
            if (this.tabControl1.SelectedTab.Name == "TPCO2")
            {
                this.readTPCO2();
            }
            if (this.tabControl1.SelectedTab.Name == "Backlight")
            {
                this.readBacklight();
            }
            this.allowwrite = true;
        }

        /// <summary>
        /// For tab index 0 or 1, reads six symbol registers. The three remotelocalsymbols values
        /// become Display_Display's allow masks and Display_Remote's values. The three
        /// displaysymbols values become Display_Display's values. Other indexes do nothing.
        /// </summary>
        private void tabControl2_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            RuntimeValueAttributes attributes;
            if (this.tabControl2.SelectedIndex == 1)
            {
                // Each read is CreateAndRegisterVariables, then UpdateItem, then GetInt64. All
                // reads share mStatus and mStatusItem, so each value is taken before the next
                // register is selected.
                this.CreateAndRegisterVariables(this.remotelocalsymbols0);
                this.mDriver.UpdateItem(this.mStatusItem);
                long symbols = this.mStatus.GetInt64(0, out attributes, ValueTransformation.Static);
                this.Display_Display.SymbolRegisterAllow0 = symbols;
                // 0xFFFF lets Display_Remote show all 16 symbols of each register.
                this.Display_Remote.SymbolRegisterAllow0 = 0xffffL;
                this.Display_Remote.SymbolRegister0 = symbols;
                this.CreateAndRegisterVariables(this.remotelocalsymbols1);
                this.mDriver.UpdateItem(this.mStatusItem);
                symbols = this.mStatus.GetInt64(0, out attributes, ValueTransformation.Static);
                this.Display_Display.SymbolRegisterAllow1 = symbols;
                this.Display_Remote.SymbolRegisterAllow1 = 0xffffL;
                this.Display_Remote.SymbolRegister1 = symbols;
                this.CreateAndRegisterVariables(this.remotelocalsymbols2);
                this.mDriver.UpdateItem(this.mStatusItem);
                symbols = this.mStatus.GetInt64(0, out attributes, ValueTransformation.Static);
                this.Display_Display.SymbolRegisterAllow2 = symbols;
                this.Display_Remote.SymbolRegisterAllow2 = 0xffffL;
                this.Display_Remote.SymbolRegister2 = symbols;
                this.CreateAndRegisterVariables(this.displaysymbols0);
                this.mDriver.UpdateItem(this.mStatusItem);
                symbols = this.mStatus.GetInt64(0, out attributes, ValueTransformation.Static);
                this.Display_Display.SymbolRegister0 = symbols;
                this.CreateAndRegisterVariables(this.displaysymbols1);
                this.mDriver.UpdateItem(this.mStatusItem);
                symbols = this.mStatus.GetInt64(0, out attributes, ValueTransformation.Static);
                this.Display_Display.SymbolRegister1 = symbols;
                this.CreateAndRegisterVariables(this.displaysymbols2);
                this.mDriver.UpdateItem(this.mStatusItem);
                symbols = this.mStatus.GetInt64(0, out attributes, ValueTransformation.Static);
                this.Display_Display.SymbolRegister2 = symbols;
                // Only index 1 repaints both displays; index 0 does the same reads but calls no
                // Refresh.
                this.Display_Display.Refresh();
                this.Display_Remote.Refresh();
            }
            if (this.tabControl2.SelectedIndex == 0)
            {
                this.CreateAndRegisterVariables(this.remotelocalsymbols0);
                this.mDriver.UpdateItem(this.mStatusItem);
                long symbols = this.mStatus.GetInt64(0, out attributes, ValueTransformation.Static);
                this.Display_Display.SymbolRegisterAllow0 = symbols;
                this.Display_Remote.SymbolRegisterAllow0 = 0xffffL;
                this.Display_Remote.SymbolRegister0 = symbols;
                this.CreateAndRegisterVariables(this.remotelocalsymbols1);
                this.mDriver.UpdateItem(this.mStatusItem);
                symbols = this.mStatus.GetInt64(0, out attributes, ValueTransformation.Static);
                this.Display_Display.SymbolRegisterAllow1 = symbols;
                this.Display_Remote.SymbolRegisterAllow1 = 0xffffL;
                this.Display_Remote.SymbolRegister1 = symbols;
                this.CreateAndRegisterVariables(this.remotelocalsymbols2);
                this.mDriver.UpdateItem(this.mStatusItem);
                symbols = this.mStatus.GetInt64(0, out attributes, ValueTransformation.Static);
                this.Display_Display.SymbolRegisterAllow2 = symbols;
                this.Display_Remote.SymbolRegisterAllow2 = 0xffffL;
                this.Display_Remote.SymbolRegister2 = symbols;
                this.CreateAndRegisterVariables(this.displaysymbols0);
                this.mDriver.UpdateItem(this.mStatusItem);
                symbols = this.mStatus.GetInt64(0, out attributes, ValueTransformation.Static);
                this.Display_Display.SymbolRegister0 = symbols;
                this.CreateAndRegisterVariables(this.displaysymbols1);
                this.mDriver.UpdateItem(this.mStatusItem);
                symbols = this.mStatus.GetInt64(0, out attributes, ValueTransformation.Static);
                this.Display_Display.SymbolRegister1 = symbols;
                this.CreateAndRegisterVariables(this.displaysymbols2);
                this.mDriver.UpdateItem(this.mStatusItem);
                symbols = this.mStatus.GetInt64(0, out attributes, ValueTransformation.Static);
                this.Display_Display.SymbolRegister2 = symbols;
            }
        }

        /// <summary>
        /// When Display_Display reports a change, its three symbol registers are written back to
        /// displaysymbols0 to displaysymbols2. This is the reverse of the read in
        /// tabControl2_SelectedIndexChanged_1.
        /// </summary>
        private void display_V22_SymbolRegisterChange(object sender, EventArgs e)
        {
            this.SetValue(this.Display_Display.SymbolRegister0, displaysymbols0);
            this.SetValue(this.Display_Display.SymbolRegister1, displaysymbols1);
            this.SetValue(this.Display_Display.SymbolRegister2, displaysymbols2);
        }

        /// <summary>
        /// Writes Display_Remote's three registers back to remotelocalsymbols0 to
        /// remotelocalsymbols2.
        /// </summary>
        private void display_V21_SymbolRegisterChange(object sender, EventArgs e)
        {
            this.SetValue(this.Display_Remote.SymbolRegister0, remotelocalsymbols0);
            this.SetValue(this.Display_Remote.SymbolRegister1, remotelocalsymbols1);
            this.SetValue(this.Display_Remote.SymbolRegister2, remotelocalsymbols2);
        }

        /// <summary>
        /// The handlers for remote displays 0 to 4 each write their own display's three registers
        /// to the matching remoteNsymbols0 to remoteNsymbols2.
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
            base.Close();
        }

        /// <summary>
        /// Opens FormRegisterList for this module and channel with false as the last argument.
        /// openSettingFileToolStripMenuItem_Click passes true.
        /// </summary>
        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList list = new FormRegisterList(this.frmTransfer, this.LbModul.Text, this.realadresamoduluUI, this.channel, false);
            list.Show();
        }

        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            graph_demo.FormGraph graph = new graph_demo.FormGraph();
            graph.Show();
        }

        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.writealltoeeprom();
        }

        private void initializationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only MaximumSize and Size are set here. 780×578 is the taller layout, and
            // closeInitializationToolStripMenuItem_Click returns to 780×465.
            this.MaximumSize = new Size(780, 0x242);
            base.Size = new Size(780, 0x242);
        }

        private void closeInitializationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.MaximumSize = new Size(780, 0x1d1);
            base.Size = new Size(780, 0x1d1);
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList list = new FormRegisterList(this.frmTransfer, this.LbModul.Text, this.realadresamoduluUI, this.channel, true);
            list.Show();
        }

        private void webSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Builds an http URL from column 1 of this channel's row in FormMain.COMCHANNEL and
            // hands it to Process.Start.
            Process.Start("http://" + FormMain.COMCHANNEL[this.channel, 1]);
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // After readsettings, the tab handler runs again, so the current page reloads with
            // allowwrite cleared.
            this.readsettings();
            this.tabControl1_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Sets the wide 760×465 layout. When programuser is "service", it is enlarged to 760×590
        /// and the initialization group is shown.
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

        private void PbMinSize_Click(object sender, EventArgs e)
        {
            // Compact 310-pixel-wide layout, with the initialization group hidden.
            this.ChangeFormSize(310, 0x1d1);
            this.GbInitialization.Visible = false;
            this.PbMinSize.Visible = false;
            this.PbMaxSize.Visible = true;
        }

        private void BTRelay1_Click(object sender, EventArgs e)
        {
            // Relay 1 passes 1 and relay 2 passes 2, the same bits ReadingTimer_Tick tests in
            // register 7 for those relays.
            this.SetRelayValue(1L);
        }

        private void BtRelay2_Click(object sender, EventArgs e)
        {
            this.SetRelayValue(2L);
        }

        private void Tb_Temperature_SetTemp_Enter(object sender, EventArgs e)
        {
            // Saves the text on entry so the KeyDown handler can restore it after a rejected
            // entry.
            this.lastvalue = this.Tb_Temperature_SetTemp.Text;
        }

        private void Tb_Temperature_SetTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Return commits. It uses the same (-200, 199.99] check and ×100 scaling as
                // TbRemote2Max_Leave and writes to settemp.
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(this.Tb_Temperature_SetTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_SetTemp.Text) <= -200.0))
                    {
                        Monitor.Enter(this);
                        long value = Convert.ToInt64((double) (Convert.ToDouble(this.Tb_Temperature_SetTemp.Text) * 100.0));
                        this.SetValue(value, this.settemp);
                        this.lastvalue = this.Tb_Temperature_SetTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(text, caption, buttons);
                        this.Tb_Temperature_SetTemp.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string errorText = "Only number (-199,99 -> +199,99)";
                string errorCaption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons errorButtons = MessageBoxButtons.OK;
                DialogResult errorResult = MessageBox.Show(errorText, errorCaption, errorButtons);
                // Parse failures restore the text saved by Tb_Temperature_SetTemp_Enter or by the
                // last accepted value.
                this.Tb_Temperature_SetTemp.Text = this.lastvalue;
            }
        }
    }
}
