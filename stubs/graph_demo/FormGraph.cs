// Stands in for the outside window graph_demo.FormGraph (opened from the channel window and the
// module windows with new graph_demo.FormGraph() and Show(), no arguments). It lists every
// register that the channel windows poll into Caldelio.FormMain.Blocks (channel, station,
// register) and plots each checked register over time, one sample a second while the window is
// open; a read with the block's error flag set adds no point.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Caldelio;
using ESG.Graphs.Implementation.Base;
using ESG.WinControls.TimeGraph;

namespace graph_demo
{
    public class FormGraph : Form
    {
        private CheckedListBox LbRegisters;
        private TimeGraphControl graphControl;
        private Timer sampleTimer;
        private Stopwatch clock = Stopwatch.StartNew();
        private Dictionary<string, GraphLine> lines = new Dictionary<string, GraphLine>();

        public FormGraph()
        {
            InitializeComponent();
            Sample();
            sampleTimer.Start();
        }

        private void InitializeComponent()
        {
            this.LbRegisters = new System.Windows.Forms.CheckedListBox();
            this.graphControl = new ESG.WinControls.TimeGraph.TimeGraphControl();
            this.sampleTimer = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            // 
            // LbRegisters
            // 
            this.LbRegisters.CheckOnClick = true;
            this.LbRegisters.Dock = System.Windows.Forms.DockStyle.Left;
            this.LbRegisters.Name = "LbRegisters";
            this.LbRegisters.Size = new System.Drawing.Size(180, 461);
            this.LbRegisters.TabIndex = 0;
            this.LbRegisters.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.LbRegisters_ItemCheck);
            // 
            // graphControl
            // 
            this.graphControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphControl.Name = "graphControl";
            this.graphControl.ShowMouseInfoBox = true;
            this.graphControl.TabIndex = 1;
            // 
            // sampleTimer
            // 
            this.sampleTimer.Interval = 1000;
            this.sampleTimer.Tick += new System.EventHandler(this.sampleTimer_Tick);
            // 
            // FormGraph
            // 
            this.ClientSize = new System.Drawing.Size(784, 461);
            this.Controls.Add(this.graphControl);
            this.Controls.Add(this.LbRegisters);
            this.Name = "FormGraph";
            this.Text = "Graph";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormGraph_FormClosed);
            this.ResumeLayout(false);
        }

        private static string Key(int channel, long station, long register)
        {
            return "Channel " + channel + ", station " + station + ", register " + register;
        }

        /// <summary>
        /// Adds the registers of new blocks to the list and a point to the line of every checked
        /// register whose block was read without error.
        /// </summary>
        private void Sample()
        {
            if (FormMain.Blocks == null)
            {
                return;
            }
            long now = clock.ElapsedTicks * 1000000 / Stopwatch.Frequency;
            bool added = false;
            try
            {
                for (int channel = 0; channel < FormMain.Blocks.Length; channel++)
                {
                    if (FormMain.Blocks[channel] == null)
                    {
                        continue;
                    }
                    foreach (Int64[,] block in FormMain.Blocks[channel].ToArray())
                    {
                        int count = (int)Math.Min(block[0, 2], block.GetLength(1));
                        for (int i = 0; i < count; i++)
                        {
                            string key = Key(channel, block[0, 0], block[0, 1] + i);
                            if (!LbRegisters.Items.Contains(key))
                            {
                                LbRegisters.Items.Add(key);
                            }
                            GraphLine line;
                            if (lines.TryGetValue(key, out line) && block[0, 3] == 0)
                            {
                                line.DataBuffer.AddValue(new GraphValue(now, block[1, i]));
                                added = true;
                            }
                        }
                    }
                }
            }
            catch (InvalidOperationException)
            {
                // The block list changed while it was read; the next tick reads it again.
            }
            catch (ArgumentException)
            {
            }
            if (added)
            {
                graphControl.GraphImplementation.RecountAxes();
                graphControl.GraphImplementation.ShowAllData();
            }
        }

        private void LbRegisters_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            string key = (string)LbRegisters.Items[e.Index];
            if (e.NewValue == CheckState.Checked)
            {
                GraphLine line = graphControl.GraphImplementation.LinesBuffer.AddLine();
                line.Name = key;
                line.ShowMeasuredValues = false;
                lines[key] = line;
            }
            else
            {
                graphControl.GraphImplementation.LinesBuffer.Lines.Remove(lines[key]);
                lines.Remove(key);
            }
            graphControl.GraphImplementation.Redraw();
        }

        private void sampleTimer_Tick(object sender, EventArgs e)
        {
            Sample();
        }

        private void FormGraph_FormClosed(object sender, FormClosedEventArgs e)
        {
            sampleTimer.Stop();
            sampleTimer.Dispose();
        }
    }
}
