using System;

namespace GalviRio.NDBHelper.Model
{
	/// <summary>
	/// Object that corresponds to table Tsmeasinfo.
	/// </summary>
	public class Tsmeasinfo
	{

		/// <summary>
		/// Id is left at 0 by both constructors and is only set through the Id property.
		/// </summary>
		protected int _id;
		protected string _tsmiType;
		protected string _tsmiProjectName;
		/// <summary>
		/// The connect piece is a short, so it holds values from -32768 to 32767. The setter adds
		/// no further range check.
		/// </summary>
		protected short _tsmiConnectPiece;
		protected string _tsmiProjectCode;
		protected string _tsmiJobCode;
		protected string _tsmiJobName;
		protected string _tsmiSerialNumber;
		protected string _tsmiBrand;
		/// <summary>
		/// Temperature, pressure and prism constant are decimals stored exactly as given. No units
		/// are converted and no range is checked.
		/// </summary>
		protected decimal _tsmiTemperature;
		protected decimal _tsmiPressure;
		protected decimal _tsmiPrismConstant;
		protected string _tsmiRemark;

		/// <summary>
		/// Method signature is generating -> Constructor A.
		/// </summary>
		public Tsmeasinfo()
		{
		}

		/// <summary>
		/// Method signature is generating -> Constructor B.
		/// </summary>
		/// <params>
		/// <param name="tsmiType"> tsmiType.</param>
		/// <param name="tsmiProjectName"> tsmiProjectName.</param>
		/// <param name="tsmiConnectPiece"> tsmiConnectPiece.</param>
		/// <param name="tsmiProjectCode"> tsmiProjectCode.</param>
		/// <param name="tsmiJobCode"> tsmiJobCode.</param>
		/// <param name="tsmiJobName"> tsmiJobName.</param>
		/// <param name="tsmiSerialNumber"> tsmiSerialNumber.</param>
		/// <param name="tsmiBrand"> tsmiBrand.</param>
		/// <param name="tsmiTemperature"> tsmiTemperature.</param>
		/// <param name="tsmiPressure"> tsmiPressure.</param>
		/// <param name="tsmiPrismConstant"> tsmiPrismConstant.</param>
		/// <param name="tsmiRemark"> tsmiRemark.</param>
		/// </params>
		public Tsmeasinfo(
			string tsmiType,
			string tsmiProjectName,
			short tsmiConnectPiece,
			string tsmiProjectCode,
			string tsmiJobCode,
			string tsmiJobName,
			string tsmiSerialNumber,
			string tsmiBrand,
			decimal tsmiTemperature,
			decimal tsmiPressure,
			decimal tsmiPrismConstant,
			string tsmiRemark)
		{
			// Fields are assigned directly here, bypassing the setters' length checks. An overlong
			// string passed to this constructor is kept in memory as is.
			this._tsmiType = tsmiType;
			this._tsmiProjectName = tsmiProjectName;
			this._tsmiConnectPiece = tsmiConnectPiece;
			this._tsmiProjectCode = tsmiProjectCode;
			this._tsmiJobCode = tsmiJobCode;
			this._tsmiJobName = tsmiJobName;
			this._tsmiSerialNumber = tsmiSerialNumber;
			this._tsmiBrand = tsmiBrand;
			this._tsmiTemperature = tsmiTemperature;
			this._tsmiPressure = tsmiPressure;
			this._tsmiPrismConstant = tsmiPrismConstant;
			this._tsmiRemark = tsmiRemark;
		}


		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : int.</returns>
		public virtual int Id
		{
			// The virtual members allow NHibernate proxies to override them, so keep new members
			// virtual too.
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : string.</returns>
		public virtual string TsmiType
		{
			get { return _tsmiType; }
			set
			{
				// The type allows up to 90 characters. Null and empty strings are accepted, and 91
				// characters throws with the field left unchanged.
				if ( value != null && value.Length > 90)
					throw new ArgumentOutOfRangeException("Invalid value for TsmiType", value, value.ToString());
				
				_tsmiType = value;
			}
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : string.</returns>
		public virtual string TsmiProjectName
		{
			get { return _tsmiProjectName; }
			set
			{
				// The project name allows 765 characters. At 766 it throws before assignment, so a
				// failed set keeps the earlier name.
				if ( value != null && value.Length > 765)
					throw new ArgumentOutOfRangeException("Invalid value for TsmiProjectName", value, value.ToString());
				
				_tsmiProjectName = value;
			}
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : short.</returns>
		public virtual short TsmiConnectPiece
		{
			get { return _tsmiConnectPiece; }
			set { _tsmiConnectPiece = value; }
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : string.</returns>
		public virtual string TsmiProjectCode
		{
			get { return _tsmiProjectCode; }
			set
			{
				// The project code has the tightest limit in this class, 75 characters. A
				// 76-character code throws.
				if ( value != null && value.Length > 75)
					throw new ArgumentOutOfRangeException("Invalid value for TsmiProjectCode", value, value.ToString());
				
				_tsmiProjectCode = value;
			}
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : string.</returns>
		public virtual string TsmiJobCode
		{
			get { return _tsmiJobCode; }
			set
			{
				// The job code allows 90 characters, the same as JobCode on
				// Trackinspectionvaliddatainfo. Values copied between the two classes fit both.
				if ( value != null && value.Length > 90)
					throw new ArgumentOutOfRangeException("Invalid value for TsmiJobCode", value, value.ToString());
				
				_tsmiJobCode = value;
			}
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : string.</returns>
		public virtual string TsmiJobName
		{
			get { return _tsmiJobName; }
			set
			{
				// The job name allows up to 765 characters inclusive.
				if ( value != null && value.Length > 765)
					throw new ArgumentOutOfRangeException("Invalid value for TsmiJobName", value, value.ToString());
				
				_tsmiJobName = value;
			}
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : string.</returns>
		public virtual string TsmiSerialNumber
		{
			get { return _tsmiSerialNumber; }
			set
			{
				// The serial number allows 90 characters. Because the check is only on length, any
				// content is stored.
				if ( value != null && value.Length > 90)
					throw new ArgumentOutOfRangeException("Invalid value for TsmiSerialNumber", value, value.ToString());
				
				_tsmiSerialNumber = value;
			}
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : string.</returns>
		public virtual string TsmiBrand
		{
			get { return _tsmiBrand; }
			set
			{
				// The brand allows 90 characters. At 91 it throws and the prior value stays.
				if ( value != null && value.Length > 90)
					throw new ArgumentOutOfRangeException("Invalid value for TsmiBrand", value, value.ToString());
				
				_tsmiBrand = value;
			}
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : decimal.</returns>
		public virtual decimal TsmiTemperature
		{
			get { return _tsmiTemperature; }
			set { _tsmiTemperature = value; }
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : decimal.</returns>
		public virtual decimal TsmiPressure
		{
			get { return _tsmiPressure; }
			set { _tsmiPressure = value; }
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : decimal.</returns>
		public virtual decimal TsmiPrismConstant
		{
			get { return _tsmiPrismConstant; }
			set { _tsmiPrismConstant = value; }
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : string.</returns>
		public virtual string TsmiRemark
		{
			get { return _tsmiRemark; }
			set
			{
				// The remark allows 765 characters inclusive, and null is allowed.
				if ( value != null && value.Length > 765)
					throw new ArgumentOutOfRangeException("Invalid value for TsmiRemark", value, value.ToString());
				
				_tsmiRemark = value;
			}
		}

	}
}
