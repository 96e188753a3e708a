/*
 * Holds one row of the consnetadjustref table as plain data for NHibernate. A row has a project
 * number, eleven decimal values, three short text settings and a remark. All members are virtual
 * so NHibernate can subclass the type for proxies. The five string properties enforce a maximum
 * length in their setters by throwing ArgumentOutOfRangeException. The decimals accept any value,
 * and nothing in the class relates one field to another or derives one value from others.
 */
using System;

namespace GalviRio.NDBHelper.Model
{	
	/// <summary>
	/// Consnetadjustref object for NHibernate mapped table 'consnetadjustref'.
	/// </summary>
	public class Consnetadjustref
	{
		#region Member Variables
		
		/// <summary>
		/// Neither constructor sets the key, so it stays 0 until the Id setter assigns it.
		/// </summary>
		protected int _id;
		protected string _aDFProjectNo;
		protected decimal _aDFConsCP12DirV;
		protected decimal _aDFConsCPIIIDirV;
		protected decimal _aDFConsDirM;
		protected decimal _aDFConsCP12DisV;
		protected decimal _aDFConsCPIIIDisV;
		protected decimal _aDFConsDisM;
		protected decimal _aDFConsRelativeM;
		protected decimal _aDFDirObsMA;
		protected decimal _aDFDisMS;
		protected decimal _aDFMP;
		protected string _aDFWeight;
		protected string _aDFWeigEquation;
		protected decimal _aDFIteratorError;
		protected string _aDFRelaPrecision;
		protected string _aDFRemark;
		
		#endregion
		
		#region Constructors
		
		public Consnetadjustref() { }
		
		public Consnetadjustref(
										string aDFProjectNo, 
										decimal aDFConsCP12DirV, 
										decimal aDFConsCPIIIDirV, 
										decimal aDFConsDirM, 
										decimal aDFConsCP12DisV, 
										decimal aDFConsCPIIIDisV, 
										decimal aDFConsDisM, 
										decimal aDFConsRelativeM, 
										decimal aDFDirObsMA, 
										decimal aDFDisMS, 
										decimal aDFMP, 
										string aDFWeight, 
										string aDFWeigEquation, 
										decimal aDFIteratorError, 
										string aDFRelaPrecision, 
										string aDFRemark
			)
		{
			// Arguments are copied straight into the fields, bypassing the setters. Length limits
			// therefore do not apply here: a seven-character aDFWeight is stored by this
			// constructor but rejected by the ADFWeight setter.
			_aDFProjectNo = aDFProjectNo;
			_aDFConsCP12DirV = aDFConsCP12DirV;
			_aDFConsCPIIIDirV = aDFConsCPIIIDirV;
			_aDFConsDirM = aDFConsDirM;
			_aDFConsCP12DisV = aDFConsCP12DisV;
			_aDFConsCPIIIDisV = aDFConsCPIIIDisV;
			_aDFConsDisM = aDFConsDisM;
			_aDFConsRelativeM = aDFConsRelativeM;
			_aDFDirObsMA = aDFDirObsMA;
			_aDFDisMS = aDFDisMS;
			_aDFMP = aDFMP;
			_aDFWeight = aDFWeight;
			_aDFWeigEquation = aDFWeigEquation;
			_aDFIteratorError = aDFIteratorError;
			_aDFRelaPrecision = aDFRelaPrecision;
			_aDFRemark = aDFRemark;
		}
		
		#endregion
			
		#region Public Properties
		
		public virtual int Id
		{
			get	{ return _id;  }
			set {  _id = value; }
		}
		
		public virtual string ADFProjectNo
		{
			get	{ return _aDFProjectNo;  }
			set 
			{  
			// The cap is 60 characters, and null is allowed. At 61 characters the setter throws
			// and the previous project number is kept.
			if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for ADFProjectNo", value, value.ToString());
				
				_aDFProjectNo = value;
			}
		}
		
		/// <summary>
		/// None of the decimal properties check their input, so zero, negative and very large
		/// values are all stored as given.
		/// </summary>
		public virtual decimal ADFConsCP12DirV
		{
			get	{ return _aDFConsCP12DirV;  }
			set {  _aDFConsCP12DirV = value; }
		}
		
		public virtual decimal ADFConsCPIIIDirV
		{
			get	{ return _aDFConsCPIIIDirV;  }
			set {  _aDFConsCPIIIDirV = value; }
		}
		
		public virtual decimal ADFConsDirM
		{
			get	{ return _aDFConsDirM;  }
			set {  _aDFConsDirM = value; }
		}
		
		public virtual decimal ADFConsCP12DisV
		{
			get	{ return _aDFConsCP12DisV;  }
			set {  _aDFConsCP12DisV = value; }
		}
		
		public virtual decimal ADFConsCPIIIDisV
		{
			get	{ return _aDFConsCPIIIDisV;  }
			set {  _aDFConsCPIIIDisV = value; }
		}
		
		public virtual decimal ADFConsDisM
		{
			get	{ return _aDFConsDisM;  }
			set {  _aDFConsDisM = value; }
		}
		
		public virtual decimal ADFConsRelativeM
		{
			get	{ return _aDFConsRelativeM;  }
			set {  _aDFConsRelativeM = value; }
		}
		
		public virtual decimal ADFDirObsMA
		{
			get	{ return _aDFDirObsMA;  }
			set {  _aDFDirObsMA = value; }
		}
		
		public virtual decimal ADFDisMS
		{
			get	{ return _aDFDisMS;  }
			set {  _aDFDisMS = value; }
		}
		
		public virtual decimal ADFMP
		{
			get	{ return _aDFMP;  }
			set {  _aDFMP = value; }
		}
		
		public virtual string ADFWeight
		{
			get	{ return _aDFWeight;  }
			set 
			{  
			// This cap is only 6 characters. "123456" is accepted and "1234567" throws.
			if( value != null && value.Length > 6)
					throw new ArgumentOutOfRangeException("Invalid value for ADFWeight", value, value.ToString());
				
				_aDFWeight = value;
			}
		}
		
		public virtual string ADFWeigEquation
		{
			get	{ return _aDFWeigEquation;  }
			set 
			{  
			// The 6-character cap here matches ADFWeight.
			if( value != null && value.Length > 6)
					throw new ArgumentOutOfRangeException("Invalid value for ADFWeigEquation", value, value.ToString());
				
				_aDFWeigEquation = value;
			}
		}
		
		/// <summary>
		/// The value is stored as given. The class does not run or check any iteration against it.
		/// </summary>
		public virtual decimal ADFIteratorError
		{
			get	{ return _aDFIteratorError;  }
			set {  _aDFIteratorError = value; }
		}
		
		public virtual string ADFRelaPrecision
		{
			get	{ return _aDFRelaPrecision;  }
			set 
			{  
			// The cap is 30 characters, and null passes.
			if( value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for ADFRelaPrecision", value, value.ToString());
				
				_aDFRelaPrecision = value;
			}
		}
		
		public virtual string ADFRemark
		{
			get	{ return _aDFRemark;  }
			set 
			{  
			// The remark cap of 600 characters is the widest limit in this class. An empty string
			// is accepted.
			if( value != null && value.Length > 600)
					throw new ArgumentOutOfRangeException("Invalid value for ADFRemark", value, value.ToString());
				
				_aDFRemark = value;
			}
		}
		#endregion
	}
}
