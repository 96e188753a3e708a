/*
 * Holds the values of one section record: an integer Id, a project number, two counts, a decimal
 * start and end, and a remark. The constructor assigns its six arguments directly, while the two
 * string setters reject text over 90 and 300 characters. The numeric setters accept any value.
 */
using System;


namespace GalviRio.NDBHelper.Model
{
	/// <summary>
	/// Object that maps to the table 'pathwaysectinfo'.
	/// </summary>
	public class Pathwaysectinfo
	{
		#region Protected Variables
		protected int _id;
		protected string _psiProjectNo;
		protected int _psiNum;
		protected int _psiObsNum;
		protected decimal _psiStartDk;
		protected decimal _psiEndDk;
		protected string _psiRemark;
		#endregion

		#region Constructors
		public Pathwaysectinfo()
		{
		}

		/// <summary>
		/// psiNum and psiObsNum are adjacent ints, and psiStartDk and psiEndDk are adjacent
		/// decimals, so swapping either pair compiles silently. Strings are not length-checked
		/// here.
		/// </summary>
		public Pathwaysectinfo(	string psiProjectNo,
			int psiNum,
			int psiObsNum,
			decimal psiStartDk,
			decimal psiEndDk,
			string psiRemark)
		{
			_psiProjectNo = psiProjectNo;
			_psiNum = psiNum;
			_psiObsNum = psiObsNum;
			// No ordering is enforced between start and end.
			_psiStartDk = psiStartDk;
			_psiEndDk = psiEndDk;
			_psiRemark = psiRemark;
		}
		#endregion

		#region Public Properties
		public virtual int Id
		{
			get { return _id;}
			set { _id = value; }
		}
		public virtual string PsiProjectNo
		{
			get { return _psiProjectNo;}
			set 
			{ 
				// Only 90 characters are allowed, fewer than any other project-number field in
				// these classes. A 100-character value that fits Pathwayprojectinfo.PBProjectNo or
				// Pathwayretestinfo.RTSProjectNo throws here.
				if( value != null && value.Length > 90)
					throw new ArgumentOutOfRangeException("Invalid value for PsiProjectNo", value, value.ToString());
				
				_psiProjectNo = value;
			}
		}
		public virtual int PsiNum
		{
			get { return _psiNum;}
			set { _psiNum = value; }
		}
		public virtual int PsiObsNum
		{
			get { return _psiObsNum;}
			set { _psiObsNum = value; }
		}
		public virtual decimal PsiStartDk
		{
			get { return _psiStartDk;}
			set { _psiStartDk = value; }
		}
		public virtual decimal PsiEndDk
		{
			get { return _psiEndDk;}
			set { _psiEndDk = value; }
		}
		public virtual string PsiRemark
		{
			get { return _psiRemark;}
			set 
			{ 
				if( value != null && value.Length > 300)
					throw new ArgumentOutOfRangeException("Invalid value for PsiRemark", value, value.ToString());
				
				_psiRemark = value;
			}
		}
		#endregion
	}
}
