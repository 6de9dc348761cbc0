/*
 * Runs the Modbus I/O module window: it polls the module, shows its state, toggles relays and runs
 * an EEPROM initialization and calibration sequence. A timer tick handler reads status register 3,
 * digital register 16, relay register 10 and analog registers 17 to 24 from the module at
 * adresamoduluIO. It paints buttons and labels and pushes 24 values into a Popis record, using
 * slot numbers that match the 24 names createresumedata registers with FormMain.FormResume at
 * load. Relay buttons call SetRelayValue, which reads the current output word, flips one bit and
 * writes the word back. Both the poll and SetRelayValue hold the Monitor lock on the form while
 * they run.
 */
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using Microsoft.CSharp;
using System.Data.OleDb;
using System.Threading;


namespace Caldelio
{
    public partial class FormMultiIO : Form
    {
        /// <summary>
        /// Uses one Register object for every read. Each Update re-reads a different register
        /// number, so LongValue always holds only the last register read, and each block must
        /// finish using it before the next Update. The Popis slots run as follows: DI1 to DI8 are
        /// slots 0 to 7, relays are slots 8 to 15, and AI1 to AI8 are slots 16 to 23.
        /// </summary>
        private void tmTick_Tick(object sender, EventArgs e)
        {
            // Takes the same lock that SetRelayValue takes, so another thread that locks this form
            // waits until the whole poll has finished. The matching Exit is at the end of the
            // method and is reached only if nothing in between throws.
            Monitor.Enter(this);
            // Status register 3 is read first. Its error flag drives the connection indicator and
            // its bit 8 drives the INIT indicator.
            Register regStatus = new Register(channel, adresamoduluIO, 3);
            Popis popisPombali = new Popis();

            // Only an ErrorValue of exactly 1 is shown as disconnected. Any other value is shown
            // as connected, but the register reads below still run either way.
            if (regStatus.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }

            // Bit 8 of register 3 (mask 0x100) controls the INIT label. For example, 0x0105 shows
            // it and 0x0005 hides it.
            if ((regStatus.LongValue & 0x100) == 0)
            {
                toolStripStatusINIT.Visible = false;
            }
            else
            {
                toolStripStatusINIT.Visible = true;
            }
            // DI
            regStatus.Update(channel, adresamoduluIO, 16);
            // In register 16, the low byte holds DI1 to DI8 as bits 0 to 7. Each bit colours its
            // button and stores "1" or "0" in Popis slots 0 to 7. For example, 0x0205 lights DI1
            // and DI3 here and LDI2 below.
            if ((regStatus.LongValue & 1) > 0)
            {
                BtDI1.BackColor = Color.LightGreen;
                popisPombali.Update(channel, adresamoduluIO, "1", 0);
            }
            else
            {
                BtDI1.BackColor = Color.Empty;
                popisPombali.Update(channel, adresamoduluIO, "0", 0);
            }
            if ((regStatus.LongValue & 2) > 0)
            {
                BtDI2.BackColor = Color.LightGreen;
                popisPombali.Update(channel, adresamoduluIO, "1", 1);
            }
            else
            {
                BtDI2.BackColor = Color.Empty;
                popisPombali.Update(channel, adresamoduluIO, "0", 1);
            }
            if ((regStatus.LongValue & 4) > 0)
            {
                BtDI3.BackColor = Color.LightGreen;
                popisPombali.Update(channel, adresamoduluIO, "1", 2);
            }
            else
            {
                BtDI3.BackColor = Color.Empty;
                popisPombali.Update(channel, adresamoduluIO, "0", 2);
            }
            if ((regStatus.LongValue & 8) > 0)
            {
                BtDI4.BackColor = Color.LightGreen;
                popisPombali.Update(channel, adresamoduluIO, "1", 3);
            }
            else
            {
                BtDI4.BackColor = Color.Empty;
                popisPombali.Update(channel, adresamoduluIO, "0", 3);
            }
            if ((regStatus.LongValue & 0x10) > 0)
            {
                BtDI5.BackColor = Color.LightGreen;
                popisPombali.Update(channel, adresamoduluIO, "1", 4);
            }
            else
            {
                BtDI5.BackColor = Color.Empty;
                popisPombali.Update(channel, adresamoduluIO, "0", 4);
            }
            if ((regStatus.LongValue & 0x20) > 0)
            {
                BtDI6.BackColor = Color.LightGreen;
                popisPombali.Update(channel, adresamoduluIO, "1", 5);
            }
            else
            {
                BtDI6.BackColor = Color.Empty;
                popisPombali.Update(channel, adresamoduluIO, "0", 5);
            }
            if ((regStatus.LongValue & 0x40) > 0)
            {
                BtDI7.BackColor = Color.LightGreen;
                popisPombali.Update(channel, adresamoduluIO, "1", 6);
            }
            else
            {
                BtDI7.BackColor = Color.Empty;
                popisPombali.Update(channel, adresamoduluIO, "0", 6);
            }
            if ((regStatus.LongValue & 0x80) > 0)
            {
                BtDI8.BackColor = Color.LightGreen;
                popisPombali.Update(channel, adresamoduluIO, "1", 7);
            }
            else
            {
                BtDI8.BackColor = Color.Empty;
                popisPombali.Update(channel, adresamoduluIO, "0", 7);
            }
            // LDI status
            if ((regStatus.LongValue & 0x100) > 0)
            {
                // The high byte of the same register 16 value (bits 8 to 15) drives LDI1 to LDI8.
                // These bits only change button colours and are not stored in Popis, which keeps
                // the record at 24 slots.
                BtLDI1.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI1.BackColor = Color.Empty;
            }
            if ((regStatus.LongValue & 0x200) > 0)
            {
                BtLDI2.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI2.BackColor = Color.Empty;
            }
            if ((regStatus.LongValue & 0x400) > 0)
            {
                BtLDI3.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI3.BackColor = Color.Empty;
            }
            if ((regStatus.LongValue & 0x800) > 0)
            {
                BtLDI4.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI4.BackColor = Color.Empty;
            }
            if ((regStatus.LongValue & 0x1000) > 0)
            {
                BtLDI5.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI5.BackColor = Color.Empty;
            }
            if ((regStatus.LongValue & 0x2000) > 0)
            {
                BtLDI6.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI6.BackColor = Color.Empty;
            }
            if ((regStatus.LongValue & 0x4000) > 0)
            {
                BtLDI7.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI7.BackColor = Color.Empty;
            }
            if ((regStatus.LongValue & 0x8000) > 0)
            {
                BtLDI8.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI8.BackColor = Color.Empty;
            }

            // DO
            regStatus.Update(channel, adresamoduluIO, 10);
            // In register 10, bits 0 to 7 are relays 1 to 8. They go to Popis slots 8 to 15, so
            // the relay buttons show what the module reports rather than what was last clicked.
            if ((regStatus.LongValue & 1) > 0)
            {
                BtRelay1.BackColor = Color.LightGreen;
                popisPombali.Update(channel, adresamoduluIO, "1", 8);
            }
            else
            {
                BtRelay1.BackColor = Color.Empty;
                popisPombali.Update(channel, adresamoduluIO, "0", 8);
            }
            if ((regStatus.LongValue & 2) > 0)
            {
                BtRelay2.BackColor = Color.LightGreen;
                popisPombali.Update(channel, adresamoduluIO, "1", 9);
            }
            else
            {
                BtRelay2.BackColor = Color.Empty;
                popisPombali.Update(channel, adresamoduluIO, "0", 9);
            }
            if ((regStatus.LongValue & 4) > 0)
            {
                BtRelay3.BackColor = Color.LightGreen;
                popisPombali.Update(channel, adresamoduluIO, "1", 10);
            }
            else
            {
                BtRelay3.BackColor = Color.Empty;
                popisPombali.Update(channel, adresamoduluIO, "0", 10);
            }
            if ((regStatus.LongValue & 8) > 0)
            {
                BtRelay4.BackColor = Color.LightGreen;
                popisPombali.Update(channel, adresamoduluIO, "1", 11);
            }
            else
            {
                BtRelay4.BackColor = Color.Empty;
                popisPombali.Update(channel, adresamoduluIO, "0", 11);
            }
            if ((regStatus.LongValue & 0x10) > 0)
            {
                BtRelay5.BackColor = Color.LightGreen;
                popisPombali.Update(channel, adresamoduluIO, "1", 12);
            }
            else
            {
                BtRelay5.BackColor = Color.Empty;
                popisPombali.Update(channel, adresamoduluIO, "0", 12);
            }
            if ((regStatus.LongValue & 0x20) > 0)
            {
                BtRelay6.BackColor = Color.LightGreen;
                popisPombali.Update(channel, adresamoduluIO, "1", 13);
            }
            else
            {
                BtRelay6.BackColor = Color.Empty;
                popisPombali.Update(channel, adresamoduluIO, "0", 13);
            }
            if ((regStatus.LongValue & 0x40) > 0)
            {
                BtRelay7.BackColor = Color.LightGreen;
                popisPombali.Update(channel, adresamoduluIO, "1", 14);
            }
            else
            {
                BtRelay7.BackColor = Color.Empty;
                popisPombali.Update(channel, adresamoduluIO, "0", 14);
            }
            if ((regStatus.LongValue & 0x80) > 0)
            {
                BtRelay8.BackColor = Color.LightGreen;
                popisPombali.Update(channel, adresamoduluIO, "1", 15);
            }
            else
            {
                BtRelay8.BackColor = Color.Empty;
                popisPombali.Update(channel, adresamoduluIO, "0", 15);
            }

            // AI1
            regStatus.Update(channel, adresamoduluIO, 17);
            // The raw 16-bit reading is scaled linearly: r1 / 65535 * raw + d1. For a double r1 of
            // 10 and d1 of 0, raw 0x8000 (32768) gives 5.000, and 0xFFFF gives 10.000.
            double registervalue = Convert.ToDouble((regStatus.LongValue));
            double propocitanahodnota = ((r1 / 65535) * registervalue) + d1;
            LbAI1Value.Text = string.Format("{0:F3}", propocitanahodnota);
            // The hex label always shows the unscaled raw register, even when the value label is
            // turned into a temperature below.
            LbAI1HexaValue.Text = string.Format("{0:X}", regStatus.LongValue);

            // The scaled value has to be written to the label first, because each converter is
            // handed the label text. The converter leaves its result in the shared field
            // teplotacidla, and the label is then rewritten with two decimals. For any range text
            // other than these five, the three-decimal scaled value stays.
            if (CbAI1Range.Text == "Ni1000/5000")
            {
                vypocitejNi1000(LbAI1Value.Text);
                LbAI1Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI1Range.Text == "Ni1000/6180")
            {
                // The "Ni1000/6180" choice is handled by vypocitejNi1001; the "Ni1000/5000" choice
                // above is handled by vypocitejNi1000.
                vypocitejNi1001(LbAI1Value.Text);
                LbAI1Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI1Range.Text == "Pt100/3850")
            {
                vypocitejPt100(LbAI1Value.Text);
                LbAI1Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI1Range.Text == "Pt500/3850")
            {
                vypocitejPt500(LbAI1Value.Text);
                LbAI1Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI1Range.Text == "Pt1000/3850")
            {
                vypocitejPt1000(LbAI1Value.Text);
                LbAI1Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            // Popis gets the final label text, not the raw number. Slot 16 therefore holds a
            // temperature with two decimals for sensor ranges, and the scaled value with three
            // decimals otherwise.
            popisPombali.Update(channel, adresamoduluIO, LbAI1Value.Text, 16);

            // AI2
            regStatus.Update(channel, adresamoduluIO, 18);
            // Same steps as AI1, using register 18, the r2 and d2 scaling, the CbAI2Range choice
            // and Popis slot 17.
            double registervaluetwo = Convert.ToDouble((regStatus.LongValue));
            double propocitanahodnotatwo = ((r2 / 65535) * registervaluetwo) + d2;
            LbAI2Value.Text = string.Format("{0:F3}", propocitanahodnotatwo);
            LbAI2HexaValue.Text = string.Format("{0:X}", regStatus.LongValue);

            if (CbAI2Range.Text == "Ni1000/5000")
            {
                vypocitejNi1000(LbAI2Value.Text);
                LbAI2Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI2Range.Text == "Ni1000/6180")
            {
                vypocitejNi1001(LbAI2Value.Text);
                LbAI2Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI2Range.Text == "Pt100/3850")
            {
                vypocitejPt100(LbAI2Value.Text);
                LbAI2Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI2Range.Text == "Pt500/3850")
            {
                vypocitejPt500(LbAI2Value.Text);
                LbAI2Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI2Range.Text == "Pt1000/3850")
            {
                vypocitejPt1000(LbAI2Value.Text);
                LbAI2Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            popisPombali.Update(channel, adresamoduluIO, LbAI2Value.Text, 17);

            // AI3
            regStatus.Update(channel, adresamoduluIO, 19);
            // Register 19 with r3 and d3, stored in Popis slot 18.
            double registervaluethree = Convert.ToDouble((regStatus.LongValue));
            double propocitanahodnotathree = ((r3 / 65535) * registervaluethree) + d3;
            LbAI3Value.Text = string.Format("{0:F3}", propocitanahodnotathree);
            LbAI3HexaValue.Text = string.Format("{0:X}", regStatus.LongValue);

            if (CbAI3Range.Text == "Ni1000/5000")
            {
                vypocitejNi1000(LbAI3Value.Text);
                LbAI3Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI3Range.Text == "Ni1000/6180")
            {
                vypocitejNi1001(LbAI3Value.Text);
                LbAI3Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI3Range.Text == "Pt100/3850")
            {
                vypocitejPt100(LbAI3Value.Text);
                LbAI3Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI3Range.Text == "Pt500/3850")
            {
                vypocitejPt500(LbAI3Value.Text);
                LbAI3Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI3Range.Text == "Pt1000/3850")
            {
                vypocitejPt1000(LbAI3Value.Text);
                LbAI3Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            popisPombali.Update(channel, adresamoduluIO, LbAI3Value.Text, 18);

            // AI4
            regStatus.Update(channel, adresamoduluIO, 20);
            double registervaluefour = Convert.ToDouble((regStatus.LongValue));

            // Register 20 with r4 and d4, stored in Popis slot 19.
            double propocitanahodnotafour = ((r4 / 65535) * registervaluefour) + d4;
            LbAI4Value.Text = string.Format("{0:F3}", propocitanahodnotafour);
            LbAI4HexaValue.Text = string.Format("{0:X}", regStatus.LongValue);


            if (CbAI4Range.Text == "Ni1000/5000")
            {
                vypocitejNi1000(LbAI4Value.Text);
                LbAI4Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI4Range.Text == "Ni1000/6180")
            {
                vypocitejNi1001(LbAI4Value.Text);
                LbAI4Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI4Range.Text == "Pt100/3850")
            {
                vypocitejPt100(LbAI4Value.Text);
                LbAI4Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI4Range.Text == "Pt500/3850")
            {
                vypocitejPt500(LbAI4Value.Text);
                LbAI4Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI4Range.Text == "Pt1000/3850")
            {
                vypocitejPt1000(LbAI4Value.Text);
                LbAI4Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            popisPombali.Update(channel, adresamoduluIO, LbAI4Value.Text, 19);

            // AI5
            regStatus.Update(channel, adresamoduluIO, 21);
            double registervaluefive = Convert.ToDouble((regStatus.LongValue));
            // Register 21 with r5 and d5, stored in Popis slot 20.
            double propocitanahodnotafive = ((r5 / 65535) * registervaluefive) + d5;
            LbAI5Value.Text = string.Format("{0:F3}", propocitanahodnotafive);
            LbAI5HexaValue.Text = string.Format("{0:X}", regStatus.LongValue);

            if (CbAI5Range.Text == "Ni1000/5000")
            {
                vypocitejNi1000(LbAI5Value.Text);
                LbAI5Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI5Range.Text == "Ni1000/6180")
            {
                vypocitejNi1001(LbAI5Value.Text);
                LbAI5Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI5Range.Text == "Pt100/3850")
            {
                vypocitejPt100(LbAI5Value.Text);
                LbAI5Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI5Range.Text == "Pt500/3850")
            {
                vypocitejPt500(LbAI5Value.Text);
                LbAI5Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI5Range.Text == "Pt1000/3850")
            {
                vypocitejPt1000(LbAI5Value.Text);
                LbAI5Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            popisPombali.Update(channel, adresamoduluIO, LbAI5Value.Text, 20);

            // AI6
            regStatus.Update(channel, adresamoduluIO, 22);
            double registervalue6 = Convert.ToDouble((regStatus.LongValue));
            // Register 22 with r6 and d6, stored in Popis slot 21.
            double propocitanahodnota6 = ((r6 / 65535) * registervalue6) + d6;
            LbAI6Value.Text = string.Format("{0:F3}", propocitanahodnota6);
            LbAI6HexaValue.Text = string.Format("{0:X}", regStatus.LongValue);

            if (CbAI6Range.Text == "Ni1000/5000")
            {
                vypocitejNi1000(LbAI6Value.Text);
                LbAI6Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI6Range.Text == "Ni1000/6180")
            {
                vypocitejNi1001(LbAI6Value.Text);
                LbAI6Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI6Range.Text == "Pt100/3850")
            {
                vypocitejPt100(LbAI6Value.Text);
                LbAI6Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI6Range.Text == "Pt500/3850")
            {
                vypocitejPt500(LbAI6Value.Text);
                LbAI6Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI6Range.Text == "Pt1000/3850")
            {
                vypocitejPt1000(LbAI6Value.Text);
                LbAI6Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            popisPombali.Update(channel, adresamoduluIO, LbAI6Value.Text, 21);

            // AI7
            regStatus.Update(channel, adresamoduluIO, 23);
            double registervalue7 = Convert.ToDouble((regStatus.LongValue));
            // Register 23 with r7 and d7, stored in Popis slot 22.
            double propocitanahodnota7 = ((r7 / 65535) * registervalue7) + d7;
            LbAI7Value.Text = string.Format("{0:F3}", propocitanahodnota7);
            LbAI7HexaValue.Text = string.Format("{0:X}", regStatus.LongValue);
            if (CbAI7Range.Text == "Ni1000/5000")
            {
                vypocitejNi1000(LbAI7Value.Text);
                LbAI7Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI7Range.Text == "Ni1000/6180")
            {
                vypocitejNi1001(LbAI7Value.Text);
                LbAI7Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI7Range.Text == "Pt100/3850")
            {
                vypocitejPt100(LbAI7Value.Text);
                LbAI7Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI7Range.Text == "Pt500/3850")
            {
                vypocitejPt500(LbAI7Value.Text);
                LbAI7Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI7Range.Text == "Pt1000/3850")
            {
                vypocitejPt1000(LbAI7Value.Text);
                LbAI7Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            popisPombali.Update(channel, adresamoduluIO, LbAI7Value.Text, 22);


            // AI8
            regStatus.Update(channel, adresamoduluIO, 24);
            double registervalue8 = Convert.ToDouble((regStatus.LongValue));
            // Register 24 with r8 and d8, stored in Popis slot 23, which is the last of the 24
            // names in createresumedata.
            double propocitanahodnota8 = ((r8 / 65535) * registervalue8) + d8;
            LbAI8Value.Text = string.Format("{0:F3}", propocitanahodnota8);
            LbAI8HexaValue.Text = string.Format("{0:X}", regStatus.LongValue);
            if (CbAI8Range.Text == "Ni1000/5000")
            {
                vypocitejNi1000(LbAI8Value.Text);
                LbAI8Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI8Range.Text == "Ni1000/6180")
            {
                vypocitejNi1001(LbAI8Value.Text);
                LbAI8Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI8Range.Text == "Pt100/3850")
            {
                vypocitejPt100(LbAI8Value.Text);
                LbAI8Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI8Range.Text == "Pt500/3850")
            {
                vypocitejPt500(LbAI8Value.Text);
                LbAI8Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            else if (CbAI8Range.Text == "Pt1000/3850")
            {
                vypocitejPt1000(LbAI8Value.Text);
                LbAI8Value.Text = string.Format("{0:F2}", teplotacidla);
            }
            popisPombali.Update(channel, adresamoduluIO, LbAI8Value.Text, 23);
            // Releases the lock taken at the top of the poll, which lets a waiting relay toggle
            // proceed.
            Monitor.Exit(this);
        }


        /// <summary>
        /// Toggles one relay bit with a read-modify-write. The call CreateAndRegisterVariables(9)
        /// sets up mStatus and mStatusItem for address 9, and UpdateItem reads the current word
        /// into them. The word is written back only when the read quality carries no Error flag.
        /// </summary>
        private void SetRelayValue(Int64 mask)
        {
            // Holding the form lock keeps a poll that locks this form from running between the
            // read and the write.
            Monitor.Enter(this);
            CreateAndRegisterVariables(9);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            longvalue = mStatus.GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.Variable);
            // When the read fails, only a message box is shown and nothing is written, so the
            // relays keep their state.
            if ((attributes.Quality & ValueQualities.Error) == ValueQualities.Error)
            {
                const string message = "Set error!";
                const string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                // The bit flips: a set bit is cleared and a clear bit is set. For example, a word
                // of 0x05 with mask 4 becomes 0x01, and with mask 2 it becomes 0x07. The other
                // bits keep the values just read.
                if ((longvalue & mask) > 0)
                {
                    longvalue &= ~mask;
                }
                else
                {
                    longvalue |= mask;
                }
                // The new word goes into the WriteValue selection with the attributes from the
                // read, and WriteItem then sends it to the module.
                mStatus.SetInt64Value(ValueSelection.WriteValue, longvalue, attributes, ValueTransformation.Variable);
                mDriver.WriteItem(mStatusItem);
            }
            Monitor.Exit(this);
        }

        /// <summary>
        /// Replaces a bit field in the register at adress. It clears every bit in mask and then ORs
        /// in setvalue as given, so any bit of setvalue outside mask is set too. For example, a
        /// word of 0x00F3 with mask 0x000F and setvalue 0x0005 becomes 0x00F5. On a read error it
        /// shows a message and writes nothing.
        /// </summary>
        private void SetMaskValue(Int64 mask, UInt16 setvalue, int adress)
        {
            CreateAndRegisterVariables(adress);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            longvalue = mStatus.GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.Variable);
            if ((attributes.Quality & ValueQualities.Error) == ValueQualities.Error)
            {
                const string message = "Set error!";
                const string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                longvalue &= ~mask;
                longvalue |= setvalue;
                mStatus.SetInt64Value(ValueSelection.WriteValue, longvalue, attributes, ValueTransformation.Variable);
                mDriver.WriteItem(mStatusItem);
            }
        }

        /// <summary>
        /// The module address is copied from FormTransferChannel before anything else, because
        /// createresumedata records it. The timer is enabled last, after the user mode and settings
        /// have been read.
        /// </summary>
        private void FormMultiIO_Load(object sender, EventArgs e)
        {
            adresamoduluIO = FormTransferChannel.adress;
            readusermode();
            readsettings();
            readnastaveni();
            createresumedata();
            ReadingTimer.Enabled = true;
        }


        /// <summary>
        /// Builds a 3 by 24 grid for FormMain.FormResume. Row 0 holds the channel, the module
        /// address, the window title and the count "24". Row 1 holds the 24 signal names, and their
        /// column indexes are the Popis slot numbers the poll writes. Row 2 is left empty.
        /// </summary>
        private void createresumedata()
        {
            string[,] pole = new string[3, 24];
            pole[0, 0] = channel.ToString();
            pole[0, 1] = adresamoduluIO.ToString();
            pole[0, 2] = this.Text;
            pole[0, 3] = "24";
            pole[1, 0] = "DI1";
            pole[1, 1] = "DI2";
            pole[1, 2] = "DI3";
            pole[1, 3] = "DI4";
            pole[1, 4] = "DI5";
            pole[1, 5] = "DI6";
            pole[1, 6] = "DI7";
            pole[1, 7] = "DI8";
            pole[1, 8] = "DO1";
            pole[1, 9] = "DO2";
            pole[1, 10] = "DO3";
            pole[1, 11] = "DO4";
            pole[1, 12] = "DO5";
            pole[1, 13] = "DO6";
            pole[1, 14] = "DO7";
            pole[1, 15] = "DO8";
            pole[1, 16] = "AI1";
            pole[1, 17] = "AI2";
            pole[1, 18] = "AI3";
            pole[1, 19] = "AI4";
            pole[1, 20] = "AI5";
            pole[1, 21] = "AI6";
            pole[1, 22] = "AI7";
            pole[1, 23] = "AI8";
            FormMain.FormResume.Add(pole);
            // The calibrator port is taken from FormMain here, and it is the port that FormClosed
            // closes.
            CalibratorPort = FormMain.calibratorport;
        }


        /// <summary>
        /// Adjusts the window size and visible controls by FormMain.programuser. Any mode other
        /// than the four tested leaves the controls and size as they were.
        /// </summary>
        private void readusermode()
        {
            if (FormMain.programuser == "lite")
            {
                ChangeFormSize(465, 520);
                PbMinSize.Visible = false;
                PbMaxSize.Visible = false;
            }
            // This is a separate if, not an else if, so "lite" runs only the block above and
            // matches none of the branches below.
            if (FormMain.programuser == "service")
            {
                GbInitialization.Visible = true;
                ChangeFormSize(790, 685);
                label49.Visible = true;
                CbBaudrate.Visible = true;
                groupBox12.Visible = true;
                PbMinSize.Visible = true;
                BtSetVarAO.Visible = true;
                LbAI1_8ApplyToAll.Visible = true;
                CbAI1_8ApplyToAll.Visible = true;
            }
            else if (FormMain.programuser == "user")
            {
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                label49.Visible = true;
                CbBaudrate.Visible = true;
                groupBox12.Visible = true;
                ChangeFormSize(790, 520);
            }
            else if (FormMain.programuser == "extra")
            {
                PbMinSize.Visible = true;
                label49.Visible = true;
                CbBaudrate.Visible = true;
                groupBox12.Visible = true;
                ChangeFormSize(960, 520);
            }
        }

        /// <summary>
        /// Runs the initialization sequence. Polling is stopped and the telegram time limit is
        /// raised to 200 ms while showinit, iniceprom and readiniceprom run. Calibration follows
        /// only if bit 10 of teplota is set. The 10 V range step runs in both cases, and then the
        /// 100 ms limit and the timer are restored. The DoEvents calls let the window repaint
        /// between these steps.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            Application.DoEvents();
            ReadingTimer.Enabled = false;
            Application.DoEvents();
            button3.Visible = false;
            TbInitialization.Text = "";
            (mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(200);
            ReadingTimer.Enabled = false;
            showinit();
            iniceprom();
            readiniceprom();
            // Bit 10 (mask 0x400) of teplota, as left by the preceding calls, decides whether
            // calibration runs. For example, a value of 1024 passes and a value of 1023 does not.
            if ((Convert.ToInt32(teplota) & (0x400)) > 0)
            {
                TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
                kalibruj10();
            }
            else
            {
                TbInitialization.AppendText("Must set init mode!\r\n");
                TbInitialization.AppendText("Calibration break!\r\n");
            }
            // This runs whether or not calibration ran, so the range is set even after
            // "Calibration break!".
            nastavrozsah10v();
            ReadingTimer.Enabled = true;
            Application.DoEvents();
            TbInitialization.AppendText("Finish!\r\n");
            button3.Visible = true;
            (mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(100);
            ReadingTimer.Enabled = true;
        }



        /// <summary>
        /// Shuts the form down in order. It clears allowwrite, closes the calibrator port, stops
        /// the timer, and removes this address from frmTransfer and this channel and address from
        /// Popis, which undoes the slots the poll filled.
        /// </summary>
        private void FormMultiIO_FormClosed(object sender, FormClosedEventArgs e)
        {
            allowwrite = false;
            CalibratorPort.Close();
            ReadingTimer.Enabled = false;
            frmTransfer.BlockRemove(adresamoduluIO);
            Caldelio.FormMultiIO.Popis popisPombali = new Caldelio.FormMultiIO.Popis();
            popisPombali.Remove(channel, adresamoduluIO);
        }


        /// <summary>
        /// Relay buttons 9 to 16 each pass one bit to SetRelayValue. Button 9 passes 0x01 (relay 1)
        /// and button 16 passes 0x80 (relay 8), matching the bit order the poll reads from register
        /// 10.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            SetRelayValue(1);
        }

        private void button10_Click(object sender, EventArgs e)
        {
            SetRelayValue(2);
        }

        private void button11_Click(object sender, EventArgs e)
        {
            SetRelayValue(4);
        }

        private void button12_Click(object sender, EventArgs e)
        {
            SetRelayValue(8);
        }

        private void button13_Click(object sender, EventArgs e)
        {
            SetRelayValue(0x10);
        }

        private void button14_Click(object sender, EventArgs e)
        {
            SetRelayValue(0x20);
        }

        private void button15_Click(object sender, EventArgs e)
        {
            SetRelayValue(0x40);
        }

        private void button16_Click(object sender, EventArgs e)
        {
            SetRelayValue(0x80);
        }

        /// <summary>
        /// Each of message1 to message8 reminds the user which sensor type must be connected. In
        /// "service" mode each one does nothing, so no dialog interrupts the sequence. This one
        /// names the current sensor.
        /// </summary>
        void message1()
        {
            if (FormMain.programuser == "service")
            {
            }
            else
            {
                const string message = "Check if current sensor connected!";
                const string caption = "CHECK!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
            }
        }

        /// <summary>
        /// Reminder for a resistance sensor; it is skipped in "service" mode.
        /// </summary>
        void message2()
        {
            if (FormMain.programuser == "service")
            {
            }
            else
            {
                const string message = "Check if resistance sensor connected!";
                const string caption = "CHECK!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
            }
        }

        /// <summary>
        /// Reminder for a voltage sensor; it is skipped in "service" mode.
        /// </summary>
        void message3()
        {
            if (FormMain.programuser == "service")
            {
            }
            else
            {
                const string message = "Check if voltage sensor connected!";
                const string caption = "CHECK!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
            }
        }

        /// <summary>
        /// Reminder for the Ni1000 sensor with a Tk of 5000 ppm/°C, the type vypocitejNi1000
        /// handles; it is skipped in "service" mode.
        /// </summary>
        void message4()
        {
            if (FormMain.programuser == "service")
            {
            }
            else
            {
                const string message = "Check if Ni1000 (Tk = 5000ppm/°C) sensor connected!";
                const string caption = "CHECK!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
            }
        }

        /// <summary>
        /// Reminder for the Ni1000 sensor with a Tk of 6180 ppm/°C; it is skipped in "service"
        /// mode.
        /// </summary>
        void message5()
        {
            if (FormMain.programuser == "service")
            {
            }
            else
            {
                const string message = "Check if Ni1000 (Tk = 6180ppm/°C) sensor connected!";
                const string caption = "CHECK!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
            }
        }

        /// <summary>
        /// Reminder for the Pt100 sensor; it is skipped in "service" mode.
        /// </summary>
        void message6()
        {
            if (FormMain.programuser == "service")
            {
            }
            else
            {
                const string message = "Check if Pt100 (Tk = 3850ppm/°C) sensor connected!";
                const string caption = "CHECK!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
            }
        }

        /// <summary>
        /// Reminder for the Pt500 sensor; it is skipped in "service" mode.
        /// </summary>
        void message7()
        {
            if (FormMain.programuser == "service")
            {
            }
            else
            {
                const string message = "Check if Pt500 (Tk = 3850ppm/°C) sensor connected!";
                const string caption = "CHECK!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
            }
        }

        /// <summary>
        /// Reminder for the Pt1000 sensor; it is skipped in "service" mode.
        /// </summary>
        void message8()
        {
            if (FormMain.programuser == "service")
            {
            }
            else
            {
                const string message = "Check if Pt1000 (Tk = 3850ppm/°C) sensor connected!";
                const string caption = "CHECK!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
            }
        }
    }
}
