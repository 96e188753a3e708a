/*
 * Holds one jf_StaAdjHighBaseInfo row as a plain object with virtual properties over protected
 * fields. Five string setters keep inclusive length limits of 60, 120, 60, 60 and 600 characters,
 * and throw ArgumentOutOfRangeException past them while accepting null. The decimal and int
 * setters store any value. The nine-argument constructor assigns fields directly in its parameter
 * order, which puts the remark before the distance and station number, and skips the length
 * checks.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
	/// <summary>
	/// Staadjhighbaseinfo object for NHibernate mapped table 'jf_StaAdjHighBaseInfo'.
	/// </summary>
	public class Staadjhighbaseinfo
	{
		#region Member Variables
		
		protected int _id;
        protected string _sAHIJobCode;
        protected string _sAHIStaName;
        protected string _sAHIPoint1;
        protected string _sAHIPoint2;
        protected decimal _sAHIH;
        protected int _sAHIQuality;
        protected string _sAHIRemark;
        protected decimal _sAHIDistance;
        protected int _sAHIStaNumber;
		#endregion

		#region Constructors

		public Staadjhighbaseinfo() { }

        /// <summary>
        /// sAHIPoint1 and sAHIPoint2 are adjacent strings, so swapping them compiles and reverses
        /// the two points. Neither they nor any other string is length-checked here.
        /// </summary>
        public Staadjhighbaseinfo(string sAHIJobCode, string sAHIStaName, string sAHIPoint1, string sAHIPoint2, decimal sAHIH, int sAHIQuality, string sAHIRemark, decimal sAHIDistance, int sAHIStaNumber)
		{
            this._sAHIJobCode = sAHIJobCode;
            this._sAHIStaName = sAHIStaName;
            this._sAHIPoint1 = sAHIPoint1;
            this._sAHIPoint2 = sAHIPoint2;
            this._sAHIH = sAHIH;
            this._sAHIQuality = sAHIQuality;
            this._sAHIRemark = sAHIRemark;
            this._sAHIDistance = sAHIDistance;
            this._sAHIStaNumber = sAHIStaNumber;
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
        public virtual string SAHIJobCode
        {
            get { return _sAHIJobCode; }
            set
            {
                // Null and empty codes pass the check; 60 characters is the most accepted.
                if (value != null && value.Length > 60)
                    throw new ArgumentOutOfRangeException("Invalid value for SAHIJobCode", value, value.ToString());
                _sAHIJobCode = value;
            }
        }

        /// <summary>
        /// 路线 : 最大Length: 30
        /// </summary>
        public virtual string SAHIStaName
        {
            get { return _sAHIStaName; }
            set
            {
                // The name allows up to 120 characters, twice the job code's limit; 121 characters
                // throw.
                if (value != null && value.Length > 120)
                    throw new ArgumentOutOfRangeException("Invalid value for SAHIStaName", value, value.ToString());
                _sAHIStaName = value;
            }
        }

        /// <summary>
        /// 已知点 : 最大Length: 30
        /// </summary>
        public virtual string SAHIPoint1
        {
            get { return _sAHIPoint1; }
            set
            {
                // Up to 60 characters are kept. A 61-character point throws before the field is
                // touched, leaving the earlier value.
                if (value != null && value.Length > 60)
                    throw new ArgumentOutOfRangeException("Invalid value for SAHIPoint1", value, value.ToString());
                _sAHIPoint1 = value;
            }
        }

        /// <summary>
        /// 后视点 : 最大Length: 30
        /// </summary>
        public virtual string SAHIPoint2
        {
            get { return _sAHIPoint2; }
            set
            {
                // The second point has the same inclusive 60-character limit as the first. The two
                // points are never compared, so they may be equal.
                if (value != null && value.Length > 60)
                    throw new ArgumentOutOfRangeException("Invalid value for SAHIPoint2", value, value.ToString());
                _sAHIPoint2 = value;
            }
        }

        /// <summary>
        /// 高差 :
        /// </summary>
        public virtual decimal SAHIH
        {
            // Any decimal, negative included, is stored without a range check.
            get { return _sAHIH; }
            set { _sAHIH = value; }
        }

        /// <summary>
        /// 质量 :
        /// </summary>
        public virtual int SAHIQuality
        {
            get { return _sAHIQuality; }
            set { _sAHIQuality = value; }
        }

        /// <summary>
        /// 备注 : 最大Length: 255
        /// </summary>
        public virtual string SAHIRemark
        {
            get { return _sAHIRemark; }
            set
            {
                // Remarks may run to 600 characters; one more throws.
                if (value != null && value.Length > 600)
                    throw new ArgumentOutOfRangeException("Invalid value for SAHIRemark", value, value.ToString());
                _sAHIRemark = value;
            }
        }

        /// <summary>
        /// 距离 :
        /// </summary>
        public virtual decimal SAHIDistance
        {
            get { return _sAHIDistance; }
            set { _sAHIDistance = value; }
        }

        /// <summary>
        /// 路线站数 :
        /// </summary>
        public virtual int SAHIStaNumber
        {
            // Any int is stored, including zero or a negative value; nothing ties this count to
            // SAHIDistance.
            get { return _sAHIStaNumber; }
            set { _sAHIStaNumber = value; }
        }
		#endregion
	}
}
