/*
 * Stores one record of an integer, several strings and a creation time, each behind a virtual
 * property. String setters accept null or text up to a per-property limit, and past it they throw
 * ArgumentOutOfRangeException without changing the field. SLWrId, SLCreateTime and Id accept any
 * value. The full constructor assigns every field except Id directly, so values passed there are
 * not length-checked.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
	public class Systemoptinfo
	{
		protected int _id;
		protected int _sLWrId;
		protected string _sLWrName;
		protected string _sLType;
		protected string _sLDesc;
		/// <summary>
		/// Holds DateTime.MinValue until set when the parameterless constructor is used.
		/// </summary>
		protected System.DateTime _sLCreateTime;
		protected string _sLExt1;
		protected string _sLExt2;
		protected string _sLExt3;

		public Systemoptinfo() {}
		public Systemoptinfo(int sLWrId, string sLWrName, string sLType, string sLDesc, System.DateTime sLCreateTime, string sLExt1, string sLExt2, string sLExt3)
		{
			this._sLWrId = sLWrId;
			this._sLWrName = sLWrName;
			this._sLType = sLType;
			this._sLDesc = sLDesc;
			this._sLCreateTime = sLCreateTime;
			this._sLExt1 = sLExt1;
			this._sLExt2 = sLExt2;
			this._sLExt3 = sLExt3;
		}
		
		public virtual int Id
		{
			get { return _id; }
			set { _id = value; }
		}
		
		public virtual int SLWrId
		{
			get { return _sLWrId; }
			set { _sLWrId = value; }
		}
		
		public virtual string SLWrName
		{
			get { return _sLWrName; }
			set
			{
				// SLWrName and the three SLExt properties each allow 765 characters.
				if (value != null && value.Length > 765)
					throw new ArgumentOutOfRangeException("Invalid value for SLWrName", value, value.ToString());
				_sLWrName = value;
			}
		}
		
		public virtual string SLType
		{
			get { return _sLType; }
			set
			{
				// SLType allows 75 characters; 76 throws.
				if (value != null && value.Length > 75)
					throw new ArgumentOutOfRangeException("Invalid value for SLType", value, value.ToString());
				_sLType = value;
			}
		}
		
		public virtual string SLDesc
		{
			get { return _sLDesc; }
			set
			{
				// SLDesc has the widest limit, 9000 characters, so a 9001-character string throws
				// and the earlier description remains.
				if (value != null && value.Length > 9000)
					throw new ArgumentOutOfRangeException("Invalid value for SLDesc", value, value.ToString());
				_sLDesc = value;
			}
		}
		
		public virtual System.DateTime SLCreateTime
		{
			get { return _sLCreateTime; }
			set { _sLCreateTime = value; }
		}
		
		public virtual string SLExt1
		{
			get { return _sLExt1; }
			set
			{
				if (value != null && value.Length > 765)
					throw new ArgumentOutOfRangeException("Invalid value for SLExt1", value, value.ToString());
				_sLExt1 = value;
			}
		}
		
		public virtual string SLExt2
		{
			get { return _sLExt2; }
			set
			{
				if (value != null && value.Length > 765)
					throw new ArgumentOutOfRangeException("Invalid value for SLExt2", value, value.ToString());
				_sLExt2 = value;
			}
		}
		
		public virtual string SLExt3
		{
			get { return _sLExt3; }
			set
			{
				if (value != null && value.Length > 765)
					throw new ArgumentOutOfRangeException("Invalid value for SLExt3", value, value.ToString());
				_sLExt3 = value;
			}
		}
	}
}
