/*
 * Holds one jf_StaHighCloseInfo row as a plain object over protected fields with virtual
 * properties. It mirrors Secadjhighcloseinfo in this namespace, but has a single name limited to
 * 120 characters and an extra int, SHCINum. The four string setters throw
 * ArgumentOutOfRangeException above 60, 120, 600 and 600 characters and let null through. The
 * numeric setters store anything. The ten-argument constructor writes fields directly, skipping
 * those checks and leaving Id at 0.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
	/// <summary>
	/// Stahighcloseinfo object for NHibernate mapped table 'jf_StaHighCloseInfo'.
	/// </summary>
	public class Stahighcloseinfo
	{
		#region Member Variables
		
		protected int _id;
        protected string _sHCIJobCode;
        protected string _sHCIStaName;
        protected decimal _sHCIDK;
        protected int _sHCINum;
        protected string _sHCIPointOrder;
        protected decimal _sHCIClosure;
        protected decimal _sHCITolerance;
        protected decimal _sHCIOverVal;
        protected int _sHCIQuality;
        protected string _sHCIRemark;

		#endregion

		#region Constructors

		public Stahighcloseinfo() { }

        /// <summary>
        /// The int sHCINum sits between sHCIDK and sHCIPointOrder, so calls written for
        /// Secadjhighcloseinfo's constructor do not fit this one without it.
        /// </summary>
        public Stahighcloseinfo(string sHCIJobCode, string sHCIStaName, decimal sHCIDK, int sHCINum, string sHCIPointOrder, decimal sHCIClosure, decimal sHCITolerance, decimal sHCIOverVal, int sHCIQuality, string sHCIRemark)
		{
            this._sHCIJobCode = sHCIJobCode;
            this._sHCIStaName = sHCIStaName;
            this._sHCIDK = sHCIDK;
            this._sHCINum = sHCINum;
            this._sHCIPointOrder = sHCIPointOrder;
            this._sHCIClosure = sHCIClosure;
            this._sHCITolerance = sHCITolerance;
            this._sHCIOverVal = sHCIOverVal;
            this._sHCIQuality = sHCIQuality;
            this._sHCIRemark = sHCIRemark;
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
        public virtual string SHCIJobCode
        {
            get { return _sHCIJobCode; }
            set
            {
                // Null and empty codes pass; the limit of 60 characters is inclusive.
                if (value != null && value.Length > 60)
                    throw new ArgumentOutOfRangeException("Invalid value for SHCIJobCode", value, value.ToString());
                _sHCIJobCode = value;
            }
        }

        /// <summary>
        /// 附合水准线路名 : 最大Length: 30
        /// </summary>
        public virtual string SHCIStaName
        {
            get { return _sHCIStaName; }
            set
            {
                // A 120-character name is stored and a 121-character one throws, whereas the
                // similar field in Secadjhighcloseinfo allows 300.
                if (value != null && value.Length > 120)
                    throw new ArgumentOutOfRangeException("Invalid value for SHCIStaName", value, value.ToString());
                _sHCIStaName = value;
            }
        }

        public virtual decimal SHCIDK
        {
            get { return _sHCIDK; }
            set { _sHCIDK = value; }
        }

        /// <summary>
        /// Any int is stored; nothing links this count to the length or content of SHCIPointOrder.
        /// </summary>
        public virtual int SHCINum
        {
            get { return _sHCINum; }
            set { _sHCINum = value; }
        }

        /// <summary>
        /// 附合路线次顺序 : 最大Length: 30
        /// </summary>
        public virtual string SHCIPointOrder
        {
            get { return _sHCIPointOrder; }
            set
            {
                // The point order takes up to 600 characters. A longer value throws before
                // assignment, so the previous value survives.
                if (value != null && value.Length > 600)
                    throw new ArgumentOutOfRangeException("Invalid value for SHCIPointOrder", value, value.ToString());
                _sHCIPointOrder = value;
            }
        }

        /// <summary>
        /// Closure, tolerance and over value are stored independently; the class computes none of
        /// them from the others.
        /// </summary>
        public virtual decimal SHCIClosure
        {
            get { return _sHCIClosure; }
            set { _sHCIClosure = value; }
        }

        /// <summary>
        /// 容许闭合差 :
        /// </summary>
        public virtual decimal SHCITolerance
        {
            get { return _sHCITolerance; }
            set { _sHCITolerance = value; }
        }

        /// <summary>
        /// 超限值 :
        /// </summary>
        public virtual decimal SHCIOverVal
        {
            get { return _sHCIOverVal; }
            set { _sHCIOverVal = value; }
        }

        /// <summary>
        /// 等级 :
        /// </summary>
        public virtual int SHCIQuality
        {
            get { return _sHCIQuality; }
            set { _sHCIQuality = value; }
        }

        /// <summary>
        /// 备注 : 最大Length: 255
        /// </summary>
        public virtual string SHCIRemark
        {
            get { return _sHCIRemark; }
            set
            {
                // The remark has the same inclusive 600-character limit as the point order.
                if (value != null && value.Length > 600)
                    throw new ArgumentOutOfRangeException("Invalid value for SHCIRemark", value, value.ToString());
                _sHCIRemark = value;
            }
        }
		#endregion
	}
}
