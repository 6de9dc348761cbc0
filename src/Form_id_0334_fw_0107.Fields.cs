/*
 * Fields holding clock values shared by the time sync and reading code.
 */
namespace Caldelio
{
    partial class Form_id_0334_fw_0107
    {
        private string cashod;
        private string casmin;
        private string cassec;
        /// <summary>
        /// Weekday from 1 for Monday to 7; it keeps its last value if no day matches.
        /// </summary>
        private int den;
    }
}
