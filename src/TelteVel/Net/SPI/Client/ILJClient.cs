using System;
using System.Collections.Generic;
using TelteVel.Jdt;
using TelteVel.Net.SPI.Com;

namespace TelteVel.Net.SPI.Client
{
    /// <summary>
    /// Sends a typed request and reads its typed response; files maps attachment names to paths.
    /// </summary>
    public interface ILJClient : IDisposable
    {
        T DoExcute<T>(ILJRequest<T> request, IJdt jdt = null) where T : LJResponse;
        T DoExcute<T>(ILJRequest<T> request, IDictionary<string, string> files, IJdt jdt = null) where T : LJResponse;
        void Beat();
    }
}
