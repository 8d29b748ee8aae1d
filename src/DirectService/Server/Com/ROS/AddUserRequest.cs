/*
 * Bundles an access token, a relation type and code, and the user record to add, and names the
 * operation through GetApiName. AddUserResponse is the paired result type.
 */
using System;
using TelteVel.Net;
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
	public sealed class AddUserRequest : ITokenRequest<AddUserResponse>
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
		
		/// <summary>
		/// An unassigned relation type reads as 0, so it must be set whenever 0 is not the intended
		/// type.
		/// </summary>
		private Int32 icintRelationType;
		/// <summary>
		/// 关系类型
		/// </summary>
		public Int32 relationtype
		{
			get { return this.icintRelationType; }
			set { this.icintRelationType = value; }
		}
		
		private String istrRelCode;
		/// <summary>
		/// 关系代码
		/// </summary>
		public String relcode
		{
			get { return this.istrRelCode; }
			set { this.istrRelCode = value; }
		}
		
		private FxUser ifxUser;
		/// <summary>
		/// 客户信息
		/// </summary>
		public FxUser userinfo
		{
			get { return this.ifxUser; }
			set { this.ifxUser = value; }
		}
		
		public string GetApiName()
		{
			return "AddUser";
		}
	}
}
