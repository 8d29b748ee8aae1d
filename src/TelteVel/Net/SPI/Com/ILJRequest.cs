namespace TelteVel.Net.SPI.Com
{
    /// <summary>
    /// 通用请求; the API name goes in front of the JSON on the wire.
    /// </summary>
    public interface ILJRequest
    {
        string GetApiName();
    }

    /// <summary>
    /// 请求, answered by a response of type T
    /// </summary>
    public interface ILJRequest<T> : ILJRequest where T : LJResponse
    {
    }
}
