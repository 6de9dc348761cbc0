using System;
using System.Windows.Forms;
using Xunit;

namespace Caldelio.Tests
{
    /// <summary>
    /// Room controller windows (UC, US) opened from the channel window against the device stand-in.
    /// </summary>
    [Collection("ui")]
    public class RoomControllerWindows
    {
        static KeyEventArgs Return = new KeyEventArgs(Keys.Return);

        [Fact]
        public void FormUC301_ShowsSetpointAndWritesDayHeating()
        {
            using (ModuleWindow w = ModuleWindow.OpenAs("FormUC301", "5:4301:0100", "5:13=2150"))
            {
                w.Read();
                Assert.Equal("21.50°C", w.Get<TextBox>("TbSetptHeat").Text.Replace(',', '.'));

                TextBox day = w.Get<TextBox>("Tb_Temperature_SetDayHeatingTemp");
                day.Text = "22.5";
                w.Call("TbSetDayHeatingTemp_KeyDown", day, Return);
                Assert.True(w.Device.Logged("write 14..14 = 0x08CA"));

                day.Text = "250";
                w.Call("TbSetDayHeatingTemp_KeyDown", day, Return);
                Assert.Contains(w.Boxes.Texts, t => t.Contains("Only number (-199,99 -> +199,99)"));
                Assert.Equal("22.5", day.Text);
            }
        }
    }
}
