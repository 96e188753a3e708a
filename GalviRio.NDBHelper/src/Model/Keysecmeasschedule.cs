/*
 * Holds one row of schedule data as a plain object: a parameterless constructor, a full
 * constructor that fills every field except Id, and virtual get/set properties over protected
 * fields. Eight string setters accept null but throw ArgumentOutOfRangeException when a value is
 * longer than a fixed character limit. The date, short and int properties store whatever they are
 * given. The full constructor writes the fields directly, so it skips the length checks, and an
 * over-long string can enter only through it.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
    /// <summary>
    /// Keysecmeasschedule object for NHibernate mapped table 'keysecmeasschedule'.
    /// </summary>
    public class Keysecmeasschedule
    {
        #region Member Variables
        /// <summary>
        /// Id is not among the full constructor's parameters, so it stays 0 until it is set through
        /// the Id property.
        /// </summary>
        protected int _id;
        protected string _kssProjectName;
        protected string _kssProjectNo;
        protected string _kssKeySecId;
        protected string _kssFeaturePoint;
        protected string _kssYear;
        protected string _kssMonth;
        /// <summary>
        /// DateTime fields are value types: with the parameterless constructor they hold
        /// DateTime.MinValue until assigned and are never null.
        /// </summary>
        protected DateTime _kssScheduleDate;
        protected DateTime _kssMeasDate;
        protected short _kssScheduleStatus;
        protected int _kssOffSetDays;
        protected short _kssIsMeas;
        protected short _kssIsSameBefore;
        protected string _kssScheduleCheck;
        protected DateTime _kssNextScheduleDate;
        protected string _kssRemark;
        #endregion

        #region Constructors
        /// <summary>
        /// Leaves every string null, every number 0 and every date DateTime.MinValue; values set
        /// afterwards through the properties go through their length checks.
        /// </summary>
        public Keysecmeasschedule() { }

        /// <summary>
        /// Assigns each argument straight to its field, so a string of any length is stored; for
        /// example a 700-character project name is kept here, though the KssProjectName setter
        /// would throw on it.
        /// </summary>
        public Keysecmeasschedule(string kssProjectName, string kssProjectNo, string kssKeySecId, string kssFeaturePoint, string kssYear, string kssMonth, DateTime kssScheduleDate, DateTime kssMeasDate, short kssScheduleStatus, int kssOffSetDays, short kssIsMeas, short kssIsSameBefore, string kssScheduleCheck, DateTime kssNextScheduleDate, string kssRemark)
        {
            this._kssProjectName = kssProjectName;
            this._kssProjectNo = kssProjectNo;
            this._kssKeySecId = kssKeySecId;
            this._kssFeaturePoint = kssFeaturePoint;
            this._kssYear = kssYear;
            this._kssMonth = kssMonth;
            this._kssScheduleDate = kssScheduleDate;
            this._kssMeasDate = kssMeasDate;
            this._kssScheduleStatus = kssScheduleStatus;
            this._kssOffSetDays = kssOffSetDays;
            this._kssIsMeas = kssIsMeas;
            this._kssIsSameBefore = kssIsSameBefore;
            this._kssScheduleCheck = kssScheduleCheck;
            this._kssNextScheduleDate = kssNextScheduleDate;
            this._kssRemark = kssRemark;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Every property is virtual, so a subclass can override the accessors; Id has no check and
        /// accepts any int, including 0 and negatives.
        /// </summary>
        public virtual int Id
        {
            get {return _id;}
            set {_id = value;}
        }

        public virtual string KssProjectName
        {
            get {return _kssProjectName;}
            set
            {
                // The limit is inclusive: 600 characters pass and 601 throw, with Length counting
                // UTF-16 chars, not bytes. Null skips the check and is stored, and so does an
                // empty string. On failure the exception's parameter-name slot holds 'Invalid
                // value for KssProjectName', its message is the rejected string itself, and the
                // field keeps its old value.
                if( value != null && value.Length > 600)
                    throw new ArgumentOutOfRangeException("Invalid value for KssProjectName", value, value.ToString());
                
                _kssProjectName = value;
            }
        }

        public virtual string KssProjectNo
        {
            get {return _kssProjectNo;}
            set
            {
                if( value != null && value.Length > 75)
                    throw new ArgumentOutOfRangeException("Invalid value for KssProjectNo", value, value.ToString());
                
                _kssProjectNo = value;
            }
        }

        public virtual string KssKeySecId
        {
            get {return _kssKeySecId;}
            set
            {
                if( value != null && value.Length > 75)
                    throw new ArgumentOutOfRangeException("Invalid value for KssKeySecId", value, value.ToString());
                
                _kssKeySecId = value;
            }
        }

        public virtual string KssFeaturePoint
        {
            get {return _kssFeaturePoint;}
            set
            {
                if( value != null && value.Length > 90)
                    throw new ArgumentOutOfRangeException("Invalid value for KssFeaturePoint", value, value.ToString());
                
                _kssFeaturePoint = value;
            }
        }

        public virtual string KssYear
        {
            get {return _kssYear;}
            set
            {
                if( value != null && value.Length > 12)
                    throw new ArgumentOutOfRangeException("Invalid value for KssYear", value, value.ToString());
                
                _kssYear = value;
            }
        }

        public virtual string KssMonth
        {
            get {return _kssMonth;}
            set
            {
                // KssMonth has the tightest limit in this class, 6 characters, so '12' passes
                // while a 7-character string throws before the field changes.
                if( value != null && value.Length > 6)
                    throw new ArgumentOutOfRangeException("Invalid value for KssMonth", value, value.ToString());
                
                _kssMonth = value;
            }
        }

        public virtual DateTime KssScheduleDate
        {
            get {return _kssScheduleDate;}
            set {_kssScheduleDate = value;}
        }

        public virtual DateTime KssMeasDate
        {
            get {return _kssMeasDate;}
            set {_kssMeasDate = value;}
        }

        /// <summary>
        /// The short and int properties take any value of their type; no range is enforced on the
        /// status, the offset days or the two flag fields.
        /// </summary>
        public virtual short KssScheduleStatus
        {
            get {return _kssScheduleStatus;}
            set {_kssScheduleStatus = value;}
        }

        public virtual int KssOffSetDays
        {
            get {return _kssOffSetDays;}
            set {_kssOffSetDays = value;}
        }

        public virtual short KssIsMeas
        {
            get {return _kssIsMeas;}
            set {_kssIsMeas = value;}
        }

        public virtual short KssIsSameBefore
        {
            get {return _kssIsSameBefore;}
            set {_kssIsSameBefore = value;}
        }

        public virtual string KssScheduleCheck
        {
            get {return _kssScheduleCheck;}
            set
            {
                if( value != null && value.Length > 600)
                    throw new ArgumentOutOfRangeException("Invalid value for KssScheduleCheck", value, value.ToString());
                
                _kssScheduleCheck = value;
            }
        }

        public virtual DateTime KssNextScheduleDate
        {
            get {return _kssNextScheduleDate;}
            set {_kssNextScheduleDate = value;}
        }

        public virtual string KssRemark
        {
            get {return _kssRemark;}
            set
            {
                // KssRemark allows up to 765 characters, the widest limit in this class.
                if( value != null && value.Length > 765)
                    throw new ArgumentOutOfRangeException("Invalid value for KssRemark", value, value.ToString());
                
                _kssRemark = value;
            }
        }
        #endregion
    }
}
