/*
 * Handles the menu, keyboard and button events of the multi-I/O form and turns analog output
 * entries into scaled register values. The five analog output boxes all go through
 * SetAnalogOutput, which parses a 0–10 entry, scales it to 0–4095 and passes it to SetMaskValue
 * while holding a lock on the form. The allowwrite flag turns those writes off while the refresh
 * routines reload the controls. writealltoeeprom pauses ReadingTimer, takes the same lock and
 * writes a status word built from br and comboBox24 through mDriver. The size handlers switch
 * between fixed form layouts.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
    public partial class FormMultiIO : Form
    {
        #region Write all to eeprom
        /// <summary>
        /// Disables ReadingTimer so its tick cannot fire during the write. The finally block
        /// releases the lock and re-enables the timer even if a step throws. In that case the
        /// exception propagates and the completion message is not shown.
        /// </summary>
        private void writealltoeeprom()
        {
            ReadingTimer.Enabled = false;
            SetMaskValue(1L, 1, 2);
            // This is the same lock that SetAnalogOutput takes, so an analog output write cannot
            // interleave with this sequence.
            Monitor.Enter(this);
            try
            {
            CreateAndRegisterVariables(3);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            // The read is kept for its attributes, which are passed back on the write. The value
            // it returns is replaced on the next line.
            long status = mStatus.GetInt64(ValueSelection.ReadValue, out attributes, ValueTransformation.Raw);
            // br goes in the high byte and the comboBox24 number is added to it. For example, br =
            // 3 and "5" give 3*256+5 = 773. Non-numeric text throws a FormatException here.
            status = (br << 8) + Convert.ToInt32(comboBox24.Text);
            mStatus.SetInt64Value(ValueSelection.WriteValue, status, attributes, ValueTransformation.Raw);
            mDriver.WriteItem(mStatusItem);
            }
            finally
            {
                Monitor.Exit(this);
                ReadingTimer.Enabled = true;
            }
            MessageBox.Show("Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.", "Writing to EEPROM finished", MessageBoxButtons.OK);
            ReadingTimer.Enabled = true;
        }
        #endregion

        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            graph_demo.FormGraph formGraph = new graph_demo.FormGraph();
            formGraph.Show();
        }

        /// <summary>
        /// Setting the minimum and maximum to the same size as Size stops the user from resizing
        /// the form.
        /// </summary>
        private void initializationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.MinimumSize = new Size(800, 675);
            this.MaximumSize = new Size(800, 675);
            this.Size = new Size(800, 675);
        }

        /// <summary>
        /// Locks the form at 800x500 by giving Size, MinimumSize and MaximumSize the same value.
        /// </summary>
        private void closeInitializationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Size = new Size(800, 500);
            this.MinimumSize = new Size(800, 500);
            this.MaximumSize = new Size(800, 500);
        }

        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Identical to the open-setting handler except that the last FormRegisterList argument
            // is false here.
            FormRegisterList formRegisterList = new FormRegisterList(frmTransfer, LbModul.Text, adresamoduluIO, channel, false);
            formRegisterList.Show();
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList formRegisterList = new FormRegisterList(frmTransfer, LbModul.Text, adresamoduluIO, channel, true);
            formRegisterList.Show();
        }

        /// <summary>
        /// Collapses to 465x520, hides the initialization group and swaps which size button is
        /// visible.
        /// </summary>
        private void PbMinSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(465, 520);
            PbMaxSize.Visible = true;
            PbMinSize.Visible = false;
            GbInitialization.Visible = false;
        }

        /// <summary>
        /// The user checks run after the default 790x520. "service" grows the form to 790x685 and
        /// shows the initialization group, "extra" widens it to 960x520, and any other user keeps
        /// the default.
        /// </summary>
        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(790, 520);
            PbMaxSize.Visible = false;
            PbMinSize.Visible = true;
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(790, 685);
                GbInitialization.Visible = true;
            }
            if (FormMain.programuser == "extra")
            {
                ChangeFormSize(960, 520);
            }
        }

        /// <summary>
        /// allowwrite is false while the read routines run, so any SetAnalogOutput call they
        /// trigger does nothing. No try/finally surrounds them, so if one throws, allowwrite stays
        /// false.
        /// </summary>
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            allowwrite = false;
            readAO();
            readrozsahy();
            readextra();
            readrelaystartofflineaction();
            readlatchdisabled();
            allowwrite = true;
        }

        /// <summary>
        /// F5 runs the refresh sequence with readusermode added in front. F8 writes to EEPROM. F1
        /// opens help topic "400" from the .chm file in the startup folder.
        /// </summary>
        private void FormMultiIO_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                allowwrite = false;
                readusermode();
                readAO();
                readrozsahy();
                readextra();
                readrelaystartofflineaction();
                readlatchdisabled();
                allowwrite = true;
            }
            if (e.KeyCode == Keys.F8)
            {
                writealltoeeprom();
            }
            if (e.KeyCode == Keys.F1)
            {
                Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm", HelpNavigator.TopicId, "400");
            }
        }

        /// <summary>
        /// Copies the selected range text into all eight AI range boxes.
        /// </summary>
        private void CbAI1_8ApplyToAll_SelectedIndexChanged(object sender, EventArgs e)
        {
            CbAI1Range.Text = CbAI1_8ApplyToAll.Text;
            CbAI2Range.Text = CbAI1_8ApplyToAll.Text;
            CbAI3Range.Text = CbAI1_8ApplyToAll.Text;
            CbAI4Range.Text = CbAI1_8ApplyToAll.Text;
            CbAI5Range.Text = CbAI1_8ApplyToAll.Text;
            CbAI6Range.Text = CbAI1_8ApplyToAll.Text;
            CbAI7Range.Text = CbAI1_8ApplyToAll.Text;
            CbAI8Range.Text = CbAI1_8ApplyToAll.Text;
        }

        /// <summary>
        /// Shared by every AO handler, with adresa 10–14 for AO1–AO5. Commas become dots before an
        /// invariant parse, so "2,50" and "2.50" both give 2.5. Values in 0–10 inclusive are scaled
        /// to 0–4095, and lastvalue becomes the accepted text. Out-of-range, empty or unparsable
        /// text shows a message and restores lastvalue.
        /// </summary>
        private void SetAnalogOutput(ComboBox combobox, int adresa)
        {
            if (allowwrite)
            {
                try
                {
                    double value = Convert.ToDouble(combobox.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                    if (value >= 0d && value <= 10d)
                    {
                        Monitor.Enter(this);
                        // Convert.ToInt64 rounds to the nearest even integer on ties. For example,
                        // 2.5 gives 1023.75, which becomes 1024; 10 gives 4095; 0 gives 0.
                        uShortValue = (ushort)Convert.ToInt64(Convert.ToDouble(value / 10d) * 4095d);
                        SetMaskValue(65535L, uShortValue, adresa);
                        lastvalue = combobox.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (0-10)", "Only number (0-10)", MessageBoxButtons.OK);
                        combobox.Text = lastvalue;
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Only number (0-10)", "Only number (0-10)", MessageBoxButtons.OK);
                    combobox.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Saves the text when the box gains focus, so a rejected entry can be rolled back to it.
        /// </summary>
        private void CbValueAO1_Enter(object sender, EventArgs e)
        {
            lastvalue = CbValueAO1.Text;
        }

        private void CbValueAO2_Enter(object sender, EventArgs e)
        {
            lastvalue = CbValueAO2.Text;
        }

        private void CbValueAO3_Enter(object sender, EventArgs e)
        {
            lastvalue = CbValueAO3.Text;
        }

        private void CbValueAO4_Enter(object sender, EventArgs e)
        {
            lastvalue = CbValueAO4.Text;
        }

        private void CbValueAO5_Enter(object sender, EventArgs e)
        {
            lastvalue = CbValueAO5.Text;
        }

        /// <summary>
        /// Return commits the typed value. Leave commits it as well, so the same value can be sent
        /// twice.
        /// </summary>
        private void CbValueAO1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetAnalogOutput(CbValueAO1, 10);
            }
        }

        private void CbValueAO2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetAnalogOutput(CbValueAO2, 11);
            }
        }

        private void CbValueAO3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetAnalogOutput(CbValueAO3, 12);
            }
        }

        private void CbValueAO4_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetAnalogOutput(CbValueAO4, 13);
            }
        }

        private void CbValueAO5_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetAnalogOutput(CbValueAO5, 14);
            }
        }

        private void CbValueAO1_Leave(object sender, EventArgs e)
        {
            SetAnalogOutput(CbValueAO1, 10);
        }

        private void CbValueAO2_Leave(object sender, EventArgs e)
        {
            SetAnalogOutput(CbValueAO2, 11);
        }

        private void CbValueAO3_Leave(object sender, EventArgs e)
        {
            SetAnalogOutput(CbValueAO3, 12);
        }

        private void CbValueAO4_Leave(object sender, EventArgs e)
        {
            SetAnalogOutput(CbValueAO4, 13);
        }

        private void CbValueAO5_Leave(object sender, EventArgs e)
        {
            SetAnalogOutput(CbValueAO5, 14);
        }

        /// <summary>
        /// Picking a list item commits it at once.
        /// </summary>
        private void CbValueAO1_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetAnalogOutput(CbValueAO1, 10);
        }

        private void CbValueAO2_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetAnalogOutput(CbValueAO2, 11);
        }

        private void CbValueAO3_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetAnalogOutput(CbValueAO3, 12);
        }

        private void CbValueAO4_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetAnalogOutput(CbValueAO4, 13);
        }

        private void CbValueAO5_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetAnalogOutput(CbValueAO5, 14);
        }

        /// <summary>
        /// Writes the preset values 2, 4, 6, 8 and 10, which scale to 819, 1638, 2457, 3276 and
        /// 4095. The comma text is accepted because SetAnalogOutput replaces commas. Each handler
        /// is called explicitly after its Text is set.
        /// </summary>
        private void BtSetVarAO_Click(object sender, EventArgs e)
        {
            CbValueAO1.Text = "2,00";
            CbValueAO1_SelectedIndexChanged(sender, e);
            CbValueAO2.Text = "4,00";
            CbValueAO2_SelectedIndexChanged(sender, e);
            CbValueAO3.Text = "6,00";
            CbValueAO3_SelectedIndexChanged(sender, e);
            CbValueAO4.Text = "8,00";
            CbValueAO4_SelectedIndexChanged(sender, e);
            CbValueAO5.Text = "10,00";
            CbValueAO5_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Releases the designer components before the base form disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
