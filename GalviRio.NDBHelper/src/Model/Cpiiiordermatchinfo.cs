/*
 * Holds one row of the cpiiiordermatchinfo table as plain data for NHibernate, with all members
 * virtual for proxying. A row has nine strings and one decimal. The nine string setters each
 * enforce their own maximum length by throwing ArgumentOutOfRangeException before assigning. The
 * decimal COMDK is stored without any check. Both the current point name and the old point name
 * are kept, and nothing in the class links or compares the two.
 */
using System;

namespace GalviRio.NDBHelper.Model
{	
	/// <summary>
	/// Cpiiiordermatchinfo object for NHibernate mapped table 'cpiiiordermatchinfo'.
	/// </summary>
	public class Cpiiiordermatchinfo
	{
		#region Member Variables
		
		/// <summary>
		/// Neither constructor sets this key, so it stays 0 until the Id setter assigns it.
		/// </summary>
		protected int _id;
		protected string _cOMStationName;
		protected string _cOMRailWayNo;
		protected string _cOMProjectNo;
		protected string _cOMJobCode;
		protected string _cOMObseverOrder;
		protected decimal _cOMDK;
		protected string _cOMPointName;
		protected string _cOMOldPointName;
		protected string _cOMPointTravel;
		protected string _cOMRemark;
		
		#endregion
		
		#region Constructors
		
		public Cpiiiordermatchinfo() { }
		
		public Cpiiiordermatchinfo(
										string cOMStationName, 
										string cOMRailWayNo, 
										string cOMProjectNo, 
										string cOMJobCode, 
										string cOMObseverOrder, 
										decimal cOMDK, 
										string cOMPointName, 
										string cOMOldPointName, 
										string cOMPointTravel, 
										string cOMRemark
			)
		{
			// The fields are written directly, so none of the length caps in the setters apply to
			// constructor arguments. For example, a 10-character point-travel value is stored here
			// but would throw through COMPointTravel.
			_cOMStationName = cOMStationName;
			_cOMRailWayNo = cOMRailWayNo;
			_cOMProjectNo = cOMProjectNo;
			_cOMJobCode = cOMJobCode;
			_cOMObseverOrder = cOMObseverOrder;
			_cOMDK = cOMDK;
			_cOMPointName = cOMPointName;
			_cOMOldPointName = cOMOldPointName;
			_cOMPointTravel = cOMPointTravel;
			_cOMRemark = cOMRemark;
		}
		
		#endregion
			
		#region Public Properties
		
		public virtual int Id
		{
			get	{ return _id;  }
			set {  _id = value; }
		}
		
		public virtual string COMStationName
		{
			get	{ return _cOMStationName;  }
			set 
			{  
			// The cap is 120 characters, and null passes.
			if( value != null && value.Length > 120)
					throw new ArgumentOutOfRangeException("Invalid value for COMStationName", value, value.ToString());
				
				_cOMStationName = value;
			}
		}
		
		public virtual string COMRailWayNo
		{
			get	{ return _cOMRailWayNo;  }
			set 
			{  
			// This allows 30 characters, while Controlpnewinfo.CPNRailWayNo allows only 15. A
			// value copied from here to there can therefore throw.
			if( value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for COMRailWayNo", value, value.ToString());
				
				_cOMRailWayNo = value;
			}
		}
		
		public virtual string COMProjectNo
		{
			get	{ return _cOMProjectNo;  }
			set 
			{  
			// COMProjectNo and COMJobCode both stop at 60 characters.
			if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for COMProjectNo", value, value.ToString());
				
				_cOMProjectNo = value;
			}
		}
		
		public virtual string COMJobCode
		{
			get	{ return _cOMJobCode;  }
			set 
			{  
			if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for COMJobCode", value, value.ToString());
				
				_cOMJobCode = value;
			}
		}
		
		public virtual string COMObseverOrder
		{
			get	{ return _cOMObseverOrder;  }
			set 
			{  
			// The cap is 150 characters. The value is free text, and the setter checks neither its
			// content nor any ordering.
			if( value != null && value.Length > 150)
					throw new ArgumentOutOfRangeException("Invalid value for COMObseverOrder", value, value.ToString());
				
				_cOMObseverOrder = value;
			}
		}
		
		public virtual decimal COMDK
		{
			get	{ return _cOMDK;  }
			set {  _cOMDK = value; }
		}
		
		public virtual string COMPointName
		{
			get	{ return _cOMPointName;  }
			set 
			{  
			// COMPointName and COMOldPointName share the 60-character cap. Setting one does not
			// change the other.
			if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for COMPointName", value, value.ToString());
				
				_cOMPointName = value;
			}
		}
		
		public virtual string COMOldPointName
		{
			get	{ return _cOMOldPointName;  }
			set 
			{  
			if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for COMOldPointName", value, value.ToString());
				
				_cOMOldPointName = value;
			}
		}
		
		public virtual string COMPointTravel
		{
			get	{ return _cOMPointTravel;  }
			set 
			{  
			// The narrowest limit in the class is 6 characters. "abcdef" is accepted and "abcdefg"
			// throws.
			if( value != null && value.Length > 6)
					throw new ArgumentOutOfRangeException("Invalid value for COMPointTravel", value, value.ToString());
				
				_cOMPointTravel = value;
			}
		}
		
		public virtual string COMRemark
		{
			get	{ return _cOMRemark;  }
			set 
			{  
			// The cap is 600 characters, and when the setter throws the previous remark is kept.
			if( value != null && value.Length > 600)
					throw new ArgumentOutOfRangeException("Invalid value for COMRemark", value, value.ToString());
				
				_cOMRemark = value;
			}
		}
		#endregion
	}
}
