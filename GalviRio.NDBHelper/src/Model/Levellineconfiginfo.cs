/*
 * Records one point's place on a levelling line: the line code it belongs to, point name,
 * chainage, sequence number, point type, elevation and remark. Instances are filled either through
 * the setters, which cap the four string fields, or through the full constructor, which writes the
 * fields directly and skips those caps. Nothing here keeps order numbers unique or sorted within a
 * line.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
	/// <summary>
	/// 水准线路组成信息
	/// </summary>
	public class Levellineconfiginfo
	{
		public Levellineconfiginfo()
		{}
		/// <summary>
		/// Leaves _id at 0. LLCOrder and LLCDK are stored as given, so duplicates or gaps are not
		/// detected here.
		/// </summary>
		public Levellineconfiginfo(
		string lLCLineCode,
		string lLCPointName,
		decimal lLCDK,
		int lLCOrder,
		string lLCType,
		decimal lLCH,
		string lLCRemark)
		{
			this._lLCLineCode=lLCLineCode;
			this._lLCPointName=lLCPointName;
			this._lLCDK=lLCDK;
			this._lLCOrder=lLCOrder;
			this._lLCType=lLCType;
			this._lLCH=lLCH;
			this._lLCRemark=lLCRemark;
		}
		#region Model
		protected int _id;
		protected string _lLCLineCode;
		protected string _lLCPointName;
		protected decimal _lLCDK;
		protected int _lLCOrder;
		protected string _lLCType;
		protected decimal _lLCH;
		protected string _lLCRemark;
		public virtual int Id
		{
			set{ _id=value;}
			get{return _id;}
		}
		/// <summary>
		/// 线路编码
		/// </summary>
		public virtual string LLCLineCode
		{
			set
			{
				// The limit of 60 matches LLCode in Levellinebaseinfo. Null is accepted, and 61
				// characters throw.
				if(value!=null && value.Length>60)
				{
					throw new ArgumentOutOfRangeException("Invalid value for LLCLineCode", value, value.ToString());
				}
				_lLCLineCode=value;
			}
			get{return _lLCLineCode;}
		}
		/// <summary>
		/// 水准点名称
		/// </summary>
		public virtual string LLCPointName
		{
			set
			{
				if(value!=null && value.Length>90)
				{
					throw new ArgumentOutOfRangeException("Invalid value for LLCPointName", value, value.ToString());
				}
				_lLCPointName=value;
			}
			get{return _lLCPointName;}
		}
		/// <summary>
		/// 里程值
		/// </summary>
		public virtual decimal LLCDK
		{
			set{ _lLCDK=value;}
			get{return _lLCDK;}
		}
		/// <summary>
		/// 水准点顺序
		/// </summary>
		public virtual int LLCOrder
		{
			set{ _lLCOrder=value;}
			get{return _lLCOrder;}
		}
		/// <summary>
		/// 点类型（工作基点，施工水准基点，沉降观测点）
		/// </summary>
		public virtual string LLCType
		{
			set
			{
				if(value!=null && value.Length>60)
				{
					throw new ArgumentOutOfRangeException("Invalid value for LLCType", value, value.ToString());
				}
				_lLCType=value;
			}
			get{return _lLCType;}
		}
		/// <summary>
		/// 水准点高程
		/// </summary>
		public virtual decimal LLCH
		{
			// Elevation is held as a decimal, so the value keeps its exact decimal digits instead
			// of being rounded to binary.
			set{ _lLCH=value;}
			get{return _lLCH;}
		}
		/// <summary>
		/// 备注信息
		/// </summary>
		public virtual string LLCRemark
		{
			set
			{
				if(value!=null && value.Length>300)
				{
					throw new ArgumentOutOfRangeException("Invalid value for LLCRemark", value, value.ToString());
				}
				_lLCRemark=value;
			}
			get{return _lLCRemark;}
		}
		#endregion Model

	}
}
