namespace Caldelio
{
    // Register numbers of the UC 220 room controller that its window writes by name; its sibling
    // UC windows write the same settings to these registers by number.
    internal static class UC220Constants
    {
        internal enum RegistersAddr
        {
            setTempCorrection = 11,
            Controller_Pband = 26,
            Controller_Iconst = 27,
            Temp_offset = 36,
            Regulation_methods = 38,
            Controller_settings1 = 41,
            Setting_Period = 42,
            Controller_setting = 43
        }
    }
}
