/*
 * Holds per-user layout settings for a named dwname entry. Column visibility, widths and x
 * positions are kept as raw strings, while autosize and detail height are ints. Every property
 * passes straight through to its private field, and nothing parses, splits or validates the
 * strings.
 */
namespace DirectService.Server.Com.ROS.Model
{
    public sealed class FxUserDwlayout
    {
        /// <summary>
        /// userid together with dwname is the only identifying data here, and this class enforces
        /// no uniqueness on them.
        /// </summary>
        private int _UserId;
        private string _DwName;
        /// <summary>
        /// The three column strings are independent, and nothing here keeps them the same length or
        /// item count as each other.
        /// </summary>
        private string _Column_Visible;
        private string _Column_Width;
        private string _Column_X;
        /// <summary>
        /// Int rather than bool, so values other than 0 and 1 are stored unchanged.
        /// </summary>
        private int _Column_Autosize;
        private int _Column_Detail_Height;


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


        public string dwname
        {
            get
            {
                return _DwName;
            }
            set
            {
                _DwName = value;
            }
        }


        public string column_visible
        {
            get
            {
                return _Column_Visible;
            }
            set
            {
                _Column_Visible = value;
            }
        }


        public string column_width
        {
            get
            {
                return _Column_Width;
            }
            set
            {
                _Column_Width = value;
            }
        }


        public string column_x
        {
            get
            {
                return _Column_X;
            }
            set
            {
                _Column_X = value;
            }
        }


        public int column_autosize
        {
            get
            {
                return _Column_Autosize;
            }
            set
            {
                _Column_Autosize = value;
            }
        }


        public int column_detail_height
        {
            get
            {
                return _Column_Detail_Height;
            }
            set
            {
                _Column_Detail_Height = value;
            }
        }
    }
}
