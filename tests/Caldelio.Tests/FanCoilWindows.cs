using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace Caldelio.Tests
{
    /// <summary>
    /// The fan-coil controller windows (FA010, FC010, FC013, FC015, FC020, FC091, FCR), each
    /// opened from the channel window against the device stand-in.
    /// </summary>
    [Collection("ui")]
    public class FanCoilWindows
    {
        static void Enter(ModuleWindow w, string box, string text)
        {
            w.Get<TextBox>(box).Text = text;
            w.Call(box + "_KeyDown", w.Form, new KeyEventArgs(Keys.Enter));
        }

        [Fact]
        public void FormFC091_ShowsInputsAndWritesRHSpeed()
        {
            using (ModuleWindow w = new ModuleWindow("5:0502:0012", "5:7=0x0101", "5:143=0x1200"))
            {
                w.Read();
                Assert.Equal(Color.LightGreen, w.Get<Button>("btdi1").BackColor);
                Assert.Equal(Color.LightGreen, w.Get<Button>("btoutheat").BackColor);
                Enter(w, "Tb_RH_speed3", "300");
                Assert.Contains("Only number (0 -> 255): Only number (0 -> 255)", w.Boxes.Texts);
                Enter(w, "Tb_RH_speed3", "120");
                Assert.True(w.Device.Logged("write 143..143 = 0x1278"));
            }
        }
    }
}
