/*
 * Polls a field module on a timer, reads its registers through Register objects and shows the
 * results in buttons and status labels, while its event handlers send settings back through
 * SetMaskValue as a mask, a value and a register number. Each tick reads register 1001 for link
 * and init state, registers 1 and 2 for 32 inputs (each also passed to a Popis object by index),
 * registers 4 and 5 for 32 logical inputs, 1006 and 1007 for uptime, and 1010 for an EEPROM write
 * count. Handlers write register 1003 (new address), 1004 (baud code), 7 and 8 (one bit per input)
 * and 1101 (per-input level). The baud and logical-input combo handlers write only while the
 * allowwrite field is true. The address combo keeps its text from the moment it gained focus in
 * lastvalue and puts it back whenever the typed value is rejected.
 */
using Display_V2;
using ESG.RcWare.SCADA.Runtime;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class Form_id_F043_fw_0105 : Form
    {
        /// <summary>
        /// Each tick refreshes every status display from scratch. One Register instance is reused,
        /// and each Update call replaces its LongValue, so every block must read LongValue right
        /// after its own Update and before the next one.
        /// </summary>
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            // Constructing the Register reads register 1001 first. Both its ErrorValue and its
            // LongValue drive the connection label and the INIT label below.
            Register r1 = new Register(channel, realaddressmodule, 1001);
            // A fresh Popis object is created on every tick. It is used only to receive the 32
            // input states by index.
            Popis fp = new Popis();

            // An ErrorValue of exactly 1 is the only case treated as a lost link. Any other value
            // shows the connected text with a transparent background.
            if (r1.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }

            // Bit 8 (mask 0x100) of register 1001 controls the INIT label. For example, 0x0104
            // shows the label and 0x0004 hides it.
            if ((r1.LongValue & 0x100) == 0)
            {
                toolStripStatusINIT.Visible = false;
            }
            else
            {
                toolStripStatusINIT.Visible = true;
            }

            //ctenídiskrétních vstupù
            r1.Update(channel, realaddressmodule, 1);
            // Bits 0 to 15 of register 1 map to BtDI1..BtDI16 and to Popis indices 0 to 15. A set
            // bit paints the button light green and sends "1"; a clear bit resets the colour to
            // Color.Empty and sends "0". For example, LongValue 0x0005 lights DI1 and DI3 and
            // sends "1" at indices 0 and 2, with "0" everywhere else.
            if ((r1.LongValue & 0x01) > 0) { BtDI1.BackColor = Color.LightGreen; fp.Update(channel, realaddressmodule, "1", 0); } else { BtDI1.BackColor = Color.Empty; fp.Update(channel, realaddressmodule, "0", 0); }
            if ((r1.LongValue & 0x02) > 0) { BtDI2.BackColor = Color.LightGreen; fp.Update(channel, realaddressmodule, "1", 1); } else { BtDI2.BackColor = Color.Empty; fp.Update(channel, realaddressmodule, "0", 1); }
            if ((r1.LongValue & 0x04) > 0) { BtDI3.BackColor = Color.LightGreen; fp.Update(channel, realaddressmodule, "1", 2); } else { BtDI3.BackColor = Color.Empty; fp.Update(channel, realaddressmodule, "0", 2); }
            if ((r1.LongValue & 0x08) > 0) { BtDI4.BackColor = Color.LightGreen; fp.Update(channel, realaddressmodule, "1", 3); } else { BtDI4.BackColor = Color.Empty; fp.Update(channel, realaddressmodule, "0", 3); }
            if ((r1.LongValue & 0x10) > 0) { BtDI5.BackColor = Color.LightGreen; fp.Update(channel, realaddressmodule, "1", 4); } else { BtDI5.BackColor = Color.Empty; fp.Update(channel, realaddressmodule, "0", 4); }
            if ((r1.LongValue & 0x20) > 0) { BtDI6.BackColor = Color.LightGreen; fp.Update(channel, realaddressmodule, "1", 5); } else { BtDI6.BackColor = Color.Empty; fp.Update(channel, realaddressmodule, "0", 5); }
            if ((r1.LongValue & 0x40) > 0) { BtDI7.BackColor = Color.LightGreen; fp.Update(channel, realaddressmodule, "1", 6); } else { BtDI7.BackColor = Color.Empty; fp.Update(channel, realaddressmodule, "0", 6); }
            if ((r1.LongValue & 0x80) > 0) { BtDI8.BackColor = Color.LightGreen; fp.Update(channel, realaddressmodule, "1", 7); } else { BtDI8.BackColor = Color.Empty; fp.Update(channel, realaddressmodule, "0", 7); }
            if ((r1.LongValue & 0x100) > 0) { BtDI9.BackColor = Color.LightGreen; fp.Update(channel, realaddressmodule, "1", 8); } else { BtDI9.BackColor = Color.Empty; fp.Update(channel, realaddressmodule, "0", 8); }
            if ((r1.LongValue & 0x200) > 0) { BtDI10.BackColor = Color.LightGreen; fp.Update(channel, realaddressmodule, "1", 9); } else { BtDI10.BackColor = Color.Empty; fp.Update(channel, realaddressmodule, "0", 9); }
            if ((r1.LongValue & 0x400) > 0) { BtDI11.BackColor = Color.LightGreen; fp.Update(channel, realaddressmodule, "1", 10); } else { BtDI11.BackColor = Color.Empty; fp.Update(channel, realaddressmodule, "0", 10); }
            if ((r1.LongValue & 0x800) > 0) { BtDI12.BackColor = Color.LightGreen; fp.Update(channel, realaddressmodule, "1", 11); } else { BtDI12.BackColor = Color.Empty; fp.Update(channel, realaddressmodule, "0", 11); }
            if ((r1.LongValue & 0x1000) > 0) { BtDI13.BackColor = Color.LightGreen; fp.Update(channel, realaddressmodule, "1", 12); } else { BtDI13.BackColor = Color.Empty; fp.Update(channel, realaddressmodule, "0", 12); }
            if ((r1.LongValue & 0x2000) > 0) { BtDI14.BackColor = Color.LightGreen; fp.Update(channel, realaddressmodule, "1", 13); } else { BtDI14.BackColor = Color.Empty; fp.Update(channel, realaddressmodule, "0", 13); }
            if ((r1.LongValue & 0x4000) > 0) { BtDI15.BackColor = Color.LightGreen; fp.Update(channel, realaddressmodule, "1", 14); } else { BtDI15.BackColor = Color.Empty; fp.Update(channel, realaddressmodule, "0", 14); }
            if ((r1.LongValue & 0x8000) > 0) { BtDI16.BackColor = Color.LightGreen; fp.Update(channel, realaddressmodule, "1", 15); } else { BtDI16.BackColor = Color.Empty; fp.Update(channel, realaddressmodule, "0", 15); }
            // Register 2 holds the upper 16 inputs. The same bit masks start again at 0x01, so the
            // button numbers and Popis indices are offset by 16.
            r1.Update(channel, realaddressmodule, 2);
            // Bit 0 of register 2 is DI17 at Popis index 16, and bit 15 is DI32 at index 31. This
            // index offset must stay in step with the button numbers if any line is edited.
            if ((r1.LongValue & 0x01) > 0) { BtDI17.BackColor = Color.LightGreen; fp.Update(channel, realaddressmodule, "1", 16); } else { BtDI17.BackColor = Color.Empty; fp.Update(channel, realaddressmodule, "0", 16); }
            if ((r1.LongValue & 0x02) > 0) { BtDI18.BackColor = Color.LightGreen; fp.Update(channel, realaddressmodule, "1", 17); } else { BtDI18.BackColor = Color.Empty; fp.Update(channel, realaddressmodule, "0", 17); }
            if ((r1.LongValue & 0x04) > 0) { BtDI19.BackColor = Color.LightGreen; fp.Update(channel, realaddressmodule, "1", 18); } else { BtDI19.BackColor = Color.Empty; fp.Update(channel, realaddressmodule, "0", 18); }
            if ((r1.LongValue & 0x08) > 0) { BtDI20.BackColor = Color.LightGreen; fp.Update(channel, realaddressmodule, "1", 19); } else { BtDI20.BackColor = Color.Empty ; fp.Update(channel, realaddressmodule, "0", 19); }
            if ((r1.LongValue & 0x10) > 0) { BtDI21.BackColor = Color.LightGreen; fp.Update(channel, realaddressmodule, "1", 20); } else { BtDI21.BackColor = Color.Empty; fp.Update(channel, realaddressmodule, "0", 20); }
            if ((r1.LongValue & 0x20) > 0) { BtDI22.BackColor = Color.LightGreen; fp.Update(channel, realaddressmodule, "1", 21); } else { BtDI22.BackColor = Color.Empty; fp.Update(channel, realaddressmodule, "0", 21); }
            if ((r1.LongValue & 0x40) > 0) { BtDI23.BackColor = Color.LightGreen; fp.Update(channel, realaddressmodule, "1", 22); } else { BtDI23.BackColor = Color.Empty; fp.Update(channel, realaddressmodule, "0", 22); }
            if ((r1.LongValue & 0x80) > 0) { BtDI24.BackColor = Color.LightGreen; fp.Update(channel, realaddressmodule, "1", 23); } else { BtDI24.BackColor = Color.Empty; fp.Update(channel, realaddressmodule, "0", 23); }
            if ((r1.LongValue & 0x100) > 0) { BtDI25.BackColor = Color.LightGreen; fp.Update(channel, realaddressmodule, "1", 24); } else { BtDI25.BackColor = Color.Empty; fp.Update(channel, realaddressmodule, "0", 24); }
            if ((r1.LongValue & 0x200) > 0) { BtDI26.BackColor = Color.LightGreen; fp.Update(channel, realaddressmodule, "1", 25); } else { BtDI26.BackColor = Color.Empty; fp.Update(channel, realaddressmodule, "0", 25); }
            if ((r1.LongValue & 0x400) > 0) { BtDI27.BackColor = Color.LightGreen; fp.Update(channel, realaddressmodule, "1", 26); } else { BtDI27.BackColor = Color.Empty ; fp.Update(channel, realaddressmodule, "0", 26); }
            if ((r1.LongValue & 0x800) > 0) { BtDI28.BackColor = Color.LightGreen; fp.Update(channel, realaddressmodule, "1", 27); } else { BtDI28.BackColor = Color.Empty; fp.Update(channel, realaddressmodule, "0", 27); }
            if ((r1.LongValue & 0x1000) > 0) { BtDI29.BackColor = Color.LightGreen; fp.Update(channel, realaddressmodule, "1", 28); } else { BtDI29.BackColor = Color.Empty; fp.Update(channel, realaddressmodule, "0", 28); }
            if ((r1.LongValue & 0x2000) > 0) { BtDI30.BackColor = Color.LightGreen; fp.Update(channel, realaddressmodule, "1", 29); } else { BtDI30.BackColor = Color.Empty ; fp.Update(channel, realaddressmodule, "0", 29); }
            if ((r1.LongValue & 0x4000) > 0) { BtDI31.BackColor = Color.LightGreen; fp.Update(channel, realaddressmodule, "1", 30); } else { BtDI31.BackColor = Color.Empty; fp.Update(channel, realaddressmodule, "0", 30); }
            if ((r1.LongValue & 0x8000) > 0) { BtDI32.BackColor = Color.LightGreen; fp.Update(channel, realaddressmodule, "1", 31); } else { BtDI32.BackColor = Color.Empty; fp.Update(channel, realaddressmodule, "0", 31); }

            //stavy log vstupù
            r1.Update(channel, realaddressmodule, 4);
            // Bits of register 4 only recolour BtLDI1..BtLDI16. Unlike the input block, nothing is
            // passed to Popis.
            if ((r1.LongValue & 0x01) > 0) { BtLDI1.BackColor = Color.LightGreen; } else { BtLDI1.BackColor = Color.Empty; }
            if ((r1.LongValue & 0x02) > 0) { BtLDI2.BackColor = Color.LightGreen; } else { BtLDI2.BackColor = Color.Empty; }
            if ((r1.LongValue & 0x04) > 0) { BtLDI3.BackColor = Color.LightGreen; } else { BtLDI3.BackColor = Color.Empty; }
            if ((r1.LongValue & 0x08) > 0) { BtLDI4.BackColor = Color.LightGreen; } else { BtLDI4.BackColor = Color.Empty; }
            if ((r1.LongValue & 0x10) > 0) { BtLDI5.BackColor = Color.LightGreen; } else { BtLDI5.BackColor = Color.Empty; }
            if ((r1.LongValue & 0x20) > 0) { BtLDI6.BackColor = Color.LightGreen; } else { BtLDI6.BackColor = Color.Empty; }
            if ((r1.LongValue & 0x40) > 0) { BtLDI7.BackColor = Color.LightGreen; } else { BtLDI7.BackColor = Color.Empty; }
            if ((r1.LongValue & 0x80) > 0) { BtLDI8.BackColor = Color.LightGreen; } else { BtLDI8.BackColor = Color.Empty; }
            if ((r1.LongValue & 0x100) > 0) { BtLDI9.BackColor = Color.LightGreen; } else { BtLDI9.BackColor = Color.Empty; }
            if ((r1.LongValue & 0x200) > 0) { BtLDI10.BackColor = Color.LightGreen; } else { BtLDI10.BackColor = Color.Empty; }
            if ((r1.LongValue & 0x400) > 0) { BtLDI11.BackColor = Color.LightGreen; } else { BtLDI11.BackColor = Color.Empty; }
            if ((r1.LongValue & 0x800) > 0) { BtLDI12.BackColor = Color.LightGreen; } else { BtLDI12.BackColor = Color.Empty; }
            if ((r1.LongValue & 0x1000) > 0) { BtLDI13.BackColor = Color.LightGreen; } else { BtLDI13.BackColor = Color.Empty; }
            if ((r1.LongValue & 0x2000) > 0) { BtLDI14.BackColor = Color.LightGreen; } else { BtLDI14.BackColor = Color.Empty; }
            if ((r1.LongValue & 0x4000) > 0) { BtLDI15.BackColor = Color.LightGreen; } else { BtLDI15.BackColor = Color.Empty; }
            if ((r1.LongValue & 0x8000) > 0) { BtLDI16.BackColor = Color.LightGreen; } else { BtLDI16.BackColor = Color.Empty; }
            // Register 5 covers BtLDI17..BtLDI32, again starting from mask 0x01.
            r1.Update(channel, realaddressmodule, 5);
            if ((r1.LongValue & 0x01) > 0) { BtLDI17.BackColor = Color.LightGreen; } else { BtLDI17.BackColor = Color.Empty; }
            if ((r1.LongValue & 0x02) > 0) { BtLDI18.BackColor = Color.LightGreen; } else { BtLDI18.BackColor = Color.Empty; }
            if ((r1.LongValue & 0x04) > 0) { BtLDI19.BackColor = Color.LightGreen; } else { BtLDI19.BackColor = Color.Empty; }
            if ((r1.LongValue & 0x08) > 0) { BtLDI20.BackColor = Color.LightGreen; } else { BtLDI20.BackColor = Color.Empty; }
            if ((r1.LongValue & 0x10) > 0) { BtLDI21.BackColor = Color.LightGreen; } else { BtLDI21.BackColor = Color.Empty; }
            if ((r1.LongValue & 0x20) > 0) { BtLDI22.BackColor = Color.LightGreen; } else { BtLDI22.BackColor = Color.Empty; }
            if ((r1.LongValue & 0x40) > 0) { BtLDI23.BackColor = Color.LightGreen; } else { BtLDI23.BackColor = Color.Empty; }
            if ((r1.LongValue & 0x80) > 0) { BtLDI24.BackColor = Color.LightGreen; } else { BtLDI24.BackColor = Color.Empty; }
            if ((r1.LongValue & 0x100) > 0) { BtLDI25.BackColor = Color.LightGreen; } else { BtLDI25.BackColor = Color.Empty; }
            if ((r1.LongValue & 0x200) > 0) { BtLDI26.BackColor = Color.LightGreen; } else { BtLDI26.BackColor = Color.Empty; }
            if ((r1.LongValue & 0x400) > 0) { BtLDI27.BackColor = Color.LightGreen; } else { BtLDI27.BackColor = Color.Empty; }
            if ((r1.LongValue & 0x800) > 0) { BtLDI28.BackColor = Color.LightGreen; } else { BtLDI28.BackColor = Color.Empty; }
            if ((r1.LongValue & 0x1000) > 0) { BtLDI29.BackColor = Color.LightGreen; } else { BtLDI29.BackColor = Color.Empty; }
            if ((r1.LongValue & 0x2000) > 0) { BtLDI30.BackColor = Color.LightGreen; } else { BtLDI30.BackColor = Color.Empty; }
            if ((r1.LongValue & 0x4000) > 0) { BtLDI31.BackColor = Color.LightGreen; } else { BtLDI31.BackColor = Color.Empty; }
            if ((r1.LongValue & 0x8000) > 0) { BtLDI32.BackColor = Color.LightGreen; } else { BtLDI32.BackColor = Color.Empty; }

            //doba provozu
            r1.Update(channel, realaddressmodule, 1006);
            // The low part of the uptime is parked in the uptime field. Register 1007 is then read
            // into the same r1, which overwrites LongValue.
            uptime = Convert.ToInt64(r1.LongValue);
            r1.Update(channel, realaddressmodule, 1007);
            // The 1007 value is shifted 16 bits and added to the low part from 1006. For example,
            // 1006 = 5 and 1007 = 2 give 2 << 16 + 5 = 131077. The shift is applied in LongValue's
            // own type before the conversion to Int64.
            toolStripStatusUPTIME.Text = (uptime + Convert.ToInt64(r1.LongValue << 16)).ToString();

            //ètení poètu zápisu do eeprom
            r1.Update(channel, realaddressmodule, 1010);
            // Register 1010 is shown unchanged as the EEPROM write count.
            toolStripStatusEEPROMWRITE.Text = r1.LongValue.ToString();
        }

        /// <summary>
        /// Turns the selected baud text into a code from 10 (1200) to 17 (115200) and writes it
        /// under mask 0xFF to register 1004.
        /// </summary>
        private void CbBaudrate_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // While allowwrite is false, selection changes write nothing and leave the back colour
            // as it is.
            if (allowwrite)
            {
                // Only these eight exact texts change br. For any other text, br keeps its
                // previous value, and that value is written again.
                if (CbBaudrate.Text == "1200") { br = 10; }
                if (CbBaudrate.Text == "2400") { br = 11; }
                if (CbBaudrate.Text == "4800") { br = 12; }
                if (CbBaudrate.Text == "9600") { br = 13; }
                if (CbBaudrate.Text == "19200") { br = 14; }
                if (CbBaudrate.Text == "38400") { br = 15; }
                if (CbBaudrate.Text == "57600") { br = 16; }
                if (CbBaudrate.Text == "115200") { br = 17; }
                // The cast assumes br fits in 16 bits. The codes set here all fit in the low byte
                // that mask 0xFF covers.
                UInt16 u = (UInt16)br;
                SetMaskValue(0xFF, u, 1004);
                // The back colour is reset only after the write call returns.
                CbBaudrate.BackColor = SystemColors.Window;
            }
        }
        /// <summary>
        /// Pins the form to one size by making the minimum, maximum and current size equal.
        /// FormMain.BorderWidth is added to the width only, so a call with (400, 300) yields 400 +
        /// BorderWidth by 300.
        /// </summary>
        private void ChangeFormSize(int width, int height)
        {
            // MinimumSize is set first and then copied to MaximumSize and Size, so all three hold
            // the same value.
            this.MinimumSize = new Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
        }
        /// <summary>
        /// Runs the form's initialization routine directly on click.
        /// </summary>
        private void BtInitialization_Click(object sender, EventArgs e)
        {
            initialization();
        }

        /// <summary>
        /// Runs writealltoeeprom directly on click.
        /// </summary>
        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        /// <summary>
        /// One of three handlers (selection change, Enter key, leaving the box) that share the same
        /// check-and-write logic for the new module address in register 1003.
        /// </summary>
        private void CBnewadress_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Only 1 to 255 is accepted. For example, "0" and "300" both restore lastvalue.
                // Text that Convert.ToInt16 cannot parse, such as "abc" or "40000", throws and is
                // restored in the catch block instead.
                if (Convert.ToInt16(CbNewAddress.Text) > 255 || Convert.ToInt16(CbNewAddress.Text) <= 0) { CbNewAddress.Text = lastvalue; }
                else
                {
                    // After the range check the value is between 1 and 255, so the cast to UInt16
                    // keeps it unchanged. For example, "17" becomes 17.
                    UInt16 u = (UInt16)Convert.ToInt16(CbNewAddress.Text);

                    // The address is sent under mask 0xFF to register 1003. Register 1001 is still
                    // read through the existing channel and realaddressmodule.
                    SetMaskValue(0xFF, u, 1003);
                    // lastvalue is updated only after a successful write, so a later rejection
                    // falls back to the most recently accepted address.
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception ex)
            {
                // Any exception from parsing or from SetMaskValue lands here and restores the
                // previous text.
                CbNewAddress.Text = lastvalue;
                return;
            }
        }

        /// <summary>
        /// Records the text at the moment the box gains focus. This is the value that the three
        /// address handlers restore on rejection.
        /// </summary>
        private void CBnewadress_Enter(object sender, System.EventArgs e)
        {
            lastvalue = CbNewAddress.Text;
        }

        /// <summary>
        /// Applies the same address check and write as the selection handler, but only when Return
        /// is pressed.
        /// </summary>
        private void CBnewadress_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Other keys do nothing here, so typing alone never writes to the module.
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    // Same rule as above: out-of-range or unparsable text reverts to lastvalue.
                    if (Convert.ToInt16(CbNewAddress.Text) > 255 || Convert.ToInt16(CbNewAddress.Text) <= 0) { CbNewAddress.Text = lastvalue; }
                    else
                    {
                        UInt16 u = (UInt16)Convert.ToInt16(CbNewAddress.Text);

                        SetMaskValue(0xFF, u, 1003);
                        lastvalue = CbNewAddress.Text;
                    }
                }
                catch (Exception ex)
                {
                    CbNewAddress.Text = lastvalue;
                    return;
                }
            }
        }

        /// <summary>
        /// Runs the address check once more when focus leaves the box, so a typed value is checked
        /// even if Return was never pressed.
        /// </summary>
        private void CBnewadress_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Because the text was already written on Return or on selection, leaving the box
                // sends the same address to register 1003 again.
                if (Convert.ToInt16(CbNewAddress.Text) > 255 || Convert.ToInt16(CbNewAddress.Text) <= 0) { CbNewAddress.Text = lastvalue; }
                else
                {
                    UInt16 u = (UInt16)Convert.ToInt16(CbNewAddress.Text);

                    SetMaskValue(0xFF, u, 1003);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception ex)
            {
                CbNewAddress.Text = lastvalue;
                return;
            }
        }

        /// <summary>
        /// Each BtZeroDI handler writes its input's bit twice in register 7 (DI1..DI16) or register
        /// 8 (DI17..DI32): first as 0, then as 1. The bit is left set afterwards.
        /// </summary>
        private void BtZeroDI1_Click(object sender, EventArgs e)
        {
            // The 0 write must come before the 1 write; swapping them would leave the bit cleared.
            SetMaskValue(0x01, 0x00, 7);
            // Register 7 bits are also written by the CbLDI handlers below. After this click, bit
            // 0 is 1, the same state that Log(0) and Log(1) set for LDI1.
            SetMaskValue(0x01, 0x01, 7);
        }
        private void BtZeroDI2_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x02, 0x00, 7);
            SetMaskValue(0x02, 0x02, 7);
        }
        private void BtZeroDI3_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x04, 0x00, 7);
            SetMaskValue(0x04, 0x04, 7);
        }
        private void BtZeroDI4_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x08, 0x00, 7);
            SetMaskValue(0x08, 0x08, 7);
        }
        private void BtZeroDI5_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x10, 0x00, 7);
            SetMaskValue(0x10, 0x10, 7);
        }
        private void BtZeroDI6_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x20, 0x00, 7);
            SetMaskValue(0x20, 0x20, 7);
        }
        private void BtZeroDI7_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x40, 0x00, 7);
            SetMaskValue(0x40, 0x40, 7);
        }
        private void BtZeroDI8_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x80, 0x00, 7);
            SetMaskValue(0x80, 0x80, 7);
        }
        /// <summary>
        /// From DI9 on, the masks continue into the high byte of register 7, up to 0x8000 for DI16.
        /// </summary>
        private void BtZeroDI9_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x100, 0x00, 7);
            SetMaskValue(0x100, 0x100, 7);
        }
        private void BtZeroDI10_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x200, 0x00, 7);
            SetMaskValue(0x200, 0x200, 7);
        }
        private void BtZeroDI11_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x400, 0x00, 7);
            SetMaskValue(0x400, 0x400, 7);
        }
        private void BtZeroDI12_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x800, 0x00, 7);
            SetMaskValue(0x800, 0x800, 7);
        }
        private void BtZeroDI13_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x1000, 0x00, 7);
            SetMaskValue(0x1000, 0x1000, 7);
        }
        private void BtZeroDI14_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x2000, 0x00, 7);
            SetMaskValue(0x2000, 0x2000, 7);
        }
        private void BtZeroDI15_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x4000, 0x00, 7);
            SetMaskValue(0x4000, 0x4000, 7);
        }
        private void BtZeroDI16_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x8000, 0x00, 7);
            SetMaskValue(0x8000, 0x8000, 7);
        }
        /// <summary>
        /// DI17..DI32 use register 8 with masks starting again at 0x01.
        /// </summary>
        private void BtZeroDI17_Click(object sender, EventArgs e)
        {
            // Same 0-then-1 order as the register 7 handlers, here for bit 0 of register 8.
            SetMaskValue(0x01, 0x00, 8);
            SetMaskValue(0x01, 0x01, 8);
        }
        private void BtZeroDI18_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x02, 0x00, 8);
            SetMaskValue(0x02, 0x02, 8);
        }
        private void BtZeroDI19_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x04, 0x00, 8);
            SetMaskValue(0x04, 0x04, 8);
        }
        private void BtZeroDI20_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x08, 0x00, 8);
            SetMaskValue(0x08, 0x08, 8);
        }
        private void BtZeroDI21_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x10, 0x00, 8);
            SetMaskValue(0x10, 0x10, 8);
        }
        private void BtZeroDI22_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x20, 0x00, 8);
            SetMaskValue(0x20, 0x20, 8);
        }
        private void BtZeroDI23_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x40, 0x00, 8);
            SetMaskValue(0x40, 0x40, 8);
        }
        private void BtZeroDI24_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x80, 0x00, 8);
            SetMaskValue(0x80, 0x80, 8);
        }
        private void BtZeroDI25_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x100, 0x00, 8);
            SetMaskValue(0x100, 0x100, 8);
        }
        private void BtZeroDI26_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x200, 0x00, 8);
            SetMaskValue(0x200, 0x200, 8);
        }
        private void BtZeroDI27_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x400, 0x00, 8);
            SetMaskValue(0x400, 0x400, 8);
        }
        private void BtZeroDI28_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x800, 0x00, 8);
            SetMaskValue(0x800, 0x800, 8);
        }
        private void BtZeroDI29_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x1000, 0x00, 8);
            SetMaskValue(0x1000, 0x1000, 8);
        }
        private void BtZeroDI30_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x2000, 0x00, 8);
            SetMaskValue(0x2000, 0x2000, 8);
        }
        private void BtZeroDI31_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x4000, 0x00, 8);
            SetMaskValue(0x4000, 0x4000, 8);
        }
        private void BtZeroDI32_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x8000, 0x00, 8);
            SetMaskValue(0x8000, 0x8000, 8);
        }

        /// <summary>
        /// Maps the LDI1 combo text onto bit 0x01 of register 7, plus the same bit in register 1101
        /// for the level.
        /// </summary>
        private void CbLDI1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With allowwrite false, nothing is written for any selection.
            if (allowwrite)
            {
                // "Disabled" clears only the bit in register 7 and leaves register 1101 as it was.
                if (CbLDI1.Text == "Disabled") { SetMaskValue(0x01, 0x00, 7); }
                // "Log(0)" sets the bit in register 7 before clearing the level bit in register
                // 1101.
                if (CbLDI1.Text == "Log(0)")
                {
                    SetMaskValue(0x01, 0x01, 7);
                    SetMaskValue(0x01, 0x00, 1101);
                }
                // "Log(1)" sets the bit in register 7 and sets the level bit in register 1101. Any
                // other text writes nothing.
                if (CbLDI1.Text == "Log(1)")
                {
                    SetMaskValue(0x01, 0x01, 7);
                    SetMaskValue(0x01, 0x01, 1101);
                }
            }
        }
        /// <summary>
        /// Same three-way mapping as LDI1, on mask 0x02 in registers 7 and 1101.
        /// </summary>
        private void CbLDI2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLDI2.Text == "Disabled") { SetMaskValue(0x02, 0x00, 7); }
                if (CbLDI2.Text == "Log(0)")
                {
                    SetMaskValue(0x02, 0x02, 7);
                    SetMaskValue(0x02, 0x00, 1101);
                }
                if (CbLDI2.Text == "Log(1)")
                {
                    SetMaskValue(0x02, 0x02, 7);
                    SetMaskValue(0x02, 0x02, 1101);
                }
            }
        }
        /// <summary>
        /// Same mapping on mask 0x04.
        /// </summary>
        private void CbLDI3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLDI3.Text == "Disabled") { SetMaskValue(0x04, 0x00, 7); }
                if (CbLDI3.Text == "Log(0)")
                {
                    SetMaskValue(0x04, 0x04, 7);
                    SetMaskValue(0x04, 0x00, 1101);
                }
                if (CbLDI3.Text == "Log(1)")
                {
                    SetMaskValue(0x04, 0x04, 7);
                    SetMaskValue(0x04, 0x04, 1101);
                }
            }
        }
        /// <summary>
        /// Same mapping on mask 0x08.
        /// </summary>
        private void CbLDI4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLDI4.Text == "Disabled") { SetMaskValue(0x08, 0x00, 7); }
                if (CbLDI4.Text == "Log(0)")
                {
                    SetMaskValue(0x08, 0x08, 7);
                    SetMaskValue(0x08, 0x00, 1101);
                }
                if (CbLDI4.Text == "Log(1)")
                {
                    SetMaskValue(0x08, 0x08, 7);
                    SetMaskValue(0x08, 0x08, 1101);
                }
            }
        }
        /// <summary>
        /// Same mapping on mask 0x10.
        /// </summary>
        private void CbLDI5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLDI5.Text == "Disabled") { SetMaskValue(0x10, 0x00, 7); }
                if (CbLDI5.Text == "Log(0)")
                {
                    SetMaskValue(0x10, 0x10, 7);
                    SetMaskValue(0x10, 0x00, 1101);
                }
                if (CbLDI5.Text == "Log(1)")
                {
                    SetMaskValue(0x10, 0x10, 7);
                    SetMaskValue(0x10, 0x10, 1101);
                }
            }
        }
        /// <summary>
        /// Same mapping on mask 0x20.
        /// </summary>
        private void CbLDI6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLDI6.Text == "Disabled") { SetMaskValue(0x20, 0x00, 7); }
                if (CbLDI6.Text == "Log(0)")
                {
                    SetMaskValue(0x20, 0x20, 7);
                    SetMaskValue(0x20, 0x00, 1101);
                }
                if (CbLDI6.Text == "Log(1)")
                {
                    SetMaskValue(0x20, 0x20, 7);
                    SetMaskValue(0x20, 0x20, 1101);
                }
            }
        }
        /// <summary>
        /// Same mapping on mask 0x40.
        /// </summary>
        private void CbLDI7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLDI7.Text == "Disabled") { SetMaskValue(0x40, 0x00, 7); }
                if (CbLDI7.Text == "Log(0)")
                {
                    SetMaskValue(0x40, 0x40, 7);
                    SetMaskValue(0x40, 0x00, 1101);
                }
                if (CbLDI7.Text == "Log(1)")
                {
                    SetMaskValue(0x40, 0x40, 7);
                    SetMaskValue(0x40, 0x40, 1101);
                }
            }
        }
        /// <summary>
        /// Same mapping on mask 0x80, the top bit of the low byte of registers 7 and 1101.
        /// </summary>
        private void CbLDI8_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLDI8.Text == "Disabled") { SetMaskValue(0x80, 0x00, 7); }
                if (CbLDI8.Text == "Log(0)")
                {
                    SetMaskValue(0x80, 0x80, 7);
                    SetMaskValue(0x80, 0x00, 1101);
                }
                if (CbLDI8.Text == "Log(1)")
                {
                    SetMaskValue(0x80, 0x80, 7);
                    SetMaskValue(0x80, 0x80, 1101);
                }
            }
        }
    }
}
