/*
 * Represents one row of the NHibernate-mapped table 'projectmaninfo', made up of four string
 * columns and an integer Id. Values come in through the parameterless constructor plus setters, or
 * through the full constructor, which omits Id. Each setter throws ArgumentOutOfRangeException for
 * a non-null string over its limit.
 */
namespace GalviRio.NDBHelper.Model
{   
	using System;

	///<summary>
	/// Projectmaninfo object for NHibernate mapped table 'projectmaninfo'.
	///</summary>
	public class Projectmaninfo
	{
		#region Private Members
		
		protected int _id;
		protected string _pMIProjectNo;
		protected string _pMIProjectManNo;
		protected string _pMIRemark;
		protected string _pMIExt;
		#endregion

		#region Constructors

		public Projectmaninfo() { }

		/// <summary>
		/// Assigns straight to the fields, so the length limits below are not applied to
		/// constructor arguments.
		/// </summary>
		public Projectmaninfo(string pMIProjectNo, string pMIProjectManNo, string pMIRemark, string pMIExt)
		{
			this._pMIProjectNo = pMIProjectNo;
			this._pMIProjectManNo = pMIProjectManNo;
			this._pMIRemark = pMIRemark;
			this._pMIExt = pMIExt;
		}
		
		#endregion

		#region Public Properties
			
		public virtual int Id
		{
			get{ return _id;  }
			set{ _id = value; }
		}
		
		public virtual string PMIProjectNo
		{
			get{ return _pMIProjectNo;  }
			set{ if( value != null && value.Length > 45) throw new ArgumentOutOfRangeException("Invalid value for PMIProjectNo", value, value.ToString());
 _pMIProjectNo = value;
}
		}
		
		public virtual string PMIProjectManNo
		{
			get{ return _pMIProjectManNo;  }
			// The limit is 39 characters. A 40-character value throws before assignment, so the
			// previous value remains.
			set{ if( value != null && value.Length > 39) throw new ArgumentOutOfRangeException("Invalid value for PMIProjectManNo", value, value.ToString());
 _pMIProjectManNo = value;
}
		}
		
		public virtual string PMIRemark
		{
			get{ return _pMIRemark;  }
			// PMIRemark and PMIExt both accept up to 600 characters, and null passes unchecked.
			set{ if( value != null && value.Length > 600) throw new ArgumentOutOfRangeException("Invalid value for PMIRemark", value, value.ToString());
 _pMIRemark = value;
}
		}
		
		public virtual string PMIExt
		{
			get{ return _pMIExt;  }
			set{ if( value != null && value.Length > 600) throw new ArgumentOutOfRangeException("Invalid value for PMIExt", value, value.ToString());
 _pMIExt = value;
}
		}
		
		#endregion
	
	}
}
