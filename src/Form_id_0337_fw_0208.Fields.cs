/*
 * Zero-padded hour, minute and second text, refreshed by each ReadingTimer_Tick.
 */
namespace Caldelio
{
    partial class Form_id_0337_fw_0208
    {
        private string cashod;
        private string casmin;
        private string cassec;
    }
}
