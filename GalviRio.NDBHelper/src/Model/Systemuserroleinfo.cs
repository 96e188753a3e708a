/*
 * Holds an integer Id and seven string values behind virtual properties. Each setter accepts null
 * or text within a fixed length, and beyond it throws ArgumentOutOfRangeException, leaving the
 * previous value in place. Id is only set through its property. The full constructor assigns the
 * other seven fields directly, so it skips the length checks.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
	public class Systemuserroleinfo
	{
		protected int _id;
		protected string _sRName;
		protected string _sRNavID;
		protected string _sRIsEdit;
		protected string _sRAdd;
		protected string _sREdit;
		protected string _sRDelete;
		protected string _sRExt;

		public Systemuserroleinfo() {}
		public Systemuserroleinfo(string sRName, string sRNavID, string sRIsEdit, string sRAdd, string sREdit, string sRDelete, string sRExt)
		{
			this._sRName = sRName;
			this._sRNavID = sRNavID;
			this._sRIsEdit = sRIsEdit;
			this._sRAdd = sRAdd;
			this._sREdit = sREdit;
			this._sRDelete = sRDelete;
			this._sRExt = sRExt;
		}
		
		public virtual int Id
		{
			get { return _id; }
			set { _id = value; }
		}
		
		public virtual string SRName
		{
			get { return _sRName; }
			set
			{
				// SRName allows 150 characters.
				if (value != null && value.Length > 150)
					throw new ArgumentOutOfRangeException("Invalid value for SRName", value, value.ToString());
				_sRName = value;
			}
		}
		
		public virtual string SRNavID
		{
			get { return _sRNavID; }
			set
			{
				// SRNavID allows 1500 characters, the widest limit here; 1501 throws.
				if (value != null && value.Length > 1500)
					throw new ArgumentOutOfRangeException("Invalid value for SRNavID", value, value.ToString());
				_sRNavID = value;
			}
		}
		
		public virtual string SRIsEdit
		{
			get { return _sRIsEdit; }
			set
			{
				// SRIsEdit, SRAdd, SREdit and SRDelete each allow 75 characters and take any text
				// within that; nothing restricts them to particular values.
				if (value != null && value.Length > 75)
					throw new ArgumentOutOfRangeException("Invalid value for SRIsEdit", value, value.ToString());
				_sRIsEdit = value;
			}
		}
		
		public virtual string SRAdd
		{
			get { return _sRAdd; }
			set
			{
				if (value != null && value.Length > 75)
					throw new ArgumentOutOfRangeException("Invalid value for SRAdd", value, value.ToString());
				_sRAdd = value;
			}
		}
		
		public virtual string SREdit
		{
			get { return _sREdit; }
			set
			{
				if (value != null && value.Length > 75)
					throw new ArgumentOutOfRangeException("Invalid value for SREdit", value, value.ToString());
				_sREdit = value;
			}
		}
		
		public virtual string SRDelete
		{
			get { return _sRDelete; }
			set
			{
				if (value != null && value.Length > 75)
					throw new ArgumentOutOfRangeException("Invalid value for SRDelete", value, value.ToString());
				_sRDelete = value;
			}
		}

		public virtual string SRExt
		{
			get { return _sRExt; }
			set
			{
				// SRExt allows 600 characters; a 601-character value throws and the field keeps
				// its prior value.
				if (value != null && value.Length > 600)
					throw new ArgumentOutOfRangeException("Invalid value for SRExt", value, value.ToString());
				_sRExt = value;
			}
		}
	}
}
