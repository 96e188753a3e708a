/*
 * Holds an integer Id and seven string values behind virtual properties. Every string setter
 * stores null or shorter text unchanged, and throws ArgumentOutOfRangeException when handed text
 * over its limit. The full constructor sets every value except Id by writing the fields directly,
 * so its arguments bypass those limits. The parameterless constructor leaves all strings null and
 * Id 0.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
	public class Systemdataref
	{
		protected int _id;
		protected string _dDType;
		protected string _dDValue;
		protected string _dDDesc;
		protected string _dDStatus;
		protected string _dDExt1;
		protected string _dDExt2;
		protected string _dDExt3;

		public Systemdataref() {}
		public Systemdataref(string dDType, string dDValue, string dDDesc, string dDStatus, string dDExt1, string dDExt2, string dDExt3)
		{
			this._dDType = dDType;
			this._dDValue = dDValue;
			this._dDDesc = dDDesc;
			this._dDStatus = dDStatus;
			this._dDExt1 = dDExt1;
			this._dDExt2 = dDExt2;
			this._dDExt3 = dDExt3;
		}
		
		public virtual int Id
		{
			get { return _id; }
			set { _id = value; }
		}
		
		public virtual string DDType
		{
			get { return _dDType; }
			set
			{
				// DDType allows up to 300 characters; 301 throws and the old value stays.
				if (value != null && value.Length > 300)
					throw new ArgumentOutOfRangeException("Invalid value for DDType", value, value.ToString());
				_dDType = value;
			}
		}
		
		public virtual string DDValue
		{
			get { return _dDValue; }
			set
			{
				// DDValue, DDDesc and the three DDExt properties share the 765-character limit.
				if (value != null && value.Length > 765)
					throw new ArgumentOutOfRangeException("Invalid value for DDValue", value, value.ToString());
				_dDValue = value;
			}
		}
		
		public virtual string DDDesc
		{
			get { return _dDDesc; }
			set
			{
				if (value != null && value.Length > 765)
					throw new ArgumentOutOfRangeException("Invalid value for DDDesc", value, value.ToString());
				_dDDesc = value;
			}
		}
		
		public virtual string DDStatus
		{
			get { return _dDStatus; }
			set
			{
				// DDStatus has the tightest limit here, 30 characters.
				if (value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for DDStatus", value, value.ToString());
				_dDStatus = value;
			}
		}

		public virtual string DDExt1
		{
			get { return _dDExt1; }
			set
			{
				if (value != null && value.Length > 765)
					throw new ArgumentOutOfRangeException("Invalid value for DDExt1", value, value.ToString());
				_dDExt1 = value;
			}
		}
		
		public virtual string DDExt2
		{
			get { return _dDExt2; }
			set
			{
				if (value != null && value.Length > 765)
					throw new ArgumentOutOfRangeException("Invalid value for DDExt2", value, value.ToString());
				_dDExt2 = value;
			}
		}
		
		public virtual string DDExt3
		{
			get { return _dDExt3; }
			set
			{
				if (value != null && value.Length > 765)
					throw new ArgumentOutOfRangeException("Invalid value for DDExt3", value, value.ToString());
				_dDExt3 = value;
			}
		}
	}
}
