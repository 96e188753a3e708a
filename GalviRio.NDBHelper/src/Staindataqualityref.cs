/*
 * Holds one row of reference values keyed by a project number: six decimal values and a remark,
 * with no logic beyond storing them. Only the two string properties check anything, limiting the
 * project number to 60 and the remark to 600 characters when set through their setters.
 */
using System ;
using System . Collections ;

namespace GalviRio . NDBHelper . Model
{
	public class Staindataqualityref
	{
		#region Protected fields

		/// <summary>
		/// Not set by the parameterized constructor; it stays 0 until Id is assigned.
		/// </summary>
		protected int _id ;
		protected string _sIDRProjectNo ;
		protected decimal _sIDRToZeroNum ;
		protected decimal _sIDR2C ;
		protected decimal _sIDRVerDishValX ;
		protected decimal _sIDRSlopeDis ;
		protected decimal _sIDRDifDirX ;
		protected decimal _sIDRDifDir2C ;
		protected string _sIDRRemark ;

		#endregion

		#region Constructors

		public Staindataqualityref() {}
 
		/// <summary>
		/// Assigns fields directly, so the project number and remark length limits are not applied
		/// on this path.
		/// </summary>
		public Staindataqualityref(string sIDRProjectNo, decimal sIDRToZeroNum, decimal sIDR2C, decimal sIDRVerDishValX, decimal sIDRSlopeDis, decimal sIDRDifDirX, decimal sIDRDifDir2C, string sIDRRemark)
		{
			this._sIDRProjectNo=sIDRProjectNo;
			this._sIDRToZeroNum=sIDRToZeroNum;
			this._sIDR2C=sIDR2C;
			this._sIDRVerDishValX=sIDRVerDishValX;
			this._sIDRSlopeDis=sIDRSlopeDis;
			this._sIDRDifDirX=sIDRDifDirX;
			this._sIDRDifDir2C=sIDRDifDir2C;
			this._sIDRRemark=sIDRRemark;
		}
 
		#endregion end Constructors

		#region Public Properties

		public virtual int Id
		{
			get { return _id; }
			set { _id = value; }
		}

		public virtual string SIDRProjectNo
		{
			get { return _sIDRProjectNo; }
			set 
			{
				// Null passes. A 61-character project number throws, and the stored value is left
				// unchanged.
				if ( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for SIDRProjectNo", value, value.ToString());
				
				_sIDRProjectNo = value;
			}
		}

		/// <summary>
		/// Decimal values are stored as given with no range check, negative values included.
		/// </summary>
		public virtual decimal SIDRToZeroNum
		{
			get { return _sIDRToZeroNum; }
			set { _sIDRToZeroNum = value; }
		}

		public virtual decimal SIDR2C
		{
			get { return _sIDR2C; }
			set { _sIDR2C = value; }
		}

		public virtual decimal SIDRVerDishValX
		{
			get { return _sIDRVerDishValX; }
			set { _sIDRVerDishValX = value; }
		}

		public virtual decimal SIDRSlopeDis
		{
			get { return _sIDRSlopeDis; }
			set { _sIDRSlopeDis = value; }
		}

		public virtual decimal SIDRDifDirX
		{
			get { return _sIDRDifDirX; }
			set { _sIDRDifDirX = value; }
		}

		public virtual decimal SIDRDifDir2C
		{
			get { return _sIDRDifDir2C; }
			set { _sIDRDifDir2C = value; }
		}

		public virtual string SIDRRemark
		{
			get { return _sIDRRemark; }
			set 
			{
				if ( value != null && value.Length > 600)
					throw new ArgumentOutOfRangeException("Invalid value for SIDRRemark", value, value.ToString());
				
				_sIDRRemark = value;
			}
		}

		#endregion
	}
}
