/*
 * Holds one jf_SecAdjHighCloseInfo row as a plain object whose protected fields sit behind virtual
 * properties. Four string setters enforce inclusive length limits of 60, 300, 600 and 600
 * characters and throw ArgumentOutOfRangeException beyond them, while letting null through. The
 * decimal and int setters store any value. The nine-argument constructor writes fields directly,
 * so those limits are not applied to its arguments, and Id is left at 0.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
	/// <summary>
	/// Secadjhighcloseinfo object for NHibernate mapped table 'jf_SecAdjHighCloseInfo'.
	/// </summary>
	public class Secadjhighcloseinfo
	{
		#region Member Variables
		
		protected int _id;
        protected string _sHCIJobCode;
        protected string _sHCIStaNames;
        protected decimal _sHCIDK;
        protected string _sHCIPointOrder;
        /// <summary>
        /// Closure, tolerance and over value are independent decimals; the class never computes the
        /// over value from the other two.
        /// </summary>
        protected decimal _sHCIClosure;
        protected decimal _sHCITolerance;
        protected decimal _sHCIOverVal;
        protected int _sHCIQuality;
        protected string _sHCIRemark;

		#endregion

		#region Constructors

		public Secadjhighcloseinfo() { }

        /// <summary>
        /// Argument order matters. Three adjacent decimals (closure, tolerance, over value) share a
        /// type, so a swapped pair compiles and silently lands in the wrong fields.
        /// </summary>
        public Secadjhighcloseinfo(string sHCIJobCode, string sHCIStaNames, decimal sHCIDK, string sHCIPointOrder, decimal sHCIClosure, decimal sHCITolerance, decimal sHCIOverVal, int sHCIQuality, string sHCIRemark)
		{
            this._sHCIJobCode = sHCIJobCode;
            this._sHCIStaNames = sHCIStaNames;
            this._sHCIDK = sHCIDK;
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
                // Null and empty codes pass. A 60-character code is stored and a 61-character one
                // throws.
                if (value != null && value.Length > 60)
                    throw new ArgumentOutOfRangeException("Invalid value for SHCIJobCode", value, value.ToString());
                _sHCIJobCode = value;
            }
        }

        /// <summary>
        /// 路线名 : 最大Length: 30
        /// </summary>
        public virtual string SHCIStaNames
        {
            get { return _sHCIStaNames; }
            set
            {
                // A 300-character value is stored and a 301-character one throws; null skips the
                // check.
                if (value != null && value.Length > 300)
                    throw new ArgumentOutOfRangeException("Invalid value for SHCIStaNames", value, value.ToString());
                _sHCIStaNames = value;
            }
        }

        /// <summary>
        /// Any decimal, including zero or a negative value, is stored without a check.
        /// </summary>
        public virtual decimal SHCIDK
        {
            get { return _sHCIDK; }
            set { _sHCIDK = value; }
        }

        /// <summary>
        /// 附合水准点次顺序 : 最大Length: 30
        /// </summary>
        public virtual string SHCIPointOrder
        {
            get { return _sHCIPointOrder; }
            set
            {
                // The point order string takes up to 600 characters. Anything longer throws before
                // the field changes, so the old value is kept.
                if (value != null && value.Length > 600)
                    throw new ArgumentOutOfRangeException("Invalid value for SHCIPointOrder", value, value.ToString());
                _sHCIPointOrder = value;
            }
        }

        public virtual decimal SHCIClosure
        {
            get { return _sHCIClosure; }
            set { _sHCIClosure = value; }
        }

        /// <summary>
        /// 容许闭长 :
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
            // Any int is accepted; no range is enforced on this value.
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
