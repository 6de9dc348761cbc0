/*
 * Adds a 64-bit counter field named writes to the partial form class.
 */
namespace Caldelio
{
    partial class Form_id_033A_fw_0101
    {
        private long writes;
    }
}
