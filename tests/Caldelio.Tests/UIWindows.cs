using System;
using System.Windows.Forms;
using Xunit;

namespace Caldelio.Tests
{
    [Collection("ui")]
    public class UIWindows
    {
        [Fact]
        public void FormUI09x_ShowsTemperaturesAndWritesSetpoint()
        {
            using (ModuleWindow w = new ModuleWindow("5:0290:0064", "5:11=2150", "5:17=2230"))
            {
                w.Read();
                Assert.Equal("21.50°C", w.Get<TextBox>("TbTimeSetTemp").Text);
                Assert.Equal("22.30°C", w.Get<TextBox>("TbTimeActualTemp").Text);
                w.Get<TextBox>("Tb_Temperature_SetTemp").Text = "22.5";
                w.Call("Tb_Temperature_SetTemp_KeyDown", w.Form, new KeyEventArgs(Keys.Return));
                Assert.True(w.Device.Logged("write 10..10 = 0x08CA"));
                w.Get<TextBox>("Tb_Temperature_SetTemp").Text = "250";
                w.Call("Tb_Temperature_SetTemp_KeyDown", w.Form, new KeyEventArgs(Keys.Return));
                Assert.Contains(w.Boxes.Texts, t => t.Contains("Only number (-199,99 -> +199,99)"));
                Assert.False(w.Device.Logged("write 10..10 = 0x61A8"));
            }
        }

        [Fact]
        public void FormUI09x_fw_0204_ShowsTemperaturesAndWritesSetpoint()
        {
            using (ModuleWindow w = new ModuleWindow("5:0290:0204", "5:11=1900", "5:17=1875"))
            {
                w.Read();
                Assert.Equal("19.00°C", w.Get<TextBox>("TbTimeSetTemp").Text);
                Assert.Equal("18.75°C", w.Get<TextBox>("TbTimeActualTemp").Text);
                w.Get<TextBox>("Tb_Temperature_SetTemp").Text = "20";
                w.Call("Tb_Temperature_SetTemp_KeyDown", w.Form, new KeyEventArgs(Keys.Return));
                Assert.True(w.Device.Logged("write 10..10 = 0x07D0"));
                w.Get<TextBox>("Tb_Temperature_SetTemp").Text = "-300";
                w.Call("Tb_Temperature_SetTemp_KeyDown", w.Form, new KeyEventArgs(Keys.Return));
                Assert.Contains(w.Boxes.Texts, t => t.Contains("Only number"));
                Assert.False(w.Device.Logged("write 10..10 = 0x8AD0"));
            }
        }

        [Fact]
        public void FormUI09x_fw_0205_ShowsTemperaturesAndWritesSetpoint()
        {
            using (ModuleWindow w = new ModuleWindow("5:0290:0205", "5:11=2400", "5:17=2512"))
            {
                w.Read();
                Assert.Equal("24.00°C", w.Get<TextBox>("TbTimeSetTemp").Text);
                Assert.Equal("25.12°C", w.Get<TextBox>("TbTimeActualTemp").Text);
                w.Get<TextBox>("Tb_Temperature_SetTemp").Text = "23.5";
                w.Call("Tb_Temperature_SetTemp_KeyDown", w.Form, new KeyEventArgs(Keys.Return));
                Assert.True(w.Device.Logged("write 10..10 = 0x092E"));
                w.Get<TextBox>("Tb_Temperature_SetTemp").Text = "-300";
                w.Call("Tb_Temperature_SetTemp_KeyDown", w.Form, new KeyEventArgs(Keys.Return));
                Assert.Contains(w.Boxes.Texts, t => t.Contains("Only number"));
                Assert.False(w.Device.Logged("write 10..10 = 0x8AD0"));
            }
        }
    }
}
