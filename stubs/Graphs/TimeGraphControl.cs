// Stands in for the outside control ESG.WinControls.TimeGraph.TimeGraphControl (the day graphs
// timeGraphControlMonday..Sunday of Grafy.FormTimeprogram): a control that draws the lines of its
// GraphImplementation over time with GDI+ and, with ShowMouseInfoBox, the values under the mouse.
using System.Drawing;
using System.Windows.Forms;
using ESG.Graphs.Implementation.Base;

namespace ESG.WinControls.TimeGraph
{
    public class TimeGraphControl : UserControl
    {
        private GraphImplementation graphImplementation;
        private Point? mouse = null;

        public bool ShowMouseInfoBox = false;

        public TimeGraphControl()
        {
            graphImplementation = new GraphImplementation(this);
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
        }

        public GraphImplementation GraphImplementation
        {
            get { return graphImplementation; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            graphImplementation.Draw(e.Graphics, this.ClientRectangle, this.Font, ShowMouseInfoBox ? mouse : null);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            mouse = e.Location;
            if (ShowMouseInfoBox)
            {
                Invalidate();
            }
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            base.OnMouseLeave(e);
            mouse = null;
            Invalidate();
        }
    }
}
