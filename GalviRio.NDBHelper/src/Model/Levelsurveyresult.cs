/*
 * Holds one surveyed point's result for a levelling job: elevation, point error, survey and upload
 * times, change value, status, data source and remark. Members that share a role with
 * Levelsurveyfact have the same string caps. Compared with that class, this one adds a point error
 * but has no project number and none of the accumulated, rate or interval fields. The full
 * constructor fills every field except _id directly, bypassing the setter length checks, and all
 * properties are virtual over protected fields.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
	/// <summary>
	/// 水准测量成果
	/// </summary>
	public class Levelsurveyresult
	{
		public Levelsurveyresult()
		{}
		/// <summary>
		/// Takes twelve arguments in field order, and _id stays 0. A string over its cap is stored
		/// here, but the same value set through the property throws.
		/// </summary>
		public Levelsurveyresult(
		string lSRJobCode,
		string lSRCsec,
		string lSRSurveyPoint,
		string lSRSurveyType,
		decimal lSRSurveyValue,
		decimal lSRPointError,
		DateTime lSRSurveyTime,
		DateTime lSRUploadTime,
		decimal lSRDeltaValue,
		string lSRSurveyStatus,
		string lSRDataSource,
		string lSRRemark)
		{
			this._lSRJobCode=lSRJobCode;
			this._lSRCsec=lSRCsec;
			this._lSRSurveyPoint=lSRSurveyPoint;
			this._lSRSurveyType=lSRSurveyType;
			this._lSRSurveyValue=lSRSurveyValue;
			this._lSRPointError=lSRPointError;
			this._lSRSurveyTime=lSRSurveyTime;
			this._lSRUploadTime=lSRUploadTime;
			this._lSRDeltaValue=lSRDeltaValue;
			this._lSRSurveyStatus=lSRSurveyStatus;
			this._lSRDataSource=lSRDataSource;
			this._lSRRemark=lSRRemark;
		}
		#region Model
		protected int _id;
		protected string _lSRJobCode;
		protected string _lSRCsec;
		protected string _lSRSurveyPoint;
		protected string _lSRSurveyType;
		protected decimal _lSRSurveyValue;
		/// <summary>
		/// A single decimal; nothing in this class records which of the error kinds listed in the
		/// summary the value holds.
		/// </summary>
		protected decimal _lSRPointError;
		protected DateTime _lSRSurveyTime;
		protected DateTime _lSRUploadTime;
		protected decimal _lSRDeltaValue;
		protected string _lSRSurveyStatus;
		protected string _lSRDataSource;
		protected string _lSRRemark;
		public virtual int Id
		{
			set{ _id=value;}
			get{return _id;}
		}
		/// <summary>
		/// 水准测量作业ID，一次水准测量作业
		/// </summary>
		public virtual string LSRJobCode
		{
			set
			{
				// Null passes. A value of 91 characters or more throws ArgumentOutOfRangeException
				// with the rejected string as its message, and the field keeps its prior value.
				if(value!=null && value.Length>90)
				{
					throw new ArgumentOutOfRangeException("Invalid value for LSRJobCode", value, value.ToString());
				}
				_lSRJobCode=value;
			}
			get{return _lSRJobCode;}
		}
		/// <summary>
		/// 水准测量作业所属路线编号
		/// </summary>
		public virtual string LSRCsec
		{
			set
			{
				if(value!=null && value.Length>120)
				{
					throw new ArgumentOutOfRangeException("Invalid value for LSRCsec", value, value.ToString());
				}
				_lSRCsec=value;
			}
			get{return _lSRCsec;}
		}
		/// <summary>
		/// 测点名称
		/// </summary>
		public virtual string LSRSurveyPoint
		{
			set
			{
				if(value!=null && value.Length>90)
				{
					throw new ArgumentOutOfRangeException("Invalid value for LSRSurveyPoint", value, value.ToString());
				}
				_lSRSurveyPoint=value;
			}
			get{return _lSRSurveyPoint;}
		}
		/// <summary>
		/// 测点类型点类型（工作基点，施工基点，沉降观测点）
		/// </summary>
		public virtual string LSRSurveyType
		{
			set
			{
				// Only the length is checked, with a cap of 15; the three point-type names in the
				// summary are not enforced.
				if(value!=null && value.Length>15)
				{
					throw new ArgumentOutOfRangeException("Invalid value for LSRSurveyType", value, value.ToString());
				}
				_lSRSurveyType=value;
			}
			get{return _lSRSurveyType;}
		}
		/// <summary>
		/// 测量高程值
		/// </summary>
		public virtual decimal LSRSurveyValue
		{
			set{ _lSRSurveyValue=value;}
			get{return _lSRSurveyValue;}
		}
		/// <summary>
		/// 测点误差（随机中误差 平差误差 等价全中误差 等精度中误差）
		/// </summary>
		public virtual decimal LSRPointError
		{
			set{ _lSRPointError=value;}
			get{return _lSRPointError;}
		}
		/// <summary>
		/// 测量时间
		/// </summary>
		public virtual DateTime LSRSurveyTime
		{
			set{ _lSRSurveyTime=value;}
			get{return _lSRSurveyTime;}
		}
		/// <summary>
		/// 上传时间
		/// </summary>
		public virtual DateTime LSRUploadTime
		{
			// If the parameterless constructor is used and the property is never set, this returns
			// DateTime.MinValue; the same holds for LSRSurveyTime.
			set{ _lSRUploadTime=value;}
			get{return _lSRUploadTime;}
		}
		/// <summary>
		/// 本次高程变化值
		/// </summary>
		public virtual decimal LSRDeltaValue
		{
			// Stored as given; it is not computed from earlier results.
			set{ _lSRDeltaValue=value;}
			get{return _lSRDeltaValue;}
		}
		/// <summary>
		/// 作业状态
		/// </summary>
		public virtual string LSRSurveyStatus
		{
			set
			{
				if(value!=null && value.Length>15)
				{
					throw new ArgumentOutOfRangeException("Invalid value for LSRSurveyStatus", value, value.ToString());
				}
				_lSRSurveyStatus=value;
			}
			get{return _lSRSurveyStatus;}
		}
		/// <summary>
		/// 数来源，人工录入或系统自动计算
		/// </summary>
		public virtual string LSRDataSource
		{
			set
			{
				if(value!=null && value.Length>15)
				{
					throw new ArgumentOutOfRangeException("Invalid value for LSRDataSource", value, value.ToString());
				}
				_lSRDataSource=value;
			}
			get{return _lSRDataSource;}
		}
		/// <summary>
		/// 备注
		/// </summary>
		public virtual string LSRRemark
		{
			set
			{
				if(value!=null && value.Length>765)
				{
					throw new ArgumentOutOfRangeException("Invalid value for LSRRemark", value, value.ToString());
				}
				_lSRRemark=value;
			}
			get{return _lSRRemark;}
		}
		#endregion Model

	}
}
