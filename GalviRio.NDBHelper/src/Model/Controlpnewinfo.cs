/*
 * Holds one row of the controlpnewinfo table as plain data for NHibernate, with all members
 * virtual for proxying. A row has a railway number, a name, a type, a remark, a date, an integer
 * strip id and four decimals. The four string setters enforce column widths by throwing
 * ArgumentOutOfRangeException. The date and numeric values are stored without any check.
 */
using System;

namespace GalviRio.NDBHelper.Model
{	
	/// <summary>
	/// Controlpnewinfo object for NHibernate mapped table 'controlpnewinfo'.
	/// </summary>
	public class Controlpnewinfo
	{
		#region Member Variables
		
		/// <summary>
		/// Neither constructor sets this key, so it stays 0 until the Id setter assigns it.
		/// </summary>
		protected int _id;
		protected string _cPNRailWayNo;
		protected string _cPNName;
		protected decimal _cPNDK;
		protected int _cPNSplitStripID;
		protected string _cPNType;
		/// <summary>
		/// The parameterless constructor leaves this as default(DateTime), because a DateTime field
		/// cannot be null.
		/// </summary>
		protected DateTime _cPNObsDate;
		protected decimal _cPNX;
		protected decimal _cPNY;
		protected decimal _cPNH;
		protected string _cPNRemark;
		
		#endregion
		
		#region Constructors
		
		public Controlpnewinfo() { }
		
		public Controlpnewinfo(
										string cPNRailWayNo, 
										string cPNName, 
										decimal cPNDK, 
										int cPNSplitStripID, 
										string cPNType, 
										DateTime cPNObsDate, 
										decimal cPNX, 
										decimal cPNY, 
										decimal cPNH, 
										string cPNRemark
			)
		{
			// These direct field writes bypass the setters, so no length check runs on constructor
			// arguments.
			_cPNRailWayNo = cPNRailWayNo;
			_cPNName = cPNName;
			_cPNDK = cPNDK;
			_cPNSplitStripID = cPNSplitStripID;
			_cPNType = cPNType;
			_cPNObsDate = cPNObsDate;
			_cPNX = cPNX;
			_cPNY = cPNY;
			_cPNH = cPNH;
			_cPNRemark = cPNRemark;
		}
		
		#endregion
			
		#region Public Properties
		
		public virtual int Id
		{
			get	{ return _id;  }
			set {  _id = value; }
		}
		
		public virtual string CPNRailWayNo
		{
			get	{ return _cPNRailWayNo;  }
			set 
			{  
			// The cap is only 15 characters. Cpiiiordermatchinfo.COMRailWayNo allows 30, so a
			// 20-character number fits there but throws here.
			if( value != null && value.Length > 15)
					throw new ArgumentOutOfRangeException("Invalid value for CPNRailWayNo", value, value.ToString());
				
				_cPNRailWayNo = value;
			}
		}
		
		public virtual string CPNName
		{
			get	{ return _cPNName;  }
			set 
			{  
			// The cap is 150 characters, and null passes.
			if( value != null && value.Length > 150)
					throw new ArgumentOutOfRangeException("Invalid value for CPNName", value, value.ToString());
				
				_cPNName = value;
			}
		}
		
		public virtual decimal CPNDK
		{
			get	{ return _cPNDK;  }
			set {  _cPNDK = value; }
		}
		
		public virtual int CPNSplitStripID
		{
			get	{ return _cPNSplitStripID;  }
			set {  _cPNSplitStripID = value; }
		}
		
		public virtual string CPNType
		{
			get	{ return _cPNType;  }
			set 
			{  
			// The type is free text up to 30 characters. No set of allowed values is checked.
			if( value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for CPNType", value, value.ToString());
				
				_cPNType = value;
			}
		}
		
		public virtual DateTime CPNObsDate
		{
			get	{ return _cPNObsDate;  }
			set {  _cPNObsDate = value; }
		}
		
		public virtual decimal CPNX
		{
			get	{ return _cPNX;  }
			set {  _cPNX = value; }
		}
		
		public virtual decimal CPNY
		{
			get	{ return _cPNY;  }
			set {  _cPNY = value; }
		}
		
		public virtual decimal CPNH
		{
			get	{ return _cPNH;  }
			set {  _cPNH = value; }
		}
		
		public virtual string CPNRemark
		{
			get	{ return _cPNRemark;  }
			set 
			{  
			// The cap is 600 characters, and when the setter throws the previous remark is kept.
			if( value != null && value.Length > 600)
					throw new ArgumentOutOfRangeException("Invalid value for CPNRemark", value, value.ToString());
				
				_cPNRemark = value;
			}
		}
		#endregion
	}
}
