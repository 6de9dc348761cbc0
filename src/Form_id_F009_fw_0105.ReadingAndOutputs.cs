/*
 * Polls a device on each timer tick, mirrors its state onto the form, and turns changes to the
 * form's controls into register writes. ReadingTimer_Tick reads register 1002 for link status and
 * registers 1 to 3 for 35 output bits. Those bits color the BToc buttons and feed a Popis object,
 * and registers 1006, 1007 and 1010 give the uptime and EEPROM write count shown in the status
 * strip. The combo box handlers validate chosen or typed text and pass masked values to
 * SetMaskValue for the baudrate, address, relaytime, relaycom1_16 and relaystate1_16 fields. The
 * BToc button clicks pass one bit each to SetNegativeValue. Several handlers do nothing while
 * allowwrite is false, and the address and offline time boxes share the lastvalue field as the
 * text to restore when input is rejected.
 */
using System;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class Form_id_F009_fw_0105 : Form
    {
        /// <summary>
        /// Runs on each ReadingTimer tick and makes one full pass of reads: link status, three
        /// output words, uptime and the EEPROM write count. A single Register object is reused, so
        /// each Update call overwrites LongValue. Every bit test must therefore stay after the read
        /// it belongs to and before the next Update. This method is the only place the BToc buttons
        /// are recolored; their click handlers further down only write.
        /// </summary>
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            //Show status, 1002
            Register status = new Register(channel, realadresamodulu, 1002);
            // One Popis instance serves all 35 outputs of this tick. Each Update call gets the
            // text "1" or "0" and a zero-based index, running from 0 for BToc1 to 34 for BToc35.
            Popis popis = new Popis();
            // Only an ErrorValue of exactly 1 counts as a lost link; any other value, not just 0,
            // shows Connected.
            if (status.ErrorValue == 1)
            {
                // Red with Disconnected marks the failed read. The else branch resets the color to
                // Transparent, so the warning clears on the first tick whose read does not report
                // an error.
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }
            // Bit 0x100 of the value read from register 1002 alone decides whether the INIT label
            // shows. This test does not look at ErrorValue, so it runs whatever the read reported.
            if ((status.LongValue & 0x100) == 0)
            {
                // The label is hidden when the bit is clear and shown when it is set, so it
                // follows the bit on every tick rather than latching once it appears.
                toolStripStatusINIT.Visible = false;
            }
            else
            {
                toolStripStatusINIT.Visible = true;
            }
            //Update Binary Outputs
            status.Update(channel, realadresamodulu, 1);
            // Register 1 holds outputs 1 to 16, from bit 0x0001 for BToc1 up to bit 0x8000 for
            // BToc16; only these low 16 bits are tested. For example, a value of 0x0005 makes
            // BToc1 and BToc3 light green, sends "1" for indices 0 and 2, and sends "0" for the
            // other fourteen.
            if ((status.LongValue & 0x00000001) > 0)
            {
                // LightGreen marks a set bit. Color.Empty in the else branch returns the button to
                // its default background, so a bit that clears between ticks shows as off on the
                // next tick.
                BToc1.BackColor = System.Drawing.Color.LightGreen;
                // The index passed with the text is always the button number minus one, so BToc1
                // pairs with index 0 and BToc16 with index 15.
                popis.Update(channel, realadresamodulu, "1", 0);
            }
            else
            {
                BToc1.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamodulu, "0", 0);
            }
            if ((status.LongValue & 0x00000002) > 0)
            {
                BToc2.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamodulu, "1", 1);
            }
            else
            {
                BToc2.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamodulu, "0", 1);
            }
            if ((status.LongValue & 0x00000004) > 0)
            {
                BToc3.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamodulu, "1", 2);
            }
            else
            {
                BToc3.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamodulu, "0", 2);
            }
            if ((status.LongValue & 0x00000008) > 0)
            {
                BToc4.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamodulu, "1", 3);
            }
            else
            {
                BToc4.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamodulu, "0", 3);
            }
            if ((status.LongValue & 0x00000010) > 0)
            {
                BToc5.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamodulu, "1", 4);
            }
            else
            {
                BToc5.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamodulu, "0", 4);
            }
            if ((status.LongValue & 0x00000020) > 0)
            {
                BToc6.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamodulu, "1", 5);
            }
            else
            {
                BToc6.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamodulu, "0", 5);
            }
            if ((status.LongValue & 0x00000040) > 0)
            {
                BToc7.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamodulu, "1", 6);
            }
            else
            {
                BToc7.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamodulu, "0", 6);
            }
            if ((status.LongValue & 0x00000080) > 0)
            {
                BToc8.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamodulu, "1", 7);
            }
            else
            {
                BToc8.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamodulu, "0", 7);
            }
            // From bit 0x0100 on, the same register 1 value drives BToc9 to BToc16 in the upper
            // byte. The Popis index keeps counting on from 8.
            if ((status.LongValue & 0x00000100) > 0)
            {
                BToc9.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamodulu, "1", 8);
            }
            else
            {
                BToc9.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamodulu, "0", 8);
            }
            if ((status.LongValue & 0x00000200) > 0)
            {
                BToc10.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamodulu, "1", 9);
            }
            else
            {
                BToc10.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamodulu, "0", 9);
            }
            if ((status.LongValue & 0x00000400) > 0)
            {
                BToc11.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamodulu, "1", 10);
            }
            else
            {
                BToc11.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamodulu, "0", 10);
            }
            if ((status.LongValue & 0x00000800) > 0)
            {
                BToc12.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamodulu, "1", 11);
            }
            else
            {
                BToc12.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamodulu, "0", 11);
            }
            if ((status.LongValue & 0x00001000) > 0)
            {
                BToc13.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamodulu, "1", 12);
            }
            else
            {
                BToc13.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamodulu, "0", 12);
            }
            if ((status.LongValue & 0x00002000) > 0)
            {
                BToc14.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamodulu, "1", 13);
            }
            else
            {
                BToc14.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamodulu, "0", 13);
            }
            if ((status.LongValue & 0x00004000) > 0)
            {
                BToc15.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamodulu, "1", 14);
            }
            else
            {
                BToc15.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamodulu, "0", 14);
            }
            // Bit 0x8000 is the last bit taken from register 1. The Update that follows replaces
            // LongValue with register 2, so any new test of register 1 has to go above it.
            if ((status.LongValue & 0x00008000) > 0)
            {
                BToc16.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamodulu, "1", 15);
            }
            else
            {
                BToc16.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamodulu, "0", 15);
            }
            //Update Binary Outputs
            status.Update(channel, realadresamodulu, 2);
            // Register 2 carries outputs 17 to 32 with the same layout as register 1, restarting
            // at bit 0x0001, while the Popis index continues from 16. For example, bit 0x0008 here
            // is BToc20 with index 19.
            if ((status.LongValue & 0x00000001) > 0)
            {
                BToc17.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamodulu, "1", 16);
            }
            else
            {
                BToc17.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamodulu, "0", 16);
            }
            if ((status.LongValue & 0x00000002) > 0)
            {
                BToc18.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamodulu, "1", 17);
            }
            else
            {
                BToc18.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamodulu, "0", 17);
            }
            if ((status.LongValue & 0x00000004) > 0)
            {
                BToc19.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamodulu, "1", 18);
            }
            else
            {
                BToc19.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamodulu, "0", 18);
            }
            if ((status.LongValue & 0x00000008) > 0)
            {
                BToc20.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamodulu, "1", 19);
            }
            else
            {
                BToc20.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamodulu, "0", 19);
            }
            if ((status.LongValue & 0x00000010) > 0)
            {
                BToc21.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamodulu, "1", 20);
            }
            else
            {
                BToc21.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamodulu, "0", 20);
            }
            if ((status.LongValue & 0x00000020) > 0)
            {
                BToc22.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamodulu, "1", 21);
            }
            else
            {
                BToc22.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamodulu, "0", 21);
            }
            if ((status.LongValue & 0x00000040) > 0)
            {
                BToc23.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamodulu, "1", 22);
            }
            else
            {
                BToc23.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamodulu, "0", 22);
            }
            // Bit 0x0080 closes the lower byte of register 2 at BToc24; the upper byte, from
            // 0x0100, covers BToc25 to BToc32.
            if ((status.LongValue & 0x00000080) > 0)
            {
                BToc24.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamodulu, "1", 23);
            }
            else
            {
                BToc24.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamodulu, "0", 23);
            }
            if ((status.LongValue & 0x00000100) > 0)
            {
                BToc25.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamodulu, "1", 24);
            }
            else
            {
                BToc25.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamodulu, "0", 24);
            }
            if ((status.LongValue & 0x00000200) > 0)
            {
                BToc26.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamodulu, "1", 25);
            }
            else
            {
                BToc26.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamodulu, "0", 25);
            }
            if ((status.LongValue & 0x00000400) > 0)
            {
                BToc27.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamodulu, "1", 26);
            }
            else
            {
                BToc27.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamodulu, "0", 26);
            }
            if ((status.LongValue & 0x00000800) > 0)
            {
                BToc28.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamodulu, "1", 27);
            }
            else
            {
                BToc28.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamodulu, "0", 27);
            }
            if ((status.LongValue & 0x00001000) > 0)
            {
                BToc29.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamodulu, "1", 28);
            }
            else
            {
                BToc29.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamodulu, "0", 28);
            }
            if ((status.LongValue & 0x00002000) > 0)
            {
                BToc30.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamodulu, "1", 29);
            }
            else
            {
                BToc30.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamodulu, "0", 29);
            }
            if ((status.LongValue & 0x00004000) > 0)
            {
                BToc31.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamodulu, "1", 30);
            }
            else
            {
                BToc31.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamodulu, "0", 30);
            }
            if ((status.LongValue & 0x00008000) > 0)
            {
                BToc32.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamodulu, "1", 31);
            }
            else
            {
                BToc32.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamodulu, "0", 31);
            }
            //Update Binary Outputs
            status.Update(channel, realadresamodulu, 3);
            // Register 3 holds only outputs 33 to 35 in bits 0x0001, 0x0002 and 0x0004; any higher
            // bits it returns are not examined.
            if ((status.LongValue & 0x00000001) > 0)
            {
                BToc33.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamodulu, "1", 32);
            }
            else
            {
                BToc33.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamodulu, "0", 32);
            }
            if ((status.LongValue & 0x00000002) > 0)
            {
                BToc34.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamodulu, "1", 33);
            }
            else
            {
                BToc34.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamodulu, "0", 33);
            }
            if ((status.LongValue & 0x00000004) > 0)
            {
                BToc35.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamodulu, "1", 34);
            }
            else
            {
                BToc35.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamodulu, "0", 34);
            }
            //Update UPTIME (sec)
            status.Update(channel, realadresamodulu, 1006);
            // The value of register 1006 is copied into the uptime field here because the next
            // Update overwrites LongValue with register 1007.
            uptime = Convert.ToInt64(status.LongValue);
            status.Update(channel, realadresamodulu, 1007);
            // Register 1007 is shifted left 16 bits and added to the value kept from 1006, joining
            // two registers into one count. For example, 1006 reading 5 and 1007 reading 2 gives 5
            // + 2 × 65536 = 131077, which is shown as plain digits.
            toolStripStatusUPTIME.Text = Convert.ToString(uptime + (Convert.ToInt64(status.LongValue << 16)));
            //Update EEPROM WRITE COUNT
            status.Update(channel, realadresamodulu, 1010);
            // The value of register 1010 is shown as read, with no scaling or combination with
            // another register.
            toolStripStatusEEPROMWRITE.Text = Convert.ToString(status.LongValue);
        }

        /// <summary>
        /// Turns the chosen baud rate text into a device code and writes it under mask 0xff to the
        /// baudrate field. The codes run from 1200 as 10 up to 115200 as 17, rising by one at each
        /// step of the list. While allowwrite is false the selection changes nothing on the device.
        /// </summary>
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Each if is tested on its own; at most one can match because the texts differ. If
                // none matches, br keeps the value it already held and that value is written
                // again.
                if (CbBaudrate.Text == "1200") { br = 10; }
                if (CbBaudrate.Text == "2400") { br = 11; }
                if (CbBaudrate.Text == "4800") { br = 12; }
                if (CbBaudrate.Text == "9600") { br = 13; }
                if (CbBaudrate.Text == "19200") { br = 14; }
                if (CbBaudrate.Text == "38400") { br = 15; }
                if (CbBaudrate.Text == "57600") { br = 16; }
                if (CbBaudrate.Text == "115200") { br = 17; }
                // br is narrowed to ushort for SetMaskValue; the codes 10 to 17 fit both the type
                // and the 0xff mask.
                ushort setbr = (ushort)br;
                SetMaskValue(0xff, setbr, baudrate);
                // The background returns to the standard window color once the value has been
                // passed to SetMaskValue.
                CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
            }
        }

        /// <summary>
        /// Writes the init value to the status item through mDriver, reads the item back and treats
        /// bit 0x400 of the read-back value as success. On success readsettings reloads the form.
        /// TbInitialization is emptied first, so each click shows only the lines of its own run.
        /// </summary>
        private void BTinitialization_Click(object sender, EventArgs e)
        {
            TbInitialization.Text = "";
            TbInitialization.AppendText("Initializating eeprom...\r\n");
            long initvalue = 16;  //Init eeprom constant value
            // The status variable is registered here, before the read and the write, and again
            // after WriteItem and before UpdateItem. The check below works on the value read after
            // that second registration.
            CreateAndRegisterVariable(status);
            // This read is kept for its out parameter: it fills attributes, which SetInt64Value
            // then receives. The value it returns is discarded when statusinit is overwritten on
            // the next line.
            Int64 statusinit = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentValue, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);
            statusinit = initvalue; // register is now init value
            // The value is stored as ActualSetValue with no transformation, and WriteItem then
            // sends mStatusItem to the device.
            mStatus.SetInt64Value((ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.ActualSetValue), statusinit, attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);
            mDriver.WriteItem(mStatusItem);
            CreateAndRegisterVariable(status);
            mDriver.UpdateItem(mStatusItem);
            // The read-back uses the Product transformation, unlike the write, and the number is
            // turned into a string and parsed again with Convert.ToInt32. Only bit 0x400 is
            // tested, so the value 16 that was written is never compared directly.
            string statusInt = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentValue, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Product).ToString();
            if ((Convert.ToInt32(statusInt) & 0x400) > 0)
            {
                // readsettings runs before the OK line is appended, so the success message appears
                // only after the settings have been reloaded.
                readsettings();
                TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
            }
            else
            {
                // On failure readsettings is not called, so the form keeps the settings it showed
                // before the click.
                TbInitialization.AppendText("Initialization eeprom: Failed!\r\n");
            }
        }

        private void BTwritetoeeprom_Click(object sender, EventArgs e)
        {
            // All EEPROM writing is done by writealltoeeprom; this button adds no checks of its
            // own.
            writealltoeeprom();
        }

        /// <summary>
        /// The three CBnewadress handlers share one rule. Text that parses as an Int16 between 1
        /// and 255 is written under mask 0xff to the address field and becomes lastvalue; anything
        /// else restores lastvalue. Unlike the baud rate and offline time handlers, these do not
        /// test allowwrite.
        /// </summary>
        private void CBnewadress_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // 0 and negative numbers fail the second test, and 256 and above fail the first.
                // Text that is not a number, is empty, or lies beyond the Int16 range, such as
                // 40000, makes Convert.ToInt16 throw, and the catch then restores lastvalue.
                if ((Convert.ToInt16(CbNewAddress.Text) > (255)) || (Convert.ToInt16(CbNewAddress.Text) <= 0))
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    // The cast to ushort loses nothing because the value was just checked to lie
                    // between 1 and 255.
                    ushort val = (ushort)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(0xff, val, address);
                    // lastvalue moves only after a successful write, so the next rejected entry
                    // falls back to this accepted address.
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                // Any exception from parsing is caught here, and the box reverts without a
                // message.
                CbNewAddress.Text = lastvalue;
            }
        }

        /// <summary>
        /// Records the text on entering the box so Leave and KeyDown can restore it. lastvalue is
        /// shared with the offline action time box, so entering either box replaces the fallback
        /// the other would use.
        /// </summary>
        private void CBnewadress_Enter(object sender, EventArgs e)
        {
            lastvalue = CbNewAddress.Text;
        }

        /// <summary>
        /// Pressing Enter commits the typed address the same way SelectedIndexChanged and Leave do;
        /// other keys pass through untouched.
        /// </summary>
        private void CBnewadress_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                try
                {
                    if ((Convert.ToInt16(CbNewAddress.Text) > (255)) || (Convert.ToInt16(CbNewAddress.Text) <= 0))
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        ushort val = (ushort)Convert.ToInt16(CbNewAddress.Text);
                        SetMaskValue(0xff, val, address);
                        lastvalue = CbNewAddress.Text;
                    }
                }
                catch (Exception)
                {
                    CbNewAddress.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Leaving the box validates once more, so an address typed without pressing Enter is still
        /// either written or rolled back.
        /// </summary>
        private void CBnewadress_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToInt16(CbNewAddress.Text) > (255)) || (Convert.ToInt16(CbNewAddress.Text) <= 0))
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    ushort val = (ushort)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(0xff, val, address);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception) 
            {
                CbNewAddress.Text = lastvalue;
            }
        }

        /// <summary>
        /// The offline action time is written with mask 0xff, as on Enter and on leave. Invalid
        /// input resets the box to "1" rather than to lastvalue.
        /// </summary>
        private void CBofflineactiontime_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Nothing happens while allowwrite is false, so the box can be filled without sending
            // a write.
            if (allowwrite)
            {
                try
                {
                    // Negative numbers pass this check, but Convert.ToUInt16 below throws for
                    // them, and the catch resets the box.
                    if (Convert.ToInt16(CBofflineactiontime.Text) > (255))
                    {
                        // The same warning text and the same reset appear in the catch below, so
                        // an over-range number and an unparseable entry look alike to the user.
                        MessageBoxButtons buttonswarningtime = MessageBoxButtons.OK;
                        DialogResult resultwarningtime;
                        resultwarningtime = MessageBox.Show("Only number <0 - 255>", "Warning", buttonswarningtime);
                        CBofflineactiontime.Text = "1";
                    }
                    else
                    {
                        // Convert.ToUInt16 parses the text a second time for the write. Values 0
                        // to 255 reach SetMaskValue unchanged, so 0 is accepted here while the
                        // address boxes refuse it.
                        SetMaskValue(0xff, Convert.ToUInt16(CBofflineactiontime.Text), relaytime);
                    }
                }
                catch (Exception) 
                {
                    MessageBoxButtons buttonswarningtime = MessageBoxButtons.OK;
                    DialogResult resultwarningtime;
                    resultwarningtime = MessageBox.Show("Only number <0 - 255>", "Warning", buttonswarningtime);
                    CBofflineactiontime.Text = "1";
                }
            }
        }

        /// <summary>
        /// Stores the text on entry as the fallback for Leave and KeyDown; this is the same
        /// lastvalue field the address box uses.
        /// </summary>
        private void CBofflineactiontime_Enter(object sender, EventArgs e)
        {
            lastvalue = CBofflineactiontime.Text;
        }

        /// <summary>
        /// Unlike SelectedIndexChanged, this handler restores lastvalue on bad input and shows no
        /// message box. Convert.ToInt64 accepts a wider range than ToInt16, so text such as 40000
        /// takes the over-255 branch instead of the catch. A negative number such as -5 passes that
        /// test, reaches Convert.ToUInt16, which throws, and ends in the catch.
        /// </summary>
        private void CBofflineactiontime_Leave(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    if (Convert.ToInt64(CBofflineactiontime.Text) > (255))
                    {
                        CBofflineactiontime.Text = lastvalue;
                    }
                    else
                    {
                        SetMaskValue(0xff, Convert.ToUInt16(CBofflineactiontime.Text), relaytime);
                        // lastvalue is updated only after SetMaskValue returns, so a later
                        // rejection restores the last value that was actually passed on.
                        lastvalue = CBofflineactiontime.Text;
                    }
                }
                catch (Exception) 
                {
                    CBofflineactiontime.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Enter runs the same check and write as Leave, also gated by allowwrite; other keys are
        /// ignored.
        /// </summary>
        private void CBofflineactiontime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (allowwrite)
                {
                    try
                    {
                        if (Convert.ToInt64(CBofflineactiontime.Text) > (255))
                        {
                            CBofflineactiontime.Text = lastvalue;
                        }
                        else
                        {
                            SetMaskValue(0xff, Convert.ToUInt16(CBofflineactiontime.Text), relaytime);
                            lastvalue = CBofflineactiontime.Text;
                        }
                    }
                    catch (Exception) 
                    {
                        CBofflineactiontime.Text = lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Each CBofflineactionocN handler works on one bit of relaycom1_16 and relaystate1_16.
        /// None clears the relaycom1_16 bit and leaves relaystate1_16 as it was. OC On sets the bit
        /// in both, and OC Off sets it in relaycom1_16 and clears it in relaystate1_16. Text
        /// matching none of the three choices writes nothing.
        /// </summary>
        private void CBofflineactionoc1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CBofflineactionoc1.Text == "None")
                {
                    // The mask is always the output's own bit, and the value is either that bit or
                    // zero, so each call names a single output. The other handlers differ from
                    // this one only in the bit.
                    SetMaskValue(0x0001, 0, relaycom1_16);
                }
                if (CBofflineactionoc1.Text == "OC On")
                {
                    // In both OC branches relaycom1_16 is written before relaystate1_16.
                    SetMaskValue(0x0001, 0x0001, relaycom1_16);
                    SetMaskValue(0x0001, 0x0001, relaystate1_16);
                }
                if (CBofflineactionoc1.Text == "OC Off")
                {
                    SetMaskValue(0x0001, 0x0001, relaycom1_16);
                    SetMaskValue(0x0001, 0x0000, relaystate1_16);
                }
            }
        }

        private void CBofflineactionoc2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CBofflineactionoc2.Text == "None")
                {
                    SetMaskValue(0x0002, 0, relaycom1_16);
                }
                if (CBofflineactionoc2.Text == "OC On")
                {
                    SetMaskValue(0x0002, 0x0002, relaycom1_16);
                    SetMaskValue(0x0002, 0x0002, relaystate1_16);
                }
                if (CBofflineactionoc2.Text == "OC Off")
                {
                    SetMaskValue(0x0002, 0x0002, relaycom1_16);
                    SetMaskValue(0x0002, 0x0000, relaystate1_16);
                }
            }
        }

        private void CBofflineactionoc3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CBofflineactionoc3.Text == "None")
                {
                    SetMaskValue(0x0004, 0, relaycom1_16);
                }
                if (CBofflineactionoc3.Text == "OC On")
                {
                    SetMaskValue(0x0004, 0x0004, relaycom1_16);
                    SetMaskValue(0x0004, 0x0004, relaystate1_16);
                }
                if (CBofflineactionoc3.Text == "OC Off")
                {
                    SetMaskValue(0x0004, 0x0004, relaycom1_16);
                    SetMaskValue(0x0004, 0x0000, relaystate1_16);
                }
            }
        }

        private void CBofflineactionoc4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CBofflineactionoc4.Text == "None")
                {
                    SetMaskValue(0x0008, 0, relaycom1_16);
                }
                if (CBofflineactionoc4.Text == "OC On")
                {
                    SetMaskValue(0x0008, 0x0008, relaycom1_16);
                    SetMaskValue(0x0008, 0x0008, relaystate1_16);
                }
                if (CBofflineactionoc4.Text == "OC Off")
                {
                    SetMaskValue(0x0008, 0x0008, relaycom1_16);
                    SetMaskValue(0x0008, 0x0000, relaystate1_16);
                }
            }
        }

        private void CBofflineactionoc5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CBofflineactionoc5.Text == "None")
                {
                    SetMaskValue(0x0010, 0, relaycom1_16);
                }
                if (CBofflineactionoc5.Text == "OC On")
                {
                    SetMaskValue(0x0010, 0x0010, relaycom1_16);
                    SetMaskValue(0x0010, 0x0010, relaystate1_16);
                }
                if (CBofflineactionoc5.Text == "OC Off")
                {
                    SetMaskValue(0x0010, 0x0010, relaycom1_16);
                    SetMaskValue(0x0010, 0x0000, relaystate1_16);
                }
            }
        }

        private void CBofflineactionoc6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CBofflineactionoc6.Text == "None")
                {
                    SetMaskValue(0x0020, 0, relaycom1_16);
                }
                if (CBofflineactionoc6.Text == "OC On")
                {
                    SetMaskValue(0x0020, 0x0020, relaycom1_16);
                    SetMaskValue(0x0020, 0x0020, relaystate1_16);
                }
                if (CBofflineactionoc6.Text == "OC Off")
                {
                    SetMaskValue(0x0020, 0x0020, relaycom1_16);
                    SetMaskValue(0x0020, 0x0000, relaystate1_16);
                }
            }
        }

        private void CBofflineactionoc7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CBofflineactionoc7.Text == "None")
                {
                    SetMaskValue(0x0040, 0, relaycom1_16);
                }
                if (CBofflineactionoc7.Text == "OC On")
                {
                    SetMaskValue(0x0040, 0x0040, relaycom1_16);
                    SetMaskValue(0x0040, 0x0040, relaystate1_16);
                }
                if (CBofflineactionoc7.Text == "OC Off")
                {
                    SetMaskValue(0x0040, 0x0040, relaycom1_16);
                    SetMaskValue(0x0040, 0x0000, relaystate1_16);
                }
            }
        }

        private void CBofflineactionoc8_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CBofflineactionoc8.Text == "None")
                {
                    SetMaskValue(0x0080, 0, relaycom1_16);
                }
                if (CBofflineactionoc8.Text == "OC On")
                {
                    SetMaskValue(0x0080, 0x0080, relaycom1_16);
                    SetMaskValue(0x0080, 0x0080, relaystate1_16);
                }
                if (CBofflineactionoc8.Text == "OC Off")
                {
                    SetMaskValue(0x0080, 0x0080, relaycom1_16);
                    SetMaskValue(0x0080, 0x0000, relaystate1_16);
                }
            }
        }

        private void CBofflineactionoc9_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CBofflineactionoc9.Text == "None")
                {
                    SetMaskValue(0x0100, 0, relaycom1_16);
                }
                if (CBofflineactionoc9.Text == "OC On")
                {
                    SetMaskValue(0x0100, 0x0100, relaycom1_16);
                    SetMaskValue(0x0100, 0x0100, relaystate1_16);
                }
                if (CBofflineactionoc9.Text == "OC Off")
                {
                    SetMaskValue(0x0100, 0x0100, relaycom1_16);
                    SetMaskValue(0x0100, 0x0000, relaystate1_16);
                }
            }
        }

        /// <summary>
        /// From output 9 onward the bits move into the upper byte, 0x0200 here for output 10, and
        /// the handlers end at bit 0x0800 for output 12.
        /// </summary>
        private void CBofflineactionoc10_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CBofflineactionoc10.Text == "None")
                {
                    SetMaskValue(0x0200, 0, relaycom1_16);
                }
                if (CBofflineactionoc10.Text == "OC On")
                {
                    SetMaskValue(0x0200, 0x0200, relaycom1_16);
                    SetMaskValue(0x0200, 0x0200, relaystate1_16);
                }
                if (CBofflineactionoc10.Text == "OC Off")
                {
                    SetMaskValue(0x0200, 0x0200, relaycom1_16);
                    SetMaskValue(0x0200, 0x0000, relaystate1_16);
                }
            }
        }

        private void CBofflineactionoc11_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CBofflineactionoc11.Text == "None")
                {
                    SetMaskValue(0x0400, 0, relaycom1_16);
                }
                if (CBofflineactionoc11.Text == "OC On")
                {
                    SetMaskValue(0x0400, 0x0400, relaycom1_16);
                    SetMaskValue(0x0400, 0x0400, relaystate1_16);
                }
                if (CBofflineactionoc11.Text == "OC Off")
                {
                    SetMaskValue(0x0400, 0x0400, relaycom1_16);
                    SetMaskValue(0x0400, 0x0000, relaystate1_16);
                }
            }
        }

        private void CBofflineactionoc12_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CBofflineactionoc12.Text == "None")
                {
                    SetMaskValue(0x0800, 0, relaycom1_16);
                }
                if (CBofflineactionoc12.Text == "OC On")
                {
                    SetMaskValue(0x0800, 0x0800, relaycom1_16);
                    SetMaskValue(0x0800, 0x0800, relaystate1_16);
                }
                if (CBofflineactionoc12.Text == "OC Off")
                {
                    SetMaskValue(0x0800, 0x0800, relaycom1_16);
                    SetMaskValue(0x0800, 0x0000, relaystate1_16);
                }
            }
        }

        /// <summary>
        /// Each BTocN click passes one bit to SetNegativeValue. BToc1 to BToc16 use bits 0x0001 to
        /// 0x8000 of relay1_16, BToc17 to BToc32 use the same bits of relay17_32, and BToc33 to
        /// BToc35 use bits 0x0001 to 0x0004 of relay33_35. The click itself does not recolor the
        /// button; the next ReadingTimer tick does that from the value read back.
        /// </summary>
        private void BToc1_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x0001, relay1_16);
        }

        private void BToc2_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x0002, relay1_16);
        }

        private void BToc3_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x0004, relay1_16);
        }

        private void BToc4_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x0008, relay1_16);
        }

        private void BToc5_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x0010, relay1_16);
        }

        private void BToc6_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x0020, relay1_16);
        }

        private void BToc7_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x0040, relay1_16);
        }

        private void BToc8_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x0080, relay1_16);
        }

        private void BToc9_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x0100, relay1_16);
        }

        private void BToc10_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x0200, relay1_16);
        }

        private void BToc11_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x0400, relay1_16);
        }

        private void BToc12_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x0800, relay1_16);
        }

        private void BToc13_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x1000, relay1_16);
        }

        private void BToc14_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x2000, relay1_16);
        }

        private void BToc15_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x4000, relay1_16);
        }

        private void BToc16_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x8000, relay1_16);
        }

        /// <summary>
        /// The bit numbering restarts at 0x0001 in relay17_32, so button N uses bit position N
        /// minus 17; for example, BToc20 uses 0x0008.
        /// </summary>
        private void BToc17_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x0001, relay17_32);
        }

        private void BToc18_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x0002, relay17_32);
        }

        private void BToc19_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x0004, relay17_32);
        }

        private void BToc20_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x0008, relay17_32);
        }

        private void BToc21_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x0010, relay17_32);
        }

        private void BToc22_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x0020, relay17_32);
        }

        private void BToc23_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x0040, relay17_32);
        }

        private void BToc24_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x0080, relay17_32);
        }

        private void BToc25_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x0100, relay17_32);
        }

        private void BToc26_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x0200, relay17_32);
        }

        private void BToc27_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x0400, relay17_32);
        }

        private void BToc28_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x0800, relay17_32);
        }

        private void BToc29_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x1000, relay17_32);
        }

        private void BToc30_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x2000, relay17_32);
        }

        private void BToc31_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x4000, relay17_32);
        }

        private void BToc32_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x8000, relay17_32);
        }

        /// <summary>
        /// Only the three lowest bits of relay33_35 are used, one for each of BToc33 to BToc35.
        /// </summary>
        private void BToc33_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x0001, relay33_35);
        }

        private void BToc34_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x0002, relay33_35);
        }

        private void BToc35_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x0004, relay33_35);
        }

        /// <summary>
        /// Locks the form to one size by setting the minimum and maximum to the same value and then
        /// applying it, so the user cannot resize it. FormMain.BorderWidth is added to the width
        /// only. For example, a width of 400 with a BorderWidth of 16 gives a form 416 wide, with
        /// the height used as passed.
        /// </summary>
        private void ChangeFormSize(int width, int height)
        {
            this.MinimumSize = new System.Drawing.Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            Size = MinimumSize;
        }
    }
}
