/*
 * Holds one box record in which every value-type field, boxid included, is a nullable int, so a
 * freshly constructed instance has all properties null. The properties store and return their
 * values with no checks.
 */
namespace DirectService.Server.Com.ROS.Model
{
    public sealed class LjmailBox
    {
        private System.Nullable<int> _BoxId;
        private string _BoxName;
        private System.Nullable<int> _EmpId;
        /// <summary>
        /// Nullable, so null is accepted. Nothing here checks parentid against boxid or against any
        /// other record.
        /// </summary>
        private System.Nullable<int> _ParentId;
        private System.Nullable<int> _BoxType;

        public System.Nullable<int> boxid
        {
            get
            {
                return _BoxId;
            }
            set
            {
                _BoxId = value;
            }
        }


        public string boxname
        {
            get
            {
                return _BoxName;
            }
            set
            {
                _BoxName = value;
            }
        }


        public System.Nullable<int> empid
        {
            get
            {
                return _EmpId;
            }
            set
            {
                _EmpId = value;
            }
        }


        public System.Nullable<int> parentid
        {
            get
            {
                return _ParentId;
            }
            set
            {
                _ParentId = value;
            }
        }


        public System.Nullable<int> boxtype
        {
            get
            {
                return _BoxType;
            }
            set
            {
                _BoxType = value;
            }
        }
    }
}
