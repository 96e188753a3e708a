/*
 * Holds one row of View_StaAdjBaseInfo: every field of Staadjbaseinfo plus five project-level
 * strings and two ints, PointTravleL and PointTravleR. The class has no base class, so changes to
 * Staadjbaseinfo are not reflected here. The shared SABI properties keep the same length checks,
 * throwing ArgumentOutOfRangeException above 60, 120, 60 and 600 characters. The five extra
 * strings and all numeric properties store any value. The 18-argument constructor assigns fields
 * directly, bypassing every check and leaving Id at 0.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
	/// <summary>
	/// ViewStaadjbaseinfo object for NHibernate mapped table 'View_StaAdjBaseInfo'.
	/// </summary>
	public class ViewStaadjbaseinfo
	{
		#region Member Variables
		
		protected int _id;
        protected string _rWBFatherNo;
        protected string _rWBName;
        protected string _pBPrjType;
        /// <summary>
        /// This field is declared, and taken by the constructor, before _pbSubPrjType, although the
        /// properties list PBSubPrjType first. The constructor's order is the one callers must
        /// follow.
        /// </summary>
        protected string _jBProjectNo;
        protected string _pbSubPrjType;
        protected string _sABIJobCode;
        protected string _sABIStaName;
        protected string _sABIPointName;
        protected decimal _sABIStaDK;
        protected decimal _sABIPointDK;
        protected decimal _sABIDistance;
        protected decimal _sABIHZVal;
        protected decimal _sABIHVVal;
        protected decimal _sABIH;
        protected int _sABIQuality;
        protected string _sABIRemark;
        protected int _pointTravleL;
        protected int _pointTravleR;
		#endregion

		#region Constructors

		public ViewStaadjbaseinfo() { }

        /// <summary>
        /// The five project strings come first, then the same sequence Staadjbaseinfo's constructor
        /// takes, then the two ints. jBProjectNo precedes pbSubPrjType, and any two adjacent
        /// parameters of the same type can be swapped without a compile error.
        /// </summary>
        public ViewStaadjbaseinfo(string rWBFatherNo, string rWBName, string pBPrjType, string jBProjectNo, string pbSubPrjType, string sABIJobCode, string sABIStaName, string sABIPointName, decimal sABIStaDK, decimal sABIPointDK, decimal sABIDistance, decimal sABIHZVal, decimal sABIHVVal, decimal sABIH, int sABIQuality, string sABIRemark, int pointTravleL, int pointTravleR)
		{
            this._rWBFatherNo = rWBFatherNo;
            this._rWBName = rWBName;
            this._pBPrjType = pBPrjType;
            this._jBProjectNo = jBProjectNo;
            this._pbSubPrjType = pbSubPrjType;
            this._sABIJobCode = sABIJobCode;
            this._sABIStaName = sABIStaName;
            this._sABIPointName = sABIPointName;
            this._sABIStaDK = sABIStaDK;
            this._sABIPointDK = sABIPointDK;
            this._sABIDistance = sABIDistance;
            this._sABIHZVal = sABIHZVal;
            this._sABIHVVal = sABIHVVal;
            this._sABIH = sABIH;
            this._sABIQuality = sABIQuality;
            this._sABIRemark = sABIRemark;
            this._pointTravleL = pointTravleL;
            this._pointTravleR = pointTravleR;
		}

		#endregion

		#region Public Properties


		public virtual int Id
		{
			get { return _id; }
			set { _id = value; }
		}

        /// <summary>
        /// Unlike the SABI string properties below, this setter and the next four string setters
        /// impose no length limit.
        /// </summary>
        public virtual string RWBFatherNo
        {
            get { return _rWBFatherNo; }
            set { _rWBFatherNo = value; }
        }

        public virtual string RWBName
        {
            get { return _rWBName; }
            set { _rWBName = value; }
        }

        public virtual string PBPrjType
        {
            get { return _pBPrjType; }
            set { _pBPrjType = value; }
        }

        /// <summary>
        /// This property is backed by _pbSubPrjType and has no length limit, so any string,
        /// including null, is stored.
        /// </summary>
        public virtual string PBSubPrjType
        {
            get { return _pbSubPrjType; }
            set { _pbSubPrjType = value; }
        }

        public virtual string JBProjectNo
        {
            get { return _jBProjectNo; }
            set { _jBProjectNo = value; }
        }

        /// <summary>
        /// 线路代码 : 最大Length: 30
        /// </summary>
        public virtual string SABIJobCode
        {
            get { return _sABIJobCode; }
            set
            {
                // The limit is an inclusive 60 characters. The parameter name text in the
                // exception reads SABIJobNo, not the property name, which matters when matching
                // logged errors.
                if (value != null && value.Length > 60)
                    throw new ArgumentOutOfRangeException("Invalid value for SABIJobNo", value, value.ToString());
                _sABIJobCode = value;
            }
        }

        /// <summary>
        /// 路线名 : 最大Length: 30
        /// </summary>
        public virtual string SABIStaName
        {
            get { return _sABIStaName; }
            set
            {
                // The name allows up to 120 characters; 121 characters throw, and the field keeps
                // its earlier value.
                if (value != null && value.Length > 120)
                    throw new ArgumentOutOfRangeException("Invalid value for SABIStaName", value, value.ToString());
                _sABIStaName = value;
            }
        }

        public virtual string SABIPointName
        {
            get { return _sABIPointName; }
            set
            {
                // The point name has the same inclusive 60-character check as the job code; null
                // passes.
                if (value != null && value.Length > 60)
                    throw new ArgumentOutOfRangeException("Invalid value for SABIPointName", value, value.ToString());
                _sABIPointName = value;
            }
        }

        /// <summary>
        /// 起点里程 :
        /// </summary>
        public virtual decimal SABIStaDK
        {
            // Any decimal is stored; nothing requires SABIStaDK to be below SABIPointDK.
            get { return _sABIStaDK; }
            set { _sABIStaDK = value; }
        }

        /// <summary>
        /// 终点里程 :
        /// </summary>
        public virtual decimal SABIPointDK
        {
            get { return _sABIPointDK; }
            set { _sABIPointDK = value; }
        }

        /// <summary>
        /// 距离 :
        /// </summary>
        public virtual decimal SABIDistance
        {
            // Stored as given and not derived from SABIStaDK and SABIPointDK, so changing those
            // leaves it unchanged.
            get { return _sABIDistance; }
            set { _sABIDistance = value; }
        }

        /// <summary>
        /// 水平值在 :
        /// </summary>
        public virtual decimal SABIHZVal
        {
            get { return _sABIHZVal; }
            set { _sABIHZVal = value; }
        }

        /// <summary>
        /// 垂直值在 :
        /// </summary>
        public virtual decimal SABIHVVal
        {
            get { return _sABIHVVal; }
            set { _sABIHVVal = value; }
        }

        /// <summary>
        /// 高程 :
        /// </summary>
        public virtual decimal SABIH
        {
            get { return _sABIH; }
            set { _sABIH = value; }
        }

        /// <summary>
        /// 质量 :
        /// </summary>
        public virtual int SABIQuality
        {
            // Any int is kept; no range is enforced.
            get { return _sABIQuality; }
            set { _sABIQuality = value; }
        }

        /// <summary>
        /// 备注 : 最大Length: 255
        /// </summary>
        public virtual string SABIRemark
        {
            get { return _sABIRemark; }
            set
            {
                // Up to 600 characters are stored; a 601-character remark throws.
                if (value != null && value.Length > 600)
                    throw new ArgumentOutOfRangeException("Invalid value for SABIRemark", value, value.ToString());
                _sABIRemark = value;
            }
        }

        /// <summary>
        /// The value of the 'PointTravle_L' column.
        /// </summary>
        public virtual int PointTravleL
        {
            // This is a plain int with no check. PointTravleL and PointTravleR are set
            // independently and never compared.
            get { return _pointTravleL; }
            set { _pointTravleL = value; }
        }

        /// <summary>
        /// The value of the 'PointTravle_R' column.
        /// </summary>
        public virtual int PointTravleR
        {
            get { return _pointTravleR; }
            set { _pointTravleR = value; }
        }

		#endregion
	}
}
