/*
 * Holds one send-message log record: project number, job code, receiver id, receiver name and PN,
 * two short codes, the send time and a remark. Its string limits match those of the same fields in
 * Sendmessagecontent (60, 120, 120, 45 and 765 characters), so a string that fits a field in one
 * fits the matching field in the other. It has no content text, sent code or status code. Setters
 * throw ArgumentOutOfRangeException before assigning when a value is over the limit. The
 * nine-argument constructor stores fields without these checks and does not set Id.
 */
namespace GalviRio.NDBHelper.Model
{
    using System; 
 
    public class Sendmessagelog 
    {
        #region Fields
        protected int _id;
        protected string _sMLProjectNo;
        protected string _sMLJobCode;
        protected int _sMLReceiverId;
        protected string _sMLReceiver;
        protected string _sMLRecevierPN;
        protected short _sMLMSype;
        protected short _sMLRoleType;
        protected DateTime _sMLSendTime;
        protected string _sMLRemark; 
        #endregion
        #region Constructors

        public Sendmessagelog() { }

        /// <summary>
        /// Takes its arguments in the same relative order as Sendmessagecontent's constructor,
        /// without the content, IsSent and status arguments. Each argument is copied to its field
        /// without length checks.
        /// </summary>
        public Sendmessagelog( string sMLProjectNo, string sMLJobCode, int sMLReceiverId, string sMLReceiver, string sMLRecevierPN, short sMLMSype, short sMLRoleType, DateTime sMLSendTime, string sMLRemark ) {
         this._sMLProjectNo = sMLProjectNo;
         this._sMLJobCode = sMLJobCode;
         this._sMLReceiverId = sMLReceiverId;
         this._sMLReceiver = sMLReceiver;
         this._sMLRecevierPN = sMLRecevierPN;
         this._sMLMSype = sMLMSype;
         this._sMLRoleType = sMLRoleType;
         this._sMLSendTime = sMLSendTime;
         this._sMLRemark = sMLRemark;
        }
        #endregion
        #region Public Properties

        public virtual int Id {
            get { return _id; }
            set { _id = value; }
        }

        public virtual string SMLProjectNo {
            get { return _sMLProjectNo; }
            set
            {
                if (value != null && value.Length > 60)
                    throw new ArgumentOutOfRangeException("Invalid value for SMLProjectNo", value, value.ToString());
                _sMLProjectNo = value;
            }
        }

        public virtual string SMLJobCode {
            get { return _sMLJobCode; }
            set
            {
                if (value != null && value.Length > 120)
                    throw new ArgumentOutOfRangeException("Invalid value for SMLJobCode", value, value.ToString());
                _sMLJobCode = value;
            }
        }

        /// <summary>
        /// Unchecked int, so 0 is both the default and an accepted value.
        /// </summary>
        public virtual int SMLReceiverId {
            get { return _sMLReceiverId; }
            set { _sMLReceiverId = value; }
        }

        public virtual string SMLReceiver {
            get { return _sMLReceiver; }
            set
            {
                if (value != null && value.Length > 120)
                    throw new ArgumentOutOfRangeException("Invalid value for SMLReceiver", value, value.ToString());
                _sMLReceiver = value;
            }
        }

        public virtual string SMLRecevierPN {
            get { return _sMLRecevierPN; }
            set
            {
                if (value != null && value.Length > 45)
                    throw new ArgumentOutOfRangeException("Invalid value for SMLRecevierPN", value, value.ToString());
                _sMLRecevierPN = value;
            }
        }

        /// <summary>
        /// The two short codes are stored as raw values with no range check.
        /// </summary>
        public virtual short SMLMSype {
            get { return _sMLMSype; }
            set { _sMLMSype = value; }
        }

        public virtual short SMLRoleType {
            get { return _sMLRoleType; }
            set { _sMLRoleType = value; }
        }

        /// <summary>
        /// The send time is stored as given, with no comparison to any other time. If unset, it is
        /// DateTime.MinValue.
        /// </summary>
        public virtual DateTime SMLSendTime {
            get { return _sMLSendTime; }
            set { _sMLSendTime = value; }
        }

        public virtual string SMLRemark {
            get { return _sMLRemark; }
            set
            {
                // A null remark passes, and one of exactly 765 characters is stored.
                if (value != null && value.Length > 765)
                    throw new ArgumentOutOfRangeException("Invalid value for SMLRemark", value, value.ToString());
                _sMLRemark = value;
            }
        }
        #endregion
    }
}
