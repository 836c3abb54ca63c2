namespace Maintenance
{
    /// <summary>
    /// What the logger graph shows of its info bar, [LOGGER] SHOWINFO.
    /// </summary>
    internal enum ShowInfoEnum
    {
        None = 0,
        InfoBar = 1
    }
}
