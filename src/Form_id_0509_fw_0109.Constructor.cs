/*
 * Stores FormTransferChannel.kanal and the transfer form, runs InitializeComponent, then calls
 * CreateAndOpenChannelAndDriver, in that order.
 */
namespace Caldelio
{
    public partial class Form_id_0509_fw_0109 : System.Windows.Forms.Form
    {
        public Form_id_0509_fw_0109(FormTransferChannel frmTransfer)
        {
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            CreateAndOpenChannelAndDriver();
        }
    }
}
