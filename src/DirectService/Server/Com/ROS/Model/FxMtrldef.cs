namespace DirectService.Server.Com.ROS.Model
{
    /// <summary>
    /// Sealed data record carrying no logic, so any rule about its values lives in the code that
    /// fills or reads it. Only the four latest quote and accept price and rebate fields are
    /// nullable decimals. These can show "no value" as null, separate from a real zero. Every other
    /// number is a plain int or decimal. These include the flag, type and check ints, the weights,
    /// cubage, packqty, senddays, price and qty. Each of them defaults to zero, so an unset value
    /// and a true zero look the same. Nothing here ties gross_weight to net_weight or keeps
    /// quantities and prices non-negative. The three string config fields, unit, fileType and the
    /// code and name strings all default to null. Because the class is sealed, any extra fields
    /// must be added here rather than in a subclass. Keep property names unchanged when data is
    /// bound or serialised by name, since the names are the contract.
    /// </summary>
    public sealed class FxMtrldef
    {
        /// <summary>
        /// fxmtrlid
        /// </summary>
        public int fxmtrlid { get; set; }
        /// <summary>
        /// comid
        /// </summary>
        public int comid { get; set; }
        /// <summary>
        /// mtrlid
        /// </summary>
        public int mtrlid { get; set; }
        /// <summary>
        /// mtrlcode
        /// </summary>
        public string mtrlcode { get; set; }
        /// <summary>
        /// mtrlname
        /// </summary>
        public string mtrlname { get; set; }
        /// <summary>
        /// mtrlmode
        /// </summary>
        public string mtrlmode { get; set; }
        /// <summary>
        /// mtrlsectype
        /// </summary>
        public string mtrlsectype { get; set; }
        /// <summary>
        /// zxmtrlmode
        /// </summary>
        public string zxmtrlmode { get; set; }
        /// <summary>
        /// usermtrlmode
        /// </summary>
        public string usermtrlmode { get; set; }
        /// <summary>
        /// mtrltypeid
        /// </summary>
        public int mtrltypeid { get; set; }
        /// <summary>
        /// if_erp_mtrltypeid
        /// </summary>
        public int if_erp_mtrltypeid { get; set; }
        /// <summary>
        /// statusflag
        /// </summary>
        public int statusflag { get; set; }
        /// <summary>
        /// statustype
        /// </summary>
        public int statustype { get; set; }
        /// <summary>
        /// woodcodeflag
        /// </summary>
        public int woodcodeflag { get; set; }
        /// <summary>
        /// woodcodetype
        /// </summary>
        public int woodcodetype { get; set; }
        /// <summary>
        /// pcodeflag
        /// </summary>
        public int pcodeflag { get; set; }
        /// <summary>
        /// pcodetype
        /// </summary>
        public int pcodetype { get; set; }
        /// <summary>
        /// configcodetype
        /// </summary>
        public int configcodetype { get; set; }
        /// <summary>
        /// unit
        /// </summary>
        public string unit { get; set; }
        /// <summary>
        /// status_check
        /// </summary>
        public int status_check { get; set; }
        /// <summary>
        /// woodcode_check
        /// </summary>
        public int woodcode_check { get; set; }
        /// <summary>
        /// pcode_check
        /// </summary>
        public int pcode_check { get; set; }
        /// <summary>
        /// price_ifpz
        /// </summary>
        public int price_ifpz { get; set; }
        /// <summary>
        /// ifpricepack
        /// </summary>
        public int ifpricepack { get; set; }
        /// <summary>
        /// ifpack
        /// </summary>
        public int ifpack { get; set; }
        /// <summary>
        /// ifpackpro
        /// </summary>
        public int ifpackpro { get; set; }
        /// <summary>
        /// status_config
        /// </summary>
        public string status_config { get; set; }
        /// <summary>
        /// woodcode_config
        /// </summary>
        public string woodcode_config { get; set; }
        /// <summary>
        /// pcode_config
        /// </summary>
        public string pcode_config { get; set; }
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
        /// <summary>
        /// packqty
        /// </summary>
        public decimal packqty { get; set; }
        /// <summary>
        /// scid
        /// </summary>
        public int scid { get; set; }
        /// <summary>
        /// ifModelPro
        /// </summary>
        public int ifModelPro { get; set; }
        /// <summary>
        /// senddays
        /// </summary>
        public decimal senddays { get; set; }
        /// <summary>
        /// fileType
        /// </summary>
        public string fileType { get; set; }
        /// <summary>
        /// price
        /// </summary>
        public decimal price { get; set; }
        /// <summary>
        /// qty
        /// </summary>
        public decimal qty { get; set; }
        /// <summary>
        /// latestQuotePrice
        /// </summary>
        public decimal? latestQuotePrice { get; set; }
        /// <summary>
        /// latestQuoteRebate
        /// </summary>
        public decimal? latestQuoteRebate { get; set; }
        /// <summary>
        /// latestAcceptPrice
        /// </summary>
        public decimal? latestAcceptPrice { get; set; }
        /// <summary>
        /// latestAcceptRebate
        /// </summary>
        public decimal? latestAcceptRebate { get; set; }
    }
}
