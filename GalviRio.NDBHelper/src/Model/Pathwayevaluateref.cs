/*
 * Holds the values of one evaluation-reference record: an integer Id, two strings and eleven
 * decimals. The full constructor copies its arguments straight into the fields. Only the two
 * string setters validate input, with limits of 120 and 60 characters. The decimal setters store
 * any value, including zero and negatives.
 */
using System;


namespace GalviRio.NDBHelper.Model
{
	/// <summary>
	/// Object that maps to the table 'pathwayevaluateref'.
	/// </summary>
	public class Pathwayevaluateref
	{
		#region Protected Variables
		/// <summary>
		/// Not set by the constructor and stays 0 until assigned.
		/// </summary>
		protected int _id;
		protected string _eVRProjectNo;
		protected decimal _eVRSectV;
		protected decimal _eVRSectH;
		protected decimal _eVRV;
		protected decimal _eVRH;
		protected decimal _eVRGaugeF;
		protected decimal _eVRExtraHighF;
		/// <summary>
		/// Declared as decimal, so a fractional value such as 2.5 is stored as given. Nothing
		/// requires a whole number.
		/// </summary>
		protected decimal _eVRCode;
		protected decimal _eVRMaxDis;
		protected decimal _eVROverDis;
		protected decimal _eVRVHX;
		protected decimal _eVRVZX;
		protected string _eVRType;
		#endregion

		#region Constructors
		public Pathwayevaluateref()
		{
		}

		/// <summary>
		/// The eleven decimal parameters from eVRSectV to eVRVZX are consecutive and share one
		/// type, so swapping any two compiles and silently stores them in each other's fields. The
		/// string parameters also bypass the setters' length checks.
		/// </summary>
		public Pathwayevaluateref(	string eVRProjectNo,
			decimal eVRSectV,
			decimal eVRSectH,
			decimal eVRV,
			decimal eVRH,
			decimal eVRGaugeF,
			decimal eVRExtraHighF,
			decimal eVRCode,
			decimal eVRMaxDis,
			decimal eVROverDis,
			decimal eVRVHX,
			decimal eVRVZX,
			string eVRType)
		{
			_eVRProjectNo = eVRProjectNo;
			_eVRSectV = eVRSectV;
			_eVRSectH = eVRSectH;
			_eVRV = eVRV;
			_eVRH = eVRH;
			_eVRGaugeF = eVRGaugeF;
			_eVRExtraHighF = eVRExtraHighF;
			_eVRCode = eVRCode;
			_eVRMaxDis = eVRMaxDis;
			_eVROverDis = eVROverDis;
			_eVRVHX = eVRVHX;
			_eVRVZX = eVRVZX;
			_eVRType = eVRType;
		}
		#endregion

		#region Public Properties
		public virtual int Id
		{
			get { return _id;}
			set { _id = value; }
		}
		public virtual string EVRProjectNo
		{
			get { return _eVRProjectNo;}
			set 
			{ 
				// A 120-character limit, stricter than the 300 allowed for
				// Pathwayprojectinfo.PBProjectNo. A 150-character value accepted there would throw
				// here.
				if( value != null && value.Length > 120)
					throw new ArgumentOutOfRangeException("Invalid value for EVRProjectNo", value, value.ToString());
				
				_eVRProjectNo = value;
			}
		}
		/// <summary>
		/// Stored as given, like every decimal property in this class.
		/// </summary>
		public virtual decimal EVRSectV
		{
			get { return _eVRSectV;}
			set { _eVRSectV = value; }
		}
		public virtual decimal EVRSectH
		{
			get { return _eVRSectH;}
			set { _eVRSectH = value; }
		}
		public virtual decimal EVRV
		{
			get { return _eVRV;}
			set { _eVRV = value; }
		}
		public virtual decimal EVRH
		{
			get { return _eVRH;}
			set { _eVRH = value; }
		}
		public virtual decimal EVRGaugeF
		{
			get { return _eVRGaugeF;}
			set { _eVRGaugeF = value; }
		}
		public virtual decimal EVRExtraHighF
		{
			get { return _eVRExtraHighF;}
			set { _eVRExtraHighF = value; }
		}
		public virtual decimal EVRCode
		{
			get { return _eVRCode;}
			set { _eVRCode = value; }
		}
		public virtual decimal EVRMaxDis
		{
			get { return _eVRMaxDis;}
			set { _eVRMaxDis = value; }
		}
		public virtual decimal EVROverDis
		{
			get { return _eVROverDis;}
			set { _eVROverDis = value; }
		}
		public virtual decimal EVRVHX
		{
			get { return _eVRVHX;}
			set { _eVRVHX = value; }
		}
		public virtual decimal EVRVZX
		{
			get { return _eVRVZX;}
			set { _eVRVZX = value; }
		}
		public virtual string EVRType
		{
			get { return _eVRType;}
			set 
			{ 
				// 60 characters are accepted and 61 throw, leaving the old value in place.
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for EVRType", value, value.ToString());
				
				_eVRType = value;
			}
		}
		#endregion
	}
}
