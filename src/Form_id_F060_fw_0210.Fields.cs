namespace Caldelio
{
    partial class Form_id_F060_fw_0210
    {
        private string cashod;
        private string casmin;
        private string cassec;
        private int den;
    }
}
