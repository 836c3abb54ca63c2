namespace Logger
{
    internal static class IntToBytesExtension
    {
        private static string[] units = new string[] { "b", "Kb", "Mb", "Gb" };

        /// <summary>
        /// Return a size in b,Kb,Mb or Gb, e.g. 1536 gives "1.5 Kb"
        /// </summary>
        /// <param name="bytes">Size in bytes</param>
        /// <returns>string representation of size</returns>
        public static string ToBytes(this long bytes)
        {
            double size = bytes;
            int unit = 0;
            while (size >= 1024 && unit < units.Length - 1)
            {
                size /= 1024;
                unit++;
            }
            return string.Format("{0:0.#} {1}", size, units[unit]);
        }
    }
}
