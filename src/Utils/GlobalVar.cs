namespace BreadDesktop.Utils
{
    /// <summary>
    /// Values shared by the whole program.
    /// </summary>
    public class GlobalVar
    {
        public static GlobalVar Instance { get; } = new GlobalVar();

        /// <summary>
        /// Key string of the stored settings and site logins.
        /// </summary>
        public string aesKey = "BreadDesktop.config";

        /// <summary>
        /// Set by Program.Main when the program was started by the auto-run entry.
        /// </summary>
        public bool isAuto;
    }
}
