namespace Maintenance
{
    /// <summary>
    /// An object shown in the advanced settings property grid.
    /// </summary>
    internal interface IPropGridProperties
    {
        /// <summary>
        /// Writes the edited values back to IniSettings.
        /// </summary>
        void Apply();
    }
}
