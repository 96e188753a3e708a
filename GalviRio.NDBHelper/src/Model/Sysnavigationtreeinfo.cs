/*
 * Stores one row made entirely of strings, each exposed as a virtual property whose setter rejects
 * text longer than a fixed limit. Id here is a string, null by default, and is length-checked like
 * the others. Construction works either field by field through the properties or through a
 * constructor that takes every value except Id. Every setter accepts null, and on overflow it
 * throws ArgumentOutOfRangeException and leaves the stored value unchanged.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
	public class Sysnavigationtreeinfo
	{
		/// <summary>
		/// Null until set; neither constructor assigns it.
		/// </summary>
		protected string _id;
		protected string _nTText;
		protected string _nTState;
		protected string _nTIconCls;
		protected string _nTUrl;
		protected string _nTNid;
		protected string _nTRoleId;
		protected string _nTButtonPower;
		protected string _nTExt1;
		protected string _nTExt2;
		protected string _nTExt3;

		public Sysnavigationtreeinfo() {}
		/// <summary>
		/// Copies the arguments into the fields without the length checks, so values over the
		/// limits are stored as given.
		/// </summary>
		public Sysnavigationtreeinfo(string nTText, string nTState, string nTIconCls, string nTUrl, string nTNid, string nTRoleId, string nTButtonPower, string nTExt1, string nTExt2, string nTExt3)
		{
			this._nTText = nTText;
			this._nTState = nTState;
			this._nTIconCls = nTIconCls;
			this._nTUrl = nTUrl;
			this._nTNid = nTNid;
			this._nTRoleId = nTRoleId;
			this._nTButtonPower = nTButtonPower;
			this._nTExt1 = nTExt1;
			this._nTExt2 = nTExt2;
			this._nTExt3 = nTExt3;
		}
		
		public virtual string Id
		{
			get { return _id; }
			set
			{
				// The limit is 33: a 34-character value throws. NTRoleId uses the same limit.
				if (value != null && value.Length > 33)
					throw new ArgumentOutOfRangeException("Invalid value for Id", value, value.ToString());
				_id = value;
			}
		}
		
		public virtual string NTText
		{
			get { return _nTText; }
			set
			{
				// NTText, NTButtonPower and the three NTExt properties all allow up to 765
				// characters.
				if (value != null && value.Length > 765)
					throw new ArgumentOutOfRangeException("Invalid value for NTText", value, value.ToString());
				_nTText = value;
			}
		}
		
		public virtual string NTState
		{
			get { return _nTState; }
			set
			{
				// NTState and NTNid share the tightest limit here, 30 characters.
				if (value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for NTState", value, value.ToString());
				_nTState = value;
			}
		}
		
		public virtual string NTIconCls
		{
			get { return _nTIconCls; }
			set
			{
				if (value != null && value.Length > 120)
					throw new ArgumentOutOfRangeException("Invalid value for NTIconCls", value, value.ToString());
				_nTIconCls = value;
			}
		}
		
		public virtual string NTUrl
		{
			get { return _nTUrl; }
			set
			{
				// NTUrl allows 600 characters; 601 throws.
				if (value != null && value.Length > 600)
					throw new ArgumentOutOfRangeException("Invalid value for NTUrl", value, value.ToString());
				_nTUrl = value;
			}
		}
		
		public virtual string NTNid
		{
			get { return _nTNid; }
			set
			{
				if (value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for NTNid", value, value.ToString());
				_nTNid = value;
			}
		}
		
		public virtual string NTRoleId
		{
			get { return _nTRoleId; }
			set
			{
				if (value != null && value.Length > 33)
					throw new ArgumentOutOfRangeException("Invalid value for NTRoleId", value, value.ToString());
				_nTRoleId = value;
			}
		}

		public virtual string NTButtonPower
		{
			get { return _nTButtonPower; }
			set
			{
				if (value != null && value.Length > 765)
					throw new ArgumentOutOfRangeException("Invalid value for NTButtonPower", value, value.ToString());
				_nTButtonPower = value;
			}
		}
		
		public virtual string NTExt1
		{
			get { return _nTExt1; }
			set
			{
				if (value != null && value.Length > 765)
					throw new ArgumentOutOfRangeException("Invalid value for NTExt1", value, value.ToString());
				_nTExt1 = value;
			}
		}
		
		public virtual string NTExt2
		{
			get { return _nTExt2; }
			set
			{
				if (value != null && value.Length > 765)
					throw new ArgumentOutOfRangeException("Invalid value for NTExt2", value, value.ToString());
				_nTExt2 = value;
			}
		}
		
		public virtual string NTExt3
		{
			get { return _nTExt3; }
			set
			{
				if (value != null && value.Length > 765)
					throw new ArgumentOutOfRangeException("Invalid value for NTExt3", value, value.ToString());
				_nTExt3 = value;
			}
		}
	}
}
