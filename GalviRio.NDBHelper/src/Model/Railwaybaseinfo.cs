/*
 * Holds one railway base-information record as a plain data object. It has a parameterless
 * constructor for filling through setters, a full constructor that takes every value except the
 * identifier, and one virtual property per field. String properties throw
 * ArgumentOutOfRangeException for values longer than a fixed character limit and do so before
 * storing anything, while numeric and date properties accept any value. The full constructor
 * writes the fields directly, so its strings skip those limits and only later setter assignments
 * are checked. Nothing here reads or writes a database; the type only carries values between the
 * code that fills it and the code that reads it.
 */
namespace GalviRio.NDBHelper.Model
{
    using System; 
 
    public class Railwaybaseinfo 
    {
        #region Fields
        /// <summary>
        /// Backing field for Id. No constructor sets it, so it stays 0 until it is assigned through
        /// the property.
        /// </summary>
        protected int _id;
        protected string _rWBRailWayBigType;
        protected string _rWBRailWayKind;
        protected string _rWBRailStationNo;
        protected string _rWBRailWayNo;
        protected string _rWBManageType;
        protected string _rWBName;
        protected string _rWBTravelType;
        protected string _rWBTravel;
        /// <summary>
        /// Decimal with no range check. It is 0 when the object is built with the parameterless
        /// constructor.
        /// </summary>
        protected decimal _rWBLenth;
        protected string _rWBFatherNo;
        protected string _rWBFatherName;
        protected string _rWBFatherSon;
        protected string _rWBState;
        protected string _rWBTrackType;
        protected string _rWBRailType;
        protected string _rWBRailGrade;
        /// <summary>
        /// The DateTime fields are DateTime.MinValue unless a constructor argument or a setter
        /// supplies a value.
        /// </summary>
        protected DateTime _rWBBulidDate;
        protected DateTime _rWBTrafficDate;
        /// <summary>
        /// The ten int fields from here through _rWBHasDataSleeper have no validation, so any int,
        /// including a negative one, is stored as given.
        /// </summary>
        protected int _rWBHasDataCurve;
        protected int _rWBHasBreakChain;
        protected int _rWBHasDataSplit;
        protected int _rWBHasDataGradient;
        protected int _rWBHasDataCPIII;
        protected int _rWBHasDataBaseP;
        protected int _rWBHasDataGRP;
        protected int _rWBHasDataControl;
        protected int _rWBHasDataSlab;
        protected int _rWBHasDataSleeper;
        protected DateTime _rWBRecDate;
        protected string _rWBRecNameNo;
        protected string _rWBLastUpdateManNo;
        protected DateTime _rWBLastUpdateDateTiem;
        protected string _rWBEnable;
        protected string _rWBDelete;
        protected string _rWBRemark; 
        #endregion
        #region Constructors

        /// <summary>
        /// Leaves every string null, every number 0 and every date DateTime.MinValue, for callers
        /// that fill the object through the validated setters.
        /// </summary>
        public Railwaybaseinfo() { }

        /// <summary>
        /// Copies each argument straight into its field without going through the properties, so no
        /// length limit is checked. For example, a 40-character rWBRailWayBigType is stored here,
        /// while the same value assigned to RWBRailWayBigType would throw. Id is not a parameter
        /// and stays 0.
        /// </summary>
        public Railwaybaseinfo( string rWBRailWayBigType, string rWBRailWayKind, string rWBRailStationNo, string rWBRailWayNo, string rWBManageType, string rWBName, string rWBTravelType, string rWBTravel, decimal rWBLenth, string rWBFatherNo, string rWBFatherName, string rWBFatherSon, string rWBState, string rWBTrackType, string rWBRailType, string rWBRailGrade, DateTime rWBBulidDate, DateTime rWBTrafficDate, int rWBHasDataCurve, int rWBHasBreakChain, int rWBHasDataSplit, int rWBHasDataGradient, int rWBHasDataCPIII, int rWBHasDataBaseP, int rWBHasDataGRP, int rWBHasDataControl, int rWBHasDataSlab, int rWBHasDataSleeper, DateTime rWBRecDate, string rWBRecNameNo, string rWBLastUpdateManNo, DateTime rWBLastUpdateDateTiem, string rWBEnable, string rWBDelete, string rWBRemark ) {
         this._rWBRailWayBigType = rWBRailWayBigType;
         this._rWBRailWayKind = rWBRailWayKind;
         this._rWBRailStationNo = rWBRailStationNo;
         this._rWBRailWayNo = rWBRailWayNo;
         this._rWBManageType = rWBManageType;
         this._rWBName = rWBName;
         this._rWBTravelType = rWBTravelType;
         this._rWBTravel = rWBTravel;
         this._rWBLenth = rWBLenth;
         this._rWBFatherNo = rWBFatherNo;
         this._rWBFatherName = rWBFatherName;
         this._rWBFatherSon = rWBFatherSon;
         this._rWBState = rWBState;
         this._rWBTrackType = rWBTrackType;
         this._rWBRailType = rWBRailType;
         this._rWBRailGrade = rWBRailGrade;
         this._rWBBulidDate = rWBBulidDate;
         this._rWBTrafficDate = rWBTrafficDate;
         this._rWBHasDataCurve = rWBHasDataCurve;
         this._rWBHasBreakChain = rWBHasBreakChain;
         this._rWBHasDataSplit = rWBHasDataSplit;
         this._rWBHasDataGradient = rWBHasDataGradient;
         this._rWBHasDataCPIII = rWBHasDataCPIII;
         this._rWBHasDataBaseP = rWBHasDataBaseP;
         this._rWBHasDataGRP = rWBHasDataGRP;
         this._rWBHasDataControl = rWBHasDataControl;
         this._rWBHasDataSlab = rWBHasDataSlab;
         this._rWBHasDataSleeper = rWBHasDataSleeper;
         this._rWBRecDate = rWBRecDate;
         this._rWBRecNameNo = rWBRecNameNo;
         this._rWBLastUpdateManNo = rWBLastUpdateManNo;
         this._rWBLastUpdateDateTiem = rWBLastUpdateDateTiem;
         this._rWBEnable = rWBEnable;
         this._rWBDelete = rWBDelete;
         this._rWBRemark = rWBRemark;
        }
        #endregion
        #region Public Properties

        /// <summary>
        /// Plain getter and setter with no check, so any int, including 0 or a negative number, is
        /// accepted.
        /// </summary>
        public virtual int Id {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// The limit is 30 characters: a 30-character value is stored and a 31-character value
        /// throws. Null and the empty string both pass.
        /// </summary>
        public virtual string RWBRailWayBigType {
            get { return _rWBRailWayBigType; }
            set
            {
                // The null test comes first so that value.Length is never read on null. The throw
                // happens before the assignment, so a rejected value leaves the previous one in
                // place. The exception uses the paramName, actualValue, message overload, so
                // ParamName holds the "Invalid value for ..." text and Message holds the rejected
                // string itself.
                if (value != null && value.Length > 30)
                    throw new ArgumentOutOfRangeException("Invalid value for RWBRailWayBigType", value, value.ToString());
                _rWBRailWayBigType = value;
            }
        }

        public virtual string RWBRailWayKind {
            get { return _rWBRailWayKind; }
            set
            {
                if (value != null && value.Length > 30)
                    throw new ArgumentOutOfRangeException("Invalid value for RWBRailWayKind", value, value.ToString());
                _rWBRailWayKind = value;
            }
        }

        public virtual string RWBRailStationNo {
            get { return _rWBRailStationNo; }
            set
            {
                // This limit is 27 characters, unlike the 30 used by the two preceding type
                // fields.
                if (value != null && value.Length > 27)
                    throw new ArgumentOutOfRangeException("Invalid value for RWBRailStationNo", value, value.ToString());
                _rWBRailStationNo = value;
            }
        }

        public virtual string RWBRailWayNo {
            get { return _rWBRailWayNo; }
            set
            {
                // Capped at 15 characters, the same limit used by RWBFatherNo and by RURailWayNo
                // in Railwayunitinfo.
                if (value != null && value.Length > 15)
                    throw new ArgumentOutOfRangeException("Invalid value for RWBRailWayNo", value, value.ToString());
                _rWBRailWayNo = value;
            }
        }

        public virtual string RWBManageType {
            get { return _rWBManageType; }
            set
            {
                // The shortest limit in this class, 6 characters, which RWBEnable and RWBDelete
                // also use.
                if (value != null && value.Length > 6)
                    throw new ArgumentOutOfRangeException("Invalid value for RWBManageType", value, value.ToString());
                _rWBManageType = value;
            }
        }

        public virtual string RWBName {
            get { return _rWBName; }
            set
            {
                // Up to 240 characters, the same as RWBFatherName.
                if (value != null && value.Length > 240)
                    throw new ArgumentOutOfRangeException("Invalid value for RWBName", value, value.ToString());
                _rWBName = value;
            }
        }

        public virtual string RWBTravelType {
            get { return _rWBTravelType; }
            set
            {
                if (value != null && value.Length > 60)
                    throw new ArgumentOutOfRangeException("Invalid value for RWBTravelType", value, value.ToString());
                _rWBTravelType = value;
            }
        }

        public virtual string RWBTravel {
            get { return _rWBTravel; }
            set
            {
                if (value != null && value.Length > 60)
                    throw new ArgumentOutOfRangeException("Invalid value for RWBTravel", value, value.ToString());
                _rWBTravel = value;
            }
        }

        /// <summary>
        /// No setter check, so any decimal, including a negative one, is kept.
        /// </summary>
        public virtual decimal RWBLenth {
            get { return _rWBLenth; }
            set { _rWBLenth = value; }
        }

        public virtual string RWBFatherNo {
            get { return _rWBFatherNo; }
            set
            {
                if (value != null && value.Length > 15)
                    throw new ArgumentOutOfRangeException("Invalid value for RWBFatherNo", value, value.ToString());
                _rWBFatherNo = value;
            }
        }

        public virtual string RWBFatherName {
            get { return _rWBFatherName; }
            set
            {
                if (value != null && value.Length > 240)
                    throw new ArgumentOutOfRangeException("Invalid value for RWBFatherName", value, value.ToString());
                _rWBFatherName = value;
            }
        }

        public virtual string RWBFatherSon {
            get { return _rWBFatherSon; }
            set
            {
                if (value != null && value.Length > 30)
                    throw new ArgumentOutOfRangeException("Invalid value for RWBFatherSon", value, value.ToString());
                _rWBFatherSon = value;
            }
        }

        public virtual string RWBState {
            get { return _rWBState; }
            set
            {
                // Up to 150 characters.
                if (value != null && value.Length > 150)
                    throw new ArgumentOutOfRangeException("Invalid value for RWBState", value, value.ToString());
                _rWBState = value;
            }
        }

        public virtual string RWBTrackType {
            get { return _rWBTrackType; }
            set
            {
                if (value != null && value.Length > 60)
                    throw new ArgumentOutOfRangeException("Invalid value for RWBTrackType", value, value.ToString());
                _rWBTrackType = value;
            }
        }

        public virtual string RWBRailType {
            get { return _rWBRailType; }
            set
            {
                if (value != null && value.Length > 60)
                    throw new ArgumentOutOfRangeException("Invalid value for RWBRailType", value, value.ToString());
                _rWBRailType = value;
            }
        }

        public virtual string RWBRailGrade {
            get { return _rWBRailGrade; }
            set
            {
                if (value != null && value.Length > 60)
                    throw new ArgumentOutOfRangeException("Invalid value for RWBRailGrade", value, value.ToString());
                _rWBRailGrade = value;
            }
        }

        /// <summary>
        /// Dates are stored as given, with no check of order between the build, traffic, record and
        /// update dates.
        /// </summary>
        public virtual DateTime RWBBulidDate {
            get { return _rWBBulidDate; }
            set { _rWBBulidDate = value; }
        }

        public virtual DateTime RWBTrafficDate {
            get { return _rWBTrafficDate; }
            set { _rWBTrafficDate = value; }
        }

        /// <summary>
        /// The int properties from here through RWBHasDataSleeper all have unchecked setters.
        /// </summary>
        public virtual int RWBHasDataCurve {
            get { return _rWBHasDataCurve; }
            set { _rWBHasDataCurve = value; }
        }

        public virtual int RWBHasBreakChain {
            get { return _rWBHasBreakChain; }
            set { _rWBHasBreakChain = value; }
        }

        public virtual int RWBHasDataSplit {
            get { return _rWBHasDataSplit; }
            set { _rWBHasDataSplit = value; }
        }

        public virtual int RWBHasDataGradient {
            get { return _rWBHasDataGradient; }
            set { _rWBHasDataGradient = value; }
        }

        public virtual int RWBHasDataCPIII {
            get { return _rWBHasDataCPIII; }
            set { _rWBHasDataCPIII = value; }
        }

        public virtual int RWBHasDataBaseP {
            get { return _rWBHasDataBaseP; }
            set { _rWBHasDataBaseP = value; }
        }

        public virtual int RWBHasDataGRP {
            get { return _rWBHasDataGRP; }
            set { _rWBHasDataGRP = value; }
        }

        public virtual int RWBHasDataControl {
            get { return _rWBHasDataControl; }
            set { _rWBHasDataControl = value; }
        }

        public virtual int RWBHasDataSlab {
            get { return _rWBHasDataSlab; }
            set { _rWBHasDataSlab = value; }
        }

        public virtual int RWBHasDataSleeper {
            get { return _rWBHasDataSleeper; }
            set { _rWBHasDataSleeper = value; }
        }

        public virtual DateTime RWBRecDate {
            get { return _rWBRecDate; }
            set { _rWBRecDate = value; }
        }

        public virtual string RWBRecNameNo {
            get { return _rWBRecNameNo; }
            set
            {
                // Capped at 39 characters, as is RWBLastUpdateManNo.
                if (value != null && value.Length > 39)
                    throw new ArgumentOutOfRangeException("Invalid value for RWBRecNameNo", value, value.ToString());
                _rWBRecNameNo = value;
            }
        }

        public virtual string RWBLastUpdateManNo {
            get { return _rWBLastUpdateManNo; }
            set
            {
                if (value != null && value.Length > 39)
                    throw new ArgumentOutOfRangeException("Invalid value for RWBLastUpdateManNo", value, value.ToString());
                _rWBLastUpdateManNo = value;
            }
        }

        public virtual DateTime RWBLastUpdateDateTiem {
            get { return _rWBLastUpdateDateTiem; }
            set { _rWBLastUpdateDateTiem = value; }
        }

        public virtual string RWBEnable {
            get { return _rWBEnable; }
            set
            {
                if (value != null && value.Length > 6)
                    throw new ArgumentOutOfRangeException("Invalid value for RWBEnable", value, value.ToString());
                _rWBEnable = value;
            }
        }

        public virtual string RWBDelete {
            get { return _rWBDelete; }
            set
            {
                if (value != null && value.Length > 6)
                    throw new ArgumentOutOfRangeException("Invalid value for RWBDelete", value, value.ToString());
                _rWBDelete = value;
            }
        }

        public virtual string RWBRemark {
            get { return _rWBRemark; }
            set
            {
                // The longest limit in the class, 765 characters. A 766-character remark throws
                // and the old remark is kept.
                if (value != null && value.Length > 765)
                    throw new ArgumentOutOfRangeException("Invalid value for RWBRemark", value, value.ToString());
                _rWBRemark = value;
            }
        }
        #endregion
    }
}
