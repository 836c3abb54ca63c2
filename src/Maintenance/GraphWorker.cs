/*
 * Keeps at most one GraphGenerator, created with the configured graph interval. Start and Stop
 * check the static field first, so repeated calls do nothing.
 */
namespace Maintenance
{
    using System;

    internal static class GraphWorker
    {
        private static GraphGenerator generator;

        public static void Start()
        {
            if (generator == null)
            {
                // The interval is read only here, so a changed setting applies after the next Stop
                // and Start.
                generator = new GraphGenerator {
                    Interval = IniSettings.FtpUploadGraphInterval
                };
                generator.Start();
                ErrLogManager.Instance.LogMessage("Logger", "Graph generator started");
            }
        }

        public static void Stop()
        {
            if (generator != null)
            {
                try
                {
                    generator.Stop();
                    ErrLogManager.Instance.LogMessage("Logger", "Graph generator stopped");
                }
                catch (Exception exception)
                {
                    ErrLogManager.Instance.LogMessage("Warning", "[GraphWorker] " + exception.Message);
                }
                // Cleared even when Stop throws, letting a later Start build a new generator.
                generator = null;
            }
        }
    }
}
