/*
 * A mutable record of three strings plus an integer Id; the setters reject non-null text over 60,
 * 60 and 600 characters, while the full constructor writes the fields without those checks.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
	public class Jobmaninfo
	{
		#region Constructors
		
		public Jobmaninfo()
		{			
		}

		public Jobmaninfo(
			string wMJJobCode,
			string wMJManNo,
			string wMJRemark)
		{				
			this._wMJJobCode = wMJJobCode;
			this._wMJManNo = wMJManNo;
			this._wMJRemark = wMJRemark;
		}
		
		#endregion
		
		#region Public Properties
		
		/// <summary>
		/// Id is left at 0 by both constructors.
		/// </summary>
		public virtual int Id
		{
			get { return _id; }
			set { _id = value; }
		}

		public virtual string WMJJobCode
		{
			get { return _wMJJobCode; }
			set
			{
				// On rejection the exception is given the "Invalid value" text as its parameter
				// name and the rejected string as the actual value and the message; the field
				// keeps its earlier value.
				if( null != value && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for WMJJobCode", value, value.ToString());
				
				_wMJJobCode = value;
			}
		}

		public virtual string WMJManNo
		{
			get { return _wMJManNo; }
			set
			{
				if( null != value && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for WMJManNo", value, value.ToString());
				
				_wMJManNo = value;
			}
		}

		public virtual string WMJRemark
		{
			get { return _wMJRemark; }
			set
			{
				if( null != value && value.Length > 600)
					throw new ArgumentOutOfRangeException("Invalid value for WMJRemark", value, value.ToString());
				
				_wMJRemark = value;
			}
		}
		#endregion
		
		#region Private Fields
		
		protected int _id;
		protected string _wMJJobCode;
		protected string _wMJManNo;
		protected string _wMJRemark;
		
		#endregion
	}

}
