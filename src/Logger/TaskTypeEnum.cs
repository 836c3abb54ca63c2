namespace Logger
{
    /// <summary>
    /// The commands that Commander executes.
    /// </summary>
    internal enum TaskTypeEnum
    {
        Start,
        Stop,
        DataLog,
        Update,
        Trigger
    }
}
