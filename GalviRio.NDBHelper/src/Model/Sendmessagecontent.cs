/*
 * Holds one message-content record: project number, job code, receiver id, receiver name and PN,
 * the content text, several short codes, a time value and a remark. Its project, receiver and PN
 * fields use the same 60, 120 and 45 character limits as the matching fields in Sendmessageconfig
 * and Sendmessagelog. It adds the content text and the SMSIsSent and SMSStatus codes. String
 * setters throw ArgumentOutOfRangeException above their limit and keep the previous value. The
 * twelve-argument constructor skips those checks and leaves Id at 0.
 */
namespace GalviRio.NDBHelper.Model
{
    using System; 
 
    public class Sendmessagecontent 
    {
        #region Fields
        protected int _id;
        protected string _sMSProjectNo;
        protected string _sMSJobCode;
        protected int _sMSReceiverId;
        protected string _sMSReceiver;
        protected string _sMSRecevierPN;
        protected string _sMSContent;
        protected short _sMSMSype;
        protected short _sMSIsSent;
        protected short _sMSRoleType;
        protected DateTime _sMSETSTime;
        protected short _sMSStatus;
        protected string _sMSRemark; 
        #endregion
        #region Constructors

        public Sendmessagecontent() { }

        /// <summary>
        /// Assigns all twelve arguments straight to fields. For example, a 900-character sMSContent
        /// is stored here although the SMSContent setter would reject it.
        /// </summary>
        public Sendmessagecontent( string sMSProjectNo, string sMSJobCode, int sMSReceiverId, string sMSReceiver, string sMSRecevierPN, string sMSContent, short sMSMSype, short sMSIsSent, short sMSRoleType, DateTime sMSETSTime, short sMSStatus, string sMSRemark ) {
         this._sMSProjectNo = sMSProjectNo;
         this._sMSJobCode = sMSJobCode;
         this._sMSReceiverId = sMSReceiverId;
         this._sMSReceiver = sMSReceiver;
         this._sMSRecevierPN = sMSRecevierPN;
         this._sMSContent = sMSContent;
         this._sMSMSype = sMSMSype;
         this._sMSIsSent = sMSIsSent;
         this._sMSRoleType = sMSRoleType;
         this._sMSETSTime = sMSETSTime;
         this._sMSStatus = sMSStatus;
         this._sMSRemark = sMSRemark;
        }
        #endregion
        #region Public Properties

        public virtual int Id {
            get { return _id; }
            set { _id = value; }
        }

        public virtual string SMSProjectNo {
            get { return _sMSProjectNo; }
            set
            {
                if (value != null && value.Length > 60)
                    throw new ArgumentOutOfRangeException("Invalid value for SMSProjectNo", value, value.ToString());
                _sMSProjectNo = value;
            }
        }

        public virtual string SMSJobCode {
            get { return _sMSJobCode; }
            set
            {
                // Job codes are capped at 120 characters, the same as SMLJobCode in
                // Sendmessagelog.
                if (value != null && value.Length > 120)
                    throw new ArgumentOutOfRangeException("Invalid value for SMSJobCode", value, value.ToString());
                _sMSJobCode = value;
            }
        }

        public virtual int SMSReceiverId {
            get { return _sMSReceiverId; }
            set { _sMSReceiverId = value; }
        }

        public virtual string SMSReceiver {
            get { return _sMSReceiver; }
            set
            {
                if (value != null && value.Length > 120)
                    throw new ArgumentOutOfRangeException("Invalid value for SMSReceiver", value, value.ToString());
                _sMSReceiver = value;
            }
        }

        public virtual string SMSRecevierPN {
            get { return _sMSRecevierPN; }
            set
            {
                if (value != null && value.Length > 45)
                    throw new ArgumentOutOfRangeException("Invalid value for SMSRecevierPN", value, value.ToString());
                _sMSRecevierPN = value;
            }
        }

        public virtual string SMSContent {
            get { return _sMSContent; }
            set
            {
                // Content may be up to 765 characters, and null or empty content passes the check.
                if (value != null && value.Length > 765)
                    throw new ArgumentOutOfRangeException("Invalid value for SMSContent", value, value.ToString());
                _sMSContent = value;
            }
        }

        public virtual short SMSMSype {
            get { return _sMSMSype; }
            set { _sMSMSype = value; }
        }

        /// <summary>
        /// Kept as a short, so any value from -32768 to 32767 is stored. The code gives particular
        /// values no meaning.
        /// </summary>
        public virtual short SMSIsSent {
            get { return _sMSIsSent; }
            set { _sMSIsSent = value; }
        }

        public virtual short SMSRoleType {
            get { return _sMSRoleType; }
            set { _sMSRoleType = value; }
        }

        /// <summary>
        /// Stored as given, or DateTime.MinValue if it is never set.
        /// </summary>
        public virtual DateTime SMSETSTime {
            get { return _sMSETSTime; }
            set { _sMSETSTime = value; }
        }

        /// <summary>
        /// Also an unchecked short. SMSIsSent and SMSStatus are independent, and nothing here keeps
        /// them consistent.
        /// </summary>
        public virtual short SMSStatus {
            get { return _sMSStatus; }
            set { _sMSStatus = value; }
        }

        public virtual string SMSRemark {
            get { return _sMSRemark; }
            set
            {
                if (value != null && value.Length > 765)
                    throw new ArgumentOutOfRangeException("Invalid value for SMSRemark", value, value.ToString());
                _sMSRemark = value;
            }
        }
        #endregion
    }
}
