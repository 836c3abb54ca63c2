namespace Logger.Analyzer
{
    internal enum SampleDataTypeEnum
    {
        Mono,
        Stereo
    }
}
