// Stands in for the outside control Display_V2.Display_V2 (the symbol display of the user
// interface modules: display_Remote*, display_V2_UserPattern*, Display_Display, Display_Remote).
// Each of the three symbol registers holds 16 symbols, one per bit; SymbolRegisterAllowN says
// which of them the display has. The control draws the 48 symbols as numbered boxes, lit when the
// bit is set and allowed; clicking an allowed symbol switches its bit and raises
// SymbolRegisterChange, so that the window can write the registers to the module.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Display_V2
{
    public class Display_V2 : UserControl
    {
        private const int Columns = 16;
        private long[] symbolRegister = new long[3];
        private long[] symbolRegisterAllow = { 0xFFFF, 0xFFFF, 0xFFFF };

        public event EventHandler SymbolRegisterChange;

        public Display_V2()
        {
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
            this.BackColor = Color.FromArgb(200, 215, 190);
        }

        public long SymbolRegister0
        {
            get { return symbolRegister[0]; }
            set { symbolRegister[0] = value; Invalidate(); }
        }

        public long SymbolRegister1
        {
            get { return symbolRegister[1]; }
            set { symbolRegister[1] = value; Invalidate(); }
        }

        public long SymbolRegister2
        {
            get { return symbolRegister[2]; }
            set { symbolRegister[2] = value; Invalidate(); }
        }

        public long SymbolRegisterAllow0
        {
            get { return symbolRegisterAllow[0]; }
            set { symbolRegisterAllow[0] = value; Invalidate(); }
        }

        public long SymbolRegisterAllow1
        {
            get { return symbolRegisterAllow[1]; }
            set { symbolRegisterAllow[1] = value; Invalidate(); }
        }

        public long SymbolRegisterAllow2
        {
            get { return symbolRegisterAllow[2]; }
            set { symbolRegisterAllow[2] = value; Invalidate(); }
        }

        private RectangleF SymbolBox(int register, int bit)
        {
            float width = (float)ClientSize.Width / Columns;
            float height = (float)ClientSize.Height / symbolRegister.Length;
            return new RectangleF(bit * width + 1, register * height + 1, width - 2, height - 2);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            for (int register = 0; register < symbolRegister.Length; register++)
            {
                for (int bit = 0; bit < Columns; bit++)
                {
                    RectangleF box = SymbolBox(register, bit);
                    string number = (register * Columns + bit).ToString();
                    bool allowed = (symbolRegisterAllow[register] & (1L << bit)) != 0;
                    bool set = (symbolRegister[register] & (1L << bit)) != 0;
                    if (!allowed)
                    {
                        e.Graphics.DrawRectangle(Pens.Silver, box.X, box.Y, box.Width, box.Height);
                    }
                    else if (set)
                    {
                        e.Graphics.FillRectangle(Brushes.Black, box);
                        e.Graphics.DrawString(number, this.Font, Brushes.White, box, format);
                    }
                    else
                    {
                        e.Graphics.DrawRectangle(Pens.Gray, box.X, box.Y, box.Width, box.Height);
                        e.Graphics.DrawString(number, this.Font, Brushes.Gray, box, format);
                    }
                }
            }
            format.Dispose();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            for (int register = 0; register < symbolRegister.Length; register++)
            {
                for (int bit = 0; bit < Columns; bit++)
                {
                    if (SymbolBox(register, bit).Contains(e.Location) && (symbolRegisterAllow[register] & (1L << bit)) != 0)
                    {
                        symbolRegister[register] ^= 1L << bit;
                        Invalidate();
                        if (SymbolRegisterChange != null)
                        {
                            SymbolRegisterChange(this, EventArgs.Empty);
                        }
                        return;
                    }
                }
            }
        }
    }
}
