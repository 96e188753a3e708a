/*
 * Holds one send-message configuration record: a project number, a receiver id, receiver name and
 * PN strings, two short codes, an update time, an int interval and a remark. The setters for the
 * four strings enforce character limits by throwing ArgumentOutOfRangeException before assigning,
 * so a rejected value leaves the old one in place. The numeric and date properties accept any
 * value. The nine-argument constructor skips those checks by assigning fields directly, and it
 * never sets Id.
 */
namespace GalviRio.NDBHelper.Model
{
    using System; 
 
    public class Sendmessageconfig 
    {
        #region Fields
        protected int _id;
        protected string _sMCProjectNo;
        /// <summary>
        /// The receiver id is an int stored separately from the receiver name string, and nothing
        /// here checks that the two agree.
        /// </summary>
        protected int _sMCReceiverId;
        protected string _sMCReceiver;
        protected string _sMCReceiverPN;
        /// <summary>
        /// Both short fields are stored as raw numbers with no range or enumeration check.
        /// </summary>
        protected short _sMCRoleType;
        protected short _sMCMSype;
        protected DateTime _sMCUpdateTime;
        /// <summary>
        /// No check on the interval, so zero or a negative number is accepted as is.
        /// </summary>
        protected int _sMCInterval;
        protected string _sMCRemart; 
        #endregion
        #region Constructors

        public Sendmessageconfig() { }

        /// <summary>
        /// Assigns each argument to its field without the setters' length checks. For example, a
        /// 70-character sMCProjectNo is stored here, although SMCProjectNo throws above 60.
        /// </summary>
        public Sendmessageconfig( string sMCProjectNo, int sMCReceiverId, string sMCReceiver, string sMCReceiverPN, short sMCRoleType, short sMCMSype, DateTime sMCUpdateTime, int sMCInterval, string sMCRemart ) {
         this._sMCProjectNo = sMCProjectNo;
         this._sMCReceiverId = sMCReceiverId;
         this._sMCReceiver = sMCReceiver;
         this._sMCReceiverPN = sMCReceiverPN;
         this._sMCRoleType = sMCRoleType;
         this._sMCMSype = sMCMSype;
         this._sMCUpdateTime = sMCUpdateTime;
         this._sMCInterval = sMCInterval;
         this._sMCRemart = sMCRemart;
        }
        #endregion
        #region Public Properties

        public virtual int Id {
            get { return _id; }
            set { _id = value; }
        }

        public virtual string SMCProjectNo {
            get { return _sMCProjectNo; }
            set
            {
                if (value != null && value.Length > 60)
                    throw new ArgumentOutOfRangeException("Invalid value for SMCProjectNo", value, value.ToString());
                _sMCProjectNo = value;
            }
        }

        public virtual int SMCReceiverId {
            get { return _sMCReceiverId; }
            set { _sMCReceiverId = value; }
        }

        public virtual string SMCReceiver {
            get { return _sMCReceiver; }
            set
            {
                if (value != null && value.Length > 120)
                    throw new ArgumentOutOfRangeException("Invalid value for SMCReceiver", value, value.ToString());
                _sMCReceiver = value;
            }
        }

        public virtual string SMCReceiverPN {
            get { return _sMCReceiverPN; }
            set
            {
                // 45-character limit, the same as the PN fields in Sendmessagecontent and
                // Sendmessagelog.
                if (value != null && value.Length > 45)
                    throw new ArgumentOutOfRangeException("Invalid value for SMCReceiverPN", value, value.ToString());
                _sMCReceiverPN = value;
            }
        }

        public virtual short SMCRoleType {
            get { return _sMCRoleType; }
            set { _sMCRoleType = value; }
        }

        public virtual short SMCMSype {
            get { return _sMCMSype; }
            set { _sMCMSype = value; }
        }

        /// <summary>
        /// DateTime.MinValue when the parameterless constructor is used and this setter is never
        /// called.
        /// </summary>
        public virtual DateTime SMCUpdateTime {
            get { return _sMCUpdateTime; }
            set { _sMCUpdateTime = value; }
        }

        public virtual int SMCInterval {
            get { return _sMCInterval; }
            set { _sMCInterval = value; }
        }

        public virtual string SMCRemart {
            get { return _sMCRemart; }
            set
            {
                if (value != null && value.Length > 765)
                    throw new ArgumentOutOfRangeException("Invalid value for SMCRemart", value, value.ToString());
                _sMCRemart = value;
            }
        }
        #endregion
    }
}
