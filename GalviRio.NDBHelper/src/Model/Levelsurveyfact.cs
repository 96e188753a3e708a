/*
 * Carries one observed point within a levelling job, together with the settlement figures tied to
 * it: elevation and time, change values, accumulated settlement, per-interval and average rates,
 * interval lengths and a survey sequence number. The class only stores these values. Each figure
 * must be worked out by the caller before it is set, and the class never checks them against each
 * other. String members are capped in their setters, while the full constructor writes every field
 * except _id directly, without those caps.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
	/// <summary>
	/// 水准测量事实数据
	/// </summary>
	public class Levelsurveyfact
	{
		public Levelsurveyfact()
		{}
		/// <summary>
		/// Takes nineteen arguments in field order, many of them adjacent decimals. A swapped
		/// argument compiles and is stored without notice, and _id stays 0.
		/// </summary>
		public Levelsurveyfact(
		string lSFProjectNo,
		string lSFJobCode,
		string lSFCsec,
		string lSFSurveyPoint,
		string lSFSurveyType,
		decimal lSFSurveyValue,
		DateTime lSFSurveyTime,
		DateTime lSFUploadTime,
		decimal lSFDeltaValue,
		string lSFSurveyStatus,
		string lSFDataSource,
		string lSFRemark,
		decimal lSFDeltaH,
		decimal lSFAccValue,
		decimal lSFRateValue,
		decimal lSFAveRateValue,
		decimal lSFDeltaDays,
		decimal lSFTotalDays,
		int lSFSurveyOrder)
		{
			this._lSFProjectNo=lSFProjectNo;
			this._lSFJobCode=lSFJobCode;
			this._lSFCsec=lSFCsec;
			this._lSFSurveyPoint=lSFSurveyPoint;
			this._lSFSurveyType=lSFSurveyType;
			this._lSFSurveyValue=lSFSurveyValue;
			this._lSFSurveyTime=lSFSurveyTime;
			this._lSFUploadTime=lSFUploadTime;
			this._lSFDeltaValue=lSFDeltaValue;
			this._lSFSurveyStatus=lSFSurveyStatus;
			this._lSFDataSource=lSFDataSource;
			this._lSFRemark=lSFRemark;
			this._lSFDeltaH=lSFDeltaH;
			this._lSFAccValue=lSFAccValue;
			this._lSFRateValue=lSFRateValue;
			this._lSFAveRateValue=lSFAveRateValue;
			this._lSFDeltaDays=lSFDeltaDays;
			this._lSFTotalDays=lSFTotalDays;
			this._lSFSurveyOrder=lSFSurveyOrder;
		}
		#region Model
		protected int _id;
		protected string _lSFProjectNo;
		protected string _lSFJobCode;
		protected string _lSFCsec;
		protected string _lSFSurveyPoint;
		protected string _lSFSurveyType;
		protected decimal _lSFSurveyValue;
		protected DateTime _lSFSurveyTime;
		protected DateTime _lSFUploadTime;
		/// <summary>
		/// _lSFDeltaValue and _lSFDeltaH are separate fields, and no link between them is kept
		/// here.
		/// </summary>
		protected decimal _lSFDeltaValue;
		protected string _lSFSurveyStatus;
		protected string _lSFDataSource;
		protected string _lSFRemark;
		protected decimal _lSFDeltaH;
		protected decimal _lSFAccValue;
		/// <summary>
		/// Nothing here derives a rate from LSFDeltaValue and LSFDeltaDays or from LSFAccValue and
		/// LSFTotalDays, so whoever sets these values must keep them consistent.
		/// </summary>
		protected decimal _lSFRateValue;
		protected decimal _lSFAveRateValue;
		/// <summary>
		/// Interval lengths are decimals, so part-day values can be stored.
		/// </summary>
		protected decimal _lSFDeltaDays;
		protected decimal _lSFTotalDays;
		protected int _lSFSurveyOrder;
		public virtual int Id
		{
			set{ _id=value;}
			get{return _id;}
		}
		/// <summary>
		/// 项目ID
		/// </summary>
		public virtual string LSFProjectNo
		{
			set
			{
				// Null passes. More than 90 characters throws, and the old value is kept.
				if(value!=null && value.Length>90)
				{
					throw new ArgumentOutOfRangeException("Invalid value for LSFProjectNo", value, value.ToString());
				}
				_lSFProjectNo=value;
			}
			get{return _lSFProjectNo;}
		}
		/// <summary>
		/// 水准测量作业ID，一次水准测量作业
		/// </summary>
		public virtual string LSFJobCode
		{
			set
			{
				if(value!=null && value.Length>90)
				{
					throw new ArgumentOutOfRangeException("Invalid value for LSFJobCode", value, value.ToString());
				}
				_lSFJobCode=value;
			}
			get{return _lSFJobCode;}
		}
		/// <summary>
		/// 水准测量作业所属路线编号
		/// </summary>
		public virtual string LSFCsec
		{
			set
			{
				// Csec allows 120 characters, more than the 90 allowed for the job code and point
				// name.
				if(value!=null && value.Length>120)
				{
					throw new ArgumentOutOfRangeException("Invalid value for LSFCsec", value, value.ToString());
				}
				_lSFCsec=value;
			}
			get{return _lSFCsec;}
		}
		/// <summary>
		/// 测站点名称
		/// </summary>
		public virtual string LSFSurveyPoint
		{
			set
			{
				if(value!=null && value.Length>90)
				{
					throw new ArgumentOutOfRangeException("Invalid value for LSFSurveyPoint", value, value.ToString());
				}
				_lSFSurveyPoint=value;
			}
			get{return _lSFSurveyPoint;}
		}
		/// <summary>
		/// 测站点类型点类型
		/// </summary>
		public virtual string LSFSurveyType
		{
			set
			{
				// Type, status and data source share a 15-character cap, so whatever text is used
				// for the choices named in their summaries must fit in 15 characters.
				if(value!=null && value.Length>15)
				{
					throw new ArgumentOutOfRangeException("Invalid value for LSFSurveyType", value, value.ToString());
				}
				_lSFSurveyType=value;
			}
			get{return _lSFSurveyType;}
		}
		/// <summary>
		/// 测量高程值
		/// </summary>
		public virtual decimal LSFSurveyValue
		{
			set{ _lSFSurveyValue=value;}
			get{return _lSFSurveyValue;}
		}
		/// <summary>
		/// 测量时间
		/// </summary>
		public virtual DateTime LSFSurveyTime
		{
			set{ _lSFSurveyTime=value;}
			get{return _lSFSurveyTime;}
		}
		/// <summary>
		/// 上传时间
		/// </summary>
		public virtual DateTime LSFUploadTime
		{
			set{ _lSFUploadTime=value;}
			get{return _lSFUploadTime;}
		}
		/// <summary>
		/// 本次高程变化值
		/// </summary>
		public virtual decimal LSFDeltaValue
		{
			set{ _lSFDeltaValue=value;}
			get{return _lSFDeltaValue;}
		}
		/// <summary>
		/// 作业状态
		/// </summary>
		public virtual string LSFSurveyStatus
		{
			set
			{
				if(value!=null && value.Length>15)
				{
					throw new ArgumentOutOfRangeException("Invalid value for LSFSurveyStatus", value, value.ToString());
				}
				_lSFSurveyStatus=value;
			}
			get{return _lSFSurveyStatus;}
		}
		/// <summary>
		/// 数来源，人工录入或系统自动计算
		/// </summary>
		public virtual string LSFDataSource
		{
			set
			{
				if(value!=null && value.Length>15)
				{
					throw new ArgumentOutOfRangeException("Invalid value for LSFDataSource", value, value.ToString());
				}
				_lSFDataSource=value;
			}
			get{return _lSFDataSource;}
		}
		/// <summary>
		/// 备注
		/// </summary>
		public virtual string LSFRemark
		{
			set
			{
				if(value!=null && value.Length>765)
				{
					throw new ArgumentOutOfRangeException("Invalid value for LSFRemark", value, value.ToString());
				}
				_lSFRemark=value;
			}
			get{return _lSFRemark;}
		}
		/// <summary>
		/// 本次高差
		/// </summary>
		public virtual decimal LSFDeltaH
		{
			set{ _lSFDeltaH=value;}
			get{return _lSFDeltaH;}
		}
		/// <summary>
		/// 至今累计沉降值
		/// </summary>
		public virtual decimal LSFAccValue
		{
			set{ _lSFAccValue=value;}
			get{return _lSFAccValue;}
		}
		/// <summary>
		/// 本次沉降速率 mm\d
		/// </summary>
		public virtual decimal LSFRateValue
		{
			set{ _lSFRateValue=value;}
			get{return _lSFRateValue;}
		}
		/// <summary>
		/// 至今平均沉降速率 mm\d
		/// </summary>
		public virtual decimal LSFAveRateValue
		{
			set{ _lSFAveRateValue=value;}
			get{return _lSFAveRateValue;}
		}
		/// <summary>
		/// 本次沉降间隔期
		/// </summary>
		public virtual decimal LSFDeltaDays
		{
			set{ _lSFDeltaDays=value;}
			get{return _lSFDeltaDays;}
		}
		/// <summary>
		/// 至今累计沉降间隔期
		/// </summary>
		public virtual decimal LSFTotalDays
		{
			set{ _lSFTotalDays=value;}
			get{return _lSFTotalDays;}
		}
		/// <summary>
		/// 测量顺序
		/// </summary>
		public virtual int LSFSurveyOrder
		{
			// No uniqueness or ordering check is made, so two records may share the same order
			// number.
			set{ _lSFSurveyOrder=value;}
			get{return _lSFSurveyOrder;}
		}
		#endregion Model

	}
}
