namespace Caldelio
{
    public partial class FormMC102
    {
        /// <summary>
        /// Names given to the communication variables of this window.
        /// </summary>
        private static class Constants
        {
            public const string statusname = "States";
        }
    }
}
