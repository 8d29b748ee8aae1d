  /*
   * Material record holding nullable identifiers, codes, names, prices, packaging measures,
   * default option values and nested lists of groups, related items and quick configuration
   * entries, with a comparer that treats two records as equal when their fxmtrlid values match.
   * The comparer lets hash-based collections or Distinct drop repeated records by that one key,
   * ignoring every other field.
   */
  using System;
using System.Collections.Generic;
using DirectService.Server.Com.ROS.Model;

namespace DirectService.Server.Com.Models
{
    /// <summary>
    /// 物料列表
    /// </summary>
    public sealed class MtrlItem
    {
        public int? fxmtrlid { get; set; }
        public int? comid { get; set; }
        public int? sptcomid { get; set; }
        public int? mtrlid_erp { get; set; }
        public string mtrlcode { get; set; }
        public string mtrlname { get; set; }
        public string mtrlmode { get; set; }

        public string mtrlsectype { get; set; }

        public string zxmtrlmode { get; set; }
        public string usermtrlmode { get; set; }

        public string unit { get; set; }

        public string picdata { get; set; }

        /// <summary>
        /// price and price_ori are nullable, so an unset price stays null instead of reading as 0.
        /// </summary>
        public decimal? price { get; set; }

        public decimal? price_ori { get; set; }

        public int? poid { get; set; }

        public string podscrp { get; set; }

        public string descrp { get; set; }

        public string detail { get; set; }

        public int? statusflag { get; set; }

        public int? statustype { get; set; }

        public int? woodcodeflag { get; set; }

        public int? woodcodetype { get; set; }

        public int? pcodeflag { get; set; }

        public int? pcodetype { get; set; }

        public string dftStatus { get; set; }

        public string dftWoodcode { get; set; }

        public string dftPcode { get; set; }

        /// <summary>
        /// packqty, cubage and the two weights are non-nullable decimals, so a record with no value
        /// set reads 0 for them rather than null.
        /// </summary>
        public decimal packqty { get; set; }

        public decimal cubage { get; set; }

        public decimal net_weight { get; set; }

        public decimal gross_weight { get; set; }

        public int scid { get; set; }

        public string statusname { get; set; }

        public string woodcodename { get; set; }

        public string pcodename { get; set; }

        public byte invtype { get; set; }

        public int? groupCount { get; set; }

        public int ifpack { get; set; }

        public int ifModelPro { get; set; }

        public DateTime? requiredate { get; set; }

        /// <summary>
        /// 湖北特供
        /// </summary>
        public int fxmtrlid_ori { get; set; }

        /// <summary>
        /// 湖北特供
        /// </summary>
        public int mtrlid_ori { get; set; }

        public List<FxMtrlGroup> groups { get; set; }

        /// <summary>
        /// recommands holds records of this same type, so one item can carry others nested inside
        /// it; nothing here limits how deep that goes.
        /// </summary>
        public List<MtrlItem> recommands { get; set; }
        public List<FxMtrldefStatusmx> fastpz { get; set; }
    }

    public class MtrlItemCompare : IEqualityComparer<MtrlItem>
    {
        /// <summary>
        /// Only the nullable fxmtrlid is compared, and two records whose fxmtrlid are both null
        /// count as equal because Nullable equality treats two nulls as equal.
        /// </summary>
        public bool Equals(MtrlItem x, MtrlItem y)
        {
            return x.fxmtrlid == y.fxmtrlid;
        }

        public int GetHashCode(MtrlItem obj)
        {
            // A null fxmtrlid hashes to 0, so all records without an id share one bucket, which
            // matches Equals treating them as equal.
            return obj.fxmtrlid.GetHashCode();
        }
    }
}
