/*
 * Holds one adjustment statistics record as a plain data object, built either empty and filled
 * through its properties or in one step through the full constructor. The constructor writes the
 * protected fields directly, so the length limits in the LASJobCode and LASRemark setters apply
 * only to later property assignments. No value is computed here: PVV, sigma, line length, the
 * point counts and the average correction are stored exactly as supplied.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
	/// <summary>
	/// 平差统计结果
	/// </summary>
	public class Leveladjuststatistic
	{
		public Leveladjuststatistic()
		{}
		/// <summary>
		/// Fills every field except _id, which keeps its default 0 until Id is set. String
		/// arguments skip the setter checks, so a 200-character job code is stored here but would
		/// throw if assigned through LASJobCode.
		/// </summary>
		public Leveladjuststatistic(
		string lASJobCode,
		decimal lASPVV,
		int lASR,
		decimal lASSigma,
		decimal lASLineLenght,
		int lASTotalPointNum,
		int lASKnPointNum,
		int lASTotalDiffNum,
		int lASUnknPointNum,
		decimal lASAvgRi,
		string lASRemark)
		{
			this._lASJobCode=lASJobCode;
			this._lASPVV=lASPVV;
			this._lASR=lASR;
			this._lASSigma=lASSigma;
			this._lASLineLenght=lASLineLenght;
			this._lASTotalPointNum=lASTotalPointNum;
			this._lASKnPointNum=lASKnPointNum;
			this._lASTotalDiffNum=lASTotalDiffNum;
			this._lASUnknPointNum=lASUnknPointNum;
			this._lASAvgRi=lASAvgRi;
			this._lASRemark=lASRemark;
		}
		#region Model
		protected int _id;
		protected string _lASJobCode;
		protected decimal _lASPVV;
		protected int _lASR;
		protected decimal _lASSigma;
		protected decimal _lASLineLenght;
		protected int _lASTotalPointNum;
		protected int _lASKnPointNum;
		protected int _lASTotalDiffNum;
		protected int _lASUnknPointNum;
		protected decimal _lASAvgRi;
		protected string _lASRemark;
		public virtual int Id
		{
			set{ _id=value;}
			get{return _id;}
		}
		/// <summary>
		/// 水准测量作业ID，一次水准测量作业
		/// </summary>
		public virtual string LASJobCode
		{
			set
			{
				// Null passes. A length over 120 UTF-16 characters throws, so 120 is accepted and
				// 121 is not, and the field keeps its previous value because the assignment below
				// is skipped.
				if(value!=null && value.Length>120)
				{
					// This overload takes the parameter name, the offending value and a message,
					// so the rejected string itself becomes the exception message.
					throw new ArgumentOutOfRangeException("Invalid value for LASJobCode", value, value.ToString());
				}
				_lASJobCode=value;
			}
			get{return _lASJobCode;}
		}
		/// <summary>
		/// 闭合路线PVV
		/// </summary>
		public virtual decimal LASPVV
		{
			set{ _lASPVV=value;}
			get{return _lASPVV;}
		}
		/// <summary>
		/// 多余观测数
		/// </summary>
		public virtual int LASR
		{
			set{ _lASR=value;}
			get{return _lASR;}
		}
		/// <summary>
		/// 闭合路线标准差中误差
		/// </summary>
		public virtual decimal LASSigma
		{
			set{ _lASSigma=value;}
			get{return _lASSigma;}
		}
		/// <summary>
		/// 路线总长
		/// </summary>
		public virtual decimal LASLineLenght
		{
			set{ _lASLineLenght=value;}
			get{return _lASLineLenght;}
		}
		/// <summary>
		/// 总点数
		/// </summary>
		public virtual int LASTotalPointNum
		{
			set{ _lASTotalPointNum=value;}
			get{return _lASTotalPointNum;}
		}
		/// <summary>
		/// 已知点个数
		/// </summary>
		public virtual int LASKnPointNum
		{
			set{ _lASKnPointNum=value;}
			get{return _lASKnPointNum;}
		}
		/// <summary>
		/// 总高差个数
		/// </summary>
		public virtual int LASTotalDiffNum
		{
			set{ _lASTotalDiffNum=value;}
			get{return _lASTotalDiffNum;}
		}
		/// <summary>
		/// 未知点个数
		/// </summary>
		public virtual int LASUnknPointNum
		{
			set{ _lASUnknPointNum=value;}
			get{return _lASUnknPointNum;}
		}
		/// <summary>
		/// 每公里平均高差改正数
		/// RT=-R*T/S
		/// </summary>
		public virtual decimal LASAvgRi
		{
			// Stored as supplied; nothing in this class evaluates the formula in the summary.
			set{ _lASAvgRi=value;}
			get{return _lASAvgRi;}
		}
		/// <summary>
		/// 备注
		/// </summary>
		public virtual string LASRemark
		{
			set
			{
				// Same rule as LASJobCode, but with a limit of 765 characters.
				if(value!=null && value.Length>765)
				{
					throw new ArgumentOutOfRangeException("Invalid value for LASRemark", value, value.ToString());
				}
				_lASRemark=value;
			}
			get{return _lASRemark;}
		}
		#endregion Model

	}
}
