namespace BrareLix.Tasks
{
    public enum DlmsTaskState
    {
        NONE
    }

    public enum DlmsTaskOperation
    {
        READ,
        WRITE,
        METHOD
    }

    /// <summary>
    /// Result of a task; every spelling of success the pages test is 0.
    /// </summary>
    public enum DlmsTaskError
    {
        NONE = 0,
        None = 0,
        NoError = 0,
        NO_ERROR = 0,
        Ok = 0,
        OK = 0,
        Success = 0,
        ERROR_READ,
        ERROR_METER
    }
}
