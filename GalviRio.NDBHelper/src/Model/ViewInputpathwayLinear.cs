/*
 * Holds one row that combines PWL-prefixed values with UD-, PB- and RWB-prefixed ones and an
 * integer Level, each exposed through a virtual property over a protected field. Only five string
 * setters enforce a maximum length: PWLPrjName, PWLJobName, PWLObsDate, PWLMan and PWLRemark.
 * Every other property, including the remaining strings, stores any value. The 23-argument
 * constructor writes fields directly and skips those checks, and Id is left for callers to set.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
    public class ViewInputpathwayLinear
    {
        /// <summary>
        /// Leaves strings null, numbers zero, and both DateTime properties at DateTime.MinValue,
        /// the default of that struct.
        /// </summary>
        public ViewInputpathwayLinear() { }

        /// <summary>
        /// Assigns all 23 arguments directly to fields, so the length limits on the five checked
        /// strings do not apply to constructor input. Id is not a parameter and stays 0.
        /// </summary>
        public ViewInputpathwayLinear(string pWLPrjName, string pWLJobName, string pWLObsDate, decimal pWLStartDk, decimal pWLEndDk, int pWLMinID, int pWLMaxID, int pWLCount, DateTime pWLDate, string pWLMan, int pWLState, string pWLRemark, string uDIName, DateTime obsDate, string uDUnitName, string uDUnitShortName, string uDUnitNo, string uDUnitTypeID, string pBProjectNo, string pBRailWay, string rWBRailWayNo, string rWBType,int level)
        {
            this._pWLPrjName = pWLPrjName;
            this._pWLJobName = pWLJobName;
            this._pWLObsDate = pWLObsDate;
            this._pWLStartDk = pWLStartDk;
            this._pWLEndDk = pWLEndDk;
            this._pWLMinID = pWLMinID;
            this._pWLMaxID = pWLMaxID;
            this._pWLCount = pWLCount;
            this._pWLDate = pWLDate;
            this._pWLMan = pWLMan;
            this._pWLState = pWLState;
            this._pWLRemark = pWLRemark;
            this._uDIName = uDIName;
            this._obsDate = obsDate;
            this._uDUnitName = uDUnitName;
            this._uDUnitShortName = uDUnitShortName;
            this._uDUnitNo = uDUnitNo;
            this._uDUnitTypeID = uDUnitTypeID;
            this._pBProjectNo = pBProjectNo;
            this._pBRailWay = pBRailWay;
            this._rWBRailWayNo = rWBRailWayNo;
            this._rWBType = rWBType;
            this._level = level;
        }
        #region Property

        /// <summary>
        /// Integer key with no check; reads 0 until Id is assigned.
        /// </summary>
        protected int _id;
        public virtual int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        protected string _pWLPrjName;
        public virtual string PWLPrjName
        {
            get
            {
                return _pWLPrjName;
            }
            set
            {

                // A null or empty name passes; a non-null value over 120 characters throws
                // ArgumentOutOfRangeException before the field is touched.
                if (value != null && value.Length > 120)
                    throw new
                        ArgumentOutOfRangeException("Invalid value for PWLPrjName", value, value.ToString());

                _pWLPrjName = value;
            }
        }

        protected string _pWLJobName;
        public virtual string PWLJobName
        {
            get
            {
                return _pWLJobName;
            }
            set
            {

                // Limit 120, the same as PWLPrjName; each check is a separate literal.
                if (value != null && value.Length > 120)
                    throw new
                        ArgumentOutOfRangeException("Invalid value for PWLJobName", value, value.ToString());

                _pWLJobName = value;
            }
        }

        protected string _pWLObsDate;
        public virtual string PWLObsDate
        {
            get
            {
                return _pWLObsDate;
            }
            set
            {

                // PWLObsDate is a string, separate from the DateTime ObsDate below. Only its
                // length (at most 60) is checked, not its format, and nothing keeps the two in
                // step.
                if (value != null && value.Length > 60)
                    throw new
                        ArgumentOutOfRangeException("Invalid value for PWLObsDate", value, value.ToString());

                _pWLObsDate = value;
            }
        }

        protected decimal _pWLStartDk;
        /// <summary>
        /// PWLStartDk and PWLEndDk are stored independently with no ordering check, so an end below
        /// the start is accepted.
        /// </summary>
        public virtual decimal PWLStartDk
        {
            get
            {
                return _pWLStartDk;
            }
            set
            {
                _pWLStartDk = value;
            }
        }

        protected decimal _pWLEndDk;
        public virtual decimal PWLEndDk
        {
            get
            {
                return _pWLEndDk;
            }
            set
            {
                _pWLEndDk = value;
            }
        }

        protected int _pWLMinID;
        /// <summary>
        /// PWLMinID, PWLMaxID and PWLCount are separate integers with no checks tying them
        /// together; for example, MinID 10, MaxID 5 and Count 0 are all stored as given.
        /// </summary>
        public virtual int PWLMinID
        {
            get
            {
                return _pWLMinID;
            }
            set
            {
                _pWLMinID = value;
            }
        }

        protected int _pWLMaxID;
        public virtual int PWLMaxID
        {
            get
            {
                return _pWLMaxID;
            }
            set
            {
                _pWLMaxID = value;
            }
        }

        protected int _pWLCount;
        public virtual int PWLCount
        {
            get
            {
                return _pWLCount;
            }
            set
            {
                _pWLCount = value;
            }
        }

        protected DateTime _pWLDate;
        /// <summary>
        /// DateTime with no validation; reads DateTime.MinValue when built by the parameterless
        /// constructor.
        /// </summary>
        public virtual DateTime PWLDate
        {
            get
            {
                return _pWLDate;
            }
            set
            {
                _pWLDate = value;
            }
        }

        protected string _pWLMan;
        public virtual string PWLMan
        {
            get
            {
                return _pWLMan;
            }
            set
            {

                // Limit 60 for PWLMan, half the 120 allowed for the project and job names.
                if (value != null && value.Length > 60)
                    throw new
                        ArgumentOutOfRangeException("Invalid value for PWLMan", value, value.ToString());

                _pWLMan = value;
            }
        }

        protected int _pWLState;
        /// <summary>
        /// Any int is accepted; no set of allowed states is enforced here.
        /// </summary>
        public virtual int PWLState
        {
            get
            {
                return _pWLState;
            }
            set
            {
                _pWLState = value;
            }
        }

        protected string _pWLRemark;
        public virtual string PWLRemark
        {
            get
            {
                return _pWLRemark;
            }
            set
            {

                // Limit 600. The rejected string is passed both as actualValue and as the
                // exception message, so an over-long remark ends up in full inside the exception.
                if (value != null && value.Length > 600)
                    throw new
                        ArgumentOutOfRangeException("Invalid value for PWLRemark", value, value.ToString());

                _pWLRemark = value;
            }
        }

        protected string _uDIName;
        /// <summary>
        /// From here on no setter has a length check, including this UDIName, so any string or null
        /// is stored.
        /// </summary>
        public virtual string UDIName
        {
            get
            {
                return _uDIName;
            }
            set
            {
                _uDIName = value;
            }
        }

        protected DateTime _obsDate;
        /// <summary>
        /// DateTime field with no validation; built by the parameterless constructor, it reads
        /// DateTime.MinValue until set.
        /// </summary>
        public virtual DateTime ObsDate
        {
            get
            {
                return _obsDate;
            }
            set
            {
                _obsDate = value;
            }
        }

        protected string _uDUnitName;
        public virtual string UDUnitName
        {
            get
            {
                return _uDUnitName;
            }
            set
            {
                _uDUnitName = value;
            }
        }

        protected string _uDUnitShortName;
        public virtual string UDUnitShortName
        {
            get
            {
                return _uDUnitShortName;
            }
            set
            {
                _uDUnitShortName = value;
            }
        }

        protected string _uDUnitNo;
        /// <summary>
        /// UDUnitNo and UDUnitTypeID are strings stored without checks; nothing relates them to
        /// each other.
        /// </summary>
        public virtual string UDUnitNo
        {
            get
            {
                return _uDUnitNo;
            }
            set
            {
                _uDUnitNo = value;
            }
        }

        protected string _uDUnitTypeID;
        public virtual string UDUnitTypeID
        {
            get
            {
                return _uDUnitTypeID;
            }
            set
            {
                _uDUnitTypeID = value;
            }
        }

        protected string _pBProjectNo;
        public virtual string PBProjectNo
        {
            get
            {
                return _pBProjectNo;
            }
            set
            {
                _pBProjectNo = value;
            }
        }

        protected string _pBRailWay;
        public virtual string PBRailWay
        {
            get
            {
                return _pBRailWay;
            }
            set
            {
                _pBRailWay = value;
            }
        }

        protected string _rWBRailWayNo;
        public virtual string RWBRailWayNo
        {
            get
            {
                return _rWBRailWayNo;
            }
            set
            {
                _rWBRailWayNo = value;
            }
        }

        protected string _rWBType;
        public virtual string RWBType
        {
            get
            {
                return _rWBType;
            }
            set
            {
                _rWBType = value;
            }
        }

        protected int _level;
        /// <summary>
        /// Filled from the constructor's last parameter; no range is enforced.
        /// </summary>
        public virtual int Level
        {
            get
            {
                return _level;
            }
            set
            {
                _level = value;
            }
        }
        #endregion
    }
}
