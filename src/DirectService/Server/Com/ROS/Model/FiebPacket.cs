/*
 * Holds one packet record as plain mutable data: each public property reads and writes only its
 * own private field, with no checks, conversion or side effects, so an object carries whatever a
 * caller last assigned. The send and receive sides are kept as mirrored but separate members (SC
 * code, customer Guid, CommID, relation type and relation ID), and nothing here keeps them
 * consistent with each other. No call order is required, and because the class is sealed no
 * subclass can add behaviour to these accessors.
 */
using System;
using System.Web;

namespace DirectService.Server.Com.ROS.Model
{
	/// <summary>
	/// FIEBPACKET Model
	/// 创建时间:2016-05-06
	/// </summary>
	public sealed class FiebPacket
	{
		#region 定义字段变量
		/// <summary>
		/// serialNum is a non-nullable Guid, unlike relatedSerialNum, so it can never be null and
		/// an unset value cannot be signalled with null.
		/// </summary>
		private Guid _serialNum;
		private String _sendSCcode;
		private String _addUser;
		private DateTime? _addTime;
		private int? _status;
		private int? _billType;
		private String _summary;
		private String _postscript;
		private String _remark;
		private String _relatedCode;
		private String _comname;
		private Guid _receiveCusid;
		/// <summary>
		/// receiveCusCommID and sendCusCommID are plain int, so they read 0 when never assigned
		/// rather than null.
		/// </summary>
		private int _receiveCusCommID;
		/// <summary>
		/// cusid is a nullable int, while sendCusid and receiveCusid are Guids; these customer keys
		/// are independent members and setting one does not touch the others.
		/// </summary>
		private int? _cusid;
		private Guid _sendCusid;
		private int _sendCusCommID;
		/// <summary>
		/// relatedSerialNum is nullable, so a packet may have no related serial, and it is not tied
		/// to relatedCode in any way.
		/// </summary>
		private Guid? _relatedSerialNum;
		/// <summary>
		/// tableName is stored as free text; nothing in this class checks it.
		/// </summary>
		private String _tableName;
		/// <summary>
		/// The relation types are non-nullable and read 0 when unset, while their matching relation
		/// IDs below are nullable, so a type can be present with no ID.
		/// </summary>
		private int _sendRelType;
		private int? _sendRelID;
		private int _receiveRelType;
		private int? _receiveRelID;
		private String _receiveSCcode;
		/// <summary>
		/// rpostscript and rremark are stored apart from postscript and remark; writing one pair
		/// leaves the other unchanged.
		/// </summary>
		private String _rpostscript;
		private String _rremark;
		#endregion
		/// <summary>
		/// serialNum
		/// </summary>
		public Guid serialNum
		{
			get { return _serialNum; }
			set { _serialNum = value; }
		}
		/// <summary>
		/// sendSCcode
		/// </summary>
		public String sendSCcode
		{
			get { return _sendSCcode; }
			set { _sendSCcode = value; }
		}
		/// <summary>
		/// addUser
		/// </summary>
		public String addUser
		{
			get { return _addUser; }
			set { _addUser = value; }
		}
		/// <summary>
		/// addTime
		/// </summary>
		public DateTime? addTime
		{
			get { return _addTime; }
			set { _addTime = value; }
		}
		/// <summary>
		/// status
		/// </summary>
		public int? status
		{
			get { return _status; }
			set { _status = value; }
		}
		/// <summary>
		/// billType
		/// </summary>
		public int? billType
		{
			get { return _billType; }
			set { _billType = value; }
		}
		/// <summary>
		/// summary
		/// </summary>
		public String summary
		{
			get { return _summary; }
			set { _summary = value; }
		}
		/// <summary>
		/// postscript
		/// </summary>
		public String postscript
		{
			get { return _postscript; }
			set { _postscript = value; }
		}
		/// <summary>
		/// remark
		/// </summary>
		public String remark
		{
			get { return _remark; }
			set { _remark = value; }
		}
		/// <summary>
		/// relatedCode
		/// </summary>
		public String relatedCode
		{
			get { return _relatedCode; }
			set { _relatedCode = value; }
		}
		/// <summary>
		/// comname
		/// </summary>
		public String comname
		{
			get { return _comname; }
			set { _comname = value; }
		}
		/// <summary>
		/// receiveCusid
		/// </summary>
		public Guid receiveCusid
		{
			get { return _receiveCusid; }
			set { _receiveCusid = value; }
		}
		/// <summary>
		/// receiveCusCommID
		/// </summary>
		public int receiveCusCommID
		{
			get { return _receiveCusCommID; }
			set { _receiveCusCommID = value; }
		}
		/// <summary>
		/// cusid
		/// </summary>
		public int? cusid
		{
			get { return _cusid; }
			set { _cusid = value; }
		}
		/// <summary>
		/// sendCusid
		/// </summary>
		public Guid sendCusid
		{
			get { return _sendCusid; }
			set { _sendCusid = value; }
		}
		/// <summary>
		/// sendCusCommID
		/// </summary>
		public int sendCusCommID
		{
			get { return _sendCusCommID; }
			set { _sendCusCommID = value; }
		}
		/// <summary>
		/// relatedSerialNum
		/// </summary>
		public Guid? relatedSerialNum
		{
			get { return _relatedSerialNum; }
			set { _relatedSerialNum = value; }
		}
		/// <summary>
		/// tableName
		/// </summary>
		public String tableName
		{
			get { return _tableName; }
			set { _tableName = value; }
		}
		/// <summary>
		/// sendRelType
		/// </summary>
		public int sendRelType
		{
			get { return _sendRelType; }
			set { _sendRelType = value; }
		}
		/// <summary>
		/// sendRelID
		/// </summary>
		public int? sendRelID
		{
			get { return _sendRelID; }
			set { _sendRelID = value; }
		}
		/// <summary>
		/// receiveRelType
		/// </summary>
		public int receiveRelType
		{
			get { return _receiveRelType; }
			set { _receiveRelType = value; }
		}
		/// <summary>
		/// receiveRelID
		/// </summary>
		public int? receiveRelID
		{
			get { return _receiveRelID; }
			set { _receiveRelID = value; }
		}
		/// <summary>
		/// receiveSCcode
		/// </summary>
		public String receiveSCcode
		{
			get { return _receiveSCcode; }
			set { _receiveSCcode = value; }
		}
		/// <summary>
		/// rpostscript
		/// </summary>
		public String rpostscript
		{
			get { return _rpostscript; }
			set { _rpostscript = value; }
		}
		/// <summary>
		/// rremark
		/// </summary>
		public String rremark
		{
			get { return _rremark; }
			set { _rremark = value; }
		}
	}
}
