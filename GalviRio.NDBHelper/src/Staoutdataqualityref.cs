/*
 * Holds reference values for a project number: five decimals and a remark, stored with no
 * calculation. The project number and remark setters reject strings over 60 and 600 characters,
 * while the decimals accept any value.
 */
using System ;
using System . Collections ;

namespace GalviRio . NDBHelper . Model
{
	public class Staoutdataqualityref
	{
		#region Protected fields

		/// <summary>
		/// The parameterized constructor does not set this, so it stays 0 until assigned through
		/// Id.
		/// </summary>
		protected int _id ;
		protected string _sODRProjectNo ;
		protected decimal _sODR2C ;
		protected decimal _sODRVerDirVal ;
		protected decimal _sODRDirectionX ;
		protected decimal _sODRSlopeDis ;
		protected decimal _sODRDirectionsL ;
		protected string _sODRRemark ;

		#endregion

		#region Constructors

		public Staoutdataqualityref() {}
 
		/// <summary>
		/// Copies arguments into the fields without calling the setters, so the string length
		/// limits are not enforced here.
		/// </summary>
		public Staoutdataqualityref(string sODRProjectNo, decimal sODR2C, decimal sODRVerDirVal, decimal sODRDirectionX, decimal sODRSlopeDis, decimal sODRDirectionsL, string sODRRemark)
		{
			this._sODRProjectNo=sODRProjectNo;
			this._sODR2C=sODR2C;
			this._sODRVerDirVal=sODRVerDirVal;
			this._sODRDirectionX=sODRDirectionX;
			this._sODRSlopeDis=sODRSlopeDis;
			this._sODRDirectionsL=sODRDirectionsL;
			this._sODRRemark=sODRRemark;
		}
 
		#endregion end Constructors

		#region Public Properties

		public virtual int Id
		{
			get { return _id; }
			set { _id = value; }
		}

		public virtual string SODRProjectNo
		{
			get { return _sODRProjectNo; }
			set 
			{
				// A null project number passes. At 61 characters the setter throws, and the old
				// value remains.
				if ( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for SODRProjectNo", value, value.ToString());
				
				_sODRProjectNo = value;
			}
		}

		public virtual decimal SODR2C
		{
			get { return _sODR2C; }
			set { _sODR2C = value; }
		}

		public virtual decimal SODRVerDirVal
		{
			get { return _sODRVerDirVal; }
			set { _sODRVerDirVal = value; }
		}

		public virtual decimal SODRDirectionX
		{
			get { return _sODRDirectionX; }
			set { _sODRDirectionX = value; }
		}

		public virtual decimal SODRSlopeDis
		{
			get { return _sODRSlopeDis; }
			set { _sODRSlopeDis = value; }
		}

		public virtual decimal SODRDirectionsL
		{
			get { return _sODRDirectionsL; }
			set { _sODRDirectionsL = value; }
		}

		public virtual string SODRRemark
		{
			get { return _sODRRemark; }
			set 
			{
				// Remarks of exactly 600 characters are accepted; 601 throws.
				if ( value != null && value.Length > 600)
					throw new ArgumentOutOfRangeException("Invalid value for SODRRemark", value, value.ToString());
				
				_sODRRemark = value;
			}
		}

		#endregion
	}
}
