/*
 * Represents one row of the NHibernate-mapped table 'precisioneval' as an entity with twenty-five
 * data columns plus an integer Id, mostly decimal measurements and text fields. Instances come
 * either from the parameterless constructor, followed by property assignment, or from the full
 * constructor, which takes every column except Id in declaration order. String setters reject
 * values longer than their limit with ArgumentOutOfRangeException and accept null. Decimal and
 * integer properties store whatever they are given.
 */
namespace GalviRio.NDBHelper.Model
{   
	using System;

	///<summary>
	/// Precisioneval object for NHibernate mapped table 'precisioneval'.
	///</summary>
	public class Precisioneval
	{
		#region Private Members
		
		/// <summary>
		/// Left at 0 by both constructors, so an object stays without an identity until the Id
		/// property is set.
		/// </summary>
		protected int _id;
		protected string _pCEStopNo;
		/// <summary>
		/// Start and end values sit in separate decimal fields with no ordering check anywhere in
		/// the class.
		/// </summary>
		protected decimal _pCEStartDk;
		protected decimal _pCEEndDk;
		protected decimal _pCEStartCoderNum;
		protected decimal _pCEEndCoderNum;
		protected decimal _pCESOCMaxSpan;
		protected decimal _pCESOCMaxSpeed;
		/// <summary>
		/// These decimal fields default to 0 when unset, so a missing measurement cannot be told
		/// apart from a measured zero.
		/// </summary>
		protected decimal _pCETemp;
		protected decimal _pCECoer;
		protected decimal _pCEOverSpeed;
		protected decimal _pCEOverSpan;
		protected decimal _pCERailSpan;
		protected decimal _pCERailLevel;
		/// <summary>
		/// Nine text fields follow. PCEStopNo allows 60 characters, and every other string in this
		/// class allows 300.
		/// </summary>
		protected string _pCERemark1;
		protected decimal _pCELongitudianalDiff;
		protected decimal _pCEHorizontalDiff;
		protected decimal _pCEVerticalDiff;
		protected string _pCETSMaxSpan;
		protected string _pCETSOverSpan;
		protected string _pCETSHorizontal;
		protected string _pCETSVertical;
		protected string _pCERemark2;
		protected string _pCETSNo;
		protected string _pCEjobCode;
		/// <summary>
		/// The one integer column besides Id. It is unchecked and defaults to 0.
		/// </summary>
		protected int _pCEQuality;
		#endregion

		#region Constructors

		/// <summary>
		/// Used when NHibernate materializes rows. All strings start null and all numbers start at
		/// 0.
		/// </summary>
		public Precisioneval() { }

		/// <summary>
		/// The 25 arguments are positional, and long runs share the same type, decimal or string,
		/// so swapping two neighbours still compiles and silently stores values in the wrong
		/// columns. Fields are written directly, which skips every length check in the setters
		/// below.
		/// </summary>
		public Precisioneval(string pCEStopNo, decimal pCEStartDk, decimal pCEEndDk, decimal pCEStartCoderNum, decimal pCEEndCoderNum, decimal pCESOCMaxSpan, decimal pCESOCMaxSpeed, decimal pCETemp, decimal pCECoer, decimal pCEOverSpeed, decimal pCEOverSpan, decimal pCERailSpan, decimal pCERailLevel, string pCERemark1, decimal pCELongitudianalDiff, decimal pCEHorizontalDiff, decimal pCEVerticalDiff, string pCETSMaxSpan, string pCETSOverSpan, string pCETSHorizontal, string pCETSVertical, string pCERemark2, string pCETSNo, string pCEjobCode, int pCEQuality)
		{
			this._pCEStopNo = pCEStopNo;
			this._pCEStartDk = pCEStartDk;
			this._pCEEndDk = pCEEndDk;
			this._pCEStartCoderNum = pCEStartCoderNum;
			this._pCEEndCoderNum = pCEEndCoderNum;
			this._pCESOCMaxSpan = pCESOCMaxSpan;
			this._pCESOCMaxSpeed = pCESOCMaxSpeed;
			this._pCETemp = pCETemp;
			this._pCECoer = pCECoer;
			this._pCEOverSpeed = pCEOverSpeed;
			this._pCEOverSpan = pCEOverSpan;
			this._pCERailSpan = pCERailSpan;
			this._pCERailLevel = pCERailLevel;
			this._pCERemark1 = pCERemark1;
			this._pCELongitudianalDiff = pCELongitudianalDiff;
			this._pCEHorizontalDiff = pCEHorizontalDiff;
			this._pCEVerticalDiff = pCEVerticalDiff;
			this._pCETSMaxSpan = pCETSMaxSpan;
			this._pCETSOverSpan = pCETSOverSpan;
			this._pCETSHorizontal = pCETSHorizontal;
			this._pCETSVertical = pCETSVertical;
			this._pCERemark2 = pCERemark2;
			this._pCETSNo = pCETSNo;
			this._pCEjobCode = pCEjobCode;
			this._pCEQuality = pCEQuality;
		}
		
		#endregion

		#region Public Properties
			
		/// <summary>
		/// Properties are virtual so NHibernate can override them in proxy subclasses.
		/// </summary>
		public virtual int Id
		{
			get{ return _id;  }
			set{ _id = value; }
		}
		
		public virtual string PCEStopNo
		{
			get{ return _pCEStopNo;  }
			// Example: a 61-character stop number throws, and the field keeps its previous value
			// because the throw comes before the assignment.
			set{ if( value != null && value.Length > 60) throw new ArgumentOutOfRangeException("Invalid value for PCEStopNo", value, value.ToString());
 _pCEStopNo = value;
}
		}
		
		public virtual decimal PCEStartDk
		{
			get{ return _pCEStartDk;  }
			set{ _pCEStartDk = value; }
		}
		
		public virtual decimal PCEEndDk
		{
			get{ return _pCEEndDk;  }
			set{ _pCEEndDk = value; }
		}
		
		public virtual decimal PCEStartCoderNum
		{
			get{ return _pCEStartCoderNum;  }
			set{ _pCEStartCoderNum = value; }
		}
		
		public virtual decimal PCEEndCoderNum
		{
			get{ return _pCEEndCoderNum;  }
			set{ _pCEEndCoderNum = value; }
		}
		
		public virtual decimal PCESOCMaxSpan
		{
			get{ return _pCESOCMaxSpan;  }
			set{ _pCESOCMaxSpan = value; }
		}
		
		public virtual decimal PCESOCMaxSpeed
		{
			get{ return _pCESOCMaxSpeed;  }
			set{ _pCESOCMaxSpeed = value; }
		}
		
		public virtual decimal PCETemp
		{
			get{ return _pCETemp;  }
			set{ _pCETemp = value; }
		}
		
		public virtual decimal PCECoer
		{
			get{ return _pCECoer;  }
			set{ _pCECoer = value; }
		}
		
		public virtual decimal PCEOverSpeed
		{
			get{ return _pCEOverSpeed;  }
			set{ _pCEOverSpeed = value; }
		}
		
		public virtual decimal PCEOverSpan
		{
			get{ return _pCEOverSpan;  }
			set{ _pCEOverSpan = value; }
		}
		
		public virtual decimal PCERailSpan
		{
			get{ return _pCERailSpan;  }
			set{ _pCERailSpan = value; }
		}
		
		public virtual decimal PCERailLevel
		{
			get{ return _pCERailLevel;  }
			set{ _pCERailLevel = value; }
		}
		
		public virtual string PCERemark1
		{
			get{ return _pCERemark1;  }
			// Up to 300 characters are accepted, and null passes unchecked. The exception puts the
			// "Invalid value" text in ParamName and the rejected string in both ActualValue and
			// Message.
			set{ if( value != null && value.Length > 300) throw new ArgumentOutOfRangeException("Invalid value for PCERemark1", value, value.ToString());
 _pCERemark1 = value;
}
		}
		
		public virtual decimal PCELongitudianalDiff
		{
			get{ return _pCELongitudianalDiff;  }
			set{ _pCELongitudianalDiff = value; }
		}
		
		public virtual decimal PCEHorizontalDiff
		{
			get{ return _pCEHorizontalDiff;  }
			set{ _pCEHorizontalDiff = value; }
		}
		
		public virtual decimal PCEVerticalDiff
		{
			get{ return _pCEVerticalDiff;  }
			set{ _pCEVerticalDiff = value; }
		}
		
		public virtual string PCETSMaxSpan
		{
			get{ return _pCETSMaxSpan;  }
			set{ if( value != null && value.Length > 300) throw new ArgumentOutOfRangeException("Invalid value for PCETSMaxSpan", value, value.ToString());
 _pCETSMaxSpan = value;
}
		}
		
		public virtual string PCETSOverSpan
		{
			get{ return _pCETSOverSpan;  }
			set{ if( value != null && value.Length > 300) throw new ArgumentOutOfRangeException("Invalid value for PCETSOverSpan", value, value.ToString());
 _pCETSOverSpan = value;
}
		}
		
		public virtual string PCETSHorizontal
		{
			get{ return _pCETSHorizontal;  }
			set{ if( value != null && value.Length > 300) throw new ArgumentOutOfRangeException("Invalid value for PCETSHorizontal", value, value.ToString());
 _pCETSHorizontal = value;
}
		}
		
		public virtual string PCETSVertical
		{
			get{ return _pCETSVertical;  }
			set{ if( value != null && value.Length > 300) throw new ArgumentOutOfRangeException("Invalid value for PCETSVertical", value, value.ToString());
 _pCETSVertical = value;
}
		}
		
		public virtual string PCERemark2
		{
			get{ return _pCERemark2;  }
			set{ if( value != null && value.Length > 300) throw new ArgumentOutOfRangeException("Invalid value for PCERemark2", value, value.ToString());
 _pCERemark2 = value;
}
		}
		
		public virtual string PCETSNo
		{
			get{ return _pCETSNo;  }
			set{ if( value != null && value.Length > 300) throw new ArgumentOutOfRangeException("Invalid value for PCETSNo", value, value.ToString());
 _pCETSNo = value;
}
		}
		
		public virtual string PCEjobCode
		{
			get{ return _pCEjobCode;  }
			// The property keeps the lower-case "job" in its name, and mapping or calling code
			// must spell it the same way. It has the shared 300-character limit.
			set{ if( value != null && value.Length > 300) throw new ArgumentOutOfRangeException("Invalid value for PCEjobCode", value, value.ToString());
 _pCEjobCode = value;
}
		}
		
		/// <summary>
		/// No range is enforced, so any int, negative ones included, is stored.
		/// </summary>
		public virtual int PCEQuality
		{
			get{ return _pCEQuality;  }
			set{ _pCEQuality = value; }
		}
		
		#endregion
	
	}
}
