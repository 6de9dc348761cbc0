/*
 * Runs a bench calibration check of the AI1-AI4 inputs against an external calibrator on a serial
 * port, and turns operator edits on the controller-settings page into register writes through
 * SetMaskValue. The calibration routine puts the calibrator under remote control with text
 * commands. For each selected range it steps the calibrator through zero, full-scale and mid-scale
 * outputs, with SetMaskValue writes in between. It then reads a status item through mDriver and
 * logs the deviation from an expected count. The event handlers share the allowwrite guard, the
 * value and lastvalue fields and SetMaskValue. Checkboxes and radio buttons write single bits or
 * small bit fields, while text boxes parse, range-check and scale numbers, write a whole word, and
 * fall back to lastvalue on bad input.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Data;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using Microsoft.Win32;



namespace Caldelio
{
    public partial class FormFC020 : Form
    {
        /// <summary>
        /// Runs on the UI thread and blocks it with Thread.Sleep between steps, about 15 to 16
        /// seconds per selected range plus a few seconds at the start and end. Ranges run in the
        /// fixed order 1600 Ohm, 5000 Ohm, 20 mA, 10 V, and only those whose checkboxes are ticked.
        /// With none ticked, the calibrator is still opened, set to 0 V and released.
        /// </summary>
        private void kalibrujCalys10()
        {
            // Processes pending window messages so the form can repaint before the long blocking
            // sequence starts.
            Application.DoEvents();

            try
            {
                DialogResult result = DialogResult.OK;

                // Display  on the form with buttons OK.
                result = MessageBox.Show("Connect calibrator on clips AI1 - AGND", "Connect calibrator", MessageBoxButtons.OK);

                // Open throws if the port is already open or cannot be accessed; the catch below
                // then reports the error, and the Close after the try block still runs.
                CalibratorSerialPort.Open();

                Thread.Sleep(500);
                // Half a second after opening, REM puts the calibrator into remote mode. Every
                // command here ends with a newline as its terminator, and LOC near the end hands
                // control back.
                CalibratorSerialPort.Write("REM" + "\n");

                TbInitialization.AppendText("Calibrator connected\r\n");
                TbInitialization.AppendText("Calibrating...\r\n");

                // Pripojeny kalibrator v REM modu
                if (Chb1600Ohm.Checked)
                {
                    //Nastav rozsah na kalibratore 0-1600ohm
                    FormMMIOChangeinputs odpor = new FormMMIOChangeinputs();
                    // picture and message are static fields on the dialog class, so they must be
                    // set before ShowDialog, and each later dialog overwrites what the previous
                    // one set. The modal dialog holds the sequence until the operator closes it.
                    FormMMIOChangeinputs.picture = 1;
                    FormMMIOChangeinputs.message = "Set resistance range";
                    odpor.ShowDialog();
                    Refresh();

                    // The same digit is placed in every nibble under the full 0xFFFF mask, so all
                    // four inputs get one setting at once. These are the same per-input nibbles
                    // that the CbAI*Range handlers write with this third argument, where nibble
                    // value 3 corresponds to combo index 2.
                    SetMaskValue(0xffff, 0x3333, 52);
                    // The calibrator's OHM5000 output range serves both resistance checks.
                    CalibratorSerialPort.Write("RANGE_OUT OHM5000" + "\n");

                    // Zero output is held for two seconds before the first pair of writes with
                    // third argument 2.
                    CalibratorSerialPort.Write("OUT 0.0000e+0000" + "\n");
                    Thread.Sleep(2000);
                    // Each pair writes bit 7 under mask 128 and then a code in bits 4-7 under mask
                    // 240: 0x20 after the zero point and 0x40 after the full-scale point. The
                    // four-second wait after each pair passes before the calibrator output changes
                    // again.
                    SetMaskValue(128, 128, 2);
                    SetMaskValue(240, 0x20, 2);
                    Thread.Sleep(4000);
                    // +1.6000e+0003 is 1600 Ohm, the top of this range.
                    CalibratorSerialPort.Write("OUT +1.6000e+0003" + "\n");
                    Thread.Sleep(2000);
                    SetMaskValue(128, 128, 2);
                    SetMaskValue(240, 0x40, 2);
                    Thread.Sleep(4000);
                    // Mid-scale check point: 800 Ohm, half the range, for which the expected
                    // reading is 8000 counts.
                    CalibratorSerialPort.Write("OUT +8.0000e+0002" + "\n");
                    Thread.Sleep(3000);

                    // These three calls run in this order each time, so mStatus holds a fresh
                    // sample before GetInt64 reads it. The result lands in the shared value field,
                    // reduced to a 16-bit signed number by the short cast.
                    CreateAndRegisterVariables(145);
                    mDriver.UpdateItem(mStatusItem);
                    value = (short)mStatus.GetInt64(0, out _, (ValueTransformation)2);

                    double diffe;
                    double differe;

                    // diffe is the absolute deviation in raw counts and drives the pass test.
                    // differe keeps the sign and is divided by 10 to give ohms: a reading of 8013
                    // gives diffe 13 and differe 1.3, and is marked OK.
                    diffe = Math.Abs(value - 8000);
                    differe = value - 8000;
                    differe = differe / 10;

                    string stringDifferodpor = String.Format("{0:F1}", differe);

                    // Readings are whole numbers, so deviations of 0 to 19 counts pass and 20 or
                    // more is BAD, in either direction.
                    if (diffe < 20)
                    {
                        TbInitialization.AppendText("AI1-AI4 (0-1600 Ohm)" + "\t" + "Dev. pieces: " + diffe.ToString() + "\t" + "Devi. range: " + stringDifferodpor + " Ohm" + "\t" + "|OK|" + "\r\n");
                    }
                    else
                    {
                        TbInitialization.AppendText("AI1-AI4 (0-1600 Ohm)" + "\t" + "Dev. pieces: " + diffe.ToString() + "\t" + "Devi. range: " + stringDifferodpor + " Ohm" + "\t" + "|BAD|" + "\r\n");
                    }
                    if (!Chb5000Ohm.Checked) //Ak nebude kalibrovany aj odpor 5000 tak vrat kalibrator na povodny stav
                    {
                        CalibratorSerialPort.Write("RANGE_OUT V5" + "\n");
                        CalibratorSerialPort.Write("OUT 0.0000e+0000" + "\n");
                    }
                }

                if (Chb5000Ohm.Checked)
                {
                    // Skips the range dialog when the 1600 Ohm block has just run, because the
                    // operator already set the resistance range there and the calibrator was left
                    // on OHM5000.
                    if (!Chb1600Ohm.Checked)
                    {
                        //Nastav rozsah na kalibratore 0-5000ohm
                        FormMMIOChangeinputs odpor = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 1;
                        FormMMIOChangeinputs.message = "Set resistance range";
                        odpor.ShowDialog();
                        Refresh();
                    }

                    // 0x5555 in every nibble replaces the 0x3333 that the 1600 Ohm block may have
                    // written to the same field.
                    SetMaskValue(0xffff, 0x5555, 52);
                    CalibratorSerialPort.Write("RANGE_OUT OHM5000" + "\n");

                    CalibratorSerialPort.Write("OUT 0.0000e+0000" + "\n");
                    Thread.Sleep(2000);
                    SetMaskValue(128, 128, 2);         //+3V3 na jack zobrazuje aktualny rozsah AI1-AI4: 40500negativeV / 40501positiveV
                    SetMaskValue(240, 0x20, 2);       //+GND na jack vypina automaticke meranie rozsahu AI1-AI4: 40500: 0= nema, 1=ma pouzit
                    Thread.Sleep(4000);
                    // Full scale here is 5000 Ohm, held for three seconds rather than the two used
                    // in the 1600 Ohm block.
                    CalibratorSerialPort.Write("OUT +5.0000e+0003" + "\n");
                    Thread.Sleep(3000);
                    SetMaskValue(128, 128, 2);
                    SetMaskValue(240, 0x40, 2);
                    Thread.Sleep(4000);
                    // Mid-scale of 2500 Ohm should read 25000 counts, which still fits the short
                    // cast below (maximum 32767).
                    CalibratorSerialPort.Write("OUT +2.5000e+0003" + "\n");
                    Thread.Sleep(3000);

                    CreateAndRegisterVariables(145);
                    mDriver.UpdateItem(mStatusItem);
                    value = (short)mStatus.GetInt64(0, out _, (ValueTransformation)2);

                    double diffe;
                    double differe;

                    // Same scaling as the 1600 Ohm check, one count per 0.1 Ohm: a reading of
                    // 24985 gives diffe 15 (OK) and differe -1.5.
                    diffe = Math.Abs(value - 25000);
                    differe = value - 25000;
                    differe = differe / 10;

                    string stringDifferodpor = String.Format("{0:F1}", differe);

                    if (diffe < 20)
                    {
                        TbInitialization.AppendText("AI1-AI4 (0-5000 Ohm)" + "\t" + "Dev. pieces: " + diffe.ToString() + "\t" + "Devi. range: " + stringDifferodpor + " Ohm" + "\t" + "|OK|" + "\r\n");
                    }
                    else
                    {
                        TbInitialization.AppendText("AI1-AI4 (0-5000 Ohm)" + "\t" + "Dev. pieces: " + diffe.ToString() + "\t" + "Devi. range: " + stringDifferodpor + " Ohm" + "\t" + "|BAD|" + "\r\n");
                    }

                    // Puts the calibrator back on the V5 range at 0 so the next block starts from
                    // a known output.
                    CalibratorSerialPort.Write("RANGE_OUT V5" + "\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000" + "\n");
                }

                if (Chb20mA.Checked)
                {
                    //Nastav rozsah na kalibratore 0-20mA
                    FormMMIOChangeinputs prud = new FormMMIOChangeinputs();
                    FormMMIOChangeinputs.picture = 0;
                    FormMMIOChangeinputs.message = "Set current range";
                    prud.ShowDialog();
                    Refresh();

                    // 0x4444 selects the current setting on all four inputs. The calibrator stays
                    // on its V5 range, and the outputs below are 0, 2.5 and 1.25 on that range.
                    SetMaskValue(0xffff, 0x4444, 52);
                    CalibratorSerialPort.Write("RANGE_OUT V5" + "\n");

                    CalibratorSerialPort.Write("OUT 0.0000e+0000" + "\n");
                    Thread.Sleep(2000);
                    SetMaskValue(128, 128, 2);         //+3V3 na jack zobrazuje aktualny rozsah AI1-AI4: 40500negativeV / 40501positiveV
                    SetMaskValue(240, 0x20, 2);       //+GND na jack vypina automaticke meranie rozsahu AI1-AI4: 40500: 0= nema, 1=ma pouzit
                    Thread.Sleep(4000);
                    CalibratorSerialPort.Write("OUT +2.5000e+0000" + "\n");
                    Thread.Sleep(3000);
                    SetMaskValue(128, 128, 2);
                    SetMaskValue(240, 0x40, 2);
                    Thread.Sleep(4000);
                    CalibratorSerialPort.Write("OUT +1.2500e+0000" + "\n");
                    Thread.Sleep(3000);

                    CreateAndRegisterVariables(145);
                    mDriver.UpdateItem(mStatusItem);
                    value = (short)mStatus.GetInt64(0, out _, (ValueTransformation)2);

                    double diffier;
                    double differi;

                    // Expected reading is 10000 counts. The signed deviation is divided by 1000
                    // and shown with three decimals in mA, so a reading of 10007 logs 0.007 mA and
                    // passes.
                    diffier = Math.Abs(value - 10000);
                    differi = value - 10000;
                    differi = differi / 1000;

                    string stringDiffer = String.Format("{0:F3}", differi);

                    if (diffier < 20)
                    {
                        TbInitialization.AppendText("AI1-AI4 (0-20 mA)   \t\t" + "Dev. pieces: " + diffier.ToString() + "\t" + "Devi. range: " + stringDiffer + " mA" + "\t" + "|OK|" + "\r\n");
                    }
                    else
                    {
                        TbInitialization.AppendText("AI1-AI4 (0-20 mA)   \t\t" + "Dev. pieces: " + diffier.ToString() + "\t" + "Devi. range: " + stringDiffer + " mA" + "\t" + "|BAD|" + "\r\n");
                    }

                    CalibratorSerialPort.Write("RANGE_OUT V5" + "\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000" + "\n");
                }

                // Same zero, full-scale, mid-scale pattern as the blocks above, with 0x2222
                // written to every input nibble.
                if (Chb10V.Checked)
                {
                    FormMMIOChangeinputs napat = new FormMMIOChangeinputs();
                    FormMMIOChangeinputs.picture = 2;
                    FormMMIOChangeinputs.message = "Set voltage range";
                    napat.ShowDialog();
                    Refresh();

                    // Nastavenie AI1 - AI4 na 0-10V rozsah
                    SetMaskValue(0xffff, 0x2222, 52);
                    // V50 is used for the 10 V check; its full-scale point is +10 V and the check
                    // point +5 V.
                    CalibratorSerialPort.Write("RANGE_OUT V50" + "\n");

                    // Prvy bod
                    CalibratorSerialPort.Write("OUT 0.0000e+0000" + "\n");
                    Thread.Sleep(2000);
                    // Kontrola zhody rozsahu
                    SetMaskValue(128, 128, 2);         //+3V3 na jack zobrazuje aktualny rozsah AI1-AI4: 40500negativeV / 40501positiveV
                    SetMaskValue(240, 0x20, 2);       //+GND na jack vypina automaticke meranie rozsahu AI1-AI4: 40500: 0= nema, 1=ma pouzit
                    Thread.Sleep(4000);
                    // Druhy bod
                    CalibratorSerialPort.Write("OUT +1.0000e+0001" + "\n");
                    Thread.Sleep(3000);
                    // Kontrola zhody rozsahu
                    SetMaskValue(128, 128, 2);
                    SetMaskValue(240, 0x40, 2);
                    Thread.Sleep(4000);
                    // Tretí bod
                    CalibratorSerialPort.Write("OUT +5.0000e+0000" + "\n");
                    Thread.Sleep(3000);

                    // Prečítaj hodnotu AI1 a vypočítaj diferenciu od optimálneho trasovania
                    CreateAndRegisterVariables(145);
                    mDriver.UpdateItem(mStatusItem);
                    value = (short)mStatus.GetInt64(0, out _, (ValueTransformation)2);

                    double diffe;
                    double differe;

                    // Expected reading is 5000 counts, and the /1000 scaling makes one count 1 mV.
                    // A reading of 4978 gives diffe 22 and differe -0.022 V, and is logged BAD.
                    diffe = Math.Abs(value - 5000);
                    differe = value - 5000;
                    differe = differe / 1000;

                    string stringDifferenaktualizuj = String.Format("{0:F3}", differe);

                    if (diffe < 20)
                    {
                        TbInitialization.AppendText("AI1-AI4 (0-10 V)   \t\t" + "Dev. pieces: " + diffe.ToString() + "\t" + "Devi. range: " + stringDifferenaktualizuj + " V" + "\t" + "|OK|" + "\r\n");
                    }
                    else
                    {
                        TbInitialization.AppendText("AI1-AI4 (0-10 V)   \t\t" + "Dev. pieces: " + diffe.ToString() + "\t" + "Devi. range: " + stringDifferenaktualizuj + " V" + "\t" + "|BAD|" + "\r\n");
                    }

                    CalibratorSerialPort.Write("RANGE_OUT V5" + "\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000" + "\n");
                }

                // Oznam usporiadatelovi, aby odpojil kalibrator
                result = MessageBox.Show("Disconnect calibrator!", "Disconnect calibrator", MessageBoxButtons.OK);

                Refresh();

                TbInitialization.AppendText("Calibrator disconnected!" + "\r\n");

                // Obnova citacej periody
                ReadingTimer.Enabled = true;

                // Before release, the calibrator output is driven to 0 V on V50 with one-second
                // pauses, so it is left at zero output when it returns to local mode.
                TbInitialization.AppendText("Protection calibrator ...set 0 V" + "\r\n");
                Thread.Sleep(1000);
                // Nastav napatie kalibratora na 0V
                CalibratorSerialPort.Write("RANGE_OUT V50" + "\n");
                CalibratorSerialPort.Write("OUT +0.0000e+0000" + "\n");
                Thread.Sleep(1000);

                // Naspat do lokalneho modu
                CalibratorSerialPort.Write("LOC" + "\n");

                // The port is closed here and again after the try block; the second Close is the
                // only one on the exception path.
                CalibratorSerialPort.Close();

                // Once the calibrator is released, the input fields get 0x1331 under the full
                // mask. By the CbAI*Range nibble layout, AI1 and AI4 get 1 and AI2 and AI3 get 3.
                SetMaskValue(0xffff, 0x1331, 52);

                // The reading timer is paused around the final register write and the end-range
                // dialog, and turned back on after the operator closes it.
                ReadingTimer.Enabled = false;

                SetMaskValue(1, 1, 2);    //Na výstupnom registri 40010 sa nastaví log1

                // Picture 15 and the end-range message go into the shared static fields before
                // this last modal dialog.
                FormMMIOChangeinputs voldinformacia = new FormMMIOChangeinputs();
                FormMMIOChangeinputs.picture = 15;
                FormMMIOChangeinputs.message = "Set end range";
                voldinformacia.ShowDialog();
                Refresh();

                ReadingTimer.Enabled = true;

            }
            catch (Exception expc)
            {

                // Any failure, whether from the serial port, the driver or a dialog, ends the
                // sequence at that step. The remaining ranges and the closing commands are
                // skipped, the message is logged and shown, and the reading timer is turned back
                // on.
                TbInitialization.AppendText(expc.Message + "\r\n");
                DialogResult result;
                result = MessageBox.Show(expc.Message, "Exception!", MessageBoxButtons.OK);
                ReadingTimer.Enabled = true; //Obnov casovac pri chybe hlaky
            }

            // Runs on both the normal and the exception path; on the normal path the port was
            // already closed above.
            CalibratorSerialPort.Close();
        }

        /// <summary>
        /// Manual output toggles follow one pattern. With allowwrite set, the handler passes one
        /// bit as the mask (0x8 here, 0x10 and 32 below), with the bit or 0 as the value and 9 as
        /// the third argument. With allowwrite clear, the change writes nothing.
        /// </summary>
        private void ChbOutputsManualDO4_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (ChbOutputsManualDO4.Checked)
                {
                    SetMaskValue(0x8, 0x8, 9);
                }
                else
                {
                    SetMaskValue(0x8, 0x0, 9);
                }
            }
        }

        private void ChbOutputsManualDO5_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (ChbOutputsManualDO5.Checked)
                {
                    SetMaskValue(0x10, 0x10, 9);
                }
                else
                {
                    SetMaskValue(0x10, 0x0, 9);
                }
            }
        }

        private void ChbOutputsManualSWCO_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (ChbOutputsManualSWCO.Checked)
                {
                    SetMaskValue(32, 32, 9);
                }
                else
                {
                    SetMaskValue(32, 0, 9);
                }
            }
        }

        /// <summary>
        /// Presence-mode buttons write only when their button becomes checked, since the button
        /// being unchecked also raises CheckedChanged. Each writes under mask 0xF0FF a value with
        /// bit 15 set plus one mode bit: 32769 is 0x8001, 32770 is 0x8002, 32772 is 0x8004, 32776
        /// is 0x8008 and 32784 is 0x8010.
        /// </summary>
        private void RbPresenceModeComfortDay_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (RbPresenceModeComfortDay.Checked)
                {
                    SetMaskValue(0xF0FF, 32769, 22);
                }
            }
        }

        private void RbPresenceModeDepressNight_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (RbPresenceModeDepressNight.Checked)
                {
                    SetMaskValue(0xF0FF, 32770, 22);
                }
            }
        }

        private void RbPresenceModeEconomyDepression_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (RbPresenceModeEconomyDepression.Checked)
                {
                    SetMaskValue(0xF0FF, 32772, 22);
                }
            }
        }


        private void RbPresenceModeAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (RbPresenceModeAuto.Checked)
                {
                    SetMaskValue(0xF0FF, 32776, 22);
                }
            }
        }

        private void RbPresenceModeParty_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (RbPresenceModeParty.Checked)
                {
                    SetMaskValue(0xF0FF, 32784, 22);
                }
            }
        }




        /// <summary>
        /// Each AI range combo writes SelectedIndex + 1 into its own nibble of the field that
        /// calibration sets all at once: AI1 in bits 0-3, with AI2, AI3 and AI4 shifted by 4, 8 and
        /// 12. Index 2 in CbAI2Range writes 3 &lt;&lt; 4 = 0x30 under mask 0x00F0. With no
        /// selection the index is -1, so 0 is written.
        /// </summary>
        private void CbAI1Range_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0x000F, CbAI1Range.SelectedIndex + 1, 52);
            }
        }

        private void CbAI2Range_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0x00F0, ((CbAI2Range.SelectedIndex + 1) << 4), 52);
            }
        }

        private void CbAI3Range_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0x0F00, ((CbAI3Range.SelectedIndex + 1) << 8), 52);
            }
        }

        private void CbAI4Range_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xF000, ((CbAI4Range.SelectedIndex + 1) << 12), 52);
            }
        }

        /// <summary>
        /// Expands to the wide layout and swaps which of the two size buttons is visible. The
        /// service user then gets a taller size and the initialization group box as well.
        /// </summary>
        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(720, 510);

            PbMaxSize.Visible = false;
            PbMinSize.Visible = true;

            if (FormMain.programuser == "service")
            {
                ChangeFormSize(720, 630);
                GbInitialization.Visible = true;
            }
        }

        /// <summary>
        /// Returns to the narrow layout and hides the initialization group for every user.
        /// </summary>
        private void PbMinSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(310, 510);

            PbMinSize.Visible = false;
            PbMaxSize.Visible = true;

            GbInitialization.Visible = false;
        }

        /// <summary>
        /// The hotel option is inverted: checked clears bit 0 of the word at third argument 25, and
        /// unchecked sets it. The next handlers set bits 1, 2, 3, 6 and 7 of that word when
        /// checked. Because they write in both states, unchecking one button of a pair also writes
        /// its bit.
        /// </summary>
        private void Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_PresenceMode_Hotel.Checked)
                {
                    SetMaskValue(0x0001, 0, 25);
                }
                else
                {
                    SetMaskValue(0x0001, 1, 25);
                }
            }
        }

        private void Rb_ControllerSettings_TemperatureCorrection_Absolute_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_TemperatureCorrection_Absolute.Checked)
                {
                    SetMaskValue(0x0002, 2, 25);
                }
                else
                {
                    SetMaskValue(0x0002, 0, 25);
                }
            }
        }

        private void Rb_ControllerSettings_StopFanWhenHeating_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked)
                {
                    SetMaskValue(0x0004, 4, 25);
                }
                else
                {
                    SetMaskValue(0x0004, 0, 25);
                }
            }
        }

        private void Rb_ControllerSettings_StopFanWhenCooling_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked)
                {
                    SetMaskValue(0x0008, 8, 25);
                }
                else
                {
                    SetMaskValue(0x0008, 0, 25);
                }
            }
        }

        /// <summary>
        /// The three fan-stage buttons share bits 4 and 5 of the same word: one stage gives bit4=0
        /// and bit5=1, two stages bit4=1 and bit5=0, three stages both 0. Each handler writes the
        /// two bits in separate calls, only when its button becomes checked.
        /// </summary>
        private void Rb_ControllerSettings_NumberOfFanStage_1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_NumberOfFanStage_1.Checked)
                {
                    SetMaskValue(0x0010, 0, 25);
                    SetMaskValue(0x0020, 0x20, 25);
                }
            }
        }

        private void Rb_ControllerSettings_NumberOfFanStage_2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_NumberOfFanStage_2.Checked)
                {
                    SetMaskValue(0x0010, 16, 25);
                    SetMaskValue(0x0020, 0, 25);
                }
            }
        }

        private void Rb_ControllerSettings_NumberOfFanStage_3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_NumberOfFanStage_3.Checked)
                {
                    SetMaskValue(0x0010, 0, 25);
                    SetMaskValue(0x0020, 0, 25);
                }
            }
        }

        private void Rb_ControllerSettings_ValveExcercise_On_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ValveExcercise_On.Checked)
                {
                    SetMaskValue(0x0040, 64, 25);
                }
                else
                {
                    SetMaskValue(0x0040, 0, 25);
                }
            }
        }

        private void Rb_ControllerSettings_ValvePolarity_NO_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ValvePolarity_NO.Checked)
                {
                    SetMaskValue(0x0080, 128, 25);
                }
                else
                {
                    SetMaskValue(0x0080, 0, 25);
                }
            }
        }

        /// <summary>
        /// The limitation source is a two-bit field under mask 48 (bits 4 and 5) of the word at
        /// third argument 28: 0 for limitation, 16 for AI1 and 32 for average.
        /// </summary>
        private void Rb_ControllerSettings_Limitation_Limitation_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_Limitation_Limitation.Checked)
                {
                    SetMaskValue(48, 0, 28);
                }
            }
        }

        private void Rb_ControllerSettings_Limitation_AI1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_Limitation_AI1.Checked)
                {
                    SetMaskValue(48, 16, 28);
                }
            }
        }

        private void Rb_ControllerSettings_Limitation_Average_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_Limitation_Average.Checked)
                {
                    SetMaskValue(48, 32, 28);
                }
            }
        }

        /// <summary>
        /// Bit 6 of that word follows the room-unit button directly, in both states.
        /// </summary>
        private void Rb_ControllerSettings_RoomUnit_UC010_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_RoomUnit_UC010.Checked)
                {
                    SetMaskValue(64, 64, 28);
                }
                else
                {
                    SetMaskValue(64, 0, 28);
                }
            }
        }

        /// <summary>
        /// lastvalue is one field shared by all settings text boxes. Entering a box records its
        /// text so that a rejected edit can be put back.
        /// </summary>
        private void Tb_ControllerSettings_Pband_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_Pband.Text;
        }

        private void Tb_ControllerSettings_Pband_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The non-short-circuit & evaluates both parses. Accepted values lie in 0 to
                    // 6553.5 inclusive, which after scaling by 10 is 0 to 65535, the full 16-bit
                    // word.
                    if (((Convert.ToDouble(Tb_ControllerSettings_Pband.Text) <= 6553.5) & (Convert.ToDouble(Tb_ControllerSettings_Pband.Text) >= 0)))
                    {
                        // The form's monitor is held while the shared value field is set and
                        // written, so these steps run as one unit against other code that locks
                        // this form.
                        Monitor.Enter(this);
                        // Scales by 10 and rounds to the nearest integer: 12.3 becomes 123, and
                        // 12.34 becomes 123 too, so only one decimal place survives.
                        value = Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_Pband.Text)) * 10);
                        SetMaskValue(0xFFFF, value, 26);
                        lastvalue = Tb_ControllerSettings_Pband.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        var result = MessageBox.Show("Only number (0 -> 6553,5)", "P band", MessageBoxButtons.OK);
                        Tb_ControllerSettings_Pband.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Reached when parsing fails; the text reverts to what it held on Enter or at the
                // last accepted write.
                var result = MessageBox.Show("Only number (0 -> 65535)", "P band", MessageBoxButtons.OK);
                Tb_ControllerSettings_Pband.Text = lastvalue;
            }

        }

        /// <summary>
        /// Leaving the box repeats the same check and write without needing Return, so pressing
        /// Return and then leaving writes the value twice.
        /// </summary>
        private void Tb_ControllerSettings_Pband_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(Tb_ControllerSettings_Pband.Text) <= 6553.5) & (Convert.ToDouble(Tb_ControllerSettings_Pband.Text) >= 0)))
                {
                    Monitor.Enter(this);
                    value = Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_Pband.Text)) * 10);
                    SetMaskValue(0xFFFF, value, 26);
                    lastvalue = Tb_ControllerSettings_Pband.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    var result = MessageBox.Show("Only number (0 -> 6553,5)", "P band", MessageBoxButtons.OK);
                    Tb_ControllerSettings_Pband.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                var result = MessageBox.Show("Only number (0 -> 65535)", "P band", MessageBoxButtons.OK);
                Tb_ControllerSettings_Pband.Text = lastvalue;
            }

        }

        private void Tb_ControllerSettings_Iconst_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_Iconst.Text;
        }

        private void Tb_ControllerSettings_Iconst_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts 0 to 65535 and writes the number unscaled to the word at third
                    // argument 27.
                    if (((Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535) & (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0)))
                    {
                        Monitor.Enter(this);
                        // Convert.ToInt64 rounds a fractional entry to the nearest integer, with
                        // ties to even: 10.6 becomes 11 and 10.5 becomes 10.
                        Int64 val = Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_Iconst.Text)));
                        SetMaskValue(0xFFFF, val, 27);
                        lastvalue = Tb_ControllerSettings_Iconst.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        var result = MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
                        Tb_ControllerSettings_Iconst.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                var result = MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same check and write as the Return path for this box, run when focus leaves it.
        /// </summary>
        private void Tb_ControllerSettings_Iconst_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535) & (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0)))
                {
                    Monitor.Enter(this);
                    Int64 val = Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_Iconst.Text)));
                    SetMaskValue(0xFFFF, val, 27);
                    lastvalue = Tb_ControllerSettings_Iconst.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    var result = MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
                    Tb_ControllerSettings_Iconst.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                var result = MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }

        }

        private void Tb_ControllerSettings_TempSensorCorr_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
        }

        private void Tb_ControllerSettings_TempSensorCorr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR accepts values above -200 and at most 199.99. For 50 it gives true ^
                    // false, so the value is accepted; -250 gives true ^ true and 250 gives false
                    // ^ false, so both are rejected.
                    if (((Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99) ^ (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200)))
                    {
                        Monitor.Enter(this);
                        // Scaled by 100 so two decimals survive: 1.25 is written as 125 and -0.5
                        // as -50, with the negative number passed as a long under the 0xFFFF mask.
                        value = Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text)) * 100);
                        SetMaskValue(0xFFFF, value, 36);
                        lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        var result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", MessageBoxButtons.OK);
                        Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                var result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", MessageBoxButtons.OK);
                Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same check and write as the Return path, run when focus leaves the box.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99) ^ (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200)))
                {
                    Monitor.Enter(this);
                    value = Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text)) * 100);
                    SetMaskValue(0xFFFF, value, 36);
                    lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    var result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", MessageBoxButtons.OK);
                    Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                var result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", MessageBoxButtons.OK);
                Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_OutTempSensorCorr_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_OutTempSensorCorr.Text;
        }

        private void Tb_ControllerSettings_OutTempSensorCorr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Uses the same -200 < x <= 199.99 check and x100 scaling as the temperature
                    // sensor correction above, but writes to the word at third argument 37 instead
                    // of 36.
                    if (((Convert.ToDouble(Tb_ControllerSettings_OutTempSensorCorr.Text) <= 199.99) ^ (Convert.ToDouble(Tb_ControllerSettings_OutTempSensorCorr.Text) <= -200)))
                    {
                        Monitor.Enter(this);
                        value = Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_OutTempSensorCorr.Text)) * 100);
                        SetMaskValue(0xFFFF, value, 37);
                        lastvalue = Tb_ControllerSettings_OutTempSensorCorr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        var result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Out temp sensor corr", MessageBoxButtons.OK);
                        Tb_ControllerSettings_OutTempSensorCorr.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                var result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Out temp sensor corr", MessageBoxButtons.OK);
                Tb_ControllerSettings_OutTempSensorCorr.Text = lastvalue;
            }
        }
    }
}
