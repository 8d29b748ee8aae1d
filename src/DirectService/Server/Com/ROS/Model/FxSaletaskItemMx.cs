/*
 * Plain data record for one line of a sale task, carrying task and print identifiers, an item
 * code, name and type, an amount and a description.
 */
namespace DirectService.Server.Com.ROS.Model
{
    /// <summary>
    /// 输出单服务端数据实体类，防止大量的XML参数传入，只使用2个参数传入JSON数据，输出后转为此服务端实体数据进行操作
    /// 20150526
    /// </summary>
    public sealed class FxSaletaskItemMx
    {
        public int taskid { get; set; }

        public int printid { get; set; }

        public string itemcode { get; set; }

        public string itemname { get; set; }

        public string itemtype { get; set; }

        public decimal amt { get; set; }

        public string mxdscrp { get; set; }

    }
}
