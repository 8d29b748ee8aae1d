using System;
using TelteVel.PBCom;

namespace TelteVel.PBClient
{
	/// <summary>
	/// Sends a request by API name; attachments go under "_files" of the request and the reply.
	/// </summary>
	public interface IPBClient : IDisposable
	{
		IPBDictionary DoExecute(string apiname, IPBDictionary request);
		void Beat();
	}
}
