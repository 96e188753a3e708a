/*
 * Holds one row of level-difference data as a plain object with virtual properties over protected
 * fields. Six string setters (line code, project number, job code, start point, end point and
 * remark) accept null but throw ArgumentOutOfRangeException past a fixed character limit. The six
 * decimal properties and the two int properties besides Id store any value. The full constructor
 * writes every field except Id directly and so skips those limits.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
    /// <summary>
    /// Leveldifferencedata object for NHibernate mapped table 'leveldifferencedata'.
    /// </summary>
    public class Leveldifferencedata
    {
        #region Member Variables
        protected int _id;
        protected string _hDDLineCode;
        protected string _hDDProjectNo;
        protected string _hDDJobCode;
        protected string _hDDStartPoint;
        protected string _hDDEndPoint;
        /// <summary>
        /// Decimal fields default to 0, and no setter checks their sign or range, so a negative
        /// distance or weight is stored as given.
        /// </summary>
        protected decimal _hDDLevelDiff;
        protected decimal _hDDLevelDistance;
        protected decimal _hDDLevelWeight;
        protected decimal _hDDLevelV;
        protected decimal _hDDLevelRlt;
        protected decimal _hDDLevelRelError;
        protected int _hDDStationNum;
        protected string _hDDRemark;
        /// <summary>
        /// Exposed through the HDDStatus property; like the other ints, it holds any value and
        /// defaults to 0.
        /// </summary>
        protected int _hddStatus;
        #endregion

        #region Constructors
        /// <summary>
        /// With this constructor all strings are null and all decimals and ints are 0; the length
        /// limits apply only once values go through the setters.
        /// </summary>
        public Leveldifferencedata() { }

        /// <summary>
        /// Stores each argument directly; for example a 40-character line code is kept here, while
        /// the HDDLineCode setter would reject anything over 30 characters.
        /// </summary>
        public Leveldifferencedata(string hDDLineCode, string hDDProjectNo, string hDDJobCode, string hDDStartPoint, string hDDEndPoint, decimal hDDLevelDiff, decimal hDDLevelDistance, decimal hDDLevelWeight, decimal hDDLevelV, decimal hDDLevelRlt, decimal hDDLevelRelError, int hDDStationNum, string hDDRemark, int hddStatus)
        {
            this._hDDLineCode = hDDLineCode;
            this._hDDProjectNo = hDDProjectNo;
            this._hDDJobCode = hDDJobCode;
            this._hDDStartPoint = hDDStartPoint;
            this._hDDEndPoint = hDDEndPoint;
            this._hDDLevelDiff = hDDLevelDiff;
            this._hDDLevelDistance = hDDLevelDistance;
            this._hDDLevelWeight = hDDLevelWeight;
            this._hDDLevelV = hDDLevelV;
            this._hDDLevelRlt = hDDLevelRlt;
            this._hDDLevelRelError = hDDLevelRelError;
            this._hDDStationNum = hDDStationNum;
            this._hDDRemark = hDDRemark;
            this._hddStatus = hddStatus;
        }
        #endregion

        #region Public Properties
        public virtual int Id
        {
            get {return _id;}
            set {_id = value;}
        }

        public virtual string HDDLineCode
        {
            get {return _hDDLineCode;}
            set
            {
                // HDDLineCode has the tightest limit in this file: 30 characters pass and 31
                // throw, with the rejected string used as the exception message and the field left
                // unchanged. Null and empty strings are stored without error.
                if( value != null && value.Length > 30)
                    throw new ArgumentOutOfRangeException("Invalid value for HDDLineCode", value, value.ToString());
                
                _hDDLineCode = value;
            }
        }

        public virtual string HDDProjectNo
        {
            get {return _hDDProjectNo;}
            set
            {
                if( value != null && value.Length > 75)
                    throw new ArgumentOutOfRangeException("Invalid value for HDDProjectNo", value, value.ToString());
                
                _hDDProjectNo = value;
            }
        }

        public virtual string HDDJobCode
        {
            get {return _hDDJobCode;}
            set
            {
                // The job code allows up to 120 characters; a longer value throws before
                // assignment.
                if( value != null && value.Length > 120)
                    throw new ArgumentOutOfRangeException("Invalid value for HDDJobCode", value, value.ToString());
                
                _hDDJobCode = value;
            }
        }

        public virtual string HDDStartPoint
        {
            get {return _hDDStartPoint;}
            set
            {
                // The start and end points share a 90-character limit, checked separately in each
                // setter.
                if( value != null && value.Length > 90)
                    throw new ArgumentOutOfRangeException("Invalid value for HDDStartPoint", value, value.ToString());
                
                _hDDStartPoint = value;
            }
        }

        public virtual string HDDEndPoint
        {
            get {return _hDDEndPoint;}
            set
            {
                if( value != null && value.Length > 90)
                    throw new ArgumentOutOfRangeException("Invalid value for HDDEndPoint", value, value.ToString());
                
                _hDDEndPoint = value;
            }
        }

        public virtual decimal HDDLevelDiff
        {
            get {return _hDDLevelDiff;}
            set {_hDDLevelDiff = value;}
        }

        public virtual decimal HDDLevelDistance
        {
            get {return _hDDLevelDistance;}
            set {_hDDLevelDistance = value;}
        }

        public virtual decimal HDDLevelWeight
        {
            get {return _hDDLevelWeight;}
            set {_hDDLevelWeight = value;}
        }

        public virtual decimal HDDLevelV
        {
            get {return _hDDLevelV;}
            set {_hDDLevelV = value;}
        }

        public virtual decimal HDDLevelRlt
        {
            get {return _hDDLevelRlt;}
            set {_hDDLevelRlt = value;}
        }

        public virtual decimal HDDLevelRelError
        {
            get {return _hDDLevelRelError;}
            set {_hDDLevelRelError = value;}
        }

        public virtual int HDDStationNum
        {
            get {return _hDDStationNum;}
            set {_hDDStationNum = value;}
        }

        public virtual string HDDRemark
        {
            get {return _hDDRemark;}
            set
            {
                // The remark allows up to 765 characters, the largest limit in this class.
                if( value != null && value.Length > 765)
                    throw new ArgumentOutOfRangeException("Invalid value for HDDRemark", value, value.ToString());
                
                _hDDRemark = value;
            }
        }

        /// <summary>
        /// HDDStatus has no validation; any int, including a negative one, is accepted.
        /// </summary>
        public virtual int HDDStatus
        {
            get {return _hddStatus;}
            set {_hddStatus = value;}
        }
        #endregion
    }
}
