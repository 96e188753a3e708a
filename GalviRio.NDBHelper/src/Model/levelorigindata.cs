/*
 * Holds one raw levelling station reading: job code, segment number, backsight and foresight point
 * names with their type codes, two distances and two staff readings for each sight, start, end and
 * upload times, and a remark. Nothing is derived here. Height differences, checks between the two
 * observations and the meaning of the type codes are all left to callers. String members are
 * capped in their setters, while the full constructor writes every field except _id directly and
 * skips those caps.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
	/// <summary>
	/// 水准作业最简原始事实数据
	/// </summary>
	public class Levelorigindata
	{
		public Levelorigindata()
		{}
		/// <summary>
		/// Takes eighteen arguments in field order, including eight consecutive decimals for
		/// distances and readings. Swapping a first and a second value compiles and is stored
		/// without notice.
		/// </summary>
		public Levelorigindata(
		string lODJobCode,
		int lODSurveySeg,
		string lODBSPName,
		int lODBSPType,
		string lODFSPName,
		int lODFSPType,
		decimal lODBSDisFirst,
		decimal lODBSDisSecond,
		decimal lODFSDisFirst,
		decimal lODFSDisSecond,
		decimal lODBSFirst,
		decimal lODBSSecond,
		decimal lODFSFirst,
		decimal lODFSSecond,
		DateTime lODStartTime,
		DateTime lODEndTime,
		DateTime lODUploadDate,
		string lODRemark)
		{
			this._lODJobCode=lODJobCode;
			this._lODSurveySeg=lODSurveySeg;
			this._lODBSPName=lODBSPName;
			this._lODBSPType=lODBSPType;
			this._lODFSPName=lODFSPName;
			this._lODFSPType=lODFSPType;
			this._lODBSDisFirst=lODBSDisFirst;
			this._lODBSDisSecond=lODBSDisSecond;
			this._lODFSDisFirst=lODFSDisFirst;
			this._lODFSDisSecond=lODFSDisSecond;
			this._lODBSFirst=lODBSFirst;
			this._lODBSSecond=lODBSSecond;
			this._lODFSFirst=lODFSFirst;
			this._lODFSSecond=lODFSSecond;
			this._lODStartTime=lODStartTime;
			this._lODEndTime=lODEndTime;
			this._lODUploadDate=lODUploadDate;
			this._lODRemark=lODRemark;
		}
		#region Model
		protected int _id;
		protected string _lODJobCode;
		/// <summary>
		/// Segment numbers are plain ints with no range or uniqueness check.
		/// </summary>
		protected int _lODSurveySeg;
		protected string _lODBSPName;
		/// <summary>
		/// Point types are int codes here, unlike the string point types in Levelsurveyfact and
		/// Levelsurveyresult.
		/// </summary>
		protected int _lODBSPType;
		protected string _lODFSPName;
		protected int _lODFSPType;
		/// <summary>
		/// Distances and readings come in pairs of first and second observations; the class keeps
		/// both values and compares neither.
		/// </summary>
		protected decimal _lODBSDisFirst;
		protected decimal _lODBSDisSecond;
		protected decimal _lODFSDisFirst;
		protected decimal _lODFSDisSecond;
		protected decimal _lODBSFirst;
		protected decimal _lODBSSecond;
		protected decimal _lODFSFirst;
		protected decimal _lODFSSecond;
		/// <summary>
		/// Start and end times are independent, so an end time earlier than the start time is
		/// accepted.
		/// </summary>
		protected DateTime _lODStartTime;
		protected DateTime _lODEndTime;
		protected DateTime _lODUploadDate;
		protected string _lODRemark;
		/// <summary>
		/// ID
		/// </summary>
		public virtual int Id
		{
			set{ _id=value;}
			get{return _id;}
		}
		/// <summary>
		/// 作业编码
		/// </summary>
		public virtual string LODJobCode
		{
			set
			{
				// The job code and both point names share a 60-character cap. Null passes, and 61
				// characters throw with the field left unchanged.
				if(value!=null && value.Length>60)
				{
					throw new ArgumentOutOfRangeException("Invalid value for LODJobCode", value, value.ToString());
				}
				_lODJobCode=value;
			}
			get{return _lODJobCode;}
		}
		/// <summary>
		/// 测段编号
		/// </summary>
		public virtual int LODSurveySeg
		{
			set{ _lODSurveySeg=value;}
			get{return _lODSurveySeg;}
		}
		/// <summary>
		/// 后视站点名
		/// </summary>
		public virtual string LODBSPName
		{
			set
			{
				if(value!=null && value.Length>60)
				{
					throw new ArgumentOutOfRangeException("Invalid value for LODBSPName", value, value.ToString());
				}
				_lODBSPName=value;
			}
			get{return _lODBSPName;}
		}
		/// <summary>
		/// 后视站点类型
		/// </summary>
		public virtual int LODBSPType
		{
			set{ _lODBSPType=value;}
			get{return _lODBSPType;}
		}
		/// <summary>
		/// 前视点名
		/// </summary>
		public virtual string LODFSPName
		{
			set
			{
				if(value!=null && value.Length>60)
				{
					throw new ArgumentOutOfRangeException("Invalid value for LODFSPName", value, value.ToString());
				}
				_lODFSPName=value;
			}
			get{return _lODFSPName;}
		}
		/// <summary>
		/// 前视点类型
		/// </summary>
		public virtual int LODFSPType
		{
			set{ _lODFSPType=value;}
			get{return _lODFSPType;}
		}
		/// <summary>
		/// 后视初测距离
		/// </summary>
		public virtual decimal LODBSDisFirst
		{
			set{ _lODBSDisFirst=value;}
			get{return _lODBSDisFirst;}
		}
		/// <summary>
		/// 后视复测距离
		/// </summary>
		public virtual decimal LODBSDisSecond
		{
			set{ _lODBSDisSecond=value;}
			get{return _lODBSDisSecond;}
		}
		/// <summary>
		/// 前视初测距离
		/// </summary>
		public virtual decimal LODFSDisFirst
		{
			set{ _lODFSDisFirst=value;}
			get{return _lODFSDisFirst;}
		}
		/// <summary>
		/// 前视复测距离
		/// </summary>
		public virtual decimal LODFSDisSecond
		{
			set{ _lODFSDisSecond=value;}
			get{return _lODFSDisSecond;}
		}
		/// <summary>
		/// 后视初测结果
		/// </summary>
		public virtual decimal LODBSFirst
		{
			set{ _lODBSFirst=value;}
			get{return _lODBSFirst;}
		}
		/// <summary>
		/// 后视复测结果
		/// </summary>
		public virtual decimal LODBSSecond
		{
			set{ _lODBSSecond=value;}
			get{return _lODBSSecond;}
		}
		/// <summary>
		/// 前视初测结果
		/// </summary>
		public virtual decimal LODFSFirst
		{
			set{ _lODFSFirst=value;}
			get{return _lODFSFirst;}
		}
		/// <summary>
		/// 前视复测结果
		/// </summary>
		public virtual decimal LODFSSecond
		{
			set{ _lODFSSecond=value;}
			get{return _lODFSSecond;}
		}
		/// <summary>
		/// 作业开始时间
		/// </summary>
		public virtual DateTime LODStartTime
		{
			set{ _lODStartTime=value;}
			get{return _lODStartTime;}
		}
		/// <summary>
		/// 作业结束时间
		/// </summary>
		public virtual DateTime LODEndTime
		{
			set{ _lODEndTime=value;}
			get{return _lODEndTime;}
		}
		/// <summary>
		/// 上传时间
		/// </summary>
		public virtual DateTime LODUploadDate
		{
			set{ _lODUploadDate=value;}
			get{return _lODUploadDate;}
		}
		/// <summary>
		/// 备注
		/// </summary>
		public virtual string LODRemark
		{
			set
			{
				// The remark cap is 600 here, compared with 765 in Levelsurveyfact and
				// Levelsurveyresult, so a remark copied from those classes may throw when set
				// here.
				if(value!=null && value.Length>600)
				{
					throw new ArgumentOutOfRangeException("Invalid value for LODRemark", value, value.ToString());
				}
				_lODRemark=value;
			}
			get{return _lODRemark;}
		}
		#endregion Model

	}
}
