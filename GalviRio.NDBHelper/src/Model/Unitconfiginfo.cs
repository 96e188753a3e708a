using System;

namespace GalviRio.NDBHelper.Model
{
	/// <summary>
	/// Object that corresponds to table Unitconfiginfo.
	/// </summary>
	public class Unitconfiginfo
	{

		/// <summary>
		/// Id stays 0 until assigned, because neither constructor sets it.
		/// </summary>
		protected int _id;
		/// <summary>
		/// The unit number, superior number and the five level numbers are each capped at 30
		/// characters. The level names are capped at 150.
		/// </summary>
		protected string _uBIUnitNo;
		protected string _uBIUnitSuperiorNo;
		/// <summary>
		/// The levels One to Five are independent fields. No setter checks that a level is filled
		/// only when the level above it is filled, or that any level matches the superior number.
		/// </summary>
		protected string _uBIUnitOneNo;
		protected string _uBIUnitTwoNo;
		protected string _uBIUnitThreeNo;
		protected string _uBIUnitFourNo;
		protected string _uBIUnitFiveNo;
		protected string _uBIUnitOneName;
		protected string _uBIUnitTwoName;
		protected string _uBIUnitThreeName;
		protected string _uBIUnitFourName;
		protected string _uBIUnitFiveName;

		/// <summary>
		/// Method signature is generating -> Constructor A.
		/// </summary>
		public Unitconfiginfo()
		{
		}

		/// <summary>
		/// Method signature is generating -> Constructor B.
		/// </summary>
		/// <params>
		/// <param name="uBIUnitNo"> uBIUnitNo.</param>
		/// <param name="uBIUnitSuperiorNo"> uBIUnitSuperiorNo.</param>
		/// <param name="uBIUnitOneNo"> uBIUnitOneNo.</param>
		/// <param name="uBIUnitTwoNo"> uBIUnitTwoNo.</param>
		/// <param name="uBIUnitThreeNo"> uBIUnitThreeNo.</param>
		/// <param name="uBIUnitFourNo"> uBIUnitFourNo.</param>
		/// <param name="uBIUnitFiveNo"> uBIUnitFiveNo.</param>
		/// <param name="uBIUnitOneName"> uBIUnitOneName.</param>
		/// <param name="uBIUnitTwoName"> uBIUnitTwoName.</param>
		/// <param name="uBIUnitThreeName"> uBIUnitThreeName.</param>
		/// <param name="uBIUnitFourName"> uBIUnitFourName.</param>
		/// <param name="uBIUnitFiveName"> uBIUnitFiveName.</param>
		/// </params>
		public Unitconfiginfo(
			string uBIUnitNo,
			string uBIUnitSuperiorNo,
			string uBIUnitOneNo,
			string uBIUnitTwoNo,
			string uBIUnitThreeNo,
			string uBIUnitFourNo,
			string uBIUnitFiveNo,
			string uBIUnitOneName,
			string uBIUnitTwoName,
			string uBIUnitThreeName,
			string uBIUnitFourName,
			string uBIUnitFiveName)
		{
			// The fields are assigned directly, so the 30- and 150-character limits in the setters
			// are not applied on construction.
			this._uBIUnitNo = uBIUnitNo;
			this._uBIUnitSuperiorNo = uBIUnitSuperiorNo;
			this._uBIUnitOneNo = uBIUnitOneNo;
			this._uBIUnitTwoNo = uBIUnitTwoNo;
			this._uBIUnitThreeNo = uBIUnitThreeNo;
			this._uBIUnitFourNo = uBIUnitFourNo;
			this._uBIUnitFiveNo = uBIUnitFiveNo;
			this._uBIUnitOneName = uBIUnitOneName;
			this._uBIUnitTwoName = uBIUnitTwoName;
			this._uBIUnitThreeName = uBIUnitThreeName;
			this._uBIUnitFourName = uBIUnitFourName;
			this._uBIUnitFiveName = uBIUnitFiveName;
		}


		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : int.</returns>
		public virtual int Id
		{
			// Members are virtual so that NHibernate can proxy this class.
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : string.</returns>
		public virtual string UBIUnitNo
		{
			get { return _uBIUnitNo; }
			set
			{
				// The unit number allows 30 characters inclusive. At 31 it throws and leaves the
				// old value.
				if ( value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for UBIUnitNo", value, value.ToString());
				
				_uBIUnitNo = value;
			}
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : string.</returns>
		public virtual string UBIUnitSuperiorNo
		{
			get { return _uBIUnitSuperiorNo; }
			set
			{
				// The superior number has the same 30-character limit as UBIUnitNo. No check ties
				// the two numbers together.
				if ( value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for UBIUnitSuperiorNo", value, value.ToString());
				
				_uBIUnitSuperiorNo = value;
			}
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : string.</returns>
		public virtual string UBIUnitOneNo
		{
			get { return _uBIUnitOneNo; }
			set
			{
				// The level-one number allows 30 characters, and null is accepted for an unused
				// level.
				if ( value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for UBIUnitOneNo", value, value.ToString());
				
				_uBIUnitOneNo = value;
			}
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : string.</returns>
		public virtual string UBIUnitTwoNo
		{
			get { return _uBIUnitTwoNo; }
			set
			{
				// The level-two number allows 30 characters, and null is accepted.
				if ( value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for UBIUnitTwoNo", value, value.ToString());
				
				_uBIUnitTwoNo = value;
			}
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : string.</returns>
		public virtual string UBIUnitThreeNo
		{
			get { return _uBIUnitThreeNo; }
			set
			{
				// The level-three number allows 30 characters, and null is accepted.
				if ( value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for UBIUnitThreeNo", value, value.ToString());
				
				_uBIUnitThreeNo = value;
			}
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : string.</returns>
		public virtual string UBIUnitFourNo
		{
			get { return _uBIUnitFourNo; }
			set
			{
				// The level-four number allows 30 characters, and null is accepted.
				if ( value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for UBIUnitFourNo", value, value.ToString());
				
				_uBIUnitFourNo = value;
			}
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : string.</returns>
		public virtual string UBIUnitFiveNo
		{
			get { return _uBIUnitFiveNo; }
			set
			{
				// The level-five number allows 30 characters, and null is accepted.
				if ( value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for UBIUnitFiveNo", value, value.ToString());
				
				_uBIUnitFiveNo = value;
			}
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : string.</returns>
		public virtual string UBIUnitOneName
		{
			get { return _uBIUnitOneName; }
			set
			{
				// The level-one name allows 150 characters inclusive. At 151 it throws.
				if ( value != null && value.Length > 150)
					throw new ArgumentOutOfRangeException("Invalid value for UBIUnitOneName", value, value.ToString());
				
				_uBIUnitOneName = value;
			}
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : string.</returns>
		public virtual string UBIUnitTwoName
		{
			get { return _uBIUnitTwoName; }
			set
			{
				// The level-two name allows 150 characters.
				if ( value != null && value.Length > 150)
					throw new ArgumentOutOfRangeException("Invalid value for UBIUnitTwoName", value, value.ToString());
				
				_uBIUnitTwoName = value;
			}
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : string.</returns>
		public virtual string UBIUnitThreeName
		{
			get { return _uBIUnitThreeName; }
			set
			{
				// The level-three name allows 150 characters.
				if ( value != null && value.Length > 150)
					throw new ArgumentOutOfRangeException("Invalid value for UBIUnitThreeName", value, value.ToString());
				
				_uBIUnitThreeName = value;
			}
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : string.</returns>
		public virtual string UBIUnitFourName
		{
			get { return _uBIUnitFourName; }
			set
			{
				// The level-four name allows 150 characters.
				if ( value != null && value.Length > 150)
					throw new ArgumentOutOfRangeException("Invalid value for UBIUnitFourName", value, value.ToString());
				
				_uBIUnitFourName = value;
			}
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : string.</returns>
		public virtual string UBIUnitFiveName
		{
			get { return _uBIUnitFiveName; }
			set
			{
				// The level-five name allows 150 characters. At 151 it throws and the prior name
				// stays.
				if ( value != null && value.Length > 150)
					throw new ArgumentOutOfRangeException("Invalid value for UBIUnitFiveName", value, value.ToString());
				
				_uBIUnitFiveName = value;
			}
		}

	}
}
