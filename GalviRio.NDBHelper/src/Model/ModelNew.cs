/*
 * Holds five plain data classes for NHibernate to load and save, one per table named in their
 * summaries. Each keeps protected fields behind public virtual properties and has two
 * constructors: a parameterless one, and one that fills every field except the id. The classes
 * have no behaviour beyond storage. String setters, apart from JDGPSLineCode, throw
 * ArgumentOutOfRangeException for values longer than a fixed character limit, while null and empty
 * strings pass; numeric, date and id setters accept any value. The full constructors write fields
 * directly, so the limits only guard assignments made through properties. The classes share no
 * state and do not refer to one another.
 */
using System;
namespace GalviRio.NDBHelper.Model{
	/// <summary>
	/// Projectbaseinfo object for NHibernate mapped table 'projectbaseinfo'.  
	/// </summary>
	public class Projectbaseinfo
	{
		#region Member Variables

		/// <summary>
		/// The full constructor has no id parameter, so this stays 0 until something assigns the Id
		/// property.
		/// </summary>
		protected int _id;
		protected string _pBProjectNo;
		protected string _pBName;
		protected string _pBRailWayNo;
		protected string _pBKeySectionNo;
		protected string _pBType;
		protected string _pBItemType;
		protected string _pBPrjType;
		protected string _pBSubPrjType;
		protected string _pBAdminUnitNo;
		/// <summary>
		/// Neither this nor _pBEndDK is checked, and nothing ties the two together; a start larger
		/// than the end, or a negative value, is stored as given.
		/// </summary>
		protected decimal _pBStartDK;
		protected decimal _pBEndDK;
		/// <summary>
		/// DateTime is a value type, so an object built with the parameterless constructor holds
		/// DateTime.MinValue here and in the other date fields until they are set; no null value
		/// marks a missing date.
		/// </summary>
		protected DateTime _pBPlanStartDate;
		protected DateTime _pBPlanEndDate;
		protected DateTime _pBCreateTime;
		protected string _pBCreateNo;
		protected DateTime _pBCheckDate;
		protected string _pBCheckNo;
		protected string _pBCheckState;
		protected string _pBMeaState;
		protected string _pBSchedule;
		protected string _pBConclusion;
		protected string _pBBuildLeaderNo;
		protected string _pBAdminLeaderNo;
		protected string _pBRemark;
		protected string _pBBuildUnitNo;
		protected string _pBEvaluateUnitNo;
		protected string _pBEvaluateLeaderNo;
		protected string _pBFrequency;
		protected string _pBFeaturePointType;

		#endregion

		#region Constructors

		/// <summary>
		/// Leaves every string field null, every number 0 and every date at DateTime.MinValue.
		/// NHibernate needs a parameterless constructor to create instances before filling them
		/// from a row.
		/// </summary>
		public Projectbaseinfo() { }

		/// <summary>
		/// Assigns the backing fields directly instead of going through the properties, so none of
		/// the setter length limits run here. For example, a 50-character project number is
		/// accepted by this constructor, but PBProjectNo would throw for it. Arguments are matched
		/// by position, and most are strings, so the compiler cannot catch two swapped string
		/// arguments.
		/// </summary>
		public Projectbaseinfo(string pBProjectNo, string pBName, string pBRailWayNo, string pBKeySectionNo, string pBType, string pBItemType, string pBPrjType, string pBSubPrjType, string pBAdminUnitNo, decimal pBStartDK, decimal pBEndDK, DateTime pBPlanStartDate, DateTime pBPlanEndDate, DateTime pBCreateTime, string pBCreateNo, DateTime pBCheckDate, string pBCheckNo, string pBCheckState, string pBMeaState, string pBSchedule, string pBConclusion, string pBBuildLeaderNo, string pBAdminLeaderNo, string pBRemark, string pBBuildUnitNo, string pBEvaluateUnitNo, string pBEvaluateLeaderNo, string pBFrequency, string pBFeaturePointType)
		{
			this._pBProjectNo = pBProjectNo;
			this._pBName = pBName;
			this._pBRailWayNo = pBRailWayNo;
			this._pBKeySectionNo = pBKeySectionNo;
			this._pBType = pBType;
			this._pBItemType = pBItemType;
			this._pBPrjType = pBPrjType;
			this._pBSubPrjType = pBSubPrjType;
			this._pBAdminUnitNo = pBAdminUnitNo;
			this._pBStartDK = pBStartDK;
			this._pBEndDK = pBEndDK;
			this._pBPlanStartDate = pBPlanStartDate;
			this._pBPlanEndDate = pBPlanEndDate;
			this._pBCreateTime = pBCreateTime;
			this._pBCreateNo = pBCreateNo;
			this._pBCheckDate = pBCheckDate;
			this._pBCheckNo = pBCheckNo;
			this._pBCheckState = pBCheckState;
			this._pBMeaState = pBMeaState;
			this._pBSchedule = pBSchedule;
			this._pBConclusion = pBConclusion;
			this._pBBuildLeaderNo = pBBuildLeaderNo;
			this._pBAdminLeaderNo = pBAdminLeaderNo;
			this._pBRemark = pBRemark;
			this._pBBuildUnitNo = pBBuildUnitNo;
			this._pBEvaluateUnitNo = pBEvaluateUnitNo;
			this._pBEvaluateLeaderNo = pBEvaluateLeaderNo;
			this._pBFrequency = pBFrequency;
			this._pBFeaturePointType = pBFeaturePointType;
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Every property in these classes is virtual because NHibernate builds proxy subclasses
		/// that override members for lazy loading; a non-virtual member would stop that proxying.
		/// Id takes any int, including 0 and negatives.
		/// </summary>
		public virtual int Id
		{
			get {return _id;}
			set {_id = value;}
		}

		public virtual string PBProjectNo
		{
			get {return _pBProjectNo;}
			set 
			{
				// Null skips the check and an empty string has length 0, so both are stored. With
				// the limit of 45, a 45-character value is accepted and a 46-character one throws.
				// Length counts UTF-16 code units, so a character outside the Basic Multilingual
				// Plane uses two of the allowed units.
				if( value != null && value.Length > 45)
					throw new ArgumentOutOfRangeException("Invalid value for PBProjectNo", value, value.ToString());
				
				_pBProjectNo = value;
			}
		}

		public virtual string PBName
		{
			get {return _pBName;}
			set 
			{
				// The limit here is 180, so a 181-character name throws and leaves _pBName
				// unchanged.
				if( value != null && value.Length > 180)
					throw new ArgumentOutOfRangeException("Invalid value for PBName", value, value.ToString());
				
				_pBName = value;
			}
		}

		public virtual string PBRailWayNo
		{
			get {return _pBRailWayNo;}
			set 
			{
				if( value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for PBRailWayNo", value, value.ToString());
				
				_pBRailWayNo = value;
			}
		}

		public virtual string PBKeySectionNo
		{
			get {return _pBKeySectionNo;}
			set 
			{
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for PBKeySectionNo", value, value.ToString());
				
				_pBKeySectionNo = value;
			}
		}

		public virtual string PBType
		{
			get {return _pBType;}
			set 
			{
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for PBType", value, value.ToString());
				
				_pBType = value;
			}
		}

		public virtual string PBItemType
		{
			get {return _pBItemType;}
			set 
			{
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for PBItemType", value, value.ToString());
				
				_pBItemType = value;
			}
		}

		public virtual string PBPrjType
		{
			get {return _pBPrjType;}
			set 
			{
				if( value != null && value.Length > 150)
					throw new ArgumentOutOfRangeException("Invalid value for PBPrjType", value, value.ToString());
				
				_pBPrjType = value;
			}
		}

		public virtual string PBSubPrjType
		{
			get {return _pBSubPrjType;}
			set 
			{
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for PBSubPrjType", value, value.ToString());
				
				_pBSubPrjType = value;
			}
		}

		public virtual string PBAdminUnitNo
		{
			get {return _pBAdminUnitNo;}
			set 
			{
				if( value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for PBAdminUnitNo", value, value.ToString());
				
				_pBAdminUnitNo = value;
			}
		}

		/// <summary>
		/// Decimal properties in this class take any value with no range check, unlike the string
		/// properties.
		/// </summary>
		public virtual decimal PBStartDK
		{
			get {return _pBStartDK;}
			set {_pBStartDK = value;}
		}

		public virtual decimal PBEndDK
		{
			get {return _pBEndDK;}
			set {_pBEndDK = value;}
		}

		public virtual DateTime PBPlanStartDate
		{
			get {return _pBPlanStartDate;}
			set {_pBPlanStartDate = value;}
		}

		public virtual DateTime PBPlanEndDate
		{
			get {return _pBPlanEndDate;}
			set {_pBPlanEndDate = value;}
		}

		public virtual DateTime PBCreateTime
		{
			get {return _pBCreateTime;}
			set {_pBCreateTime = value;}
		}

		public virtual string PBCreateNo
		{
			get {return _pBCreateNo;}
			set 
			{
				// Creator number and check state both allow up to 90 characters, more than the 60
				// used by most code-like fields in this class.
				if( value != null && value.Length > 90)
					throw new ArgumentOutOfRangeException("Invalid value for PBCreateNo", value, value.ToString());
				
				_pBCreateNo = value;
			}
		}

		public virtual DateTime PBCheckDate
		{
			get {return _pBCheckDate;}
			set {_pBCheckDate = value;}
		}

		public virtual string PBCheckNo
		{
			get {return _pBCheckNo;}
			set 
			{
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for PBCheckNo", value, value.ToString());
				
				_pBCheckNo = value;
			}
		}

		public virtual string PBCheckState
		{
			get {return _pBCheckState;}
			set 
			{
				if( value != null && value.Length > 90)
					throw new ArgumentOutOfRangeException("Invalid value for PBCheckState", value, value.ToString());
				
				_pBCheckState = value;
			}
		}

		public virtual string PBMeaState
		{
			get {return _pBMeaState;}
			set 
			{
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for PBMeaState", value, value.ToString());
				
				_pBMeaState = value;
			}
		}

		public virtual string PBSchedule
		{
			get {return _pBSchedule;}
			set 
			{
				if( value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for PBSchedule", value, value.ToString());
				
				_pBSchedule = value;
			}
		}

		public virtual string PBConclusion
		{
			get {return _pBConclusion;}
			set 
			{
				// Conclusion and remark share the largest limit in this class, 600 characters.
				if( value != null && value.Length > 600)
					throw new ArgumentOutOfRangeException("Invalid value for PBConclusion", value, value.ToString());
				
				_pBConclusion = value;
			}
		}

		public virtual string PBBuildLeaderNo
		{
			get {return _pBBuildLeaderNo;}
			set 
			{
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for PBBuildLeaderNo", value, value.ToString());
				
				_pBBuildLeaderNo = value;
			}
		}

		public virtual string PBAdminLeaderNo
		{
			get {return _pBAdminLeaderNo;}
			set 
			{
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for PBAdminLeaderNo", value, value.ToString());
				
				_pBAdminLeaderNo = value;
			}
		}

		public virtual string PBRemark
		{
			get {return _pBRemark;}
			set 
			{
				if( value != null && value.Length > 600)
					throw new ArgumentOutOfRangeException("Invalid value for PBRemark", value, value.ToString());
				
				_pBRemark = value;
			}
		}

		public virtual string PBBuildUnitNo
		{
			get {return _pBBuildUnitNo;}
			set 
			{
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for PBBuildUnitNo", value, value.ToString());
				
				_pBBuildUnitNo = value;
			}
		}

		public virtual string PBEvaluateUnitNo
		{
			get {return _pBEvaluateUnitNo;}
			set 
			{
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for PBEvaluateUnitNo", value, value.ToString());
				
				_pBEvaluateUnitNo = value;
			}
		}

		public virtual string PBEvaluateLeaderNo
		{
			get {return _pBEvaluateLeaderNo;}
			set 
			{
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for PBEvaluateLeaderNo", value, value.ToString());
				
				_pBEvaluateLeaderNo = value;
			}
		}

		public virtual string PBFrequency
		{
			get {return _pBFrequency;}
			set 
			{
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for PBFrequency", value, value.ToString());
				
				_pBFrequency = value;
			}
		}

		public virtual string PBFeaturePointType
		{
			get {return _pBFeaturePointType;}
			set 
			{
				// At 6, this is the tightest limit in the class: "ABCDEF" is stored and "ABCDEFG"
				// throws.
				if( value != null && value.Length > 6)
					throw new ArgumentOutOfRangeException("Invalid value for PBFeaturePointType", value, value.ToString());
				
				_pBFeaturePointType = value;
			}
		}

		#endregion
	}
	/// <summary>
	/// Jobbaseinfo object for NHibernate mapped table 'jobbaseinfo'.  
	/// </summary>
	public class Jobbaseinfo
	{
		#region Member Variables

		/// <summary>
		/// As in Projectbaseinfo, the full constructor does not set the id, so it stays 0 until Id
		/// is assigned.
		/// </summary>
		protected int _id;
		protected string _jBJobCode;
		protected string _jBName;
		protected string _jBProjectNo;
		protected string _jBLineCode;
		protected string _jBJobType;
		protected string _jBJobUnit;
		protected decimal _jBObsStartDK;
		protected decimal _jBObsEndDK;
		/// <summary>
		/// The start and end times are stored as strings rather than DateTime, with no parsing or
		/// format check. Only the 60-character length limit is enforced, so any text of that length
		/// or less is accepted.
		/// </summary>
		protected string _jBTCStartTime;
		protected string _jBTCEndTime;
		protected string _jBObsTreval;
		protected string _jBObsPassWay;
		protected string _jBWeather;
		protected string _jBSiteEnvironment;
		protected string _jBObsQuality;
		protected string _jBLeadingName;
		protected string _jBLeadingPhone;
		/// <summary>
		/// Creation time is a string here, limited to 75 characters, whereas Projectbaseinfo keeps
		/// its creation time as a DateTime.
		/// </summary>
		protected string _jBCreateTime;
		protected string _jBCreateManNo;
		/// <summary>
		/// Both totals are ints with no lower bound, so negative counts are stored as given.
		/// </summary>
		protected int _jBTotalMan;
		protected int _jBTotalEquit;
		protected string _jBFilePath;
		protected string _jBJobState;
		protected string _jBJobValid;
		protected string _jBSchedule;
		protected string _jBRemark;
		protected string _jBRailWayName;
		protected string _jBProjectName;
		protected string _jBAccount;

		#endregion

		#region Constructors

		public Jobbaseinfo() { }

		/// <summary>
		/// As in Projectbaseinfo, fields are written directly, so none of the length limits apply
		/// to constructor arguments. The 29 parameters follow the field order; 27 are strings or
		/// decimals, so swapped arguments of the same type still compile.
		/// </summary>
		public Jobbaseinfo(string jBJobCode, string jBName, string jBProjectNo, string jBLineCode, string jBJobType, string jBJobUnit, decimal jBObsStartDK, decimal jBObsEndDK, string jBTCStartTime, string jBTCEndTime, string jBObsTreval, string jBObsPassWay, string jBWeather, string jBSiteEnvironment, string jBObsQuality, string jBLeadingName, string jBLeadingPhone, string jBCreateTime, string jBCreateManNo, int jBTotalMan, int jBTotalEquit, string jBFilePath, string jBJobState, string jBJobValid, string jBSchedule, string jBRemark, string jBRailWayName, string jBProjectName, string jBAccount)
		{
			this._jBJobCode = jBJobCode;
			this._jBName = jBName;
			this._jBProjectNo = jBProjectNo;
			this._jBLineCode = jBLineCode;
			this._jBJobType = jBJobType;
			this._jBJobUnit = jBJobUnit;
			this._jBObsStartDK = jBObsStartDK;
			this._jBObsEndDK = jBObsEndDK;
			this._jBTCStartTime = jBTCStartTime;
			this._jBTCEndTime = jBTCEndTime;
			this._jBObsTreval = jBObsTreval;
			this._jBObsPassWay = jBObsPassWay;
			this._jBWeather = jBWeather;
			this._jBSiteEnvironment = jBSiteEnvironment;
			this._jBObsQuality = jBObsQuality;
			this._jBLeadingName = jBLeadingName;
			this._jBLeadingPhone = jBLeadingPhone;
			this._jBCreateTime = jBCreateTime;
			this._jBCreateManNo = jBCreateManNo;
			this._jBTotalMan = jBTotalMan;
			this._jBTotalEquit = jBTotalEquit;
			this._jBFilePath = jBFilePath;
			this._jBJobState = jBJobState;
			this._jBJobValid = jBJobValid;
			this._jBSchedule = jBSchedule;
			this._jBRemark = jBRemark;
			this._jBRailWayName = jBRailWayName;
			this._jBProjectName = jBProjectName;
			this._jBAccount = jBAccount;
		}

		#endregion

		#region Public Properties

		public virtual int Id
		{
			get {return _id;}
			set {_id = value;}
		}

		public virtual string JBJobCode
		{
			get {return _jBJobCode;}
			set 
			{
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for JBJobCode", value, value.ToString());
				
				_jBJobCode = value;
			}
		}

		public virtual string JBName
		{
			get {return _jBName;}
			set 
			{
				// JBName allows 300 characters, compared with 180 for Projectbaseinfo.PBName.
				if( value != null && value.Length > 300)
					throw new ArgumentOutOfRangeException("Invalid value for JBName", value, value.ToString());
				
				_jBName = value;
			}
		}

		public virtual string JBProjectNo
		{
			get {return _jBProjectNo;}
			set 
			{
				// The limit is 60 here but 45 on Projectbaseinfo.PBProjectNo. A 50-character value
				// is accepted by this setter but would throw if assigned through PBProjectNo.
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for JBProjectNo", value, value.ToString());
				
				_jBProjectNo = value;
			}
		}

		public virtual string JBLineCode
		{
			get {return _jBLineCode;}
			set 
			{
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for JBLineCode", value, value.ToString());
				
				_jBLineCode = value;
			}
		}

		public virtual string JBJobType
		{
			get {return _jBJobType;}
			set 
			{
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for JBJobType", value, value.ToString());
				
				_jBJobType = value;
			}
		}

		public virtual string JBJobUnit
		{
			get {return _jBJobUnit;}
			set 
			{
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for JBJobUnit", value, value.ToString());
				
				_jBJobUnit = value;
			}
		}

		/// <summary>
		/// The observed start and end decimals are unchecked and independent, like the pair in
		/// Projectbaseinfo.
		/// </summary>
		public virtual decimal JBObsStartDK
		{
			get {return _jBObsStartDK;}
			set {_jBObsStartDK = value;}
		}

		public virtual decimal JBObsEndDK
		{
			get {return _jBObsEndDK;}
			set {_jBObsEndDK = value;}
		}

		public virtual string JBTCStartTime
		{
			get {return _jBTCStartTime;}
			set 
			{
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for JBTCStartTime", value, value.ToString());
				
				_jBTCStartTime = value;
			}
		}

		public virtual string JBTCEndTime
		{
			get {return _jBTCEndTime;}
			set 
			{
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for JBTCEndTime", value, value.ToString());
				
				_jBTCEndTime = value;
			}
		}

		public virtual string JBObsTreval
		{
			get {return _jBObsTreval;}
			set 
			{
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for JBObsTreval", value, value.ToString());
				
				_jBObsTreval = value;
			}
		}

		public virtual string JBObsPassWay
		{
			get {return _jBObsPassWay;}
			set 
			{
				// Pass-way text allows up to 150 characters; weather and site environment below
				// allow 300.
				if( value != null && value.Length > 150)
					throw new ArgumentOutOfRangeException("Invalid value for JBObsPassWay", value, value.ToString());
				
				_jBObsPassWay = value;
			}
		}

		public virtual string JBWeather
		{
			get {return _jBWeather;}
			set 
			{
				if( value != null && value.Length > 300)
					throw new ArgumentOutOfRangeException("Invalid value for JBWeather", value, value.ToString());
				
				_jBWeather = value;
			}
		}

		public virtual string JBSiteEnvironment
		{
			get {return _jBSiteEnvironment;}
			set 
			{
				if( value != null && value.Length > 300)
					throw new ArgumentOutOfRangeException("Invalid value for JBSiteEnvironment", value, value.ToString());
				
				_jBSiteEnvironment = value;
			}
		}

		public virtual string JBObsQuality
		{
			get {return _jBObsQuality;}
			set 
			{
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for JBObsQuality", value, value.ToString());
				
				_jBObsQuality = value;
			}
		}

		public virtual string JBLeadingName
		{
			get {return _jBLeadingName;}
			set 
			{
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for JBLeadingName", value, value.ToString());
				
				_jBLeadingName = value;
			}
		}

		public virtual string JBLeadingPhone
		{
			get {return _jBLeadingPhone;}
			set 
			{
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for JBLeadingPhone", value, value.ToString());
				
				_jBLeadingPhone = value;
			}
		}

		public virtual string JBCreateTime
		{
			get {return _jBCreateTime;}
			set 
			{
				if( value != null && value.Length > 75)
					throw new ArgumentOutOfRangeException("Invalid value for JBCreateTime", value, value.ToString());
				
				_jBCreateTime = value;
			}
		}

		public virtual string JBCreateManNo
		{
			get {return _jBCreateManNo;}
			set 
			{
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for JBCreateManNo", value, value.ToString());
				
				_jBCreateManNo = value;
			}
		}

		/// <summary>
		/// No validation; any int, including negative values, is stored.
		/// </summary>
		public virtual int JBTotalMan
		{
			get {return _jBTotalMan;}
			set {_jBTotalMan = value;}
		}

		public virtual int JBTotalEquit
		{
			get {return _jBTotalEquit;}
			set {_jBTotalEquit = value;}
		}

		public virtual string JBFilePath
		{
			get {return _jBFilePath;}
			set 
			{
				// File path length is capped at 300 characters. The value is only stored, never
				// opened or checked against the file system.
				if( value != null && value.Length > 300)
					throw new ArgumentOutOfRangeException("Invalid value for JBFilePath", value, value.ToString());
				
				_jBFilePath = value;
			}
		}

		public virtual string JBJobState
		{
			get {return _jBJobState;}
			set 
			{
				// Job state and job validity share a 6-character cap, so a seventh character
				// throws.
				if( value != null && value.Length > 6)
					throw new ArgumentOutOfRangeException("Invalid value for JBJobState", value, value.ToString());
				
				_jBJobState = value;
			}
		}

		public virtual string JBJobValid
		{
			get {return _jBJobValid;}
			set 
			{
				if( value != null && value.Length > 6)
					throw new ArgumentOutOfRangeException("Invalid value for JBJobValid", value, value.ToString());
				
				_jBJobValid = value;
			}
		}

		public virtual string JBSchedule
		{
			get {return _jBSchedule;}
			set 
			{
				// Schedule is capped at 30 characters, the same limit as PBSchedule in
				// Projectbaseinfo.
				if( value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for JBSchedule", value, value.ToString());
				
				_jBSchedule = value;
			}
		}

		public virtual string JBRemark
		{
			get {return _jBRemark;}
			set 
			{
				if( value != null && value.Length > 600)
					throw new ArgumentOutOfRangeException("Invalid value for JBRemark", value, value.ToString());
				
				_jBRemark = value;
			}
		}

		public virtual string JBRailWayName
		{
			get {return _jBRailWayName;}
			set 
			{
				// Railway name and project name both allow 180 characters, matching the limit on
				// Projectbaseinfo.PBName.
				if( value != null && value.Length > 180)
					throw new ArgumentOutOfRangeException("Invalid value for JBRailWayName", value, value.ToString());
				
				_jBRailWayName = value;
			}
		}

		public virtual string JBProjectName
		{
			get {return _jBProjectName;}
			set 
			{
				if( value != null && value.Length > 180)
					throw new ArgumentOutOfRangeException("Invalid value for JBProjectName", value, value.ToString());
				
				_jBProjectName = value;
			}
		}

		public virtual string JBAccount
		{
			get {return _jBAccount;}
			set 
			{
				// JBAccount allows 300 characters and is the last checked setter in this class.
				if( value != null && value.Length > 300)
					throw new ArgumentOutOfRangeException("Invalid value for JBAccount", value, value.ToString());
				
				_jBAccount = value;
			}
		}

		#endregion
	}
	/// <summary>
	/// Jobgpsdatainfo object for NHibernate mapped table 'jobgpsdatainfo'.  
	/// </summary>
	public class Jobgpsdatainfo
	{
		#region Member Variables

		/// <summary>
		/// Stays 0 until Id is assigned, because the full constructor has no id parameter.
		/// </summary>
		protected int _id;
		protected string _jDGPSProjectNo;
		protected string _jDGPSName;
		/// <summary>
		/// Plain int with no validation in its setter.
		/// </summary>
		protected int _jDGPSSpliteID;
		protected decimal _jDGPSX;
		protected decimal _jDGPSY;
		protected decimal _jDGPSMx;
		protected decimal _jDGPSMy;
		protected decimal _jDGPSMp;
		protected decimal _jDGPSE;
		protected decimal _jDGPSF;
		protected decimal _jDGPST;
		protected string _jDGPSLineCode;
		/// <summary>
		/// The only nullable numeric field in these classes, so "no value" stays distinct from 0.
		/// With the parameterless constructor it reads null, not 0.
		/// </summary>
		protected Nullable<decimal> _jDGPSDK;

		#endregion

		#region Constructors

		public Jobgpsdatainfo() { }

		/// <summary>
		/// The last two parameters use the same names as their fields, including the leading
		/// underscore, so inside this body those names refer to the parameters.
		/// </summary>
		public Jobgpsdatainfo(string jDGPSProjectNo, string jDGPSName, int jDGPSSpliteID, decimal jDGPSX, decimal jDGPSY, decimal jDGPSMx, decimal jDGPSMy, decimal jDGPSMp, decimal jDGPSE, decimal jDGPSF, decimal jDGPST, string _jDGPSLineCode, Nullable<decimal> _jDGPSDK)
		{
			this._jDGPSProjectNo = jDGPSProjectNo;
			this._jDGPSName = jDGPSName;
			this._jDGPSSpliteID = jDGPSSpliteID;
			this._jDGPSX = jDGPSX;
			this._jDGPSY = jDGPSY;
			this._jDGPSMx = jDGPSMx;
			this._jDGPSMy = jDGPSMy;
			this._jDGPSMp = jDGPSMp;
			this._jDGPSE = jDGPSE;
			this._jDGPSF = jDGPSF;
			this._jDGPST = jDGPST;
			// The this. qualifier is what makes these two assignments reach the fields. Without
			// it, each parameter would be assigned to itself and the field would remain null.
			this._jDGPSLineCode = _jDGPSLineCode;
			this._jDGPSDK = _jDGPSDK;
		}

		#endregion

		#region Public Properties

		public virtual int Id
		{
			get {return _id;}
			set {_id = value;}
		}

		public virtual string JDGPSProjectNo
		{
			get {return _jDGPSProjectNo;}
			set 
			{
				// The 60-character limit matches JBProjectNo and LNProjectNo but not the 45 on
				// PBProjectNo.
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for JDGPSProjectNo", value, value.ToString());
				
				_jDGPSProjectNo = value;
			}
		}

		public virtual string JDGPSName
		{
			get {return _jDGPSName;}
			set 
			{
				// The name limit is 90 characters; a 91-character value throws and leaves
				// _jDGPSName unchanged.
				if( value != null && value.Length > 90)
					throw new ArgumentOutOfRangeException("Invalid value for JDGPSName", value, value.ToString());
				
				_jDGPSName = value;
			}
		}

		public virtual int JDGPSSpliteID
		{
			get {return _jDGPSSpliteID;}
			set {_jDGPSSpliteID = value;}
		}

		/// <summary>
		/// This and the other decimal properties of the class accept any value; there is no range
		/// or consistency check between them.
		/// </summary>
		public virtual decimal JDGPSX
		{
			get {return _jDGPSX;}
			set {_jDGPSX = value;}
		}

		public virtual decimal JDGPSY
		{
			get {return _jDGPSY;}
			set {_jDGPSY = value;}
		}

		public virtual decimal JDGPSMx
		{
			get {return _jDGPSMx;}
			set {_jDGPSMx = value;}
		}

		public virtual decimal JDGPSMy
		{
			get {return _jDGPSMy;}
			set {_jDGPSMy = value;}
		}

		public virtual decimal JDGPSMp
		{
			get {return _jDGPSMp;}
			set {_jDGPSMp = value;}
		}

		public virtual decimal JDGPSE
		{
			get {return _jDGPSE;}
			set {_jDGPSE = value;}
		}

		public virtual decimal JDGPSF
		{
			get {return _jDGPSF;}
			set {_jDGPSF = value;}
		}

		public virtual decimal JDGPST
		{
			get {return _jDGPST;}
			set {_jDGPST = value;}
		}

		/// <summary>
		/// The only string setter in the document without a length check; a string of any length,
		/// or null, is stored.
		/// </summary>
		public virtual string JDGPSLineCode
		{
			get {return _jDGPSLineCode;}
			set {_jDGPSLineCode = value;}
		}

		/// <summary>
		/// Accepts null as well as any decimal, and returns whatever was last assigned.
		/// </summary>
		public virtual Nullable<decimal> JDGPSDK
		{
			get {return _jDGPSDK;}
			set {_jDGPSDK = value;}
		}

		#endregion
	}
	/// <summary>
	/// Levelcontrolnetinfo object for NHibernate mapped table 'levelcontrolnetinfo'.  
	/// </summary>
	public class Levelcontrolnetinfo
	{
		#region Member Variables

		/// <summary>
		/// Same id rule: 0 until assigned through Id, since the full constructor skips it.
		/// </summary>
		protected int _id;
		protected string _lNProjectNo;
		protected int _lNConsID;
		/// <summary>
		/// The count fields below are decimal rather than int, so fractional values are accepted;
		/// nothing requires whole numbers or non-negative values.
		/// </summary>
		protected decimal _lNPVV;
		protected decimal _lNWeightM;
		protected decimal _lNSumLength;
		protected decimal _lNKnownCount;
		protected decimal _lNUnKnownCount;
		protected decimal _lNDHCount;
		protected decimal _lNSpareObsCount;
		protected decimal _lNAvgObsCount;

		#endregion

		#region Constructors

		public Levelcontrolnetinfo() { }

		/// <summary>
		/// Writes all ten fields directly, so LNProjectNo's 60-character limit applies only when
		/// the property is set.
		/// </summary>
		public Levelcontrolnetinfo(string lNProjectNo, int lNConsID, decimal lNPVV, decimal lNWeightM, decimal lNSumLength, decimal lNKnownCount, decimal lNUnKnownCount, decimal lNDHCount, decimal lNSpareObsCount, decimal lNAvgObsCount)
		{
			this._lNProjectNo = lNProjectNo;
			this._lNConsID = lNConsID;
			this._lNPVV = lNPVV;
			this._lNWeightM = lNWeightM;
			this._lNSumLength = lNSumLength;
			this._lNKnownCount = lNKnownCount;
			this._lNUnKnownCount = lNUnKnownCount;
			this._lNDHCount = lNDHCount;
			this._lNSpareObsCount = lNSpareObsCount;
			this._lNAvgObsCount = lNAvgObsCount;
		}

		#endregion

		#region Public Properties

		public virtual int Id
		{
			get {return _id;}
			set {_id = value;}
		}

		public virtual string LNProjectNo
		{
			get {return _lNProjectNo;}
			set 
			{
				// LNProjectNo is the only string property in this class, so it is the only place
				// an ArgumentOutOfRangeException can come from.
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for LNProjectNo", value, value.ToString());
				
				_lNProjectNo = value;
			}
		}

		public virtual int LNConsID
		{
			get {return _lNConsID;}
			set {_lNConsID = value;}
		}

		public virtual decimal LNPVV
		{
			get {return _lNPVV;}
			set {_lNPVV = value;}
		}

		public virtual decimal LNWeightM
		{
			get {return _lNWeightM;}
			set {_lNWeightM = value;}
		}

		public virtual decimal LNSumLength
		{
			get {return _lNSumLength;}
			set {_lNSumLength = value;}
		}

		public virtual decimal LNKnownCount
		{
			get {return _lNKnownCount;}
			set {_lNKnownCount = value;}
		}

		public virtual decimal LNUnKnownCount
		{
			get {return _lNUnKnownCount;}
			set {_lNUnKnownCount = value;}
		}

		public virtual decimal LNDHCount
		{
			get {return _lNDHCount;}
			set {_lNDHCount = value;}
		}

		public virtual decimal LNSpareObsCount
		{
			get {return _lNSpareObsCount;}
			set {_lNSpareObsCount = value;}
		}

		public virtual decimal LNAvgObsCount
		{
			get {return _lNAvgObsCount;}
			set {_lNAvgObsCount = value;}
		}

		#endregion
	}
	/// <summary>
	/// Levelnewinfo object for NHibernate mapped table 'levelnewinfo'.  
	/// </summary>
	public class Levelnewinfo
	{
		#region Member Variables

		/// <summary>
		/// Stays 0 until assigned, because the full constructor has no id parameter.
		/// </summary>
		protected int _id;
		protected string _lBPName;
		protected string _lBPRailWayNo;
		protected decimal _lBPDK;
		protected decimal _lBPH;
		protected DateTime _lBPObservationDate;
		protected string _lBPSurveyType;
		/// <summary>
		/// A plain int that is stored as given; nothing in the class increments it or checks it.
		/// </summary>
		protected int _lBPVersion;
		protected string _lBPRemark;

		#endregion

		#region Constructors

		public Levelnewinfo() { }

		/// <summary>
		/// Fields are written directly here, so the limits on name, railway number, survey type and
		/// remark are not applied to these arguments.
		/// </summary>
		public Levelnewinfo(string lBPName, string lBPRailWayNo, decimal lBPDK, decimal lBPH, DateTime lBPObservationDate, string lBPSurveyType, int lBPVersion, string lBPRemark)
		{
			this._lBPName = lBPName;
			this._lBPRailWayNo = lBPRailWayNo;
			this._lBPDK = lBPDK;
			this._lBPH = lBPH;
			this._lBPObservationDate = lBPObservationDate;
			this._lBPSurveyType = lBPSurveyType;
			this._lBPVersion = lBPVersion;
			this._lBPRemark = lBPRemark;
		}

		#endregion

		#region Public Properties

		public virtual int Id
		{
			get {return _id;}
			set {_id = value;}
		}

		public virtual string LBPName
		{
			get {return _lBPName;}
			set 
			{
				if( value != null && value.Length > 150)
					throw new ArgumentOutOfRangeException("Invalid value for LBPName", value, value.ToString());
				
				_lBPName = value;
			}
		}

		public virtual string LBPRailWayNo
		{
			get {return _lBPRailWayNo;}
			set 
			{
				// The cap of 15 is half the 30 on Projectbaseinfo.PBRailWayNo. A 20-character
				// railway number fits there but throws here.
				if( value != null && value.Length > 15)
					throw new ArgumentOutOfRangeException("Invalid value for LBPRailWayNo", value, value.ToString());
				
				_lBPRailWayNo = value;
			}
		}

		public virtual decimal LBPDK
		{
			get {return _lBPDK;}
			set {_lBPDK = value;}
		}

		public virtual decimal LBPH
		{
			get {return _lBPH;}
			set {_lBPH = value;}
		}

		/// <summary>
		/// Holds DateTime.MinValue when built with the parameterless constructor and not yet
		/// assigned.
		/// </summary>
		public virtual DateTime LBPObservationDate
		{
			get {return _lBPObservationDate;}
			set {_lBPObservationDate = value;}
		}

		public virtual string LBPSurveyType
		{
			get {return _lBPSurveyType;}
			set 
			{
				// Survey type allows up to 90 characters; a longer value throws before the field
				// is changed.
				if( value != null && value.Length > 90)
					throw new ArgumentOutOfRangeException("Invalid value for LBPSurveyType", value, value.ToString());
				
				_lBPSurveyType = value;
			}
		}

		public virtual int LBPVersion
		{
			get {return _lBPVersion;}
			set {_lBPVersion = value;}
		}

		public virtual string LBPRemark
		{
			get {return _lBPRemark;}
			set 
			{
				// Remark allows 600 characters, the same cap as the other remark fields in this
				// document.
				if( value != null && value.Length > 600)
					throw new ArgumentOutOfRangeException("Invalid value for LBPRemark", value, value.ToString());
				
				_lBPRemark = value;
			}
		}

		#endregion
	}
}
