/*
 * Plain data record for a scid entry under a comid, holding its name, code and an ifpscid kept as
 * a string.
 */
namespace DirectService.Server.Com.ROS.Model
{
    public sealed class FxScdef
    {
        public int comid { get; set; }

        public int scid { get; set; }

        public string scname { get; set; }

        public string sccode { get; set; }

        public string ifpscid { get; set; }
    }

}
