/*
 * Describes one page of a purchase-task query for the GetBuytask operation: an access token, page
 * size and index, a status filter, a date range given as strings and a document-number match
 * string. GetBuytaskResponse returns the matching FxSaletask list with a total page count.
 */
using System;
using TelteVel.Net;
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
	public sealed class GetBuytaskRequest : ITokenRequest<GetBuytaskResponse>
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
		
		private Int32 iintPageSize;
		/// <summary>
		/// 每页记录数
		/// </summary>
		public Int32 pageSize
		{
			get { return this.iintPageSize; }
			set { this.iintPageSize = value; }
		}
		
		private Int32 iintPageNum;
		/// <summary>
		/// 当前页索引，0开始
		/// </summary>
		public Int32 pageNum
		{
			get { return this.iintPageNum; }
			set { this.iintPageNum = value; }
		}
		
		/// <summary>
		/// An unassigned status is 0, not the no-filter value -1, so -1 has to be set explicitly to
		/// skip filtering.
		/// </summary>
		private Int32 iintStatus;
		/// <summary>
		/// 状态过滤，-1表示不过滤
		/// </summary>
		public Int32 status
		{
			get { return this.iintStatus; }
			set { this.iintStatus = value; }
		}
		
		/// <summary>
		/// Dates are plain strings; no parsing or format check happens here.
		/// </summary>
		private String istrDateA;
		/// <summary>
		/// 开始日期
		/// </summary>
		public String dateA
		{
			get { return this.istrDateA; }
			set { this.istrDateA = value; }
		}
		
		private String istrDateZ;
		/// <summary>
		/// 结束日期
		/// </summary>
		public String dateZ
		{
			get { return this.istrDateZ; }
			set { this.istrDateZ = value; }
		}
		
		private String istrLikeStr;
		/// <summary>
		/// 单号过滤
		/// </summary>
		public String likeStr
		{
			get { return this.istrLikeStr; }
			set { this.istrLikeStr = value; }
		}
		
		public string GetApiName()
		{
			return "GetBuytask";
		}
	}
}
