using TelteVel.DAL.SQL;

namespace WelbeNex.DAL2.Modle
{
    /// <summary>
    /// The key has seven columns, so one task line can hold several rows that differ by wood
    /// sub-part, status, wood code or plan code. All seven must be set before a row is written or
    /// looked up. The non-nullable int key fields default to zero when left unset. mtrlid is not
    /// part of the key and may be null.
    /// </summary>
    [PK("scid,taskid,printid,sonmtrlid,status,woodcode,pcode")]
    public sealed class u_SaleTaskMx_ddmx
    {
        ///<summary>
        ///品牌
        ///</summary>
        public int scid { get; set; }
        ///<summary>
        ///对应明细表的taskid
        ///</summary>
        public int taskid { get; set; }
        ///<summary>
        ///对应明细表的printid
        ///</summary>
        public int printid { get; set; }
        ///<summary>
        ///胶合板的物料ID
        ///</summary>
        public int? mtrlid { get; set; }
        ///<summary>
        ///对应胶合板下的实木物料ID，也就是拣料包子件的木方物料ID
        ///</summary>
        public int sonmtrlid { get; set; }
        ///<summary>
        ///任务状态只能审核才能查看此表
        ///</summary>
        public string status { get; set; }
        ///<summary>
        ///拣料的子件的木方物料编码
        ///</summary>
        public string woodcode { get; set; }
        ///<summary>
        ///拣料时的计划单号
        ///</summary>
        public string pcode { get; set; }
        ///<summary>
        ///任务总耗用数（无读取公式的用d_exast（）来读）
        ///</summary>
        public decimal? saleqty { get; set; }
        ///<summary>
        ///领用中的色号
        ///</summary>
        public int? ctmint { get; set; }
        ///<summary>
        ///总领用数（无读取公式的用d_exast（）来读）
        ///</summary>
        public decimal? otherrqqty { get; set; }
        ///<summary>
        ///已审核领用数
        ///</summary>
        public decimal? otherrqqty_sale { get; set; }
        ///<summary>
        ///未审核领用数
        ///</summary>
        public decimal? otherrqqty_notaudit { get; set; }
        ///<summary>
        ///胶合板的仓库库存数量
        ///</summary>
        public decimal? wareqty { get; set; }
        ///<summary>
        ///木方的中间仓认可数量
        ///</summary>
        public decimal? wmqty { get; set; }
        ///<summary>
        ///生产部已开编辑数
        ///</summary>
        public decimal? bqty { get; set; }
        ///<summary>
        ///水性漆已开编辑数
        ///</summary>
        public decimal? wqty { get; set; }
        ///<summary>
        ///油漆已开编辑数
        ///</summary>
        public decimal? pqty { get; set; }
        ///<summary>
        ///油漆(未审核)已开编辑数
        ///</summary>
        public decimal? pqty2 { get; set; }
        ///<summary>
        ///采购认可数
        ///</summary>
        public decimal? rqbuyqty { get; set; }
        ///<summary>
        ///加工认可数
        ///</summary>
        public decimal? rqwfjgqty { get; set; }
        ///<summary>
        ///采购不认可数
        ///</summary>
        public decimal? unrqbuyqty { get; set; }
        ///<summary>
        ///加工不认可
        ///</summary>
        public decimal? unrqwfjgqty { get; set; }
        ///<summary>
        ///采购认可且入库后的库存数量
        ///</summary>
        public decimal? ckwareqty { get; set; }
        ///<summary>
        ///已发货数
        ///</summary>
        public decimal? fpqty { get; set; }
        ///<summary>
        ///配套计划认可数量
        ///</summary>
        public decimal? fpplanqty { get; set; }
        ///<summary>
        ///配套不认可数量
        ///</summary>
        public decimal? fpunconsignedqty { get; set; }
        ///<summary>
        ///一次可打勾数量
        ///</summary>
        public decimal? truerqqty { get; set; }
        ///<summary>
        ///已发货数
        ///</summary>
        public decimal? consignedqty { get; set; }
        ///<summary>
        ///订单发货要求
        ///</summary>
        public decimal? ddnotconsignqty { get; set; }
        ///<summary>
        ///可以打勾的最小数量
        ///</summary>
        public decimal? minqty { get; set; }
    }
}
