/*
 * Plain data record for one priced line of a sale task, carrying taskid, printid and pid, item and
 * sub-item names, a default flag, a calculation type with three string parameters, quantity,
 * value, unit, rate and descriptions.
 */
namespace DirectService.Server.Com.ROS.Model
{
    /// <summary>
    /// 输出单服务端数据实体类，防止大量的XML参数传入，只使用2个参数传入JSON数据，输出后转为此服务端实体数据进行操作
    /// 20150526
    /// </summary>
    public sealed class FxSaletaskPriceItemmx
    {
        public int taskid { get; set; }

        public int printid { get; set; }

        public int pid { get; set; }

        public string itemcode { get; set; }

        public string itemname { get; set; }

        public string subitemname { get; set; }

        public int ifdft { get; set; }

        /// <summary>
        /// calcType and p1 to p3 are only stored here; this class performs no calculation with
        /// them.
        /// </summary>
        public int calcType { get; set; }

        public string p1 { get; set; }

        public string p2 { get; set; }

        public string p3 { get; set; }

        public decimal qty { get; set; }

        public decimal itemvalue { get; set; }

        public string unit { get; set; }

        public decimal rate { get; set; }

        public string dscrp { get; set; }

        public string priceDscrp { get; set; }

        public string method { get; set; }
    }
}
