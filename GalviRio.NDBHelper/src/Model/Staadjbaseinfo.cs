/*
 * Holds one jf_StaAdjBaseInfo row: four length-limited strings, six decimals and an int quality
 * value, each behind a virtual property. The string setters accept null and store values up to
 * their limits of 60, 120, 60 and 600 characters; beyond those they throw
 * ArgumentOutOfRangeException. The numeric setters store anything. The eleven-argument constructor
 * assigns fields directly, so its strings bypass those limits, and Id remains 0 until set.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
	/// <summary>
	/// Staadjbaseinfo object for NHibernate mapped table 'jf_StaAdjBaseInfo'.
	/// </summary>
	public class Staadjbaseinfo
	{
		#region Member Variables
		
		protected int _id;
        protected string _sABIJobCode;
        protected string _sABIStaName;
        protected string _sABIPointName;
        protected decimal _sABIStaDK;
        protected decimal _sABIPointDK;
        /// <summary>
        /// Distance is held separately from the two DK values and is never derived from them, so
        /// changing either DK leaves Distance as it was.
        /// </summary>
        protected decimal _sABIDistance;
        protected decimal _sABIHZVal;
        protected decimal _sABIHVVal;
        protected decimal _sABIH;
        protected int _sABIQuality;
        protected string _sABIRemark;
		#endregion

		#region Constructors

		public Staadjbaseinfo() { }

        /// <summary>
        /// Six decimal parameters run in sequence from sABIStaDK to sABIH, so a swapped pair
        /// compiles and stores values in the wrong fields. The string arguments are not
        /// length-checked here.
        /// </summary>
        public Staadjbaseinfo(string sABIJobCode, string sABIStaName, string sABIPointName, decimal sABIStaDK, decimal sABIPointDK, decimal sABIDistance, decimal sABIHZVal, decimal sABIHVVal, decimal sABIH, int sABIQuality, string sABIRemark)
		{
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
		}

		#endregion

		#region Public Properties


		/// <summary>
		/// 序号 :
		/// </summary>
		public virtual int Id
		{
			get { return _id; }
			set { _id = value; }
		}

        /// <summary>
        /// 线路代码 : 最大Length: 30
        /// </summary>
        public virtual string SABIJobCode
        {
            get { return _sABIJobCode; }
            set
            {
                // The limit is inclusive: 60 characters are stored and 61 throw. The field keeps
                // its previous value because the throw comes first.
                if (value != null && value.Length > 60)
                    throw new ArgumentOutOfRangeException("Invalid value for SABIJobCode", value, value.ToString());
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
                // The name allows up to 120 characters, twice the job code's limit; 121 characters
                // throw.
                if (value != null && value.Length > 120)
                    throw new ArgumentOutOfRangeException("Invalid value for SABIStaName", value, value.ToString());
                _sABIStaName = value;
            }
        }

        /// <summary>
        /// This is checked the same way as the job code, up to 60 characters; null is stored as is.
        /// </summary>
        public virtual string SABIPointName
        {
            get { return _sABIPointName; }
            set
            {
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
            // Any decimal is stored. Nothing requires SABIStaDK to be below SABIPointDK, or either
            // of them to be non-negative.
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
		#endregion
	}
}
