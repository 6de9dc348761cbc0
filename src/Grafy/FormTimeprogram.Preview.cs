/*
 * Part of the week-program editor form: it redraws the seven day graphs from the edited program
 * and lets the user pick one day to edit by clicking its graph. Showpreview first rebuilds the
 * program with CreateProgram, then orders it with sortprogram, then picks a drawing routine by the
 * string in programtype. Each day-click handler resets the six state boxes, stores that day's
 * value in the shared field adresaprogramu, checks only that day's box, highlights its graph and
 * then calls readtobox. Because readtobox runs last, it sees adresaprogramu and the checkboxes
 * already set for the new day.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ESG.WinControls.TimeGraph;
using ESG.Graphs.Implementation.Base;

namespace Grafy
{
    public partial class FormTimeprogram : Form
    {
        /// <summary>
        /// Builds the program, sorts it and redraws all seven graphs. Any exception from any step,
        /// including building or sorting, is caught below and shown as a time-format error, so
        /// nothing propagates to the caller.
        /// </summary>
        private void Showpreview()
        {
            try
            {
                // Must run before sorting and drawing, since both work on the program this call
                // produces.
                CreateProgram();
                // Sorting happens before any drawing, so each drawing routine gets the program
                // already in order.
                sortprogram();
                // programtype is matched by exact, case-sensitive string equality against four
                // names. A value matching none of them skips drawing entirely, so the graphs keep
                // whatever lines they already had.
                if (programtype == "Presence")
                {
                    namalujdografu();
                    // Draw, clear, draw: whatever the first namalujdografu call put into the seven
                    // LinesBuffers is removed here. The graphs end up showing only the lines from
                    // the second call.
                    timeGraphControlMonday.GraphImplementation.LinesBuffer.ClearAllLines();
                    timeGraphControlTuesday.GraphImplementation.LinesBuffer.ClearAllLines();
                    timeGraphControlWednesday.GraphImplementation.LinesBuffer.ClearAllLines();
                    timeGraphControlThursday.GraphImplementation.LinesBuffer.ClearAllLines();
                    timeGraphControlFriday.GraphImplementation.LinesBuffer.ClearAllLines();
                    timeGraphControlSaturday.GraphImplementation.LinesBuffer.ClearAllLines();
                    timeGraphControlSunday.GraphImplementation.LinesBuffer.ClearAllLines();
                    namalujdografu();
                }
                // Uses the same drawing routine and the same draw, clear, draw sequence as the
                // Presence branch.
                if (programtype == "DayNight")
                {
                    namalujdografu();
                    timeGraphControlMonday.GraphImplementation.LinesBuffer.ClearAllLines();
                    timeGraphControlTuesday.GraphImplementation.LinesBuffer.ClearAllLines();
                    timeGraphControlWednesday.GraphImplementation.LinesBuffer.ClearAllLines();
                    timeGraphControlThursday.GraphImplementation.LinesBuffer.ClearAllLines();
                    timeGraphControlFriday.GraphImplementation.LinesBuffer.ClearAllLines();
                    timeGraphControlSaturday.GraphImplementation.LinesBuffer.ClearAllLines();
                    timeGraphControlSunday.GraphImplementation.LinesBuffer.ClearAllLines();
                    namalujdografu();
                }
                // Analog programs use their own drawing routine, namalujdografuAnalog. The buffers
                // are still cleared between the two calls, as in the other branches.
                if (programtype == "Analog")
                {
                    namalujdografuAnalog();
                    timeGraphControlMonday.GraphImplementation.LinesBuffer.ClearAllLines();
                    timeGraphControlTuesday.GraphImplementation.LinesBuffer.ClearAllLines();
                    timeGraphControlWednesday.GraphImplementation.LinesBuffer.ClearAllLines();
                    timeGraphControlThursday.GraphImplementation.LinesBuffer.ClearAllLines();
                    timeGraphControlFriday.GraphImplementation.LinesBuffer.ClearAllLines();
                    timeGraphControlSaturday.GraphImplementation.LinesBuffer.ClearAllLines();
                    timeGraphControlSunday.GraphImplementation.LinesBuffer.ClearAllLines();
                    namalujdografuAnalog();
                }
                // Heating/cooling programs use namalujdografuHeatingCooling with the same draw,
                // clear, draw order. Changing the drawing routine for one type means changing both
                // calls in that branch.
                if (programtype == "HeatCool")
                {
                    namalujdografuHeatingCooling();
                    timeGraphControlMonday.GraphImplementation.LinesBuffer.ClearAllLines();
                    timeGraphControlTuesday.GraphImplementation.LinesBuffer.ClearAllLines();
                    timeGraphControlWednesday.GraphImplementation.LinesBuffer.ClearAllLines();
                    timeGraphControlThursday.GraphImplementation.LinesBuffer.ClearAllLines();
                    timeGraphControlFriday.GraphImplementation.LinesBuffer.ClearAllLines();
                    timeGraphControlSaturday.GraphImplementation.LinesBuffer.ClearAllLines();
                    timeGraphControlSunday.GraphImplementation.LinesBuffer.ClearAllLines();
                    namalujdografuHeatingCooling();
                }
            }
            catch (Exception)
            {
                // The text always blames the time format, whatever exception was actually thrown.
                // The graphs may be left partly drawn, depending on which step failed.
                String hlaska = "Wrong time format!";
                String caption = "Wrong time format";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(hlaska, caption, buttons);
            }
            
        }

        #region Gui

        /// <summary>
        /// Preview button handler; all the preview work happens in Showpreview.
        /// </summary>
        private void button9_Click_1(object sender, EventArgs e)
        {
            Showpreview();
        }

        /// <summary>
        /// Selecting Sunday makes it the day being edited. The other six day handlers below follow
        /// the same steps and differ only in the day and its value.
        /// </summary>
        private void timeGraphControlSunday_Click(object sender, EventArgs e)
        {
            // The six state boxes are blanked first, so readtobox at the end starts from empty
            // boxes rather than the previous day's values.
            CbState1.Text = "";
            CbState2.Text = "";
            CbState3.Text = "";
            CbState4.Text = "";
            CbState5.Text = "";
            CbState6.Text = "";
            // Each day has a fixed value for adresaprogramu: Monday 54, Tuesday 66, Wednesday 78,
            // Thursday 90, Friday 102, Saturday 114, Sunday 126. Each value is 12 above the
            // previous day's.
            adresaprogramu = 126;
            ChbMonday.Checked = false;
            ChbTuesday.Checked = false;
            ChbWednesday.Checked = false;
            ChbThursday.Checked = false;
            ChbFriday.Checked = false;
            ChbSaturday.Checked = false;
            // Only the clicked day's checkbox ends up checked; all the others are cleared
            // explicitly.
            ChbSunday.Checked = true;
            timeGraphControlMonday.BackColor = SystemColors.Control;
            timeGraphControlTuesday.BackColor = SystemColors.Control;
            timeGraphControlWednesday.BackColor = SystemColors.Control;
            timeGraphControlThursday.BackColor = SystemColors.Control;
            timeGraphControlFriday.BackColor = SystemColors.Control;
            timeGraphControlSaturday.BackColor = SystemColors.Control;
            // White marks the selected graph. Every other graph is reset to SystemColors.Control,
            // so only one graph is highlighted at a time.
            timeGraphControlSunday.BackColor = Color.White;
            // Called last, after adresaprogramu and the checkboxes are set for this day, so it
            // reads that day's state.
            readtobox();
        }

        /// <summary>
        /// Monday selection; sets adresaprogramu to 54, the lowest of the seven day values.
        /// </summary>
        private void timeGraphControlMonday_Click(object sender, EventArgs e)
        {
            CbState1.Text = "";
            CbState2.Text = "";
            CbState3.Text = "";
            CbState4.Text = "";
            CbState5.Text = "";
            CbState6.Text = "";
            adresaprogramu = 54;
            ChbMonday.Checked = true;
            ChbTuesday.Checked = false;
            ChbWednesday.Checked = false;
            ChbThursday.Checked = false;
            ChbFriday.Checked = false;
            ChbSaturday.Checked = false;
            ChbSunday.Checked = false;
            timeGraphControlMonday.BackColor = Color.White;
            timeGraphControlTuesday.BackColor = SystemColors.Control;
            timeGraphControlWednesday.BackColor = SystemColors.Control;
            timeGraphControlThursday.BackColor = SystemColors.Control;
            timeGraphControlFriday.BackColor = SystemColors.Control;
            timeGraphControlSaturday.BackColor = SystemColors.Control;
            timeGraphControlSunday.BackColor = SystemColors.Control;
            readtobox();
        }

        /// <summary>
        /// Tuesday selection; adresaprogramu 66, which is Monday's 54 plus 12.
        /// </summary>
        private void timeGraphControlTuesday_Click(object sender, EventArgs e)
        {
            CbState1.Text = "";
            CbState2.Text = "";
            CbState3.Text = "";
            CbState4.Text = "";
            CbState5.Text = "";
            CbState6.Text = "";
            adresaprogramu = 66;
            ChbMonday.Checked = false;
            ChbTuesday.Checked = true;
            ChbWednesday.Checked = false;
            ChbThursday.Checked = false;
            ChbFriday.Checked = false;
            ChbSaturday.Checked = false;
            ChbSunday.Checked = false;
            timeGraphControlMonday.BackColor = SystemColors.Control;
            timeGraphControlTuesday.BackColor = Color.White;
            timeGraphControlWednesday.BackColor = SystemColors.Control;
            timeGraphControlThursday.BackColor = SystemColors.Control;
            timeGraphControlFriday.BackColor = SystemColors.Control;
            timeGraphControlSaturday.BackColor = SystemColors.Control;
            timeGraphControlSunday.BackColor = SystemColors.Control;
            readtobox();
        }

        /// <summary>
        /// Wednesday selection; adresaprogramu 78.
        /// </summary>
        private void timeGraphControlWednesday_Click(object sender, EventArgs e)
        {
            CbState1.Text = "";
            CbState2.Text = "";
            CbState3.Text = "";
            CbState4.Text = "";
            CbState5.Text = "";
            CbState6.Text = "";
            adresaprogramu = 78;
            ChbMonday.Checked = false;
            ChbTuesday.Checked = false;
            ChbWednesday.Checked = true;
            ChbThursday.Checked = false;
            ChbFriday.Checked = false;
            ChbSaturday.Checked = false;
            ChbSunday.Checked = false;
            timeGraphControlMonday.BackColor = SystemColors.Control;
            timeGraphControlTuesday.BackColor = SystemColors.Control;
            timeGraphControlWednesday.BackColor = Color.White;
            timeGraphControlThursday.BackColor = SystemColors.Control;
            timeGraphControlFriday.BackColor = SystemColors.Control;
            timeGraphControlSaturday.BackColor = SystemColors.Control;
            timeGraphControlSunday.BackColor = SystemColors.Control;
            readtobox();
        }

        /// <summary>
        /// Thursday selection; adresaprogramu 90.
        /// </summary>
        private void timeGraphControlThursday_Click(object sender, EventArgs e)
        {
            CbState1.Text = "";
            CbState2.Text = "";
            CbState3.Text = "";
            CbState4.Text = "";
            CbState5.Text = "";
            CbState6.Text = "";
            adresaprogramu = 90;
            ChbMonday.Checked = false;
            ChbTuesday.Checked = false;
            ChbWednesday.Checked = false;
            ChbThursday.Checked = true;
            ChbFriday.Checked = false;
            ChbSaturday.Checked = false;
            ChbSunday.Checked = false;
            timeGraphControlMonday.BackColor = SystemColors.Control;
            timeGraphControlTuesday.BackColor = SystemColors.Control;
            timeGraphControlWednesday.BackColor = SystemColors.Control;
            timeGraphControlThursday.BackColor = Color.White;
            timeGraphControlFriday.BackColor = SystemColors.Control;
            timeGraphControlSaturday.BackColor = SystemColors.Control;
            timeGraphControlSunday.BackColor = SystemColors.Control;
            readtobox();
        }

        /// <summary>
        /// Friday selection; adresaprogramu 102.
        /// </summary>
        private void timeGraphControlFriday_Click(object sender, EventArgs e)
        {
            CbState1.Text = "";
            CbState2.Text = "";
            CbState3.Text = "";
            CbState4.Text = "";
            CbState5.Text = "";
            CbState6.Text = "";
            adresaprogramu = 102;
            ChbMonday.Checked = false;
            ChbTuesday.Checked = false;
            ChbWednesday.Checked = false;
            ChbThursday.Checked = false;
            ChbFriday.Checked = true;
            ChbSaturday.Checked = false;
            ChbSunday.Checked = false;
            timeGraphControlMonday.BackColor = SystemColors.Control;
            timeGraphControlTuesday.BackColor = SystemColors.Control;
            timeGraphControlWednesday.BackColor = SystemColors.Control;
            timeGraphControlThursday.BackColor = SystemColors.Control;
            timeGraphControlFriday.BackColor = Color.White;
            timeGraphControlSaturday.BackColor = SystemColors.Control;
            timeGraphControlSunday.BackColor = SystemColors.Control;
            readtobox();
        }

        /// <summary>
        /// Saturday selection; adresaprogramu 114, which is 12 below Sunday's 126.
        /// </summary>
        private void timeGraphControlSaturday_Click(object sender, EventArgs e)
        {
            CbState1.Text = "";
            CbState2.Text = "";
            CbState3.Text = "";
            CbState4.Text = "";
            CbState5.Text = "";
            CbState6.Text = "";
            adresaprogramu = 114;
            ChbMonday.Checked = false;
            ChbTuesday.Checked = false;
            ChbWednesday.Checked = false;
            ChbThursday.Checked = false;
            ChbFriday.Checked = false;
            ChbSaturday.Checked = true;
            ChbSunday.Checked = false;
            timeGraphControlMonday.BackColor = SystemColors.Control;
            timeGraphControlTuesday.BackColor = SystemColors.Control;
            timeGraphControlWednesday.BackColor = SystemColors.Control;
            timeGraphControlThursday.BackColor = SystemColors.Control;
            timeGraphControlFriday.BackColor = SystemColors.Control;
            timeGraphControlSaturday.BackColor = Color.White;
            timeGraphControlSunday.BackColor = SystemColors.Control;
            readtobox();
        }

        #endregion

        /// <summary>
        /// Follows the usual WinForms dispose pattern: the components container is disposed only on
        /// an explicit Dispose (disposing true) and only if it was created.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs on every path, so the base Form releases its own resources whether or not
            // components existed.
            base.Dispose(disposing);
        }
    }
}
