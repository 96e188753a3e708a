/*
 * Holds the values of one jf_NearCPoint row as a plain object, with each protected field exposed
 * through a virtual property that a subclass such as an NHibernate proxy can override. Only the
 * three string setters do any work: they reject values over a fixed length with
 * ArgumentOutOfRangeException. The int and decimal setters store whatever they get. The field-wise
 * constructor writes the fields directly, so its arguments skip those length checks, and Id stays
 * 0 until it is set.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
	/// <summary>
	/// ConsnetApproxCoord object for NHibernate mapped table 'jf_NearCPoint'.
	/// </summary>
	public class ConsnetApproxCoord
	{
		#region Member Variables
		
		protected int _id;
        protected string _nearCLineCode;
        protected int _nearCSplite;
        protected int _nearCConsID;
        protected string _nearCName;
        protected decimal _nearCX;
        protected decimal _nearCY;
        protected string _nearCRemark;

		#endregion

		#region Constructors

		public ConsnetApproxCoord() { }

        /// <summary>
        /// Assigns every field except _id directly rather than through the property setters. A name
        /// or code longer than 90 characters, or a remark longer than 765, is therefore accepted
        /// here and is only rejected if it is later passed through the property.
        /// </summary>
        public ConsnetApproxCoord(string nearCLineCode, int nearCSplite, int nearCConsID, string nearCName, decimal nearCX, decimal nearCY, string nearCRemark)
		{
            this._nearCLineCode = nearCLineCode;
            this._nearCSplite = nearCSplite;
            this._nearCConsID = nearCConsID;
            this._nearCName = nearCName;
            this._nearCX = nearCX;
            this._nearCY = nearCY;
            this._nearCRemark = nearCRemark;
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
        /// 控制网编码 : 最大Length: 90
        /// </summary>
        public virtual string NearCLineCode
        {
            get { return _nearCLineCode; }
            set
            {
                // Null and empty strings pass. The limit is inclusive: a 90-character code is
                // stored and a 91-character one throws. The exception carries the rejected string
                // as its actual value and also as its message.
                if (value != null && value.Length > 90)
                    throw new ArgumentOutOfRangeException("Invalid value for NearCLineCode", value, value.ToString());
                _nearCLineCode = value;
            }
        }

        /// <summary>
        /// 分点号 :
        /// </summary>
        public virtual int NearCSplite
        {
            get { return _nearCSplite; }
            set { _nearCSplite = value; }
        }

        /// <summary>
        /// 序号 :
        /// </summary>
        public virtual int NearCConsID
        {
            get { return _nearCConsID; }
            set { _nearCConsID = value; }
        }

        /// <summary>
        /// 点名 : 最大Length: 90
        /// </summary>
        public virtual string NearCName
        {
            get { return _nearCName; }
            set
            {
                // The name has the same inclusive 90-character limit as the code, and the throw
                // happens before assignment, so a rejected name leaves the previous one in place.
                if (value != null && value.Length > 90)
                    throw new ArgumentOutOfRangeException("Invalid value for NearCName", value, value.ToString());
                _nearCName = value;
            }
        }

        /// <summary>
        /// 近似坐标X :
        /// </summary>
        public virtual decimal NearCX
        {
            get { return _nearCX; }
            set { _nearCX = value; }
        }

        /// <summary>
        /// 近似坐标Y :
        /// </summary>
        public virtual decimal NearCY
        {
            get { return _nearCY; }
            set { _nearCY = value; }
        }

        /// <summary>
        /// 备注 : 最大Length: 255
        /// </summary>
        public virtual string NearCRemark
        {
            get { return _nearCRemark; }
            set
            {
                // The remark accepts up to 765 characters: a 765-character remark is stored and a
                // 766-character one throws.
                if (value != null && value.Length > 765)
                    throw new ArgumentOutOfRangeException("Invalid value for NearCRemark", value, value.ToString());
                _nearCRemark = value;
            }
        }

		#endregion
	}
}
