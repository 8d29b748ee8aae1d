namespace DirectService.Server.Com.ROS.Model
{
	/// <summary>
	/// Model FxPztypeDef
	/// </summary>
	public sealed class FxPztypeDef
	{   
		/// <summary>
		/// Fields default to 0 or null. Nothing here checks comid or typeid_erp.
		/// </summary>
		private int _comid;
		private int _typeid_erp;
		private string _typename;
		/// <summary>
		/// usechflag is an int, not a bool, so any value is stored as given.
		/// </summary>
		private int _usechflag;

		/// <summary>
		/// _comid
		/// </summary>
		public int comid
		{
			set{ _comid=value;}
			get{return this._comid;}
		}
		/// <summary>
		/// _typeid_erp
		/// </summary>
		public int typeid_erp
		{
			set{ _typeid_erp=value;}
			get{return this._typeid_erp;}
		}
		/// <summary>
		/// _typename
		/// </summary>
		public string typename
		{
			set{ _typename=value;}
			get{return this._typename;}
		}
		/// <summary>
		/// _usechflag
		/// </summary>
		public int usechflag
		{
			set{ _usechflag=value;}
			get{return this._usechflag;}
		}
	}
}
