namespace DirectService.Server.Com.ROS.Model
{
    /// <summary>
    /// Sealed record with no logic of its own. Every numeric field is non-nullable, so a missing
    /// value reads as zero, not null. A zero Planprice, price, capacity, capaparm, weight or cubage
    /// cannot be told apart from "not supplied". Nothing here enforces that gross_weight is at
    /// least net_weight or that values are non-negative. Text fields default to null.
    /// </summary>
    public sealed class FxMtrlConfigure
    {
        /// <summary>
        /// comid
        /// </summary>
        public int comid { get; set; }
        /// <summary>
        /// cid_erp
        /// </summary>
        public int cid_erp { get; set; }
        /// <summary>
        /// Mtrlid_erp
        /// </summary>
        public int Mtrlid_erp { get; set; }
        /// <summary>
        /// code
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// name
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// ename
        /// </summary>
        public string ename { get; set; }
        /// <summary>
        /// type
        /// </summary>
        public int type { get; set; }
        /// <summary>
        /// dscrp
        /// </summary>
        public string dscrp { get; set; }
        /// <summary>
        /// Planprice
        /// </summary>
        public decimal Planprice { get; set; }
        /// <summary>
        /// price
        /// </summary>
        public decimal price { get; set; }
        /// <summary>
        /// DefaultPZ
        /// </summary>
        public int DefaultPZ { get; set; }
        /// <summary>
        /// ifzj
        /// </summary>
        public int ifzj { get; set; }
        /// <summary>
        /// capacity
        /// </summary>
        public decimal capacity { get; set; }
        /// <summary>
        /// capaparm
        /// </summary>
        public decimal capaparm { get; set; }
        /// <summary>
        /// net_weight
        /// </summary>
        public decimal net_weight { get; set; }
        /// <summary>
        /// gross_weight
        /// </summary>
        public decimal gross_weight { get; set; }
        /// <summary>
        /// cubage
        /// </summary>
        public decimal cubage { get; set; }
    }
}
