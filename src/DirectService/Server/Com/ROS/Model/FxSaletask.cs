/*
 * Plain data holders with public auto-properties and no behavior of their own, so every value
 * comes from whoever fills them. FxSaletask and FxSaletaskmx both carry an int taskid, and
 * FxShopcart shares the fxmtrlid, mtrlcode, mtrlname, mtrlmode and unit names with FxSaletaskmx
 * and sptcomid, opdate and comname with FxSaletask. All three classes are sealed, so they cannot
 * be extended by inheritance.
 */
using System;

namespace DirectService.Server.Com.ROS.Model
{
    /// <summary>
    /// 通用出货单
    /// </summary>
    public sealed class FxSaletask
    {
        /// <summary>
        /// Integer key; FxSaletaskmx has a property with the same name and type, which lets its
        /// rows be matched to an instance of this class.
        /// </summary>
        public int taskid { get; set; }

        public string tid { get; set; }

        /// <summary>
        /// Non-nullable, so an instance whose taskdate is never assigned holds DateTime.MinValue
        /// rather than null; opdate below behaves the same way, unlike moddate, requiredate and the
        /// reply and confirm dates, which are nullable and stay null until set.
        /// </summary>
        public DateTime taskdate { get; set; }

        /// <summary>
        /// 供应商ID
        /// </summary>
        public int sptcomid { get; set; }

        public int cuscomid { get; set; }

        public string cus_rep { get; set; }

        public string cus_tele { get; set; }

        public string cus_address { get; set; }

        public string freight { get; set; }

        public string freight_tele { get; set; }

        public string opemp { get; set; }

        public DateTime opdate { get; set; }

        public string modemp { get; set; }

        public DateTime? moddate { get; set; }

        public string buyer_name { get; set; }

        public string buyer_tele { get; set; }

        public DateTime? requiredate { get; set; }

        /// <summary>
        /// 内部制单人(取客户订单)
        /// </summary>
        public string temp1 { get; set; }

        /// <summary>
        /// 客户交期
        /// </summary>
        public string temp2 { get; set; }

        /// <summary>
        /// 交付方式
        /// </summary>
        public string temp3 { get; set; }

        /// <summary>
        /// 供应商编码
        /// </summary>
        public string temp4 { get; set; }

        /// <summary>
        /// 供应商名称
        /// </summary>
        public string temp5 { get; set; }

        /// <summary>
        /// Unlike temp1 through temp5, this field has no stated meaning here; it is a free string
        /// like the others.
        /// </summary>
        public string temp6 { get; set; }

        public string price_emp { get; set; }

        public DateTime? replyrqdate { get; set; }

        public string replydscrp { get; set; }

        public DateTime? replydate { get; set; }

        public string confirmemp { get; set; }

        public DateTime? confirmdate { get; set; }

        /// <summary>
        /// 状态 (10.未传 20.待传，30.不传送，40.已传送)
        /// </summary>
        public int status { get; set; }

        /// <summary>
        /// ERP出货单号
        /// </summary>
        public string taskcode { get; set; }

        /// <summary>
        /// ERP销售退货单号
        /// </summary>
        public string outwarecode { get; set; }

        /// <summary>
        /// 分销状态
        /// </summary>
        public int fstatus { get; set; }

        /// <summary>
        /// 加价(总加价,无明细)
        /// </summary>
        public decimal addCost { get; set; }

        /// <summary>
        /// 操作日志
        /// </summary>
        public string opLog { get; set; }

        /// <summary>
        /// 采购单号(上级订单),自建单据不做限制
        /// </summary>
        public string relcode { get; set; }
        /// <summary>
        /// Nothing in this class derives it from sptcomid or cuscomid, so it holds only what the
        /// caller assigns.
        /// </summary>
        public string comname { get; set; }
    }


    /// <summary>
    /// Carries the same int taskid as FxSaletask; its quantity fields are decimals that default to
    /// 0, so a zero qty, qtyWait, qty_ready, outQty or stopQty cannot be told apart from one that
    /// was never assigned.
    /// </summary>
    public sealed class FxSaletaskmx
    {
        public int taskid { get; set; }

        public int printid { get; set; }

        public string mxcode { get; set; }

        /// <summary>
        /// Kept separate from mtrlid below; FxShopcart carries the same pair as fxmtrlid and
        /// mtrlid_erp.
        /// </summary>
        public int fxmtrlid { get; set; }

        /// <summary>
        /// erp 物料id
        /// </summary>
        public int mtrlid { get; set; }

        public string mtrlcode { get; set; }

        public string mtrlname { get; set; }

        public string mtrlmode { get; set; }

        /// <summary>
        /// A string here, while FxSaletask.status is an int holding numeric codes, so the two
        /// cannot be compared without a conversion.
        /// </summary>
        public string status { get; set; }

        public string woodcode { get; set; }

        public string pcode { get; set; }

        /// <summary>
        /// erp采购单数量
        /// </summary>
        public decimal qty { get; set; }

        /// <summary>
        /// Nothing in this class ties it to qty or keeps it within qty, so any consistency between
        /// the quantity fields rests with the code that fills them.
        /// </summary>
        public decimal qtyWait { get; set; }

        /// <summary>
        /// 现价(当天参考价.results_service.FWcxService.getFxMtrlPrice(Int32 comUserid, Int32 mtrl_erp, Int32 fxmtrlid))
        /// </summary>
        public decimal price { get; set; }

        /// <summary>
        /// 明细注释
        /// </summary>
        public string mxdscrp { get; set; }

        /// <summary>
        /// 明细注释2
        /// </summary>
        public string mxdscrp2 { get; set; }

        /// <summary>
        /// 生产制令单号
        /// </summary>
        public string plancode { get; set; }

        /// <summary>
        /// 客户物料号
        /// </summary>
        public string mtrlcuscode { get; set; }

        /// <summary>
        /// 客户已收货数量
        /// </summary>
        public decimal cus_receiveqty { get; set; }

        /// <summary>
        /// 客户交期
        /// </summary>
        public DateTime? requiredate { get; set; }

        /// <summary>
        /// 单位
        /// </summary>
        public string unit { get; set; }

        /// <summary>
        /// 已备货数
        /// </summary>
        public decimal qty_ready { get; set; }

        /// <summary>
        /// 备货人
        /// </summary>
        public int? qty_ready_userid { get; set; }

        /// <summary>
        /// 备货日期
        /// </summary>
        public DateTime? qty_ready_opdate { get; set; }

        /// <summary>
        /// 出货数
        /// </summary>
        public decimal outQty { get; set; }

        /// <summary>
        /// 出货日期
        /// </summary>
        public DateTime? outDate { get; set; }

        /// <summary>
        /// 终止数量
        /// </summary>
        public decimal stopQty { get; set; }

        /// <summary>
        /// 终止人
        /// </summary>
        public string stopEmp { get; set; }

        /// <summary>
        /// 终止日期
        /// </summary>
        public DateTime? stopDate { get; set; }

        /// <summary>
        /// 终止原因
        /// </summary>
        public string stopReason { get; set; }

        /// <summary>
        /// 分销物料原id
        /// </summary>
        public int fxmtrlid_ori { get; set; }

        /// <summary>
        /// 物料原id
        /// </summary>
        public int mtrlid_ori { get; set; }

        /// <summary>
        /// Starts the cus_ group that parallels mtrlcode, mtrlname, mtrlmode, status, woodcode and
        /// pcode; the two groups are independent properties, so setting one never changes the
        /// other.
        /// </summary>
        public int cus_mtrlid { get; set; }

        /// <summary>
        /// 显示给客户看(按客户流程卡生成)
        /// </summary>
        public string cus_mtrlcode { get; set; }

        public string cus_mtrlname { get; set; }

        public string cus_mtrlmode { get; set; }

        public string cus_status { get; set; }

        public string cus_woodcode { get; set; }

        public string cus_pcode { get; set; }

        /// <summary>
        /// 最近的ERP成品编码
        /// </summary>
        public string mb_mtrlcode { get; set; }

        /// <summary>
        /// 最近的ERP成品品名
        /// </summary>
        public string mb_mtrlname { get; set; }

        /// <summary>
        /// 最近的ERP成品规格
        /// </summary>
        public string mb_mtrlmode { get; set; }

        /// <summary>
        /// 仅特定客户
        /// </summary>
        public string fiebrelcode { get; set; }

        /// <summary>
        /// ERP目标单据编号
        /// </summary>
        public string erpTaskCode { get; set; }

        /// <summary>
        /// ERP目标源单编号
        /// </summary>
        public string erpOutwarecode { get; set; }


    }


    /// <summary>
    /// Every value-type property here is nullable, so null can mark an unset field where
    /// FxSaletaskmx would hold 0 or DateTime.MinValue; the string fields also default to null.
    /// </summary>
    public sealed class FxShopcart
    {
        public int? userid { get; set; }
        public int? sptcomid { get; set; }
        /// <summary>
        /// Pairs with fxmtrlid below, in the same way as the mtrlid and fxmtrlid pair in
        /// FxSaletaskmx.
        /// </summary>
        public int? mtrlid_erp { get; set; }
        public int? fxmtrlid { get; set; }
        /// <summary>
        /// Nullable decimal, so a missing price stays null instead of reading as a price of 0.
        /// </summary>
        public decimal? price_ori { get; set; }
        public DateTime? opdate { get; set; }
        /// <summary>
        /// Nullable decimal, so fractional quantities such as 2.5 are allowed and null stays
        /// distinct from 0.
        /// </summary>
        public decimal? qty { get; set; }
        public string mtrlcode { get; set; }
        public string mtrlname { get; set; }
        public string mtrlmode { get; set; }
        public string mtrlsectype { get; set; }
        public string zxmtrlmode { get; set; }
        public string usermtrlmode { get; set; }
        public string unit { get; set; }
        public string comname { get; set; }
        public string simplename { get; set; }
        public string filetype { get; set; }

    }

}
