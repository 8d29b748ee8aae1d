namespace TelteVel.Tools.File
{
    /// <summary>
    /// One method taking one finished message, with no level or exception argument.
    /// </summary>
    internal interface ILogger
    {
        void WriteLog(string msg);
    }
}
