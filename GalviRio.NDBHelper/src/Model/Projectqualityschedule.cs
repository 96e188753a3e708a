/*
 * Holds one project quality schedule record as a mutable object: two codes, a type and status
 * pair, auditor id, time and name, two decimal start/end pairs, and free-text conclusion and
 * remark. Values go in through the full constructor or one property at a time, and come out
 * through the virtual getters. Only the string setters check anything: each rejects a value longer
 * than its fixed limit by throwing ArgumentOutOfRangeException, and accepts null. The constructor
 * writes fields directly, so those limits apply only to later property assignment.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
    public class Projectqualityschedule
    {
        /// <summary>
        /// The fields are protected, so subclasses can read and write them directly and skip the
        /// setter length checks; _id is never set by either constructor and stays 0 until Id is
        /// assigned.
        /// </summary>
        protected int _id;
        protected string _qSMProjectCode;
        protected string _qSMJobCode;
        protected short _qSMType;
        protected short _qSMStatus;
        protected int _qSMAuditorId;
        protected System.DateTime _qSMAuditTime;
        protected string _qSMAuditorName;
        protected decimal _qSMAuditStart;
        protected decimal _qSMAuditEnd;
        protected decimal _qSMKeySecStart;
        protected decimal _qSMKeySecEnd;
        protected string _qSMConclusion;
        protected string _qSMRemark;

        /// <summary>
        /// Leaves every string null, every number 0 and _qSMAuditTime at default(DateTime), which
        /// is DateTime.MinValue, so callers fill the object through the properties.
        /// </summary>
        public Projectqualityschedule()
        {
        }

        /// <summary>
        /// Copies each argument straight into its field without the setter limits, so a
        /// 61-character qSMProjectCode is stored here even though the QSMProjectCode setter would
        /// throw for it; Id is not a parameter.
        /// </summary>
        public Projectqualityschedule(string qSMProjectCode, string qSMJobCode, short qSMType, short qSMStatus, int qSMAuditorId, System.DateTime qSMAuditTime, string qSMAuditorName, decimal qSMAuditStart, decimal qSMAuditEnd, decimal qSMKeySecStart, decimal qSMKeySecEnd, string qSMConclusion, string qSMRemark)
        {
            this._qSMProjectCode = qSMProjectCode;
            this._qSMJobCode = qSMJobCode;
            this._qSMType = qSMType;
            this._qSMStatus = qSMStatus;
            this._qSMAuditorId = qSMAuditorId;
            this._qSMAuditTime = qSMAuditTime;
            this._qSMAuditorName = qSMAuditorName;
            this._qSMAuditStart = qSMAuditStart;
            this._qSMAuditEnd = qSMAuditEnd;
            this._qSMKeySecStart = qSMKeySecStart;
            this._qSMKeySecEnd = qSMKeySecEnd;
            this._qSMConclusion = qSMConclusion;
            this._qSMRemark = qSMRemark;
        }

        /// <summary>
        /// Id has no check, so any int is stored, including 0 and negatives.
        /// </summary>
        public virtual int Id
        {
            get { return this._id; }
            set { this._id = value; }
        }

        public virtual string QSMProjectCode
        {
            get { return this._qSMProjectCode; }
            set
            {
                // The null test comes before Length, so null is stored. The limit is inclusive: 60
                // characters are stored and 61 throw. When it throws, the previous value stays in
                // the field. The exception is built with the "Invalid value for ..." text as its
                // parameter name, the rejected string as its actual value and that same string as
                // its message.
                if (value != null && value.Length > 60)
                    throw new ArgumentOutOfRangeException("Invalid value for QSMProjectCode", value, value.ToString());
                this._qSMProjectCode = value;
            }
        }

        public virtual string QSMJobCode
        {
            get { return this._qSMJobCode; }
            set
            {
                // Same pattern with a 120-character limit; an empty string has length 0 and is
                // accepted.
                if (value != null && value.Length > 120)
                    throw new ArgumentOutOfRangeException("Invalid value for QSMJobCode", value, value.ToString());
                this._qSMJobCode = value;
            }
        }

        /// <summary>
        /// QSMType and QSMStatus are plain shorts with no range or value check, so any value from
        /// -32768 to 32767 is stored.
        /// </summary>
        public virtual short QSMType
        {
            get { return this._qSMType; }
            set { this._qSMType = value; }
        }

        public virtual short QSMStatus
        {
            get { return this._qSMStatus; }
            set { this._qSMStatus = value; }
        }

        public virtual int QSMAuditorId
        {
            get { return this._qSMAuditorId; }
            set { this._qSMAuditorId = value; }
        }

        public virtual System.DateTime QSMAuditTime
        {
            get { return this._qSMAuditTime; }
            set { this._qSMAuditTime = value; }
        }

        public virtual string QSMAuditorName
        {
            get { return this._qSMAuditorName; }
            set
            {
                if (value != null && value.Length > 60)
                    throw new ArgumentOutOfRangeException("Invalid value for QSMAuditorName", value, value.ToString());
                this._qSMAuditorName = value;
            }
        }

        /// <summary>
        /// The start/end decimals are stored independently. Nothing compares QSMAuditStart with
        /// QSMAuditEnd, or QSMKeySecStart with QSMKeySecEnd, so an end below its start is kept as
        /// given.
        /// </summary>
        public virtual decimal QSMAuditStart
        {
            get { return this._qSMAuditStart; }
            set { this._qSMAuditStart = value; }
        }

        public virtual decimal QSMAuditEnd
        {
            get { return this._qSMAuditEnd; }
            set { this._qSMAuditEnd = value; }
        }

        public virtual decimal QSMKeySecStart
        {
            get { return this._qSMKeySecStart; }
            set { this._qSMKeySecStart = value; }
        }

        public virtual decimal QSMKeySecEnd
        {
            get { return this._qSMKeySecEnd; }
            set { this._qSMKeySecEnd = value; }
        }

        public virtual string QSMConclusion
        {
            get { return this._qSMConclusion; }
            set
            {
                // Conclusion and remark share the largest limit in this class, 765 characters: 765
                // is accepted and 766 throws.
                if (value != null && value.Length > 765)
                    throw new ArgumentOutOfRangeException("Invalid value for QSMConclusion", value, value.ToString());
                this._qSMConclusion = value;
            }
        }

        public virtual string QSMRemark
        {
            get { return this._qSMRemark; }
            set
            {
                if (value != null && value.Length > 765)
                    throw new ArgumentOutOfRangeException("Invalid value for QSMRemark", value, value.ToString());
                this._qSMRemark = value;
            }
        }
    }
}
