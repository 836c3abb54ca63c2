namespace Maintenance
{
    /// <summary>
    /// Error log that the workers write to through ErrLogManager.
    /// </summary>
    internal interface ILogger
    {
        /// <summary>
        /// Log a message
        /// </summary>
        /// <param name="type">Error type such as Error,Info and Warning</param>
        /// <param name="message">Message to log </param>
        void LogMessage(string type, string message);
    }
}
