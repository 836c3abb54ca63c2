namespace Logger
{
    /// <summary>
    /// A command for Commander. Params is "sampleRate,channels" for Start and a LogDataItem for
    /// DataLog.
    /// </summary>
    internal class TaskItem
    {
        public TaskTypeEnum TaskType { get; set; }

        public object Params { get; set; }
    }
}
