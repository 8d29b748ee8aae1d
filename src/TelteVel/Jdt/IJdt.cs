namespace TelteVel.Jdt
{
    /// <summary>
    /// 进度 (progress) sink of a transfer.
    /// </summary>
    public interface IJdt
    {
        void SetMsg(string msg);
        void AcceptTotal(int total);
        void Inc(int count);
    }
}
