/*
 * Pairs a userid with a funcid as two plain int properties, both 0 on a new instance, with no
 * validation or lookup.
 */
namespace DirectService.Server.Com.ROS.Model
{
    public sealed class FxUserPower
    {
        private int _UserId;
        private int _FuncId;

        public int userid
        {
            get
            {
                return _UserId;
            }
            set
            {
                _UserId = value;
            }
        }


        public int funcid
        {
            get
            {
                return _FuncId;
            }
            set
            {
                _FuncId = value;
            }
        }
    }
}
