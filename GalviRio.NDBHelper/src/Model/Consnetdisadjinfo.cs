/*
 * Holds one row of the consnetdisadjinfo table as plain data for NHibernate, with all members
 * virtual so proxies can subclass it. It matches Consnetdiradjinfo field for field: a line code,
 * an integer id, start and end point names, five decimals, a remark and two integer OverRun
 * columns. The only length that differs is the remark cap, 600 characters here against 765 there.
 * Only the string setters validate, and only by length.
 */
using System;

namespace GalviRio.NDBHelper.Model
{	
	/// <summary>
	/// Consnetdisadjinfo object for NHibernate mapped table 'consnetdisadjinfo'.
	/// </summary>
	public class Consnetdisadjinfo
	{
		#region Member Variables
		
		/// <summary>
		/// Neither constructor sets this key, so it stays 0 until the Id setter assigns it.
		/// </summary>
		protected int _id;
		protected string _cSALineCode;
		protected int _cSAConsID;
		protected string _cSAStartPoint;
		protected string _cSAEndPoint;
		protected decimal _cSAObsVal;
		protected decimal _cSAM;
		protected decimal _cSAV;
		protected decimal _cSAAdjustVal;
		protected decimal _cSARi;
		protected string _cSARemark;
		protected int _cSAMOverRun;
		protected int _cSAVOverRun;
		
		#endregion
		
		#region Constructors
		
		public Consnetdisadjinfo() { }
		
		public Consnetdisadjinfo(
										string cSALineCode, 
										int cSAConsID, 
										string cSAStartPoint, 
										string cSAEndPoint, 
										decimal cSAObsVal, 
										decimal cSAM, 
										decimal cSAV, 
										decimal cSAAdjustVal, 
										decimal cSARi, 
										string cSARemark, 
										int cSAMOverRun, 
										int cSAVOverRun
			)
		{
			// Fields are written directly, skipping the setters, so no length limit is enforced on
			// constructor arguments.
			_cSALineCode = cSALineCode;
			_cSAConsID = cSAConsID;
			_cSAStartPoint = cSAStartPoint;
			_cSAEndPoint = cSAEndPoint;
			_cSAObsVal = cSAObsVal;
			_cSAM = cSAM;
			_cSAV = cSAV;
			_cSAAdjustVal = cSAAdjustVal;
			_cSARi = cSARi;
			_cSARemark = cSARemark;
			_cSAMOverRun = cSAMOverRun;
			_cSAVOverRun = cSAVOverRun;
		}
		
		#endregion
			
		#region Public Properties
		
		public virtual int Id
		{
			get	{ return _id;  }
			set {  _id = value; }
		}
		
		public virtual string CSALineCode
		{
			get	{ return _cSALineCode;  }
			set 
			{  
			// The limit is 60 characters, and null and empty strings pass. When the setter throws,
			// the stored code is left unchanged.
			if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for CSAProjectNo", value, value.ToString());
				
				_cSALineCode = value;
			}
		}
		
		public virtual int CSAConsID
		{
			get	{ return _cSAConsID;  }
			set {  _cSAConsID = value; }
		}
		
		public virtual string CSAStartPoint
		{
			get	{ return _cSAStartPoint;  }
			set 
			{  
			// The 60-character cap is shared with CSAEndPoint. A 61-character name throws
			// ArgumentOutOfRangeException.
			if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for CSAStartPoint", value, value.ToString());
				
				_cSAStartPoint = value;
			}
		}
		
		public virtual string CSAEndPoint
		{
			get	{ return _cSAEndPoint;  }
			set 
			{  
			if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for CSAEndPoint", value, value.ToString());
				
				_cSAEndPoint = value;
			}
		}
		
		public virtual decimal CSAObsVal
		{
			get	{ return _cSAObsVal;  }
			set {  _cSAObsVal = value; }
		}
		
		public virtual decimal CSAM
		{
			get	{ return _cSAM;  }
			set {  _cSAM = value; }
		}
		
		/// <summary>
		/// CSAV is stored as given. The class does not derive it from CSAObsVal or CSAAdjustVal, so
		/// updating those does not change it.
		/// </summary>
		public virtual decimal CSAV
		{
			get	{ return _cSAV;  }
			set {  _cSAV = value; }
		}
		
		public virtual decimal CSAAdjustVal
		{
			get	{ return _cSAAdjustVal;  }
			set {  _cSAAdjustVal = value; }
		}
		
		public virtual decimal CSARi
		{
			get	{ return _cSARi;  }
			set {  _cSARi = value; }
		}
		
		public virtual string CSARemark
		{
			get	{ return _cSARemark;  }
			set 
			{  
			// The remark cap here is 600 characters. A 700-character remark accepted by
			// Consnetdiradjinfo would throw when copied into this property.
			if( value != null && value.Length > 600)
					throw new ArgumentOutOfRangeException("Invalid value for CSARemark", value, value.ToString());
				
				_cSARemark = value;
			}
		}
		
		/// <summary>
		/// The two OverRun ints are not validated, and any value is stored as given.
		/// </summary>
		public virtual int CSAMOverRun
		{
			get	{ return _cSAMOverRun;  }
			set {  _cSAMOverRun = value; }
		}
		
		public virtual int CSAVOverRun
		{
			get	{ return _cSAVOverRun;  }
			set {  _cSAVOverRun = value; }
		}
		#endregion
	}
}
