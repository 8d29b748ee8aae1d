namespace DirectService.Server.Com.ROS.Model
{
	/// <summary>
	/// Model FxPztypeMx
	/// </summary>
	public sealed class FxPztypeMx
	{   
		/// <summary>
		/// typeid_erp matches the field of the same name in FxPztypeDef. Nothing here enforces that
		/// the link exists.
		/// </summary>
		private int _comid;
		private int _typeid_erp;
		private int _pztype;
		private string _dscrp;
		private string _tdscrp;
		/// <summary>
		/// ifdft is an int that defaults to 0 when unset. Nothing here limits it to any set of
		/// values.
		/// </summary>
		private int _ifdft;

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
		/// _pztype
		/// </summary>
		public int pztype
		{
			set{ _pztype=value;}
			get{return this._pztype;}
		}
		/// <summary>
		/// _dscrp
		/// </summary>
		public string dscrp
		{
			set{ _dscrp=value;}
			get{return this._dscrp;}
		}
		/// <summary>
		/// _tdscrp
		/// </summary>
		public string tdscrp
		{
			set{ _tdscrp=value;}
			get{return this._tdscrp;}
		}
		/// <summary>
		/// _ifdft
		/// </summary>
		public int ifdft
		{
			set{ _ifdft=value;}
			get{return this._ifdft;}
		}
	}
}
