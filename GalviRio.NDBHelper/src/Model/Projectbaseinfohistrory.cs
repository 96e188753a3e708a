/*
 * Represents one row of the NHibernate-mapped table 'projectbaseinfohistrory' as an entity with
 * twenty-nine data columns plus an integer Id. The columns comprise twenty-three strings, two
 * decimals and four DateTime values. The object is filled either through the parameterless
 * constructor and property setters or through the full constructor, which takes every column
 * except Id. Each string setter rejects text over its own limit, which ranges from 6 to 600
 * characters, by throwing ArgumentOutOfRangeException before assignment. Null strings are always
 * accepted. Decimal and date properties store any value without checks.
 */
namespace GalviRio.NDBHelper.Model
{   
	using System;

	///<summary>
	/// Projectbaseinfohistrory object for NHibernate mapped table 'projectbaseinfohistrory'.
	///</summary>
	public class Projectbaseinfohistrory
	{
		#region Private Members
		
		/// <summary>
		/// Not set by either constructor, so it reads 0 until the Id property is assigned.
		/// </summary>
		protected int _id;
		/// <summary>
		/// Its setter caps this at 45 characters, the same limit as PCProjectNo, EPIProjectNo and
		/// PMIProjectNo in the other model classes, whereas Pathwayjobbaseinfo.ProjectNo allows
		/// 120.
		/// </summary>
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
		/// The two decimals are stored independently, and nothing checks that the start value does
		/// not exceed the end value.
		/// </summary>
		protected decimal _pBStartDK;
		protected decimal _pBEndDK;
		/// <summary>
		/// The four DateTime fields are non-nullable, so unset dates read back as DateTime.MinValue
		/// rather than null.
		/// </summary>
		protected System.DateTime _pBPlanStartDate;
		protected System.DateTime _pBPlanEndDate;
		protected System.DateTime _pBCreateTime;
		protected string _pBCreateNo;
		protected System.DateTime _pBCheckDate;
		protected string _pBCheckNo;
		protected string _pBCheckState;
		protected string _pBMeaState;
		/// <summary>
		/// Held as a string limited to 30 characters, unlike the int Schedule field in
		/// Pathwayjobbaseinfo.
		/// </summary>
		protected string _pBSchedule;
		protected string _pBConclusion;
		protected string _pBBuildLeaderNo;
		protected string _pBAdminLeaderNo;
		protected string _pBRemark;
		protected string _pBBuildUnitNo;
		protected string _pBEvaluateUnitNo;
		protected string _pBEvaluateLeaderNo;
		protected string _pBFrequency;
		/// <summary>
		/// Has the tightest limit in the class, 6 characters.
		/// </summary>
		protected string _pBFeaturePointType;
		#endregion

		#region Constructors

		/// <summary>
		/// Creates an empty instance, which NHibernate needs in order to materialize rows. Strings
		/// are null, decimals 0 and dates DateTime.MinValue.
		/// </summary>
		public Projectbaseinfohistrory() { }

		/// <summary>
		/// All 29 arguments are positional, and most are strings, so two adjacent strings given in
		/// the wrong order compile and land in the wrong columns. Assignments go straight to the
		/// fields, so none of the setter length limits apply to values passed here.
		/// </summary>
		public Projectbaseinfohistrory(string pBProjectNo, string pBName, string pBRailWayNo, string pBKeySectionNo, string pBType, string pBItemType, string pBPrjType, string pBSubPrjType, string pBAdminUnitNo, decimal pBStartDK, decimal pBEndDK, System.DateTime pBPlanStartDate, System.DateTime pBPlanEndDate, System.DateTime pBCreateTime, string pBCreateNo, System.DateTime pBCheckDate, string pBCheckNo, string pBCheckState, string pBMeaState, string pBSchedule, string pBConclusion, string pBBuildLeaderNo, string pBAdminLeaderNo, string pBRemark, string pBBuildUnitNo, string pBEvaluateUnitNo, string pBEvaluateLeaderNo, string pBFrequency, string pBFeaturePointType)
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
		/// Properties are virtual so NHibernate can substitute proxy subclasses.
		/// </summary>
		public virtual int Id
		{
			get{ return _id;  }
			set{ _id = value; }
		}
		
		public virtual string PBProjectNo
		{
			get{ return _pBProjectNo;  }
			// Example: a 45-character project number is stored, while a 46-character one throws
			// and leaves the previous value untouched. In the thrown exception, ParamName holds
			// the "Invalid value" text, and ActualValue and Message both hold the rejected string.
			set{ if( value != null && value.Length > 45) throw new ArgumentOutOfRangeException("Invalid value for PBProjectNo", value, value.ToString());
 _pBProjectNo = value;
}
		}
		
		public virtual string PBName
		{
			get{ return _pBName;  }
			set{ if( value != null && value.Length > 180) throw new ArgumentOutOfRangeException("Invalid value for PBName", value, value.ToString());
 _pBName = value;
}
		}
		
		public virtual string PBRailWayNo
		{
			get{ return _pBRailWayNo;  }
			// This property, PBAdminUnitNo and PBSchedule share the smallest limit apart from
			// PBFeaturePointType: 30 characters.
			set{ if( value != null && value.Length > 30) throw new ArgumentOutOfRangeException("Invalid value for PBRailWayNo", value, value.ToString());
 _pBRailWayNo = value;
}
		}
		
		public virtual string PBKeySectionNo
		{
			get{ return _pBKeySectionNo;  }
			set{ if( value != null && value.Length > 60) throw new ArgumentOutOfRangeException("Invalid value for PBKeySectionNo", value, value.ToString());
 _pBKeySectionNo = value;
}
		}
		
		public virtual string PBType
		{
			get{ return _pBType;  }
			set{ if( value != null && value.Length > 60) throw new ArgumentOutOfRangeException("Invalid value for PBType", value, value.ToString());
 _pBType = value;
}
		}
		
		public virtual string PBItemType
		{
			get{ return _pBItemType;  }
			set{ if( value != null && value.Length > 60) throw new ArgumentOutOfRangeException("Invalid value for PBItemType", value, value.ToString());
 _pBItemType = value;
}
		}
		
		public virtual string PBPrjType
		{
			get{ return _pBPrjType;  }
			// Allows 150 characters, wider than the 60 used by the neighbouring type fields.
			set{ if( value != null && value.Length > 150) throw new ArgumentOutOfRangeException("Invalid value for PBPrjType", value, value.ToString());
 _pBPrjType = value;
}
		}
		
		public virtual string PBSubPrjType
		{
			get{ return _pBSubPrjType;  }
			set{ if( value != null && value.Length > 60) throw new ArgumentOutOfRangeException("Invalid value for PBSubPrjType", value, value.ToString());
 _pBSubPrjType = value;
}
		}
		
		public virtual string PBAdminUnitNo
		{
			get{ return _pBAdminUnitNo;  }
			set{ if( value != null && value.Length > 30) throw new ArgumentOutOfRangeException("Invalid value for PBAdminUnitNo", value, value.ToString());
 _pBAdminUnitNo = value;
}
		}
		
		public virtual decimal PBStartDK
		{
			get{ return _pBStartDK;  }
			set{ _pBStartDK = value; }
		}
		
		public virtual decimal PBEndDK
		{
			get{ return _pBEndDK;  }
			set{ _pBEndDK = value; }
		}
		
		public virtual System.DateTime PBPlanStartDate
		{
			get{ return _pBPlanStartDate;  }
			set{ _pBPlanStartDate = value; }
		}
		
		public virtual System.DateTime PBPlanEndDate
		{
			get{ return _pBPlanEndDate;  }
			set{ _pBPlanEndDate = value; }
		}
		
		public virtual System.DateTime PBCreateTime
		{
			get{ return _pBCreateTime;  }
			set{ _pBCreateTime = value; }
		}
		
		public virtual string PBCreateNo
		{
			get{ return _pBCreateNo;  }
			// Accepts up to 90 characters, the same as PBCheckState.
			set{ if( value != null && value.Length > 90) throw new ArgumentOutOfRangeException("Invalid value for PBCreateNo", value, value.ToString());
 _pBCreateNo = value;
}
		}
		
		public virtual System.DateTime PBCheckDate
		{
			get{ return _pBCheckDate;  }
			set{ _pBCheckDate = value; }
		}
		
		public virtual string PBCheckNo
		{
			get{ return _pBCheckNo;  }
			set{ if( value != null && value.Length > 60) throw new ArgumentOutOfRangeException("Invalid value for PBCheckNo", value, value.ToString());
 _pBCheckNo = value;
}
		}
		
		public virtual string PBCheckState
		{
			get{ return _pBCheckState;  }
			set{ if( value != null && value.Length > 90) throw new ArgumentOutOfRangeException("Invalid value for PBCheckState", value, value.ToString());
 _pBCheckState = value;
}
		}
		
		public virtual string PBMeaState
		{
			get{ return _pBMeaState;  }
			set{ if( value != null && value.Length > 60) throw new ArgumentOutOfRangeException("Invalid value for PBMeaState", value, value.ToString());
 _pBMeaState = value;
}
		}
		
		public virtual string PBSchedule
		{
			get{ return _pBSchedule;  }
			set{ if( value != null && value.Length > 30) throw new ArgumentOutOfRangeException("Invalid value for PBSchedule", value, value.ToString());
 _pBSchedule = value;
}
		}
		
		public virtual string PBConclusion
		{
			get{ return _pBConclusion;  }
			// PBConclusion and PBRemark are the widest fields in the class, each accepting up to
			// 600 characters.
			set{ if( value != null && value.Length > 600) throw new ArgumentOutOfRangeException("Invalid value for PBConclusion", value, value.ToString());
 _pBConclusion = value;
}
		}
		
		public virtual string PBBuildLeaderNo
		{
			get{ return _pBBuildLeaderNo;  }
			set{ if( value != null && value.Length > 60) throw new ArgumentOutOfRangeException("Invalid value for PBBuildLeaderNo", value, value.ToString());
 _pBBuildLeaderNo = value;
}
		}
		
		public virtual string PBAdminLeaderNo
		{
			get{ return _pBAdminLeaderNo;  }
			set{ if( value != null && value.Length > 60) throw new ArgumentOutOfRangeException("Invalid value for PBAdminLeaderNo", value, value.ToString());
 _pBAdminLeaderNo = value;
}
		}
		
		public virtual string PBRemark
		{
			get{ return _pBRemark;  }
			set{ if( value != null && value.Length > 600) throw new ArgumentOutOfRangeException("Invalid value for PBRemark", value, value.ToString());
 _pBRemark = value;
}
		}
		
		public virtual string PBBuildUnitNo
		{
			get{ return _pBBuildUnitNo;  }
			set{ if( value != null && value.Length > 60) throw new ArgumentOutOfRangeException("Invalid value for PBBuildUnitNo", value, value.ToString());
 _pBBuildUnitNo = value;
}
		}
		
		public virtual string PBEvaluateUnitNo
		{
			get{ return _pBEvaluateUnitNo;  }
			set{ if( value != null && value.Length > 60) throw new ArgumentOutOfRangeException("Invalid value for PBEvaluateUnitNo", value, value.ToString());
 _pBEvaluateUnitNo = value;
}
		}
		
		public virtual string PBEvaluateLeaderNo
		{
			get{ return _pBEvaluateLeaderNo;  }
			set{ if( value != null && value.Length > 60) throw new ArgumentOutOfRangeException("Invalid value for PBEvaluateLeaderNo", value, value.ToString());
 _pBEvaluateLeaderNo = value;
}
		}
		
		public virtual string PBFrequency
		{
			get{ return _pBFrequency;  }
			set{ if( value != null && value.Length > 60) throw new ArgumentOutOfRangeException("Invalid value for PBFrequency", value, value.ToString());
 _pBFrequency = value;
}
		}
		
		public virtual string PBFeaturePointType
		{
			get{ return _pBFeaturePointType;  }
			// Any string of 7 or more characters throws here, so callers that build this value
			// must keep it to 6 characters or fewer.
			set{ if( value != null && value.Length > 6) throw new ArgumentOutOfRangeException("Invalid value for PBFeaturePointType", value, value.ToString());
 _pBFeaturePointType = value;
}
		}
		
		#endregion
	}
}
