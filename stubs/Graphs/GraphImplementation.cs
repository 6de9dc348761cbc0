// Stands in for the outside graph library ESG.Graphs.Implementation.Base (GraphImplementation,
// its LinesBuffer of GraphLine, each line's DataBuffer of GraphValue, the Legend), as used by
// Grafy.FormTimeprogram and graph_demo.FormGraph. Only the members that the code calls; the lines
// are drawn with GDI+ by TimeGraphControl.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ESG.Graphs.Implementation.Base
{
    /// <summary>
    /// One point of a line: X is the time in microseconds (86400000000 = one day), Y the value.
    /// </summary>
    public class GraphValue
    {
        public long X;
        public double Y;

        public GraphValue(long x, double y)
        {
            X = x;
            Y = y;
        }
    }

    /// <summary>
    /// The points of one line in the order they were added.
    /// </summary>
    public class GraphDataBuffer
    {
        private List<GraphValue> values = new List<GraphValue>();

        public void AddValue(GraphValue value)
        {
            values.Add(value);
        }

        public List<GraphValue> Values
        {
            get { return values; }
        }
    }

    public class GraphLine
    {
        public enum GraphLineDrawingStyle
        {
            Line,
            Step
        }

        private GraphDataBuffer dataBuffer = new GraphDataBuffer();

        public GraphLineDrawingStyle DrawingStyle = GraphLineDrawingStyle.Line;
        public bool ShowMeasuredValues = true;
        public string Name = "";
        public Color Color = Color.Black;

        public GraphDataBuffer DataBuffer
        {
            get { return dataBuffer; }
        }

        /// <summary>
        /// Value of the line at time x: the last point at or before x for a step line, the
        /// straight line between the two neighbouring points otherwise. NaN outside the data.
        /// </summary>
        public double ValueAt(long x)
        {
            List<GraphValue> v = dataBuffer.Values;
            for (int i = v.Count - 1; i >= 0; i--)
            {
                if (v[i].X <= x)
                {
                    if (DrawingStyle == GraphLineDrawingStyle.Step || i == v.Count - 1 || v[i + 1].X == v[i].X)
                    {
                        return v[i].Y;
                    }
                    return v[i].Y + (v[i + 1].Y - v[i].Y) * (x - v[i].X) / (v[i + 1].X - v[i].X);
                }
            }
            return double.NaN;
        }
    }

    public class GraphLinesBuffer
    {
        private static readonly Color[] colors = { Color.Blue, Color.Red, Color.Green, Color.DarkOrange, Color.Purple, Color.Brown, Color.Teal, Color.Magenta };
        private List<GraphLine> lines = new List<GraphLine>();

        public GraphLine AddLine()
        {
            GraphLine line = new GraphLine();
            line.Color = colors[lines.Count % colors.Length];
            lines.Add(line);
            return line;
        }

        public void ClearAllLines()
        {
            lines.Clear();
        }

        public List<GraphLine> Lines
        {
            get { return lines; }
        }
    }

    public class GraphLegend
    {
        public bool IsEnabled = true;
    }

    /// <summary>
    /// Holds the lines of one graph control, the shown ranges of both axes and draws them.
    /// </summary>
    public class GraphImplementation
    {
        private Control owner;
        private GraphLinesBuffer linesBuffer = new GraphLinesBuffer();
        private GraphLegend legend = new GraphLegend();
        private long xMin = 0;
        private long xMax = 86400000000;
        private double yMin = 0;
        private double yMax = 1;

        public GraphImplementation(Control owner)
        {
            this.owner = owner;
        }

        public GraphLinesBuffer LinesBuffer
        {
            get { return linesBuffer; }
        }

        public GraphLegend Legend
        {
            get { return legend; }
        }

        /// <summary>
        /// Sets the value axis to the lowest and highest value of all lines, with a small margin.
        /// </summary>
        public void RecountAxes()
        {
            bool any = false;
            double min = 0, max = 0;
            foreach (GraphLine line in linesBuffer.Lines)
            {
                foreach (GraphValue v in line.DataBuffer.Values)
                {
                    if (!any || v.Y < min) min = v.Y;
                    if (!any || v.Y > max) max = v.Y;
                    any = true;
                }
            }
            if (!any)
            {
                min = 0;
                max = 1;
            }
            if (max == min)
            {
                min -= 1;
                max += 1;
            }
            double margin = (max - min) * 0.05;
            yMin = min - margin;
            yMax = max + margin;
        }

        /// <summary>
        /// Sets the time axis to the first and last time of all lines.
        /// </summary>
        public void ShowAllData()
        {
            bool any = false;
            long min = 0, max = 0;
            foreach (GraphLine line in linesBuffer.Lines)
            {
                foreach (GraphValue v in line.DataBuffer.Values)
                {
                    if (!any || v.X < min) min = v.X;
                    if (!any || v.X > max) max = v.X;
                    any = true;
                }
            }
            if (any)
            {
                xMin = min;
                xMax = max > min ? max : min + 1000000;
            }
            Redraw();
        }

        public void Redraw()
        {
            if (owner != null)
            {
                owner.Invalidate();
            }
        }

        private static string TimeText(long x, long range)
        {
            TimeSpan t = TimeSpan.FromTicks(x * 10);
            string text = ((int)t.TotalHours).ToString("00") + ":" + t.Minutes.ToString("00");
            if (range < 7200000000L)
            {
                text = text + ":" + t.Seconds.ToString("00");
            }
            return text;
        }

        private Rectangle PlotArea(Rectangle bounds)
        {
            return new Rectangle(bounds.Left + 50, bounds.Top + 8, Math.Max(1, bounds.Width - 60), Math.Max(1, bounds.Height - 30));
        }

        private float ToX(Rectangle plot, long x)
        {
            return plot.Left + (float)((double)(x - xMin) / (xMax - xMin) * plot.Width);
        }

        private float ToY(Rectangle plot, double y)
        {
            return plot.Bottom - (float)((y - yMin) / (yMax - yMin) * plot.Height);
        }

        /// <summary>
        /// Draws the axes, the lines and, when mouse lies in the plot, the box with the time and
        /// the values of the lines there.
        /// </summary>
        public void Draw(Graphics g, Rectangle bounds, Font font, Point? mouse)
        {
            Rectangle plot = PlotArea(bounds);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.FillRectangle(Brushes.White, plot);

            // Axes with five divisions each
            using (Pen grid = new Pen(Color.LightGray))
            {
                for (int i = 0; i <= 5; i++)
                {
                    long x = xMin + (xMax - xMin) * i / 5;
                    float px = ToX(plot, x);
                    g.DrawLine(grid, px, plot.Top, px, plot.Bottom);
                    string text = TimeText(x, xMax - xMin);
                    SizeF size = g.MeasureString(text, font);
                    g.DrawString(text, font, Brushes.Black, Math.Min(px - size.Width / 2, bounds.Right - size.Width), plot.Bottom + 3);

                    double y = yMin + (yMax - yMin) * i / 5;
                    float py = ToY(plot, y);
                    g.DrawLine(grid, plot.Left, py, plot.Right, py);
                    text = y.ToString("0.##");
                    size = g.MeasureString(text, font);
                    g.DrawString(text, font, Brushes.Black, plot.Left - size.Width - 2, py - size.Height / 2);
                }
            }
            g.DrawRectangle(Pens.Black, plot);

            Region clip = g.Clip;
            g.SetClip(plot);
            foreach (GraphLine line in linesBuffer.Lines)
            {
                List<GraphValue> values = line.DataBuffer.Values;
                List<PointF> points = new List<PointF>();
                for (int i = 0; i < values.Count; i++)
                {
                    PointF p = new PointF(ToX(plot, values[i].X), ToY(plot, values[i].Y));
                    if (line.DrawingStyle == GraphLine.GraphLineDrawingStyle.Step && i > 0)
                    {
                        points.Add(new PointF(p.X, points[points.Count - 1].Y));
                    }
                    points.Add(p);
                }
                using (Pen pen = new Pen(line.Color, 2))
                {
                    if (points.Count > 1)
                    {
                        g.DrawLines(pen, points.ToArray());
                    }
                }
                if (line.ShowMeasuredValues)
                {
                    using (Brush brush = new SolidBrush(line.Color))
                    {
                        foreach (GraphValue v in values)
                        {
                            g.FillEllipse(brush, ToX(plot, v.X) - 3, ToY(plot, v.Y) - 3, 6, 6);
                        }
                    }
                }
            }
            g.Clip = clip;

            // Legend: the names of the lines in their colours, top right
            if (legend.IsEnabled && linesBuffer.Lines.Count > 0)
            {
                float top = plot.Top + 4;
                foreach (GraphLine line in linesBuffer.Lines)
                {
                    SizeF size = g.MeasureString(line.Name, font);
                    float left = plot.Right - size.Width - 20;
                    using (Brush brush = new SolidBrush(line.Color))
                    {
                        g.FillRectangle(brush, left, top + size.Height / 2 - 2, 12, 4);
                        g.DrawString(line.Name, font, brush, left + 14, top);
                    }
                    top += size.Height;
                }
            }

            if (mouse.HasValue && plot.Contains(mouse.Value))
            {
                long x = xMin + (long)((double)(mouse.Value.X - plot.Left) / plot.Width * (xMax - xMin));
                string text = TimeText(x, xMax - xMin);
                foreach (GraphLine line in linesBuffer.Lines)
                {
                    double y = line.ValueAt(x);
                    if (!double.IsNaN(y))
                    {
                        text = text + "\r\n" + line.Name + ": " + y.ToString("0.##");
                    }
                }
                SizeF size = g.MeasureString(text, font);
                float left = mouse.Value.X + 12 + size.Width < bounds.Right ? mouse.Value.X + 12 : mouse.Value.X - 12 - size.Width;
                RectangleF box = new RectangleF(left, mouse.Value.Y, size.Width + 4, size.Height + 4);
                g.FillRectangle(Brushes.LightYellow, box);
                g.DrawRectangle(Pens.Gray, box.X, box.Y, box.Width, box.Height);
                g.DrawString(text, font, Brushes.Black, box.X + 2, box.Y + 2);
                g.DrawLine(Pens.Gray, mouse.Value.X, plot.Top, mouse.Value.X, plot.Bottom);
            }
        }
    }
}
