/*
 * Represents one row of the NHibernate-mapped table 'projectcoordinatesinfo', holding a project
 * number string and two decimal values alongside an integer Id. The string setter rejects text
 * over 45 characters, and the decimals are stored unchecked.
 */
namespace GalviRio.NDBHelper.Model
{   
	using System;

	///<summary>
	/// Projectcoordinatesinfo object for NHibernate mapped table 'projectcoordinatesinfo'.
	///</summary>
	public class Projectcoordinatesinfo
	{
		#region Private Members
		
		protected int _id;
		protected string _pCProjectNo;
		protected decimal _pCPL;
		protected decimal _pCPB;
		#endregion

		#region Constructors

		public Projectcoordinatesinfo() { }

		/// <summary>
		/// Assigns fields directly, so the 45-character check is skipped, and Id stays 0.
		/// </summary>
		public Projectcoordinatesinfo(string pCProjectNo, decimal pCPL, decimal pCPB)
		{
			this._pCProjectNo = pCProjectNo;
			this._pCPL = pCPL;
			this._pCPB = pCPB;
		}
		
		#endregion

		#region Public Properties
			
		public virtual int Id
		{
			get{ return _id;  }
			set{ _id = value; }
		}
		
		public virtual string PCProjectNo
		{
			get{ return _pCProjectNo;  }
			set{ if( value != null && value.Length > 45) throw new ArgumentOutOfRangeException("Invalid value for PCProjectNo", value, value.ToString());
 _pCProjectNo = value;
}
		}
		
		public virtual decimal PCPL
		{
			get{ return _pCPL;  }
			set{ _pCPL = value; }
		}
		
		/// <summary>
		/// Both decimals default to 0 when unset, and no range is enforced on either.
		/// </summary>
		public virtual decimal PCPB
		{
			get{ return _pCPB;  }
			set{ _pCPB = value; }
		}
		
		#endregion
	
	}
}
