namespace Maintenance
{
    /// <summary>
    /// Holds the one error log of the program.
    /// </summary>
    internal static class ErrLogManager
    {
        private static SnooperLog instance;

        /// <summary>
        /// Created on first use, so IniSettings.SetAppDataPath must have run before, as SnooperLog
        /// builds its path from AppDataPath.
        /// </summary>
        public static SnooperLog Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new SnooperLog();
                }
                return instance;
            }
        }
    }
}
