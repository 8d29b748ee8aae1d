namespace DirectService.Server.Com.ROS.Model
{
	/// <summary>
	/// Model FxPrdpf
	/// </summary>
	public sealed class FxPrdpf
	{   
		/// <summary>
		/// All properties are plain get/set pairs with no validation, so the caller must supply
		/// valid codes and ids.
		/// </summary>
		private int _comid;
		private int _mtrlid_erp;
		private string _pfcode;
		private string _pfgroup;
		/// <summary>
		/// Each row links one item by mtrlid_erp and pfcode to another by sonmtrlid_erp and
		/// sonpfcode.
		/// </summary>
		private int _sonmtrlid_erp;
		private int _wrkgrpid;
		private string _sonpfcode;
		/// <summary>
		/// sonscale is a decimal with no range check. A value of 0 or a negative value is stored as
		/// given.
		/// </summary>
		private decimal _sonscale;
		/// <summary>
		/// ifover and dipztype are plain ints that default to 0 when unset. Nothing here limits
		/// their values.
		/// </summary>
		private int _ifover;
		private int _dipztype;
		/// <summary>
		/// status, woodcode and pcode are free strings that default to null. FxQuoteMx carries
		/// fields with the same names.
		/// </summary>
		private string _status;
		private string _woodcode;
		private string _pcode;

		/// <summary>
		/// _comid
		/// </summary>
		public int comid
		{
			set{ _comid=value;}
			get{return this._comid;}
		}
		/// <summary>
		/// _mtrlid_erp
		/// </summary>
		public int mtrlid_erp
		{
			set{ _mtrlid_erp=value;}
			get{return this._mtrlid_erp;}
		}
		/// <summary>
		/// _pfcode
		/// </summary>
		public string pfcode
		{
			set{ _pfcode=value;}
			get{return this._pfcode;}
		}
		/// <summary>
		/// _pfgroup
		/// </summary>
		public string pfgroup
		{
			set{ _pfgroup=value;}
			get{return this._pfgroup;}
		}
		/// <summary>
		/// _sonmtrlid_erp
		/// </summary>
		public int sonmtrlid_erp
		{
			set{ _sonmtrlid_erp=value;}
			get{return this._sonmtrlid_erp;}
		}
		/// <summary>
		/// _wrkgrpid
		/// </summary>
		public int wrkgrpid
		{
			set{ _wrkgrpid=value;}
			get{return this._wrkgrpid;}
		}
		/// <summary>
		/// _sonpfcode
		/// </summary>
		public string sonpfcode
		{
			set{ _sonpfcode=value;}
			get{return this._sonpfcode;}
		}
		/// <summary>
		/// _sonscale
		/// </summary>
		public decimal sonscale
		{
			set{ _sonscale=value;}
			get{return this._sonscale;}
		}
		/// <summary>
		/// _ifover
		/// </summary>
		public int ifover
		{
			set{ _ifover=value;}
			get{return this._ifover;}
		}
		/// <summary>
		/// _dipztype
		/// </summary>
		public int dipztype
		{
			set{ _dipztype=value;}
			get{return this._dipztype;}
		}
		/// <summary>
		/// _status
		/// </summary>
		public string status
		{
			set{ _status=value;}
			get{return this._status;}
		}
		/// <summary>
		/// _woodcode
		/// </summary>
		public string woodcode
		{
			set{ _woodcode=value;}
			get{return this._woodcode;}
		}
		/// <summary>
		/// _pcode
		/// </summary>
		public string pcode
		{
			set{ _pcode=value;}
			get{return this._pcode;}
		}
	}
}
