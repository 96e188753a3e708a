/*
 * Holds one row of the consnetdiradjinfo table as plain data for NHibernate, with all members
 * virtual for proxying. Each row carries a line code, an integer id, start and end point names,
 * five decimal values, a remark and two integer OverRun columns. The four string setters reject
 * overlong text, and the numeric setters store any value. Consnetdisadjinfo has the same shape,
 * except that its remark cap is 600 characters instead of 765.
 */
using System;

namespace GalviRio.NDBHelper.Model
{	
	/// <summary>
	/// Consnetdiradjinfo object for NHibernate mapped table 'consnetdiradjinfo'.
	/// </summary>
	public class Consnetdiradjinfo
	{
		#region Member Variables
		
		/// <summary>
		/// Neither constructor sets this key, so it stays 0 until the Id setter assigns it.
		/// </summary>
		protected int _id;
		protected string _cRALineCode;
		protected int _cRAConsID;
		protected string _cRAStartPoint;
		protected string _cRAEndPoint;
		protected decimal _cRAObsVal;
		protected decimal _cRAM;
		protected decimal _cRAV;
		protected decimal _cRAAdjustVal;
		protected decimal _cRARi;
		protected string _cRARemark;
		protected int _cRAMOverRun;
		protected int _cRAVOverRun;
		
		#endregion
		
		#region Constructors
		
		public Consnetdiradjinfo() { }
		
		public Consnetdiradjinfo(
										string cRALineCode, 
										int cRAConsID, 
										string cRAStartPoint, 
										string cRAEndPoint, 
										decimal cRAObsVal, 
										decimal cRAM, 
										decimal cRAV, 
										decimal cRAAdjustVal, 
										decimal cRARi, 
										string cRARemark, 
										int cRAMOverRun, 
										int cRAVOverRun
			)
		{
			// These assignments write the fields directly, so the length checks in the string
			// setters do not apply to values passed here.
			_cRALineCode = cRALineCode;
			_cRAConsID = cRAConsID;
			_cRAStartPoint = cRAStartPoint;
			_cRAEndPoint = cRAEndPoint;
			_cRAObsVal = cRAObsVal;
			_cRAM = cRAM;
			_cRAV = cRAV;
			_cRAAdjustVal = cRAAdjustVal;
			_cRARi = cRARi;
			_cRARemark = cRARemark;
			_cRAMOverRun = cRAMOverRun;
			_cRAVOverRun = cRAVOverRun;
		}
		
		#endregion
			
		#region Public Properties
		
		public virtual int Id
		{
			get	{ return _id;  }
			set {  _id = value; }
		}
		
		public virtual string CRALineCode
		{
			get	{ return _cRALineCode;  }
			set 
			{  
			// The limit is 60 characters, and null passes. The setter throws before assigning, so
			// a rejected value leaves the old code in place.
			if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for CRAProjectNo", value, value.ToString());
				
				_cRALineCode = value;
			}
		}
		
		public virtual int CRAConsID
		{
			get	{ return _cRAConsID;  }
			set {  _cRAConsID = value; }
		}
		
		public virtual string CRAStartPoint
		{
			get	{ return _cRAStartPoint;  }
			set 
			{  
			// CRAStartPoint and CRAEndPoint share the 60-character limit. A 61-character point
			// name throws ArgumentOutOfRangeException.
			if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for CRAStartPoint", value, value.ToString());
				
				_cRAStartPoint = value;
			}
		}
		
		public virtual string CRAEndPoint
		{
			get	{ return _cRAEndPoint;  }
			set 
			{  
			if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for CRAEndPoint", value, value.ToString());
				
				_cRAEndPoint = value;
			}
		}
		
		public virtual decimal CRAObsVal
		{
			get	{ return _cRAObsVal;  }
			set {  _cRAObsVal = value; }
		}
		
		public virtual decimal CRAM
		{
			get	{ return _cRAM;  }
			set {  _cRAM = value; }
		}
		
		/// <summary>
		/// CRAV is stored as given. The class does not compute it from CRAObsVal or CRAAdjustVal,
		/// so changing either of those does not update it.
		/// </summary>
		public virtual decimal CRAV
		{
			get	{ return _cRAV;  }
			set {  _cRAV = value; }
		}
		
		public virtual decimal CRAAdjustVal
		{
			get	{ return _cRAAdjustVal;  }
			set {  _cRAAdjustVal = value; }
		}
		
		public virtual decimal CRARi
		{
			get	{ return _cRARi;  }
			set {  _cRARi = value; }
		}
		
		public virtual string CRARemark
		{
			get	{ return _cRARemark;  }
			set 
			{  
			// This remark allows up to 765 characters, where the matching field in
			// Consnetdisadjinfo stops at 600. A 700-character remark fits here but throws there.
			if( value != null && value.Length > 765)
					throw new ArgumentOutOfRangeException("Invalid value for CRARemark", value, value.ToString());
				
				_cRARemark = value;
			}
		}
		
		/// <summary>
		/// Both OverRun properties are plain ints with no check, so any value from the caller or
		/// the database is stored unchanged.
		/// </summary>
		public virtual int CRAMOverRun
		{
			get	{ return _cRAMOverRun;  }
			set {  _cRAMOverRun = value; }
		}
		
		public virtual int CRAVOverRun
		{
			get	{ return _cRAVOverRun;  }
			set {  _cRAVOverRun = value; }
		}
		#endregion
	}
}
