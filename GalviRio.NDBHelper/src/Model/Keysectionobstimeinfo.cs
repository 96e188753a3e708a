/*
 * Holds one row of observation-time data as a plain object with virtual properties over protected
 * fields. The full constructor sets every field except Id directly and skips the checks made by
 * the KDKeysectionNo, KDProjectNo and KDRemark setters. Each of these setters accepts null but
 * throws ArgumentOutOfRangeException when the string is longer than its limit: 60, 75 and 300
 * characters.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
    /// <summary>
    /// Keysectionobstimeinfo object for NHibernate mapped table 'keysectionobstimeinfo'.
    /// </summary>
    public class Keysectionobstimeinfo
    {
        #region Member Variables
        protected int _id;
        protected string _kDKeysectionNo;
        protected string _kDProjectNo;
        /// <summary>
        /// The planned and actual times are separate DateTime values, and no check ties them
        /// together; unassigned ones read as DateTime.MinValue.
        /// </summary>
        protected DateTime _kDPlaneObsTime;
        protected DateTime _kDObsTime;
        protected string _kDRemark;
        #endregion

        #region Constructors
        public Keysectionobstimeinfo() { }

        /// <summary>
        /// Id stays 0 here, and an over-long key section number passed in is stored without the
        /// 60-character check.
        /// </summary>
        public Keysectionobstimeinfo(string kDKeysectionNo, string kDProjectNo, DateTime kDPlaneObsTime, DateTime kDObsTime, string kDRemark)
        {
            this._kDKeysectionNo = kDKeysectionNo;
            this._kDProjectNo = kDProjectNo;
            this._kDPlaneObsTime = kDPlaneObsTime;
            this._kDObsTime = kDObsTime;
            this._kDRemark = kDRemark;
        }
        #endregion

        #region Public Properties
        public virtual int Id
        {
            get {return _id;}
            set {_id = value;}
        }

        public virtual string KDKeysectionNo
        {
            get {return _kDKeysectionNo;}
            set
            {
                // At exactly 60 characters the value is stored; at 61 the exception is thrown and
                // the old value remains.
                if( value != null && value.Length > 60)
                    throw new ArgumentOutOfRangeException("Invalid value for KDKeysectionNo", value, value.ToString());
                
                _kDKeysectionNo = value;
            }
        }

        public virtual string KDProjectNo
        {
            get {return _kDProjectNo;}
            set
            {
                if( value != null && value.Length > 75)
                    throw new ArgumentOutOfRangeException("Invalid value for KDProjectNo", value, value.ToString());
                
                _kDProjectNo = value;
            }
        }

        public virtual DateTime KDPlaneObsTime
        {
            get {return _kDPlaneObsTime;}
            set {_kDPlaneObsTime = value;}
        }

        public virtual DateTime KDObsTime
        {
            get {return _kDObsTime;}
            set {_kDObsTime = value;}
        }

        public virtual string KDRemark
        {
            get {return _kDRemark;}
            set
            {
                if( value != null && value.Length > 300)
                    throw new ArgumentOutOfRangeException("Invalid value for KDRemark", value, value.ToString());
                
                _kDRemark = value;
            }
        }
        #endregion
    }
}
