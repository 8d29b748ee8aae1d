/*
 * Holds one user record as a sealed, mutable class whose lowercase properties each read and write
 * a single private field, with no validation, trimming or transformation. An instance created
 * through the implicit constructor starts with every int at 0 and every string null. Callers can
 * set the fields in any order.
 */
namespace DirectService.Server.Com.ROS.Model
{
    public sealed class FxUser
    {
        private int _UserId;
        /// <summary>
        /// Plain int rather than bool, so any int value is stored as given; nothing in this class
        /// limits it to a particular set of values.
        /// </summary>
        private int _InUse;
        private int _UserType;
        private string _UserCode;
        private string _UserName;
        /// <summary>
        /// The getter returns the same string that was last set, and this class applies no
        /// transformation to it.
        /// </summary>
        private string _Psw;
        private string _Tele;
        private string _Email;
        private string _QQ;
        private string _Address;
        /// <summary>
        /// Plain int, so an unset comid reads 0 rather than null.
        /// </summary>
        private int _ComId;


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


        public int inuse
        {
            get
            {
                return _InUse;
            }
            set
            {
                _InUse = value;
            }
        }


        public int usertype
        {
            get
            {
                return _UserType;
            }
            set
            {
                _UserType = value;
            }
        }


        public string usercode
        {
            get
            {
                return _UserCode;
            }
            set
            {
                _UserCode = value;
            }
        }


        public string username
        {
            get
            {
                return _UserName;
            }
            set
            {
                _UserName = value;
            }
        }


        public string psw
        {
            get
            {
                return _Psw;
            }
            set
            {
                _Psw = value;
            }
        }


        public string tele
        {
            get
            {
                return _Tele;
            }
            set
            {
                _Tele = value;
            }
        }


        public string email
        {
            get
            {
                return _Email;
            }
            set
            {
                _Email = value;
            }
        }


        /// <summary>
        /// Plain string like the other contact fields, and nothing here checks its format.
        /// </summary>
        public string qq
        {
            get
            {
                return _QQ;
            }
            set
            {
                _QQ = value;
            }
        }


        public string address
        {
            get
            {
                return _Address;
            }
            set
            {
                _Address = value;
            }
        }


        public int comid
        {
            get
            {
                return _ComId;
            }
            set
            {
                _ComId = value;
            }
        }
    }
}
