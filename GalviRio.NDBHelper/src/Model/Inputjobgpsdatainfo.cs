/*
 * A mutable record of eight values plus an integer Id, built either empty or through the full
 * constructor and then read or changed through virtual properties over protected fields. The three
 * string properties reject text longer than their limits when set, while every numeric and date
 * property accepts any value.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
	public class Inputjobgpsdatainfo
	{
		#region Constructors
		
		public Inputjobgpsdatainfo()
		{			
		}

		/// <summary>
		/// Copies each argument straight into its field, so the setter length checks do not run and
		/// an over-long string is stored as given; Id is left at 0.
		/// </summary>
		public Inputjobgpsdatainfo(
			string jLGPSProjectNo,
			DateTime jLGPSObsDate,
			int jLGPSMinID,
			int jLGPSMaxID,
			int jLGPSCount,
			DateTime jLGPSDate,
			string jLGPSManNo,
			string jLGPSRemark)
		{				
			this._jLGPSProjectNo = jLGPSProjectNo;
			this._jLGPSObsDate = jLGPSObsDate;
			this._jLGPSMinID = jLGPSMinID;
			this._jLGPSMaxID = jLGPSMaxID;
			this._jLGPSCount = jLGPSCount;
			this._jLGPSDate = jLGPSDate;
			this._jLGPSManNo = jLGPSManNo;
			this._jLGPSRemark = jLGPSRemark;
		}
		
		#endregion
		
		#region Public Properties
		
		public virtual int Id
		{
			get { return _id; }
			set { _id = value; }
		}

		public virtual string JLGPSProjectNo
		{
			get { return _jLGPSProjectNo; }
			set
			{
				// Null passes, and the limit is inclusive: 60 characters are kept and 61 throw.
				// The exception is given the "Invalid value for" text as its parameter name and
				// the rejected string as both the actual value and the message.
				if( null != value && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for JLGPSProjectNo", value, value.ToString());
				
				_jLGPSProjectNo = value;
			}
		}

		public virtual DateTime JLGPSObsDate
		{
			get { return _jLGPSObsDate; }
			set { _jLGPSObsDate = value; }
		}

		public virtual int JLGPSMinID
		{
			get { return _jLGPSMinID; }
			set { _jLGPSMinID = value; }
		}

		public virtual int JLGPSMaxID
		{
			get { return _jLGPSMaxID; }
			set { _jLGPSMaxID = value; }
		}

		public virtual int JLGPSCount
		{
			get { return _jLGPSCount; }
			set { _jLGPSCount = value; }
		}

		public virtual DateTime JLGPSDate
		{
			get { return _jLGPSDate; }
			set { _jLGPSDate = value; }
		}

		public virtual string JLGPSManNo
		{
			get { return _jLGPSManNo; }
			set
			{
				if( null != value && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for JLGPSManNo", value, value.ToString());
				
				_jLGPSManNo = value;
			}
		}

		public virtual string JLGPSRemark
		{
			get { return _jLGPSRemark; }
			set
			{
				if( null != value && value.Length > 600)
					throw new ArgumentOutOfRangeException("Invalid value for JLGPSRemark", value, value.ToString());
				
				_jLGPSRemark = value;
			}
		}
		#endregion
		
		#region Private Fields
		
		protected int _id;
		protected string _jLGPSProjectNo;
		protected DateTime _jLGPSObsDate;
		protected int _jLGPSMinID;
		protected int _jLGPSMaxID;
		protected int _jLGPSCount;
		protected DateTime _jLGPSDate;
		protected string _jLGPSManNo;
		protected string _jLGPSRemark;
		
		#endregion
	}

}
