/*
 * Writes values typed into text boxes to single Modbus holding registers of the module through
 * mDriver. SetValueFromControl parses the text, checks it against a range, scales it and picks a
 * byte or word mask. SetMaskValue then registers a one-register item, reads the current word,
 * merges in the new bits and writes the word back, so the bits outside the mask keep their values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using graph_demo;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio
{
    public partial class Form_id_0504_fw_0100 : Form
    {
        FormTransferChannel frmTransfer;
        private SerialPort serialPort1;

        public Form_id_0504_fw_0100(FormTransferChannel frmTransfer)
        {
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            CreateAndOpenChannelAndDriver();
        }

      private int channel;

        private int realadresamodulu;

        string cassec;

        string casmin;

        public string cashod;

		private bool allowwrite;

        int br;

        /// <summary>
        /// Read-modify-write of the holding register at address adresa. With a read value of
        /// 0x1234, mask 0xFF00 and setvalue 0x5600, the word written is 0x5634. setvalue itself is
        /// not masked, so any of its bits outside mask are also set. When the read has bad quality,
        /// a message is shown and nothing is written.
        /// </summary>
        private void SetMaskValue(Int64 mask, Int64 setvalue, int adresa)
        {
            CreateAndRegisterVariables(adresa);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            value = mStatus.GetInt64(ValueSelection.Value, out attributes);

            bool itemIsInBadQuality = ((attributes.Quality & QualityCodes.Bad) == QualityCodes.Bad);
            if (itemIsInBadQuality) { MessageBox.Show("Set error!", "Set error!", MessageBoxButtons.OK); return; }

            value &= ~mask;
            value |= setvalue;

            mStatus.SetInt64Value(ValueSelection.PrimaryValue, value, attributes);
            mDriver.WriteItem(mStatusItem);
        }

		private ModbusUpdateDriver mDriver;

		private UpdaterItem mStatusItem;

        Int64CommunicationVariable[] m100Variables;

		private Int64CommunicationVariable mStatus;

		private RuntimeValueAttributes attributes;

        private int den;

		private void SetValueFromControl(TextBox control, int reg, string pos, int min, int max, double koef)
		{
			try
			{
				double val_ = Convert.ToDouble(control.Text);
				if (val_ >= min && val_ <= max)
				{
					if (pos == "MSB")
					{
						// Dividing by koef turns the typed value into raw units, which are then
						// moved into the high byte. With text 21.5 and koef 0.5 the raw value is
						// 43, which becomes 0x2B00, and only the bits 0xFF00 of the register
						// change.
						shortvalue = (ushort)(Convert.ToInt64(val_ / koef) << 8);
						// reg is counted from one, so the Modbus address passed on is reg - 1.
						SetMaskValue(65280L, shortvalue, reg - 1);
					}
					else if (pos == "LSB")
					{
						shortvalue = (ushort)Convert.ToInt64(val_ / koef);
						SetMaskValue(255L, shortvalue, reg - 1);
					}
					else
					{
						shortvalue = (ushort)Convert.ToInt64(val_ / koef);
						SetMaskValue(65535L, shortvalue, reg - 1);
					}
					// lastvalue keeps the last accepted text so that a rejected entry can be put
					// back.
					lastvalue = control.Text;
				}
				else
				{
					// A number outside min..max and text that does not parse (the catch below)
					// both end the same way: the same range message is shown and the box is
					// restored to lastvalue.
					string userMessage = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
					string otherMessage = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
					MessageBoxButtons warningButtons = MessageBoxButtons.OK;
					DialogResult msgdialog = MessageBox.Show(userMessage, otherMessage, warningButtons);
					control.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string message = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
				string caption = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption, buttons);
				control.Text = lastvalue;
			}
		}

        List<int> fwlist = new List<int>(new int[] { 256 });

        private int readadresamodulu;

		private long value;

		private ushort shortvalue;
    }
}
