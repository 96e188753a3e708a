/*
 * Describes one levelling line: project and line codes, grade, point counts, creation and update
 * times, operator number and a remark. An instance is built either empty and filled property by
 * property, or all at once through the full constructor. The constructor assigns the protected
 * fields directly, so it skips the string length limits that the setters enforce. Every property
 * is virtual and every backing field is protected, so a derived type can replace accessors or
 * write fields without the checks.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
	/// <summary>
	/// 水准线路基本信息*
	/// </summary>
	public class Levellinebaseinfo
	{
        public Levellinebaseinfo()
		{}
		/// <summary>
		/// Sets all fields except _id, so Id stays 0 until assigned. Both DateTime arguments are
		/// stored as given, with no ordering check between creation and update time.
		/// </summary>
		public Levellinebaseinfo(
		string lLProjectNo,
		string lLLineName,
		string lLType,
		string lLCode,
		int lLObsPointNum,
		int lLBasePointNum,
		DateTime lLCreateTime,
		DateTime lLUpDateTime,
		string lLManNo,
		string lLRemark)
		{
			this._lLProjectNo=lLProjectNo;
			this._lLLineName=lLLineName;
			this._lLType=lLType;
			this._lLCode=lLCode;
			this._lLObsPointNum=lLObsPointNum;
			this._lLBasePointNum=lLBasePointNum;
			this._lLCreateTime=lLCreateTime;
			this._lLUpDateTime=lLUpDateTime;
			this._lLManNo=lLManNo;
			this._lLRemark=lLRemark;
		}
		#region Model
		protected int _id;
		protected string _lLProjectNo;
		protected string _lLLineName;
		protected string _lLType;
		protected string _lLCode;
		protected int _lLObsPointNum;
		protected int _lLBasePointNum;
		/// <summary>
		/// When the parameterless constructor is used, both time fields stay at DateTime.MinValue
		/// until set.
		/// </summary>
		protected DateTime _lLCreateTime;
		protected DateTime _lLUpDateTime;
		protected string _lLManNo;
		protected string _lLRemark;
		public virtual int Id
		{
			set{ _id=value;}
			get{return _id;}
		}
		/// <summary>
		/// 项目编码
		/// </summary>
		public virtual string LLProjectNo
		{
			set
			{
				// Null is accepted. A value of 76 or more characters throws
				// ArgumentOutOfRangeException and leaves the previous value in place.
				if(value!=null && value.Length>75)
				{
					throw new ArgumentOutOfRangeException("Invalid value for LLProjectNo", value, value.ToString());
				}
				_lLProjectNo=value;
			}
			get{return _lLProjectNo;}
		}
		/// <summary>
		/// 路线名
		/// </summary>
		public virtual string LLLineName
		{
			set
			{
				if(value!=null && value.Length>150)
				{
					throw new ArgumentOutOfRangeException("Invalid value for LLLineName", value, value.ToString());
				}
				_lLLineName=value;
			}
			get{return _lLLineName;}
		}
		/// <summary>
		/// 类型（一等 二等 三等 四等）
		/// </summary>
		public virtual string LLType
		{
			set
			{
				// Free text capped at 60 characters; the grade names in the summary are not
				// checked against any list.
				if(value!=null && value.Length>60)
				{
					throw new ArgumentOutOfRangeException("Invalid value for LLType", value, value.ToString());
				}
				_lLType=value;
			}
			get{return _lLType;}
		}
		/// <summary>
		/// 路线编码
		/// </summary>
		public virtual string LLCode
		{
			set
			{
				if(value!=null && value.Length>60)
				{
					throw new ArgumentOutOfRangeException("Invalid value for LLCode", value, value.ToString());
				}
				_lLCode=value;
			}
			get{return _lLCode;}
		}
		/// <summary>
		/// 测段水准点数
		/// </summary>
		public virtual int LLObsPointNum
		{
			// No range check is made, so zero or negative counts are stored unchanged; the same
			// holds for LLBasePointNum.
			set{ _lLObsPointNum=value;}
			get{return _lLObsPointNum;}
		}
		/// <summary>
		/// 测段级水准点数
		/// </summary>
		public virtual int LLBasePointNum
		{
			set{ _lLBasePointNum=value;}
			get{return _lLBasePointNum;}
		}
		/// <summary>
		/// 建立时间
		/// </summary>
		public virtual DateTime LLCreateTime
		{
			set{ _lLCreateTime=value;}
			get{return _lLCreateTime;}
		}
		/// <summary>
		/// 得到更新时间
		/// </summary>
		public virtual DateTime LLUpDateTime
		{
			set{ _lLUpDateTime=value;}
			get{return _lLUpDateTime;}
		}
		/// <summary>
		/// 作业人编号
		/// </summary>
		public virtual string LLManNo
		{
			set
			{
				if(value!=null && value.Length>60)
				{
					throw new ArgumentOutOfRangeException("Invalid value for LLManNo", value, value.ToString());
				}
				_lLManNo=value;
			}
			get{return _lLManNo;}
		}
		/// <summary>
		/// 备注信息
		/// </summary>
		public virtual string LLRemark
		{
			set
			{
				if(value!=null && value.Length>300)
				{
					throw new ArgumentOutOfRangeException("Invalid value for LLRemark", value, value.ToString());
				}
				_lLRemark=value;
			}
			get{return _lLRemark;}
		}
		#endregion Model


	}
}
