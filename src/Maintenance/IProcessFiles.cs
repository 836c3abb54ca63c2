namespace Maintenance
{
    /// <summary>
    /// Handles one file that a DirWatcher found.
    /// </summary>
    internal interface IProcessFiles
    {
        /// <summary>
        /// Returns true when the file is done with, so the watcher may delete it.
        /// </summary>
        bool Process(string file);
    }
}
