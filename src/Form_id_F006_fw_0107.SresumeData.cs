namespace Caldelio
{
    public partial class Form_id_F006_fw_0107
    {
        /// <summary>
        /// Columns of row 0 of this module's FormMain.FormResume entry.
        /// </summary>
        private enum SresumeData
        {
            Channel = 0,
            Address = 1,
            ModuleName = 2,
            StatusCount = 3
        }
    }
}
