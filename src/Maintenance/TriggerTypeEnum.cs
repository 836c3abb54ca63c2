namespace Maintenance
{
    /// <summary>
    /// How a recording is triggered, [GENERAL] TRIGGDETECTION.
    /// </summary>
    internal enum TriggerTypeEnum
    {
        Level = 0,
        MarkerTone = 1
    }
}
