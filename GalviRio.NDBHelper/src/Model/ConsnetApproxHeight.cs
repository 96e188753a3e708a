/*
 * Holds one jf_NearHPoint row: an Id, two length-checked strings, an int and a decimal, each
 * behind a virtual property. The string setters allow null and up to 60 characters, and throw
 * ArgumentOutOfRangeException above that. The other setters store any value. The four-argument
 * constructor assigns fields directly, bypassing the length checks and leaving Id at 0.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
	/// <summary>
	/// ConsnetApproxHeight object for NHibernate mapped table 'jf_NearHPoint'.
	/// </summary>
	public class ConsnetApproxHeight
	{
		#region Member Variables
		
		protected int _id;
        protected string _nearHLineCode;
        protected int _nearHConsID;
        protected string _nearHName;
        protected decimal _nearHH;

		#endregion

		#region Constructors

		public ConsnetApproxHeight() { }

        public ConsnetApproxHeight(string nearHLineCode, int nearHConsID, string nearHName, decimal nearHH)
		{
            this._nearHLineCode = nearHLineCode;
            this._nearHConsID = nearHConsID;
            this._nearHName = nearHName;
            this._nearHH = nearHH;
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
        /// 控制网编码 : 最大Length: 30
        /// </summary>
        public virtual string NearHLineCode
        {
            get { return _nearHLineCode; }
            set
            {
                // The check allows 60 characters, so a 60-character code is stored and a
                // 61-character one throws. The parameter name carried by the exception reads
                // NearHProjectNo rather than this property's name, which matters when matching
                // logged errors.
                if (value != null && value.Length > 60)
                    throw new ArgumentOutOfRangeException("Invalid value for NearHProjectNo", value, value.ToString());
                _nearHLineCode = value;
            }
        }

        /// <summary>
        /// 序号 :
        /// </summary>
        public virtual int NearHConsID
        {
            get { return _nearHConsID; }
            set { _nearHConsID = value; }
        }

        /// <summary>
        /// 点名 : 最大Length: 30
        /// </summary>
        public virtual string NearHName
        {
            get { return _nearHName; }
            set
            {
                // The name has the same inclusive 60-character limit as the code. Null is stored
                // unchanged, and a rejected value leaves the field as it was.
                if (value != null && value.Length > 60)
                    throw new ArgumentOutOfRangeException("Invalid value for NearHName", value, value.ToString());
                _nearHName = value;
            }
        }

        /// <summary>
        /// 近似坐标H :
        /// </summary>
        public virtual decimal NearHH
        {
            get { return _nearHH; }
            set { _nearHH = value; }
        }
		#endregion
	}
}
