/*
 * Polls one device module on each timer tick and lets the operator change its settings. The tick
 * reads numbered registers through the nested Register helper, using the shared channel and
 * realadresamodulu400 fields. It paints 64 indicator buttons from the register bits and passes
 * each input bit to the nested Popis helper. The other handlers send edits back through
 * SetMaskValue, with a bit mask first, a value that in every shown call lies inside that mask
 * second, and the register number last. The allowwrite field gates the baud-rate and logic-input
 * combo handlers, and lastvalue carries the last accepted address between the address handlers.
 */
using System;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Drivers;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

namespace Caldelio
{
    public partial class Form_id_8043_fw_0106 : Form
    {
        #region Metody programu

        /// <summary>
        /// Rebuilds the whole display on each tick from a fixed order of reads: register 3 for link
        /// state and the INIT flag, 5 and 6 for inputs 1–32, 7 and 8 for logic inputs 1–32, then
        /// 13–15 for uptime and the EEPROM write count. The single Register object is reused, so
        /// every bit test reads LongValue from the most recent Update. Moving a test past the next
        /// Update would make it read the wrong register.
        /// </summary>
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            // The constructor performs the first read, of register 3. The tick checks ErrorValue
            // only here, before any Update, so the status label reflects this read alone.
            Form_id_8043_fw_0106.Register real = new Form_id_8043_fw_0106.Register(channel, realadresamodulu400, 3);
            // One Popis instance receives every input bit, as the text "1" or "0" with a
            // zero-based index 0–31, so input n is reported at index n-1.
            Form_id_8043_fw_0106.Popis pop = new Form_id_8043_fw_0106.Popis();

            // Only an ErrorValue of exactly 1 marks the link as lost; any other value shows it as
            // connected.
            if (real.ErrorValue == 1)
            {
                // Red with "Disconnected!" stays until a later tick's first read returns an
                // ErrorValue other than 1.
                toolStripStatusSTATUS.BackColor = Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }

            // Bit 8 (value 256) of register 3 decides whether the INIT label shows. This test must
            // stay before the next Update, which replaces LongValue.
            if ((real.LongValue & 256) == 0) { toolStripStatusINIT.Visible = false; } else { toolStripStatusINIT.Visible = true; }

            // Register 5 carries inputs 1–16: bit k (value 2^k) drives BtDI(k+1) and Popis index
            // k.
            real.Update(channel, realadresamodulu400, 5);


            // Example: a register value of 0x0005 sets bits 0 and 2, so BtDI1 and BtDI3 turn light
            // green and the other fourteen buttons return to Color.Empty. Popis gets "1" at
            // indexes 0 and 2 and "0" at indexes 1 and 3–15. Each block writes in both branches,
            // so a bit that drops clears its button on the next tick.
            if ((real.LongValue & 1) > 0)
            {
                BtDI1.BackColor = Color.LightGreen;
                pop.Update(channel, realadresamodulu400, "1", 0);
            }
            else
            {
                // Color.Empty hands the button back to its default drawing instead of a fixed off
                // color.
                BtDI1.BackColor = System.Drawing.Color.Empty;
                pop.Update(channel, realadresamodulu400, "0", 0);
            }
            if ((real.LongValue & 2) > 0)
            {
                BtDI2.BackColor = Color.LightGreen;
                pop.Update(channel, realadresamodulu400, "1", 1);
            }
            else
            {
                BtDI2.BackColor = Color.Empty;
                pop.Update(channel, realadresamodulu400, "0", 1);
            }

            if ((real.LongValue & 4) > 0)
            {
                BtDI3.BackColor = Color.LightGreen;
                pop.Update(channel, realadresamodulu400, "1", 2);
            }
            else
            {
                BtDI3.BackColor = Color.Empty;
                pop.Update(channel, realadresamodulu400, "0", 2);
            }

            if ((real.LongValue & 8) > 0)
            {
                BtDI4.BackColor = Color.LightGreen;
                pop.Update(channel, realadresamodulu400, "1", 3);
            }
            else
            {
                BtDI4.BackColor = Color.Empty;
                pop.Update(channel, realadresamodulu400, "0", 3);
            }

            if ((real.LongValue & 16) > 0)
            {
                BtDI5.BackColor = Color.LightGreen;
                pop.Update(channel, realadresamodulu400, "1", 4);
            }
            else
            {
                BtDI5.BackColor = Color.Empty;
                pop.Update(channel, realadresamodulu400, "0", 4);
            }

            if ((real.LongValue & 32) > 0)
            {
                BtDI6.BackColor = Color.LightGreen;
                pop.Update(channel, realadresamodulu400, "1", 5);
            }
            else
            {
                BtDI6.BackColor = Color.Empty;
                pop.Update(channel, realadresamodulu400, "0", 5);
            }

            if ((real.LongValue & 64) > 0)
            {
                BtDI7.BackColor = Color.LightGreen;
                pop.Update(channel, realadresamodulu400, "1", 6);
            }
            else
            {
                BtDI7.BackColor = Color.Empty;
                pop.Update(channel, realadresamodulu400, "0", 6);
            }

            if ((real.LongValue & 128) > 0)
            {
                BtDI8.BackColor = Color.LightGreen;
                pop.Update(channel, realadresamodulu400, "1", 7);
            }
            else
            {
                BtDI8.BackColor = Color.Empty;
                pop.Update(channel, realadresamodulu400, "0", 7);
            }

            // Value 256 here is bit 8 of register 5. It is separate from the INIT flag test above,
            // which read bit 8 of register 3.
            if ((real.LongValue & 256) > 0)
            {
                BtDI9.BackColor = Color.LightGreen;
                pop.Update(channel, realadresamodulu400, "1", 8);
            }
            else
            {
                BtDI9.BackColor = Color.Empty;
                pop.Update(channel, realadresamodulu400, "0", 8);
            }

            if ((real.LongValue & 512) > 0)
            {
                BtDI10.BackColor = Color.LightGreen;
                pop.Update(channel, realadresamodulu400, "1", 9);
            }
            else
            {
                BtDI10.BackColor = Color.Empty;
                pop.Update(channel, realadresamodulu400, "0", 9);
            }

            if ((real.LongValue & 1024) > 0)
            {
                BtDI11.BackColor = Color.LightGreen;
                pop.Update(channel, realadresamodulu400, "1", 10);
            }
            else
            {
                BtDI11.BackColor = Color.Empty;
                pop.Update(channel, realadresamodulu400, "0", 10);
            }

            if ((real.LongValue & 2048) > 0)
            {
                BtDI12.BackColor = Color.LightGreen;
                pop.Update(channel, realadresamodulu400, "1", 11);
            }
            else
            {
                BtDI12.BackColor = Color.Empty;
                pop.Update(channel, realadresamodulu400, "0", 11);
            }

            if ((real.LongValue & 4096) > 0)
            {
                BtDI13.BackColor = Color.LightGreen;
                pop.Update(channel, realadresamodulu400, "1", 12);
            }
            else
            {
                BtDI13.BackColor = Color.Empty;
                pop.Update(channel, realadresamodulu400, "0", 12);
            }

            if ((real.LongValue & 8192) > 0)
            {
                BtDI14.BackColor = Color.LightGreen;
                pop.Update(channel, realadresamodulu400, "1", 13);
            }
            else
            {
                BtDI14.BackColor = Color.Empty;
                pop.Update(channel, realadresamodulu400, "0", 13);
            }

            if ((real.LongValue & 16384) > 0)
            {
                BtDI15.BackColor = Color.LightGreen;
                pop.Update(channel, realadresamodulu400, "1", 14);
            }
            else
            {
                BtDI15.BackColor = Color.Empty;
                pop.Update(channel, realadresamodulu400, "0", 14);
            }

            // Bit 15 (32768) is the last bit tested from each register, so only the low 16 bits of
            // LongValue ever reach the display.
            if ((real.LongValue & 32768) > 0)
            {
                BtDI16.BackColor = Color.LightGreen;
                pop.Update(channel, realadresamodulu400, "1", 15);
            }
            else
            {
                BtDI16.BackColor = Color.Empty;
                pop.Update(channel, realadresamodulu400, "0", 15);
            }


            // Register 6 carries inputs 17–32 with the same bit layout, so bit k now drives
            // BtDI(k+17) and Popis index k+16. For example, bit 0 gives BtDI17 and index 16, and
            // bit 15 gives BtDI32 and index 31.
            real.Update(channel, realadresamodulu400, 6);


            if ((real.LongValue & 1) > 0)
            {
                BtDI17.BackColor = Color.LightGreen;
                pop.Update(channel, realadresamodulu400, "1", 16);
            }
            else
            {
                BtDI17.BackColor = Color.Empty;
                pop.Update(channel, realadresamodulu400, "0", 16);
            }

            if ((real.LongValue & 2) > 0)
            {
                BtDI18.BackColor = Color.LightGreen;
                pop.Update(channel, realadresamodulu400, "1", 17);
            }
            else
            {
                BtDI18.BackColor = Color.Empty;
                pop.Update(channel, realadresamodulu400, "0", 17);
            }

            if ((real.LongValue & 4) > 0)
            {
                BtDI19.BackColor = Color.LightGreen;
                pop.Update(channel, realadresamodulu400, "1", 18);
            }
            else
            {
                BtDI19.BackColor = Color.Empty;
                pop.Update(channel, realadresamodulu400, "0", 18);
            }

            if ((real.LongValue & 8) > 0)
            {
                BtDI20.BackColor = Color.LightGreen;
                pop.Update(channel, realadresamodulu400, "1", 19);
            }
            else
            {
                BtDI20.BackColor = Color.Empty;
                pop.Update(channel, realadresamodulu400, "0", 19);
            }

            if ((real.LongValue & 16) > 0)
            {
                BtDI21.BackColor = Color.LightGreen;
                pop.Update(channel, realadresamodulu400, "1", 20);
            }
            else
            {
                BtDI21.BackColor = Color.Empty;
                pop.Update(channel, realadresamodulu400, "0", 20);
            }

            if ((real.LongValue & 32) > 0)
            {
                BtDI22.BackColor = Color.LightGreen;
                pop.Update(channel, realadresamodulu400, "1", 21);
            }
            else
            {
                BtDI22.BackColor = Color.Empty;
                pop.Update(channel, realadresamodulu400, "0", 21);
            }

            if ((real.LongValue & 64) > 0)
            {
                BtDI23.BackColor = Color.LightGreen;
                pop.Update(channel, realadresamodulu400, "1", 22);
            }
            else
            {
                BtDI23.BackColor = Color.Empty;
                pop.Update(channel, realadresamodulu400, "0", 22);
            }

            if ((real.LongValue & 128) > 0)
            {
                BtDI24.BackColor = Color.LightGreen;
                pop.Update(channel, realadresamodulu400, "1", 23);
            }
            else
            {
                BtDI24.BackColor = Color.Empty;
                pop.Update(channel, realadresamodulu400, "0", 23);
            }

            if ((real.LongValue & 256) > 0)
            {
                BtDI25.BackColor = Color.LightGreen;
                pop.Update(channel, realadresamodulu400, "1", 24);
            }
            else
            {
                BtDI25.BackColor = Color.Empty;
                pop.Update(channel, realadresamodulu400, "0", 24);
            }

            if ((real.LongValue & 512) > 0)
            {
                BtDI26.BackColor = Color.LightGreen;
                pop.Update(channel, realadresamodulu400, "1", 25);
            }
            else
            {
                BtDI26.BackColor = Color.Empty;
                pop.Update(channel, realadresamodulu400, "0", 25);
            }

            if ((real.LongValue & 1024) > 0)
            {
                BtDI27.BackColor = Color.LightGreen;
                pop.Update(channel, realadresamodulu400, "1", 26);
            }
            else
            {
                BtDI27.BackColor = Color.Empty;
                pop.Update(channel, realadresamodulu400, "0", 26);
            }

            if ((real.LongValue & 2048) > 0)
            {
                BtDI28.BackColor = Color.LightGreen;
                pop.Update(channel, realadresamodulu400, "1", 27);
            }
            else
            {
                BtDI28.BackColor = Color.Empty;
                pop.Update(channel, realadresamodulu400, "0", 27);
            }

            if ((real.LongValue & 4096) > 0)
            {
                BtDI29.BackColor = Color.LightGreen;
                pop.Update(channel, realadresamodulu400, "1", 28);
            }
            else
            {
                BtDI29.BackColor = Color.Empty;
                pop.Update(channel, realadresamodulu400, "0", 28);
            }

            if ((real.LongValue & 8192) > 0)
            {
                BtDI30.BackColor = Color.LightGreen;
                pop.Update(channel, realadresamodulu400, "1", 29);
            }
            else
            {
                BtDI30.BackColor = Color.Empty;
                pop.Update(channel, realadresamodulu400, "0", 29);
            }

            if ((real.LongValue & 16384) > 0)
            {
                BtDI31.BackColor = Color.LightGreen;
                pop.Update(channel, realadresamodulu400, "1", 30);
            }
            else
            {
                BtDI31.BackColor = Color.Empty;
                pop.Update(channel, realadresamodulu400, "0", 30);
            }

            if ((real.LongValue & 32768) > 0)
            {
                BtDI32.BackColor = Color.LightGreen;
                pop.Update(channel, realadresamodulu400, "1", 31);
            }
            else
            {
                BtDI32.BackColor = Color.Empty;
                pop.Update(channel, realadresamodulu400, "0", 31);
            }

            //logicke vystupy

            real.Update(channel, realadresamodulu400, 7);


            // These blocks follow the Update to register 7 and only recolor BtLDI1–16 from bits
            // 0–15. Unlike the input blocks, they send nothing to Popis.
            if ((real.LongValue & 1) > 0)
            {
                BtLDI1.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI1.BackColor = Color.Empty;
            }

            if ((real.LongValue & 2) > 0)
            {
                BtLDI2.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI2.BackColor = Color.Empty;
            }

            if ((real.LongValue & 4) > 0)
            {
                BtLDI3.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI3.BackColor = Color.Empty;
            }

            if ((real.LongValue & 8) > 0)
            {
                BtLDI4.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI4.BackColor = Color.Empty;
            }

            if ((real.LongValue & 16) > 0)
            {
                BtLDI5.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI5.BackColor = Color.Empty;
            }

            if ((real.LongValue & 32) > 0)
            {
                BtLDI6.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI6.BackColor = Color.Empty;
            }

            if ((real.LongValue & 64) > 0)
            {
                BtLDI7.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI7.BackColor = Color.Empty;
            }

            if ((real.LongValue & 128) > 0)
            {
                BtLDI8.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI8.BackColor = Color.Empty;
            }

            if ((real.LongValue & 256) > 0)
            {
                BtLDI9.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI9.BackColor = Color.Empty;
            }

            if ((real.LongValue & 512) > 0)
            {
                BtLDI10.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI10.BackColor = Color.Empty;
            }

            if ((real.LongValue & 1024) > 0)
            {
                BtLDI11.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI11.BackColor = Color.Empty;
            }

            if ((real.LongValue & 2048) > 0)
            {
                BtLDI12.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI12.BackColor = Color.Empty;
            }

            if ((real.LongValue & 4096) > 0)
            {
                BtLDI13.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI13.BackColor = Color.Empty;
            }

            if ((real.LongValue & 8192) > 0)
            {
                BtLDI14.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI14.BackColor = Color.Empty;
            }

            if ((real.LongValue & 16384) > 0)
            {
                BtLDI15.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI15.BackColor = Color.Empty;
            }

            if ((real.LongValue & 32768) > 0)
            {
                BtLDI16.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI16.BackColor = Color.Empty;
            }


            // Register 8 carries logic inputs 17–32, so bit k drives BtLDI(k+17): bit 0 gives
            // BtLDI17 and bit 15 gives BtLDI32.
            real.Update(channel, realadresamodulu400, 8);


            if ((real.LongValue & 1) > 0)
            {
                BtLDI17.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI17.BackColor = Color.Empty;
            }

            if ((real.LongValue & 2) > 0)
            {
                BtLDI18.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI18.BackColor = Color.Empty;
            }

            if ((real.LongValue & 4) > 0)
            {
                BtLDI19.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI19.BackColor = Color.Empty;
            }

            if ((real.LongValue & 8) > 0)
            {
                BtLDI20.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI20.BackColor = Color.Empty;
            }

            if ((real.LongValue & 16) > 0)
            {
                BtLDI21.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI21.BackColor = Color.Empty;
            }

            if ((real.LongValue & 32) > 0)
            {
                BtLDI22.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI22.BackColor = Color.Empty;
            }

            if ((real.LongValue & 64) > 0)
            {
                BtLDI23.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI23.BackColor = Color.Empty;
            }

            if ((real.LongValue & 128) > 0)
            {
                BtLDI24.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI24.BackColor = Color.Empty;
            }

            if ((real.LongValue & 256) > 0)
            {
                BtLDI25.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI25.BackColor = Color.Empty;
            }

            if ((real.LongValue & 512) > 0)
            {
                BtLDI26.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI26.BackColor = Color.Empty;
            }

            if ((real.LongValue & 1024) > 0)
            {
                BtLDI27.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI27.BackColor = Color.Empty;
            }

            if ((real.LongValue & 2048) > 0)
            {
                BtLDI28.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI28.BackColor = Color.Empty;
            }

            if ((real.LongValue & 4096) > 0)
            {
                BtLDI29.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI29.BackColor = Color.Empty;
            }

            if ((real.LongValue & 8192) > 0)
            {
                BtLDI30.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI30.BackColor = Color.Empty;
            }

            if ((real.LongValue & 16384) > 0)
            {
                BtLDI31.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI31.BackColor = Color.Empty;
            }

            if ((real.LongValue & 32768) > 0)
            {
                BtLDI32.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI32.BackColor = Color.Empty;
            }


            //uptime a pocet zapisu do eeprom       


            real.Update(channel, realadresamodulu400, 13);
            // Register 13 holds the low part of the uptime. It is parked in the uptime field
            // because the next Update overwrites LongValue.
            uptime = Convert.ToInt64(real.LongValue);
            real.Update(channel, realadresamodulu400, 14);

            // Register 14 is the high part: it is shifted left 16 bits, on LongValue's own type
            // before Convert.ToInt64, and added to the low part. Example: register 13 = 16 and
            // register 14 = 2 give 16 + (2 << 16) = 16 + 131072 = 131088.
            toolStripStatusUPTIME.Text = Convert.ToString(uptime + Convert.ToInt64(real.LongValue << 16));

            real.Update(channel, realadresamodulu400, 15);

            // Register 15 is shown as a raw decimal count, with no scaling.
            toolStripStatusEEPROMWRITE.Text = Convert.ToString(real.LongValue);

        }

        #region Casti variabilnich kodu


        /// <summary>
        /// Maps each listed rate to a device code, rising by one along the list from 10 for 1200 to
        /// 17 for 115200. Text matching none of the eight strings leaves br at its previous value,
        /// and that value is still written. Nothing is written while allowwrite is false.
        /// </summary>
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbBaudrate.Text == "1200") { br = 10; }
                if (CbBaudrate.Text == "2400") { br = 11; }
                if (CbBaudrate.Text == "4800") { br = 12; }
                if (CbBaudrate.Text == "9600") { br = 13; }
                if (CbBaudrate.Text == "19200") { br = 14; }
                if (CbBaudrate.Text == "38400") { br = 15; }
                if (CbBaudrate.Text == "57600") { br = 16; }
                if (CbBaudrate.Text == "115200") { br = 17; }
                // The code goes into the high byte. For example, 9600 gives 13 << 8 = 0x0D00
                // (3328), written to register 3 with mask 0xFF00 (65280).
                ushort mask = (ushort)(br << 8);
                // Register 3 is split by mask: 0xFF00 here for the rate and 255 in the address
                // handlers for the address. Each write names only its own byte.
                SetMaskValue(65280, mask, 3);
                // Restores the normal window background once the rate has been sent.
                CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
            }
        }
        /// <summary>
        /// Locks the form to one size: the width is the requested width plus FormMain.BorderWidth,
        /// and the height is used as given. MinimumSize is set first so MaximumSize can copy it.
        /// Size is set last, when both bounds already equal it.
        /// </summary>
        private void ChangeFormSize(int width, int height)
        {
            this.MinimumSize = new Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
        }

        /// <summary>
        /// Writes 0x0010 into the mStatus item, reads the item back and treats bit 10 (value 1024)
        /// of the result as success. On success, readsettings reloads the controls. TbInfo is
        /// cleared first so it shows only this run's messages.
        /// </summary>
        private void BtInitialization_Click(object sender, EventArgs e)
        {
            TbInfo.Text = "";
            TbInfo.AppendText("Initializating eeprom...\r\n");
            Int64 pom = 0x0010;

            CreateAndRegisterVariables(2);

            // The value read here is discarded on the next line. The call is still needed because
            // it fills attributes, which SetInt64Value takes below.
            Int64 pomst = mStatus.GetInt64(ValueSelection.RawValue, out attributes, ValueTransformation.Physical);
            pomst = pom;
            // The value is stored as AttributeValue1, while the check below reads RawValue.
            mStatus.SetInt64Value(ValueSelection.AttributeValue1, pomst, attributes, ValueTransformation.Physical);
            // WriteItem sends mStatusItem through mDriver, and the read-back happens only after
            // it.
            mDriver.WriteItem(mStatusItem);
            CreateAndRegisterVariables(2);
            mDriver.UpdateItem(mStatusItem);

            // The scaled value is turned into a string and parsed back to Int32 for the bit test.
            // Example: 0x0410 (1040) & 1024 = 1024, reported as OK; 0x0010 (16) & 1024 = 0,
            // reported as Failed.
            string test1 = mStatus.GetInt64(ValueSelection.RawValue, out attributes, ValueTransformation.Scale).ToString();
            if ((Convert.ToInt32(test1) & 1024) > 0)
            {
                // readsettings runs only on success, and it runs before the OK line is appended.
                readsettings();
                TbInfo.AppendText("Initialization eeprom: OK!\r\n");
            }
            else
            {
                TbInfo.AppendText("Initialization eeprom: Failed!\r\n");
            }


        }

        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        #endregion

        /// <summary>
        /// Accepts only addresses 1–255 and writes them into the low byte of register 3 (mask 255).
        /// Convert.ToInt16 throws on non-numeric text or on text beyond the Int16 range, and the
        /// catch then restores lastvalue, just as an out-of-range number does. Example: "17" writes
        /// 17 and becomes lastvalue, while "0", "300" or "abc" put lastvalue back.
        /// </summary>
        private void CBnewadress_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The non-short-circuit | evaluates both conversions, so an exception from either
                // one lands in the same catch.
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) | (Convert.ToInt16(CbNewAddress.Text)) <= 0)
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    ushort mask = (ushort)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(255, mask, 3);
                    // lastvalue moves only after a successful write, so later reverts go back to
                    // the last accepted address.
                    lastvalue = CbNewAddress.Text;

                }

            }
            catch (Exception) { CbNewAddress.Text = lastvalue; }

        }

        /// <summary>
        /// Records the text on focus entry, giving the validation handlers a value to restore if
        /// the first edit is rejected.
        /// </summary>
        private void CBnewadress_Enter(object sender, EventArgs e)
        {
            lastvalue = CbNewAddress.Text;
        }

        /// <summary>
        /// Runs the same 1–255 check only when Return is pressed. Other keys leave the text
        /// unchecked until the box loses focus or its selection changes. The same validation
        /// appears in three handlers, so a change to the range or mask has to be made in all of
        /// them.
        /// </summary>
        private void CBnewadress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    if ((Convert.ToInt16(CbNewAddress.Text) > 255) | (Convert.ToInt16(CbNewAddress.Text)) <= 0)
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        ushort mask = (ushort)Convert.ToInt16(CbNewAddress.Text);
                        SetMaskValue(255, mask, 3);
                        lastvalue = CbNewAddress.Text;

                    }

                }
                catch (Exception) { CbNewAddress.Text = lastvalue; }
            }
        }

        /// <summary>
        /// Validates again on focus loss, so a typed value that was never confirmed with Return is
        /// still either written or reverted.
        /// </summary>
        private void CBnewadress_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) | (Convert.ToInt16(CbNewAddress.Text)) <= 0)
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    ushort mask = (ushort)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(255, mask, 3);
                    lastvalue = CbNewAddress.Text;

                }

            }
            catch (Exception) { CbNewAddress.Text = lastvalue; }
        }


        /// <summary>
        /// Writes bit 0 of register 0x0A to 0 and then back to 1. The order matters: reversed, the
        /// bit would end cleared, which is the state CbLDI1 writes for "Disabled". In the shown
        /// handlers, BtZeroDI1 is enabled only by the Log(0) and Log(1) choices, which also set
        /// this bit.
        /// </summary>
        private void BtZeroDI1_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x0001, 0x0000, 0x000A);
            SetMaskValue(0x0001, 0x0001, 0x000A);

        }

        /// <summary>
        /// Each zero button for inputs 1–16 uses the same clear-then-set pair on register 0x0A,
        /// with bit n-1 for input n. Input 2 uses 0x0002, and input 16 uses 0x8000.
        /// </summary>
        private void BtZeroDI2_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x0002, 0x0000, 0x000A);
            SetMaskValue(0x0002, 0x0002, 0x000A);
        }

        private void BtZeroDI3_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x0004, 0x0000, 0x000A);
            SetMaskValue(0x0004, 0x0004, 0x000A);
        }

        private void BtZeroDI4_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x0008, 0x0000, 0x000A);
            SetMaskValue(0x0008, 0x0008, 0x000A);
        }

        private void BtZeroDI5_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x0010, 0x0000, 0x000A);
            SetMaskValue(0x0010, 0x0010, 0x000A);
        }

        private void BtZeroDI6_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x0020, 0x0000, 0x000A);
            SetMaskValue(0x0020, 0x0020, 0x000A);
        }

        private void BtZeroDI7_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x0040, 0x0000, 0x000A);
            SetMaskValue(0x0040, 0x0040, 0x000A);
        }

        private void BtZeroDI8_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x0080, 0x0000, 0x000A);
            SetMaskValue(0x0080, 0x0080, 0x000A);
        }

        private void BtZeroDI9_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x0100, 0x0000, 0x000A);
            SetMaskValue(0x0100, 0x0100, 0x000A);
        }

        private void BtZeroDI10_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x0200, 0x0000, 0x000A);
            SetMaskValue(0x0200, 0x0200, 0x000A);
        }

        private void BtZeroDI11_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x0400, 0x0000, 0x000A);
            SetMaskValue(0x0400, 0x0400, 0x000A);
        }

        private void BtZeroDI12_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x0800, 0x0000, 0x000A);
            SetMaskValue(0x0800, 0x0800, 0x000A);
        }

        private void BtZeroDI13_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x1000, 0x0000, 0x000A);
            SetMaskValue(0x1000, 0x1000, 0x000A);
        }

        private void BtZeroDI14_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x2000, 0x0000, 0x000A);
            SetMaskValue(0x2000, 0x2000, 0x000A);
        }

        private void BtZeroDI15_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x4000, 0x0000, 0x000A);
            SetMaskValue(0x4000, 0x4000, 0x000A);
        }

        private void BtZeroDI16_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x8000, 0x0000, 0x000A);
            SetMaskValue(0x8000, 0x8000, 0x000A);
        }

        /// <summary>
        /// Inputs 17–32 use register 0x0B instead, with bit n-17 for input n. Input 17 therefore
        /// goes back to bit 0 (0x0001), and input 32 uses 0x8000.
        /// </summary>
        private void BtZeroDI17_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x0001, 0x0000, 0x000B);
            SetMaskValue(0x0001, 0x0001, 0x000B);
        }

        private void BtZeroDI18_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x0002, 0x0000, 0x000B);
            SetMaskValue(0x0002, 0x0002, 0x000B);
        }

        private void BtZeroDI19_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x0004, 0x0000, 0x000B);
            SetMaskValue(0x0004, 0x0004, 0x000B);
        }

        private void BtZeroDI20_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x0008, 0x0000, 0x000B);
            SetMaskValue(0x0008, 0x0008, 0x000B);
        }

        private void BtZeroDI21_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x0010, 0x0000, 0x000B);
            SetMaskValue(0x0010, 0x0010, 0x000B);
        }

        private void BtZeroDI22_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x0020, 0x0000, 0x000B);
            SetMaskValue(0x0020, 0x0020, 0x000B);
        }

        private void BtZeroDI23_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x0040, 0x0000, 0x000B);
            SetMaskValue(0x0040, 0x0040, 0x000B);
        }

        private void BtZeroDI24_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x0080, 0x0000, 0x000B);
            SetMaskValue(0x0080, 0x0080, 0x000B);
        }

        private void BtZeroDI25_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x0100, 0x0000, 0x000B);
            SetMaskValue(0x0100, 0x0100, 0x000B);
        }

        private void BtZeroDI26_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x0200, 0x0000, 0x000B);
            SetMaskValue(0x0200, 0x0200, 0x000B);
        }

        private void BtZeroDI27_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x0400, 0x0000, 0x000B);
            SetMaskValue(0x0400, 0x0400, 0x000B);
        }

        private void BtZeroDI28_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x0800, 0x0000, 0x000B);
            SetMaskValue(0x0800, 0x0800, 0x000B);
        }

        private void BtZeroDI29_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x1000, 0x0000, 0x000B);
            SetMaskValue(0x1000, 0x1000, 0x000B);
        }

        private void BtZeroDI30_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x2000, 0x0000, 0x000B);
            SetMaskValue(0x2000, 0x2000, 0x000B);
        }

        private void BtZeroDI31_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x4000, 0x0000, 0x000B);
            SetMaskValue(0x4000, 0x4000, 0x000B);
        }

        private void BtZeroDI32_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x8000, 0x0000, 0x000B);
            SetMaskValue(0x8000, 0x8000, 0x000B);
        }

        /// <summary>
        /// Turns one logic input's mode into writes on bit 0 of two registers. Register 8 takes the
        /// level chosen by Log(0) or Log(1), and register 0x0A takes the bit that "Disabled" clears
        /// and both Log choices set. "Disabled" leaves register 8 as it was. In each Log branch,
        /// register 8 is written before register 0x0A. Text other than the three options writes
        /// nothing, as does any change while allowwrite is false.
        /// </summary>
        private void CbLDI1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbLDI1.Text == "Disabled")
                {
                    SetMaskValue(0x0001, 0x0000, 0x000A);
                    // With the mode disabled, the zero button is greyed out, so BtZeroDI1_Click
                    // cannot set the register 0x0A bit back to 1.
                    BtZeroDI1.Enabled = false;
                }
                if (CbLDI1.Text == "Log(0)")
                {
                    SetMaskValue(0x0001, 0x0000, 0x0008);
                    SetMaskValue(0x0001, 0x0001, 0x000A);
                    BtZeroDI1.Enabled = true;
                }
                if (CbLDI1.Text == "Log(1)")
                {
                    SetMaskValue(0x0001, 0x0001, 0x0008);
                    SetMaskValue(0x0001, 0x0001, 0x000A);
                    BtZeroDI1.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Same pattern for input 2, on bit 1 (0x0002) of registers 8 and 0x0A.
        /// </summary>
        private void CbLDI2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbLDI2.Text == "Disabled")
                {
                    SetMaskValue(0x0002, 0x0000, 0x000A);
                    BtZeroDI2.Enabled = false;
                }
                if (CbLDI2.Text == "Log(0)")
                {
                    SetMaskValue(0x0002, 0x0000, 0x0008);
                    SetMaskValue(0x0002, 0x0002, 0x000A);
                    BtZeroDI2.Enabled = true;
                }
                if (CbLDI2.Text == "Log(1)")
                {
                    SetMaskValue(0x0002, 0x0002, 0x0008);
                    SetMaskValue(0x0002, 0x0002, 0x000A);
                    BtZeroDI2.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Input 3 follows the same pattern on bit 2 (0x0004).
        /// </summary>
        private void CbLDI3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbLDI3.Text == "Disabled")
                {
                    SetMaskValue(0x0004, 0x0000, 0x000A);
                    BtZeroDI3.Enabled = false;
                }
                if (CbLDI3.Text == "Log(0)")
                {
                    SetMaskValue(0x0004, 0x0000, 0x0008);
                    SetMaskValue(0x0004, 0x0004, 0x000A);
                    BtZeroDI3.Enabled = true;
                }
                if (CbLDI3.Text == "Log(1)")
                {
                    SetMaskValue(0x0004, 0x0004, 0x0008);
                    SetMaskValue(0x0004, 0x0004, 0x000A);
                    BtZeroDI3.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Input 4 uses bit 3 (0x0008). In the Log(1) branch, the mask, the value and the register
        /// number are all 8, so SetMaskValue(0x0008, 0x0008, 0x0008) sets bit 3 of register 8.
        /// </summary>
        private void CbLDI4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbLDI4.Text == "Disabled")
                {
                    SetMaskValue(0x0008, 0x0000, 0x000A);
                    BtZeroDI4.Enabled = false;
                }
                if (CbLDI4.Text == "Log(0)")
                {
                    SetMaskValue(0x0008, 0x0000, 0x0008);
                    SetMaskValue(0x0008, 0x0008, 0x000A);
                    BtZeroDI4.Enabled = true;
                }
                if (CbLDI4.Text == "Log(1)")
                {
                    SetMaskValue(0x0008, 0x0008, 0x0008);
                    SetMaskValue(0x0008, 0x0008, 0x000A);
                    BtZeroDI4.Enabled = true;
                }
            }
        }


        #endregion 


    }
}
