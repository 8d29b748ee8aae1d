/*
 * Asks the GetBuytaskRqdate operation for FiebBuyTaskRqdate records, filtered by a sending
 * customer code string and a receiving relation type and ID. An access token travels with them.
 */
using System;
using TelteVel.Net;
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
	public sealed class GetBuytaskRqdateRequest : ITokenRequest<GetBuytaskRqdateResponse>
	{
		private String accessToken;
		/// <summary>
		/// 令牌
		/// </summary>
		public String token
		{
			get { return this.accessToken; }
			set { this.accessToken = value; }
		}
		
		private String istrSendcusID;
		/// <summary>
		/// 拣货科室客户
		/// </summary>
		public String sendcusid
		{
			get { return this.istrSendcusID; }
			set { this.istrSendcusID = value; }
		}
		
		/// <summary>
		/// Both receiving fields are Int32 and read as 0 when unassigned, while the sending
		/// customer field is a string that stays null.
		/// </summary>
		private Int32 iintReceivereltype;
		/// <summary>
		/// 使用科室 客户类型
		/// </summary>
		public Int32 receivereltype
		{
			get { return this.iintReceivereltype; }
			set { this.iintReceivereltype = value; }
		}
		
		private Int32 iintReceiverelid;
		/// <summary>
		/// 使用科室 员工id
		/// </summary>
		public Int32 receiverelid
		{
			get { return this.iintReceiverelid; }
			set { this.iintReceiverelid = value; }
		}
		
		public string GetApiName()
		{
			return "GetBuytaskRqdate";
		}
	}
}
