/*
 * Holds the header of one levelling job: its identifying code, type codes, adjustment point list,
 * weather readings, observing context, dates, instrument details and a remark. Data enters either
 * through the setters, where each string property enforces its own length cap, or through the full
 * constructor. The constructor writes every field except _id directly and skips those caps. The
 * integer type codes are stored without validation, so any int is accepted.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
	/// <summary>
	/// 水准测量基本信息
	/// </summary>
	public class Levelsurveybaseinfo
	{
		public Levelsurveybaseinfo()
		{}
		/// <summary>
		/// Argument order follows the field declarations. Because most neighbouring arguments are
		/// strings, swapping two of them compiles silently, so callers must keep the order.
		/// </summary>
		public Levelsurveybaseinfo(
		string lSBJobCode,
		int lSPTempPointType,
		int lSPWeightType,
		string lSPAdjPoints,
		decimal lSBPressure,
		decimal lSBTemperature,
		string lSBObsCondition,
		string lSBLocation,
		DateTime lSBObsDate,
		DateTime lSBUploadTime,
		string lSBObsType,
		string lSBDeviceBrand,
		string lSBDeviceName,
		string lSBDeviceSN,
		string lSBRemark)
		{
			this._lSBJobCode=lSBJobCode;
			this._lSPTempPointType=lSPTempPointType;
			this._lSPWeightType=lSPWeightType;
			this._lSPAdjPoints=lSPAdjPoints;
			this._lSBPressure=lSBPressure;
			this._lSBTemperature=lSBTemperature;
			this._lSBObsCondition=lSBObsCondition;
			this._lSBLocation=lSBLocation;
			this._lSBObsDate=lSBObsDate;
			this._lSBUploadTime=lSBUploadTime;
			this._lSBObsType=lSBObsType;
			this._lSBDeviceBrand=lSBDeviceBrand;
			this._lSBDeviceName=lSBDeviceName;
			this._lSBDeviceSN=lSBDeviceSN;
			this._lSBRemark=lSBRemark;
		}
		#region Model
		protected int _id;
		protected string _lSBJobCode;
		/// <summary>
		/// Integer codes with no range check; their meaning is not defined in this class.
		/// </summary>
		protected int _lSPTempPointType;
		protected int _lSPWeightType;
		protected string _lSPAdjPoints;
		protected decimal _lSBPressure;
		protected decimal _lSBTemperature;
		protected string _lSBObsCondition;
		protected string _lSBLocation;
		protected DateTime _lSBObsDate;
		protected DateTime _lSBUploadTime;
		protected string _lSBObsType;
		protected string _lSBDeviceBrand;
		protected string _lSBDeviceName;
		protected string _lSBDeviceSN;
		protected string _lSBRemark;
		public virtual int Id
		{
			set{ _id=value;}
			get{return _id;}
		}
		/// <summary>
		/// 作业编号
		/// </summary>
		public virtual string LSBJobCode
		{
			set
			{
				// The limit is 60, lower than the 90 used by LSFJobCode and LSRJobCode. A
				// 61-character code therefore passes those setters but throws here.
				if(value!=null && value.Length>60)
				{
					throw new ArgumentOutOfRangeException("Invalid value for LSBJobCode", value, value.ToString());
				}
				_lSBJobCode=value;
			}
			get{return _lSBJobCode;}
		}
		/// <summary>
		/// 临时水准点类型
		/// </summary>
		public virtual int LSPTempPointType
		{
			set{ _lSPTempPointType=value;}
			get{return _lSPTempPointType;}
		}
		/// <summary>
		/// 定权类型
		/// </summary>
		public virtual int LSPWeightType
		{
			set{ _lSPWeightType=value;}
			get{return _lSPWeightType;}
		}
		/// <summary>
		/// 调节路线中行水准点编码
		/// </summary>
		public virtual string LSPAdjPoints
		{
			set
			{
				// The whole point list is held as one string, so the 765-character cap applies to
				// the list as a whole, not to each point.
				if(value!=null && value.Length>765)
				{
					throw new ArgumentOutOfRangeException("Invalid value for LSPAdjPoints", value, value.ToString());
				}
				_lSPAdjPoints=value;
			}
			get{return _lSPAdjPoints;}
		}
		/// <summary>
		/// 气压值
		/// </summary>
		public virtual decimal LSBPressure
		{
			// Pressure and temperature are plain decimals with no unit or range check.
			set{ _lSBPressure=value;}
			get{return _lSBPressure;}
		}
		/// <summary>
		/// 温度值
		/// </summary>
		public virtual decimal LSBTemperature
		{
			set{ _lSBTemperature=value;}
			get{return _lSBTemperature;}
		}
		/// <summary>
		/// 观测条件
		/// </summary>
		public virtual string LSBObsCondition
		{
			set
			{
				if(value!=null && value.Length>300)
				{
					throw new ArgumentOutOfRangeException("Invalid value for LSBObsCondition", value, value.ToString());
				}
				_lSBObsCondition=value;
			}
			get{return _lSBObsCondition;}
		}
		/// <summary>
		/// 观测地点
		/// </summary>
		public virtual string LSBLocation
		{
			set
			{
				if(value!=null && value.Length>300)
				{
					throw new ArgumentOutOfRangeException("Invalid value for LSBLocation", value, value.ToString());
				}
				_lSBLocation=value;
			}
			get{return _lSBLocation;}
		}
		/// <summary>
		/// 开始观测日期
		/// </summary>
		public virtual DateTime LSBObsDate
		{
			// Observation and upload dates are independent; nothing checks that the upload comes
			// after the observation.
			set{ _lSBObsDate=value;}
			get{return _lSBObsDate;}
		}
		/// <summary>
		/// 上传日期
		/// </summary>
		public virtual DateTime LSBUploadTime
		{
			set{ _lSBUploadTime=value;}
			get{return _lSBUploadTime;}
		}
		/// <summary>
		/// 观测类型  单次/往返
		/// </summary>
		public virtual string LSBObsType
		{
			set
			{
				// Capped at 15 characters; longer text throws ArgumentOutOfRangeException and
				// leaves the old value in place.
				if(value!=null && value.Length>15)
				{
					throw new ArgumentOutOfRangeException("Invalid value for LSBObsType", value, value.ToString());
				}
				_lSBObsType=value;
			}
			get{return _lSBObsType;}
		}
		/// <summary>
		/// 仪器品牌级编号
		/// </summary>
		public virtual string LSBDeviceBrand
		{
			set
			{
				if(value!=null && value.Length>60)
				{
					throw new ArgumentOutOfRangeException("Invalid value for LSBDeviceBrand", value, value.ToString());
				}
				_lSBDeviceBrand=value;
			}
			get{return _lSBDeviceBrand;}
		}
		/// <summary>
		/// 仪器名称
		/// </summary>
		public virtual string LSBDeviceName
		{
			set
			{
				if(value!=null && value.Length>300)
				{
					throw new ArgumentOutOfRangeException("Invalid value for LSBDeviceName", value, value.ToString());
				}
				_lSBDeviceName=value;
			}
			get{return _lSBDeviceName;}
		}
		/// <summary>
		/// 仪器序列号 多台仪器用逗号隔开
		/// </summary>
		public virtual string LSBDeviceSN
		{
			set
			{
				// Several serial numbers share one string, so the 150-character cap covers all of
				// them together with their commas. For example, ten 14-character serials plus nine
				// commas total 149 and pass, while eleven total 164 and throw.
				if(value!=null && value.Length>150)
				{
					throw new ArgumentOutOfRangeException("Invalid value for LSBDeviceSN", value, value.ToString());
				}
				_lSBDeviceSN=value;
			}
			get{return _lSBDeviceSN;}
		}
		/// <summary>
		/// 备注信息
		/// </summary>
		public virtual string LSBRemark
		{
			set
			{
				if(value!=null && value.Length>600)
				{
					throw new ArgumentOutOfRangeException("Invalid value for LSBRemark", value, value.ToString());
				}
				_lSBRemark=value;
			}
			get{return _lSBRemark;}
		}
		#endregion Model


	}
}
