/*
 * Holds one record made of 32 JB-prefixed values followed by five PB- and three RWB-prefixed
 * strings, with an integer Id on top, each behind a virtual property over a protected field. Most
 * JB string setters throw ArgumentOutOfRangeException for a non-null value above their own limit,
 * from 6 to 600 characters, before the field changes. JBWorkDate, the PB and RWB strings, and
 * every decimal, int and DateTime property accept any value. The 40-argument constructor fills
 * fields directly, so none of those limits apply to its input, and Id is set by neither
 * constructor.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
    public class ViewJobbaseinfo
    {
        /// <summary>
        /// Leaves every string null, the decimals and ints zero, and JBStartTime and JBEndTime at
        /// DateTime.MinValue.
        /// </summary>
        public ViewJobbaseinfo() { }

        /// <summary>
        /// Arguments go straight to fields without the setters' length checks. The string work date
        /// comes between jBAccount and the DateTime jBStartTime, so positional callers must keep
        /// that order. Its parameter shares the field's name, _jBWorkDate.
        /// </summary>
        public ViewJobbaseinfo(string jBJobCode, string jBName, string jBProjectNo, string jBLineCode, string jBJobType, string jBJobUnit, decimal jBObsStartDK, decimal jBObsEndDK, string jBTCStartTime, string jBTCEndTime, string jBObsTreval, string jBObsPassWay, string jBWeather, string jBSiteEnvironment, string jBObsQuality, string jBLeadingName, string jBLeadingPhone, string jBCreateTime, string jBCreateManNo, int jBTotalMan, int jBTotalEquit, string jBFilePath, string jBJobState, string jBJobValid, string jBSchedule, string jBRemark, string jBRailWayName, string jBProjectName, string jBAccount,string _jBWorkDate, DateTime jBStartTime, DateTime jBEndTime, string pBName, string pBProjectNo, string pBRailWayNo, string pBPrjType, string pBKeySectionNo, string rWBName, string rWBFatherNo,string rWBRailGrade)
        {
            this._jBJobCode = jBJobCode;
            this._jBName = jBName;
            this._jBProjectNo = jBProjectNo;
            this._jBLineCode = jBLineCode;
            this._jBJobType = jBJobType;
            this._jBJobUnit = jBJobUnit;
            this._jBObsStartDK = jBObsStartDK;
            this._jBObsEndDK = jBObsEndDK;
            this._jBTCStartTime = jBTCStartTime;
            this._jBTCEndTime = jBTCEndTime;
            this._jBObsTreval = jBObsTreval;
            this._jBObsPassWay = jBObsPassWay;
            this._jBWeather = jBWeather;
            this._jBSiteEnvironment = jBSiteEnvironment;
            this._jBObsQuality = jBObsQuality;
            this._jBLeadingName = jBLeadingName;
            this._jBLeadingPhone = jBLeadingPhone;
            this._jBCreateTime = jBCreateTime;
            this._jBCreateManNo = jBCreateManNo;
            this._jBTotalMan = jBTotalMan;
            this._jBTotalEquit = jBTotalEquit;
            this._jBFilePath = jBFilePath;
            this._jBJobState = jBJobState;
            this._jBJobValid = jBJobValid;
            this._jBSchedule = jBSchedule;
            this._jBRemark = jBRemark;
            this._jBRailWayName = jBRailWayName;
            this._jBProjectName = jBProjectName;
            this._jBAccount = jBAccount;
            // "this." makes this line write the field. Inside the constructor the parameter
            // _jBWorkDate hides the field, so without the prefix the parameter would be assigned
            // to itself and the field would stay null.
            this._jBWorkDate = _jBWorkDate;
            this._jBStartTime = jBStartTime;
            this._jBEndTime = jBEndTime;
            this._pBName = pBName;
            this._pBProjectNo = pBProjectNo;
            this._pBRailWayNo = pBRailWayNo;
            this._pBPrjType = pBPrjType;
            this._pBKeySectionNo = pBKeySectionNo;
            this._rWBName = rWBName;
            this._rWBFatherNo = rWBFatherNo;
            this._rWBRailGrade = rWBRailGrade;
        }
        #region Property

        protected int _id;
        /// <summary>
        /// Integer key with no check; reads 0 until Id is assigned.
        /// </summary>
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

        protected string _jBJobCode;
        /// <summary>
        /// The property is virtual and the field protected, so a derived class can override this
        /// setter or write _jBJobCode directly; either way the length check does not run.
        /// </summary>
        public virtual string JBJobCode
        {
            get
            {
                return _jBJobCode;
            }
            set
            {

                // Limit 60: a 60-character code is stored and 61 throws; null and empty pass.
                if (value != null && value.Length > 60)
                    throw new
                        ArgumentOutOfRangeException("Invalid value for JBJobCode", value, value.ToString());

                _jBJobCode = value;
            }
        }

        protected string _jBName;
        public virtual string JBName
        {
            get
            {
                return _jBName;
            }
            set
            {

                // Limit 300, five times the 60 used for the code.
                if (value != null && value.Length > 300)
                    throw new
                        ArgumentOutOfRangeException("Invalid value for JBName", value, value.ToString());

                _jBName = value;
            }
        }

        protected string _jBProjectNo;
        public virtual string JBProjectNo
        {
            get
            {
                return _jBProjectNo;
            }
            set
            {

                // Limit 60. The exception uses the (paramName, actualValue, message) overload, so
                // the rejected string becomes the Message and the "Invalid value for" text becomes
                // ParamName.
                if (value != null && value.Length > 60)
                    throw new
                        ArgumentOutOfRangeException("Invalid value for JBProjectNo", value, value.ToString());

                _jBProjectNo = value;
            }
        }

        protected string _jBLineCode;
        public virtual string JBLineCode
        {
            get
            {
                return _jBLineCode;
            }
            set
            {

                // Limit 60, like JBJobCode and JBProjectNo.
                if (value != null && value.Length > 60)
                    throw new
                        ArgumentOutOfRangeException("Invalid value for JBProjectNo", value, value.ToString());

                _jBLineCode = value;
            }
        }

        protected string _jBJobType;
        public virtual string JBJobType
        {
            get
            {
                return _jBJobType;
            }
            set
            {

                // JBJobType is checked only for length, not against a set of known values.
                if (value != null && value.Length > 60)
                    throw new
                        ArgumentOutOfRangeException("Invalid value for JBJobType", value, value.ToString());

                _jBJobType = value;
            }
        }

        protected string _jBJobUnit;
        public virtual string JBJobUnit
        {
            get
            {
                return _jBJobUnit;
            }
            set
            {

                // Limit 60; a failed set leaves the prior unit value in place.
                if (value != null && value.Length > 60)
                    throw new
                        ArgumentOutOfRangeException("Invalid value for JBJobUnit", value, value.ToString());

                _jBJobUnit = value;
            }
        }

        protected decimal _jBObsStartDK;
        /// <summary>
        /// JBObsStartDK and JBObsEndDK are independent decimals with no ordering check, so an end
        /// below the start is stored as given.
        /// </summary>
        public virtual decimal JBObsStartDK
        {
            get
            {
                return _jBObsStartDK;
            }
            set
            {
                _jBObsStartDK = value;
            }
        }

        protected decimal _jBObsEndDK;
        public virtual decimal JBObsEndDK
        {
            get
            {
                return _jBObsEndDK;
            }
            set
            {
                _jBObsEndDK = value;
            }
        }

        protected string _jBTCStartTime;
        public virtual string JBTCStartTime
        {
            get
            {
                return _jBTCStartTime;
            }
            set
            {

                // JBTCStartTime and JBTCEndTime are strings limited to 60 characters each. Their
                // content is not parsed, so any text that fits is accepted.
                if (value != null && value.Length > 60)
                    throw new
                        ArgumentOutOfRangeException("Invalid value for JBTCStartTime", value, value.ToString());

                _jBTCStartTime = value;
            }
        }

        protected string _jBTCEndTime;
        public virtual string JBTCEndTime
        {
            get
            {
                return _jBTCEndTime;
            }
            set
            {

                if (value != null && value.Length > 60)
                    throw new
                        ArgumentOutOfRangeException("Invalid value for JBTCEndTime", value, value.ToString());

                _jBTCEndTime = value;
            }
        }

        protected string _jBObsTreval;
        public virtual string JBObsTreval
        {
            get
            {
                return _jBObsTreval;
            }
            set
            {

                // Limit 60; the check is on length only.
                if (value != null && value.Length > 60)
                    throw new
                        ArgumentOutOfRangeException("Invalid value for JBObsTreval", value, value.ToString());

                _jBObsTreval = value;
            }
        }

        protected string _jBObsPassWay;
        public virtual string JBObsPassWay
        {
            get
            {
                return _jBObsPassWay;
            }
            set
            {

                // Limit 150, the only 150 in the class; for example, 150 characters pass and 151
                // throw.
                if (value != null && value.Length > 150)
                    throw new
                        ArgumentOutOfRangeException("Invalid value for JBObsPassWay", value, value.ToString());

                _jBObsPassWay = value;
            }
        }

        protected string _jBWeather;
        public virtual string JBWeather
        {
            get
            {
                return _jBWeather;
            }
            set
            {

                // Limit 300, shared with JBName, JBSiteEnvironment and JBFilePath.
                if (value != null && value.Length > 300)
                    throw new
                        ArgumentOutOfRangeException("Invalid value for JBWeather", value, value.ToString());

                _jBWeather = value;
            }
        }

        protected string _jBSiteEnvironment;
        public virtual string JBSiteEnvironment
        {
            get
            {
                return _jBSiteEnvironment;
            }
            set
            {

                // Limit 300; null clears the value without error.
                if (value != null && value.Length > 300)
                    throw new
                        ArgumentOutOfRangeException("Invalid value for JBSiteEnvironment", value, value.ToString());

                _jBSiteEnvironment = value;
            }
        }

        protected string _jBObsQuality;
        public virtual string JBObsQuality
        {
            get
            {
                return _jBObsQuality;
            }
            set
            {

                // Limit 60; a failed set throws before assignment and keeps the prior value.
                if (value != null && value.Length > 60)
                    throw new
                        ArgumentOutOfRangeException("Invalid value for JBObsQuality", value, value.ToString());

                _jBObsQuality = value;
            }
        }

        protected string _jBLeadingName;
        public virtual string JBLeadingName
        {
            get
            {
                return _jBLeadingName;
            }
            set
            {

                // Limit 60, checked on length only.
                if (value != null && value.Length > 60)
                    throw new
                        ArgumentOutOfRangeException("Invalid value for JBLeadingName", value, value.ToString());

                _jBLeadingName = value;
            }
        }

        protected string _jBLeadingPhone;
        public virtual string JBLeadingPhone
        {
            get
            {
                return _jBLeadingPhone;
            }
            set
            {

                // Limit 60 on length alone; digits and format are not checked.
                if (value != null && value.Length > 60)
                    throw new
                        ArgumentOutOfRangeException("Invalid value for JBLeadingPhone", value, value.ToString());

                _jBLeadingPhone = value;
            }
        }

        protected string _jBCreateTime;
        public virtual string JBCreateTime
        {
            get
            {
                return _jBCreateTime;
            }
            set
            {

                // JBCreateTime is text with a 75-character limit, separate from the DateTime
                // JBStartTime and JBEndTime. No parsing, and no consistency with those two, is
                // enforced.
                if (value != null && value.Length > 75)
                    throw new
                        ArgumentOutOfRangeException("Invalid value for JBCreateTime", value, value.ToString());

                _jBCreateTime = value;
            }
        }

        protected string _jBCreateManNo;
        public virtual string JBCreateManNo
        {
            get
            {
                return _jBCreateManNo;
            }
            set
            {

                // Limit 60, like most identifiers in this class.
                if (value != null && value.Length > 60)
                    throw new
                        ArgumentOutOfRangeException("Invalid value for JBCreateManNo", value, value.ToString());

                _jBCreateManNo = value;
            }
        }

        protected int _jBTotalMan;
        /// <summary>
        /// JBTotalMan and JBTotalEquit accept any int, negative included.
        /// </summary>
        public virtual int JBTotalMan
        {
            get
            {
                return _jBTotalMan;
            }
            set
            {
                _jBTotalMan = value;
            }
        }

        protected int _jBTotalEquit;
        public virtual int JBTotalEquit
        {
            get
            {
                return _jBTotalEquit;
            }
            set
            {
                _jBTotalEquit = value;
            }
        }

        protected string _jBFilePath;
        public virtual string JBFilePath
        {
            get
            {
                return _jBFilePath;
            }
            set
            {

                // Limit 300 on the path string; only the length is checked.
                if (value != null && value.Length > 300)
                    throw new
                        ArgumentOutOfRangeException("Invalid value for JBFilePath", value, value.ToString());

                _jBFilePath = value;
            }
        }

        protected string _jBJobState;
        public virtual string JBJobState
        {
            get
            {
                return _jBJobState;
            }
            set
            {

                // Limit 6, shared with JBJobValid: a seven-character string throws.
                if (value != null && value.Length > 6)
                    throw new
                        ArgumentOutOfRangeException("Invalid value for JBJobState", value, value.ToString());

                _jBJobState = value;
            }
        }

        protected string _jBJobValid;
        public virtual string JBJobValid
        {
            get
            {
                return _jBJobValid;
            }
            set
            {

                // Limit 6; for example, "123456" is stored and "1234567" throws.
                if (value != null && value.Length > 6)
                    throw new
                        ArgumentOutOfRangeException("Invalid value for JBJobValid", value, value.ToString());

                _jBJobValid = value;
            }
        }

        protected string _jBSchedule;
        public virtual string JBSchedule
        {
            get
            {
                return _jBSchedule;
            }
            set
            {

                // Limit 30, held as text, so any content up to 30 characters is accepted.
                if (value != null && value.Length > 30)
                    throw new
                        ArgumentOutOfRangeException("Invalid value for JBSchedule", value, value.ToString());

                _jBSchedule = value;
            }
        }

        protected string _jBRemark;
        public virtual string JBRemark
        {
            get
            {
                return _jBRemark;
            }
            set
            {

                // The largest limit in the class, 600. The offending string becomes both
                // ActualValue and Message of the exception, so an over-long remark is carried in
                // full.
                if (value != null && value.Length > 600)
                    throw new
                        ArgumentOutOfRangeException("Invalid value for JBRemark", value, value.ToString());

                _jBRemark = value;
            }
        }

        protected string _jBRailWayName;
        public virtual string JBRailWayName
        {
            get
            {
                return _jBRailWayName;
            }
            set
            {

                // Limit 180, shared with JBProjectName.
                if (value != null && value.Length > 180)
                    throw new
                        ArgumentOutOfRangeException("Invalid value for JBRailWayName", value, value.ToString());

                _jBRailWayName = value;
            }
        }

        protected string _jBProjectName;
        public virtual string JBProjectName
        {
            get
            {
                return _jBProjectName;
            }
            set
            {

                // Limit 180. This value is separate from PBName further down, and nothing keeps
                // the two equal.
                if (value != null && value.Length > 180)
                    throw new
                        ArgumentOutOfRangeException("Invalid value for JBProjectName", value, value.ToString());

                _jBProjectName = value;
            }
        }

        protected string _jBAccount;
        public virtual string JBAccount
        {
            get
            {
                return _jBAccount;
            }
            set
            {

                // Limit 200; an account string of 201 characters throws.
                if (value != null && value.Length > 200)
                    throw new
                        ArgumentOutOfRangeException("Invalid value for JBAccount", value, value.ToString());

                _jBAccount = value;
            }
        }

        protected string _jBWorkDate;
        /// <summary>
        /// The only JB string with no length check; it is filled from the constructor parameter
        /// _jBWorkDate.
        /// </summary>
        public virtual string JBWorkDate
        {
            get
            {
                return _jBWorkDate;
            }
            set
            {
                _jBWorkDate = value;
            }
        }

        protected DateTime _jBStartTime;
        /// <summary>
        /// JBStartTime and JBEndTime are DateTime values with no ordering check; each defaults to
        /// DateTime.MinValue.
        /// </summary>
        public virtual DateTime JBStartTime
        {
            get
            {
                return _jBStartTime;
            }
            set
            {
                _jBStartTime = value;
            }
        }

        protected DateTime _jBEndTime;
        public virtual DateTime JBEndTime
        {
            get
            {
                return _jBEndTime;
            }
            set
            {
                _jBEndTime = value;
            }
        }

        protected string _pBName;
        /// <summary>
        /// From here on the PB and RWB strings have no length checks; any value, including null, is
        /// stored.
        /// </summary>
        public virtual string PBName
        {
            get
            {
                return _pBName;
            }
            set
            {
                _pBName = value;
            }
        }

        protected string _pBProjectNo;
        /// <summary>
        /// PBProjectNo is stored separately from JBProjectNo. That one has a 60-character limit and
        /// this one has none, and nothing keeps the two equal.
        /// </summary>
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

        protected string _pBRailWayNo;
        public virtual string PBRailWayNo
        {
            get
            {
                return _pBRailWayNo;
            }
            set
            {
                _pBRailWayNo = value;
            }
        }

        protected string _pBPrjType;
        public virtual string PBPrjType
        {
            get
            {
                return _pBPrjType;
            }
            set
            {
                _pBPrjType = value;
            }
        }

        protected string _pBKeySectionNo;
        public virtual string PBKeySectionNo
        {
            get
            {
                return _pBKeySectionNo;
            }
            set
            {
                _pBKeySectionNo = value;
            }
        }

        protected string _rWBName;
        public virtual string RWBName
        {
            get
            {
                return _rWBName;
            }
            set
            {
                _rWBName = value;
            }
        }

        protected string _rWBFatherNo;
        /// <summary>
        /// Stored without checks; unrelated in code to RWBName or any other field.
        /// </summary>
        public virtual string RWBFatherNo
        {
            get
            {
                return _rWBFatherNo;
            }
            set
            {
                _rWBFatherNo = value;
            }
        }

        protected string _rWBRailGrade;
        /// <summary>
        /// Filled from the constructor's last parameter, rWBRailGrade, and stored without checks.
        /// </summary>
        public virtual string RWBRailGrade
        {
            get
            {
                return _rWBRailGrade;
            }
            set
            {
                _rWBRailGrade = value;
            }
        }
        #endregion
    }
}
