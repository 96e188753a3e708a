using System;

namespace GalviRio.NDBHelper.Model
{
	/// <summary>
	/// Object that corresponds to table Unitbaseinfo.
	/// </summary>
	public class Unitbaseinfo
	{

		/// <summary>
		/// Id stays 0 until assigned, because neither constructor sets it.
		/// </summary>
		protected int _id;
		protected string _uDUnitName;
		protected string _uDUnitShortName;
		protected string _uDUnitNo;
		/// <summary>
		/// Enable, delete and type number are strings, not booleans, and each is capped at 6
		/// characters. The setters accept any text of that length or shorter.
		/// </summary>
		protected string _uDUnitEnable;
		protected string _uDUnitDelete;
		protected string _uDUnitTypeNo;
		protected string _uDUnitWorkType;
		protected string _uDUnitCreateNo;
		/// <summary>
		/// The create and last-update times are DateTime values with no check. The parameterless
		/// constructor leaves them at DateTime.MinValue until they are set.
		/// </summary>
		protected DateTime _uDUnitCreateDateTiem;
		protected string _uDLastUpdateManNo;
		protected DateTime _uDLastUpdateDateTiem;
		protected string _uDUnitTypeID;
		protected string _uDUnitTypeName;
		protected string _uDUnitGradeID;
		protected string _uDUnitGradeName;
		protected string _uDProfile;
		protected string _uDUnitAddress;
		protected string _uDUnitPhone;
		protected string _uDUnitEmail;
		protected string _uDUnitFax;
		protected string _uDLegalPerson;
		protected string _uDAchievement;
		protected string _uDBusinessCard;
		protected string _uDTaxRegedit;
		protected string _uDOrganCode;
		protected string _uDQualification;

		/// <summary>
		/// Method signature is generating -> Constructor A.
		/// </summary>
		public Unitbaseinfo()
		{
		}

		/// <summary>
		/// Method signature is generating -> Constructor B.
		/// </summary>
		/// <params>
		/// <param name="uDUnitName"> uDUnitName.</param>
		/// <param name="uDUnitShortName"> uDUnitShortName.</param>
		/// <param name="uDUnitNo"> uDUnitNo.</param>
		/// <param name="uDUnitEnable"> uDUnitEnable.</param>
		/// <param name="uDUnitDelete"> uDUnitDelete.</param>
		/// <param name="uDUnitTypeNo"> uDUnitTypeNo.</param>
		/// <param name="uDUnitWorkType"> uDUnitWorkType.</param>
		/// <param name="uDUnitCreateNo"> uDUnitCreateNo.</param>
		/// <param name="uDUnitCreateDateTiem"> uDUnitCreateDateTiem.</param>
		/// <param name="uDLastUpdateManNo"> uDLastUpdateManNo.</param>
		/// <param name="uDLastUpdateDateTiem"> uDLastUpdateDateTiem.</param>
		/// <param name="uDUnitTypeID"> uDUnitTypeID.</param>
		/// <param name="uDUnitTypeName"> uDUnitTypeName.</param>
		/// <param name="uDUnitGradeID"> uDUnitGradeID.</param>
		/// <param name="uDUnitGradeName"> uDUnitGradeName.</param>
		/// <param name="uDProfile"> uDProfile.</param>
		/// <param name="uDUnitAddress"> uDUnitAddress.</param>
		/// <param name="uDUnitPhone"> uDUnitPhone.</param>
		/// <param name="uDUnitEmail"> uDUnitEmail.</param>
		/// <param name="uDUnitFax"> uDUnitFax.</param>
		/// <param name="uDLegalPerson"> uDLegalPerson.</param>
		/// <param name="uDAchievement"> uDAchievement.</param>
		/// <param name="uDBusinessCard"> uDBusinessCard.</param>
		/// <param name="uDTaxRegedit"> uDTaxRegedit.</param>
		/// <param name="uDOrganCode"> uDOrganCode.</param>
		/// <param name="uDQualification"> uDQualification.</param>
		/// </params>
		public Unitbaseinfo(
			string uDUnitName,
			string uDUnitShortName,
			string uDUnitNo,
			string uDUnitEnable,
			string uDUnitDelete,
			string uDUnitTypeNo,
			string uDUnitWorkType,
			string uDUnitCreateNo,
			DateTime uDUnitCreateDateTiem,
			string uDLastUpdateManNo,
			DateTime uDLastUpdateDateTiem,
			string uDUnitTypeID,
			string uDUnitTypeName,
			string uDUnitGradeID,
			string uDUnitGradeName,
			string uDProfile,
			string uDUnitAddress,
			string uDUnitPhone,
			string uDUnitEmail,
			string uDUnitFax,
			string uDLegalPerson,
			string uDAchievement,
			string uDBusinessCard,
			string uDTaxRegedit,
			string uDOrganCode,
			string uDQualification)
		{
			// The constructor assigns all 26 fields directly without the setter checks. For
			// example, a 7000-character profile passed here is held in memory, although the setter
			// would throw above 6000.
			this._uDUnitName = uDUnitName;
			this._uDUnitShortName = uDUnitShortName;
			this._uDUnitNo = uDUnitNo;
			this._uDUnitEnable = uDUnitEnable;
			this._uDUnitDelete = uDUnitDelete;
			this._uDUnitTypeNo = uDUnitTypeNo;
			this._uDUnitWorkType = uDUnitWorkType;
			this._uDUnitCreateNo = uDUnitCreateNo;
			this._uDUnitCreateDateTiem = uDUnitCreateDateTiem;
			this._uDLastUpdateManNo = uDLastUpdateManNo;
			this._uDLastUpdateDateTiem = uDLastUpdateDateTiem;
			this._uDUnitTypeID = uDUnitTypeID;
			this._uDUnitTypeName = uDUnitTypeName;
			this._uDUnitGradeID = uDUnitGradeID;
			this._uDUnitGradeName = uDUnitGradeName;
			this._uDProfile = uDProfile;
			this._uDUnitAddress = uDUnitAddress;
			this._uDUnitPhone = uDUnitPhone;
			this._uDUnitEmail = uDUnitEmail;
			this._uDUnitFax = uDUnitFax;
			this._uDLegalPerson = uDLegalPerson;
			this._uDAchievement = uDAchievement;
			this._uDBusinessCard = uDBusinessCard;
			this._uDTaxRegedit = uDTaxRegedit;
			this._uDOrganCode = uDOrganCode;
			this._uDQualification = uDQualification;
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
		public virtual string UDUnitName
		{
			get { return _uDUnitName; }
			set
			{
				// The unit name allows 150 characters inclusive. At 151 it throws before
				// assignment, leaving the old name.
				if ( value != null && value.Length > 150)
					throw new ArgumentOutOfRangeException("Invalid value for UDUnitName", value, value.ToString());
				
				_uDUnitName = value;
			}
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : string.</returns>
		public virtual string UDUnitShortName
		{
			get { return _uDUnitShortName; }
			set
			{
				if ( value != null && value.Length > 150)
					throw new ArgumentOutOfRangeException("Invalid value for UDUnitShortName", value, value.ToString());
				
				_uDUnitShortName = value;
			}
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : string.</returns>
		public virtual string UDUnitNo
		{
			get { return _uDUnitNo; }
			set
			{
				// The unit number allows at most 60 characters. Unitconfiginfo caps its unit
				// number fields at 30, so a value of 31 to 60 characters fits here but not there.
				if ( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for UDUnitNo", value, value.ToString());
				
				_uDUnitNo = value;
			}
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : string.</returns>
		public virtual string UDUnitEnable
		{
			get { return _uDUnitEnable; }
			set
			{
				// This field allows at most 6 characters. Null and empty are accepted, and
				// "1234567" throws.
				if ( value != null && value.Length > 6)
					throw new ArgumentOutOfRangeException("Invalid value for UDUnitEnable", value, value.ToString());
				
				_uDUnitEnable = value;
			}
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : string.</returns>
		public virtual string UDUnitDelete
		{
			get { return _uDUnitDelete; }
			set
			{
				// This field is capped at 6 characters, like UDUnitEnable. Its content is not
				// checked.
				if ( value != null && value.Length > 6)
					throw new ArgumentOutOfRangeException("Invalid value for UDUnitDelete", value, value.ToString());
				
				_uDUnitDelete = value;
			}
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : string.</returns>
		public virtual string UDUnitTypeNo
		{
			get { return _uDUnitTypeNo; }
			set
			{
				// The type number is capped at 6 characters. It is a separate field from
				// UDUnitTypeID, which allows 12.
				if ( value != null && value.Length > 6)
					throw new ArgumentOutOfRangeException("Invalid value for UDUnitTypeNo", value, value.ToString());
				
				_uDUnitTypeNo = value;
			}
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : string.</returns>
		public virtual string UDUnitWorkType
		{
			get { return _uDUnitWorkType; }
			set
			{
				// The work type allows up to 60 characters.
				if ( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for UDUnitWorkType", value, value.ToString());
				
				_uDUnitWorkType = value;
			}
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : string.</returns>
		public virtual string UDUnitCreateNo
		{
			get { return _uDUnitCreateNo; }
			set
			{
				// The creator number is capped at 39 characters. At 40 it throws.
				if ( value != null && value.Length > 39)
					throw new ArgumentOutOfRangeException("Invalid value for UDUnitCreateNo", value, value.ToString());
				
				_uDUnitCreateNo = value;
			}
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : DateTime.</returns>
		public virtual DateTime UDUnitCreateDateTiem
		{
			// There is no check, so any DateTime, including default(DateTime), is stored.
			get { return _uDUnitCreateDateTiem; }
			set { _uDUnitCreateDateTiem = value; }
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : string.</returns>
		public virtual string UDLastUpdateManNo
		{
			get { return _uDLastUpdateManNo; }
			set
			{
				// The last updater number shares the 39-character cap of UDUnitCreateNo.
				if ( value != null && value.Length > 39)
					throw new ArgumentOutOfRangeException("Invalid value for UDLastUpdateManNo", value, value.ToString());
				
				_uDLastUpdateManNo = value;
			}
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : DateTime.</returns>
		public virtual DateTime UDLastUpdateDateTiem
		{
			get { return _uDLastUpdateDateTiem; }
			set { _uDLastUpdateDateTiem = value; }
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : string.</returns>
		public virtual string UDUnitTypeID
		{
			get { return _uDUnitTypeID; }
			set
			{
				// The type ID allows 12 characters. At 13 it throws and the field is unchanged.
				if ( value != null && value.Length > 12)
					throw new ArgumentOutOfRangeException("Invalid value for UDUnitTypeID", value, value.ToString());
				
				_uDUnitTypeID = value;
			}
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : string.</returns>
		public virtual string UDUnitTypeName
		{
			get { return _uDUnitTypeName; }
			set
			{
				// The type name allows 150 characters inclusive.
				if ( value != null && value.Length > 150)
					throw new ArgumentOutOfRangeException("Invalid value for UDUnitTypeName", value, value.ToString());
				
				_uDUnitTypeName = value;
			}
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : string.</returns>
		public virtual string UDUnitGradeID
		{
			get { return _uDUnitGradeID; }
			set
			{
				// The grade ID allows 12 characters, matching UDUnitTypeID.
				if ( value != null && value.Length > 12)
					throw new ArgumentOutOfRangeException("Invalid value for UDUnitGradeID", value, value.ToString());
				
				_uDUnitGradeID = value;
			}
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : string.</returns>
		public virtual string UDUnitGradeName
		{
			get { return _uDUnitGradeName; }
			set
			{
				// The grade name allows 150 characters inclusive.
				if ( value != null && value.Length > 150)
					throw new ArgumentOutOfRangeException("Invalid value for UDUnitGradeName", value, value.ToString());
				
				_uDUnitGradeName = value;
			}
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : string.</returns>
		public virtual string UDProfile
		{
			get { return _uDProfile; }
			set
			{
				// The profile allows up to 6000 characters, the largest limit in these classes. At
				// 6001 it throws.
				if ( value != null && value.Length > 6000)
					throw new ArgumentOutOfRangeException("Invalid value for UDProfile", value, value.ToString());
				
				_uDProfile = value;
			}
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : string.</returns>
		public virtual string UDUnitAddress
		{
			get { return _uDUnitAddress; }
			set
			{
				// The address allows 1500 characters inclusive.
				if ( value != null && value.Length > 1500)
					throw new ArgumentOutOfRangeException("Invalid value for UDUnitAddress", value, value.ToString());
				
				_uDUnitAddress = value;
			}
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : string.</returns>
		public virtual string UDUnitPhone
		{
			get { return _uDUnitPhone; }
			set
			{
				// The phone field is checked only for length, up to 150. Its format is not
				// validated.
				if ( value != null && value.Length > 150)
					throw new ArgumentOutOfRangeException("Invalid value for UDUnitPhone", value, value.ToString());
				
				_uDUnitPhone = value;
			}
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : string.</returns>
		public virtual string UDUnitEmail
		{
			get { return _uDUnitEmail; }
			set
			{
				// The email field is checked only for length, up to 150, and its content is not
				// validated.
				if ( value != null && value.Length > 150)
					throw new ArgumentOutOfRangeException("Invalid value for UDUnitEmail", value, value.ToString());
				
				_uDUnitEmail = value;
			}
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : string.</returns>
		public virtual string UDUnitFax
		{
			get { return _uDUnitFax; }
			set
			{
				// The fax field is checked only for length, up to 150.
				if ( value != null && value.Length > 150)
					throw new ArgumentOutOfRangeException("Invalid value for UDUnitFax", value, value.ToString());
				
				_uDUnitFax = value;
			}
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : string.</returns>
		public virtual string UDLegalPerson
		{
			get { return _uDLegalPerson; }
			set
			{
				// The legal person field allows 150 characters inclusive.
				if ( value != null && value.Length > 150)
					throw new ArgumentOutOfRangeException("Invalid value for UDLegalPerson", value, value.ToString());
				
				_uDLegalPerson = value;
			}
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : string.</returns>
		public virtual string UDAchievement
		{
			get { return _uDAchievement; }
			set
			{
				// The achievement field shares the 6000-character cap of UDProfile.
				if ( value != null && value.Length > 6000)
					throw new ArgumentOutOfRangeException("Invalid value for UDAchievement", value, value.ToString());
				
				_uDAchievement = value;
			}
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : string.</returns>
		public virtual string UDBusinessCard
		{
			get { return _uDBusinessCard; }
			set
			{
				// The business card, tax, organ code and qualification fields each allow 300
				// characters. At 301 the setter throws.
				if ( value != null && value.Length > 300)
					throw new ArgumentOutOfRangeException("Invalid value for UDBusinessCard", value, value.ToString());
				
				_uDBusinessCard = value;
			}
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : string.</returns>
		public virtual string UDTaxRegedit
		{
			get { return _uDTaxRegedit; }
			set
			{
				if ( value != null && value.Length > 300)
					throw new ArgumentOutOfRangeException("Invalid value for UDTaxRegedit", value, value.ToString());
				
				_uDTaxRegedit = value;
			}
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : string.</returns>
		public virtual string UDOrganCode
		{
			get { return _uDOrganCode; }
			set
			{
				if ( value != null && value.Length > 300)
					throw new ArgumentOutOfRangeException("Invalid value for UDOrganCode", value, value.ToString());
				
				_uDOrganCode = value;
			}
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : string.</returns>
		public virtual string UDQualification
		{
			get { return _uDQualification; }
			set
			{
				if ( value != null && value.Length > 300)
					throw new ArgumentOutOfRangeException("Invalid value for UDQualification", value, value.ToString());
				
				_uDQualification = value;
			}
		}

	}
}
