/*
 * Holds one record's values as plain fields behind virtual get/set properties, with no behaviour
 * beyond storage and length checks. A caller either uses the parameterless constructor and fills
 * properties one at a time, or passes every value except Id to the full constructor. Id is only
 * ever set through its property. String setters accept null and any string up to a fixed length,
 * and throw ArgumentOutOfRangeException above it. Numeric and date properties accept any value. No
 * property depends on another, so they can be set in any order with the same result.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
	public class Splitstripinfo
	{
		/// <summary>
		/// Stays 0 until assigned through Id, since neither constructor sets it.
		/// </summary>
		protected int _id;
		protected int _sSSplitNo;
		protected int _sSMathNo;
		protected decimal _sSStartDK;
		protected decimal _sSEndDK;
		protected decimal _sSMarkStartDK;
		protected decimal _sSMarkEndDK;
		protected string _sSRemark;
		protected string _sSRailWayNo;
		protected string _sSPlaneXYSys;
		protected string _sSCentralVal;
		protected string _sSHeightBase;
		protected decimal _sSProjectH;
		protected int _sSNumber;
		protected string _sSDataState;
		/// <summary>
		/// DateTime is a value type, so on the parameterless path this and the check date hold
		/// DateTime.MinValue rather than null until set.
		/// </summary>
		protected System.DateTime _sSRecDate;
		protected string _sSRecNo;
		protected System.DateTime _sSCheckDate;
		protected string _sSCheckNo;

		/// <summary>
		/// Leaves strings null, numbers 0 and dates DateTime.MinValue.
		/// </summary>
		public Splitstripinfo() {}
		/// <summary>
		/// Writes straight into the fields, so the string setters' length limits are not applied
		/// here: a 700-character remark passed in is stored, while the same value assigned through
		/// SSRemark throws.
		/// </summary>
		public Splitstripinfo(int sSSplitNo, int sSMathNo, decimal sSStartDK, decimal sSEndDK, decimal sSMarkStartDK, decimal sSMarkEndDK, string sSRemark, string sSRailWayNo, string sSPlaneXYSys, string sSCentralVal, string sSHeightBase, decimal sSProjectH, int sSNumber, string sSDataState, System.DateTime sSRecDate, string sSRecNo, System.DateTime sSCheckDate, string sSCheckNo)
		{
			this._sSSplitNo = sSSplitNo;
			this._sSMathNo = sSMathNo;
			this._sSStartDK = sSStartDK;
			this._sSEndDK = sSEndDK;
			this._sSMarkStartDK = sSMarkStartDK;
			this._sSMarkEndDK = sSMarkEndDK;
			this._sSRemark = sSRemark;
			this._sSRailWayNo = sSRailWayNo;
			this._sSPlaneXYSys = sSPlaneXYSys;
			this._sSCentralVal = sSCentralVal;
			this._sSHeightBase = sSHeightBase;
			this._sSProjectH = sSProjectH;
			this._sSNumber = sSNumber;
			this._sSDataState = sSDataState;
			this._sSRecDate = sSRecDate;
			this._sSRecNo = sSRecNo;
			this._sSCheckDate = sSCheckDate;
			this._sSCheckNo = sSCheckNo;
		}
		
		public virtual int Id
		{
			get { return _id; }
			set { _id = value; }
		}
		
		public virtual int SSSplitNo
		{
			get { return _sSSplitNo; }
			set { _sSSplitNo = value; }
		}
		
		public virtual int SSMathNo
		{
			get { return _sSMathNo; }
			set { _sSMathNo = value; }
		}
		
		public virtual decimal SSStartDK
		{
			get { return _sSStartDK; }
			set { _sSStartDK = value; }
		}
		
		public virtual decimal SSEndDK
		{
			get { return _sSEndDK; }
			set { _sSEndDK = value; }
		}
		
		public virtual decimal SSMarkStartDK
		{
			get { return _sSMarkStartDK; }
			set { _sSMarkStartDK = value; }
		}
		
		public virtual decimal SSMarkEndDK
		{
			get { return _sSMarkEndDK; }
			set { _sSMarkEndDK = value; }
		}
		
		public virtual string SSRemark
		{
			get { return _sSRemark; }
			set
			{
				// Null and the empty string pass; 600 characters pass and 601 throw. The exception
				// constructor takes parameter name, actual value and message, so the "Invalid
				// value" text becomes ParamName and the rejected string is both ActualValue and
				// the message. On throw the field keeps its previous value.
				if (value != null && value.Length > 600)
					throw new ArgumentOutOfRangeException("Invalid value for SSRemark", value, value.ToString());
				_sSRemark = value;
			}
		}
		
		public virtual string SSRailWayNo
		{
			get { return _sSRailWayNo; }
			set
			{
				// The limit is 15 here: a 16-character value throws and leaves the old value in
				// place.
				if (value != null && value.Length > 15)
					throw new ArgumentOutOfRangeException("Invalid value for SSRailWayNo", value, value.ToString());
				_sSRailWayNo = value;
			}
		}

		public virtual string SSPlaneXYSys
		{
			get { return _sSPlaneXYSys; }
			set
			{
				// SSPlaneXYSys, SSCentralVal and SSHeightBase share the same 150-character limit.
				if (value != null && value.Length > 150)
					throw new ArgumentOutOfRangeException("Invalid value for SSPlaneXYSys", value, value.ToString());
				_sSPlaneXYSys = value;
			}
		}
		
		public virtual string SSCentralVal
		{
			get { return _sSCentralVal; }
			set
			{
				if (value != null && value.Length > 150)
					throw new ArgumentOutOfRangeException("Invalid value for SSCentralVal", value, value.ToString());
				_sSCentralVal = value;
			}
		}
		
		public virtual string SSHeightBase
		{
			get { return _sSHeightBase; }
			set
			{
				if (value != null && value.Length > 150)
					throw new ArgumentOutOfRangeException("Invalid value for SSHeightBase", value, value.ToString());
				_sSHeightBase = value;
			}
		}
		
		public virtual decimal SSProjectH
		{
			get { return _sSProjectH; }
			set { _sSProjectH = value; }
		}
		
		public virtual int SSNumber
		{
			get { return _sSNumber; }
			set { _sSNumber = value; }
		}
		
		public virtual string SSDataState
		{
			get { return _sSDataState; }
			set
			{
				if (value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for SSDataState", value, value.ToString());
				_sSDataState = value;
			}
		}
		
		public virtual System.DateTime SSRecDate
		{
			get { return _sSRecDate; }
			set { _sSRecDate = value; }
		}
		
		public virtual string SSRecNo
		{
			get { return _sSRecNo; }
			set
			{
				// SSRecNo and SSCheckNo share a limit of 39 characters, so a 40-character value
				// throws.
				if (value != null && value.Length > 39)
					throw new ArgumentOutOfRangeException("Invalid value for SSRecNo", value, value.ToString());
				_sSRecNo = value;
			}
		}
		
		public virtual System.DateTime SSCheckDate
		{
			get { return _sSCheckDate; }
			set { _sSCheckDate = value; }
		}
		
		public virtual string SSCheckNo
		{
			get { return _sSCheckNo; }
			set
			{
				if (value != null && value.Length > 39)
					throw new ArgumentOutOfRangeException("Invalid value for SSCheckNo", value, value.ToString());
				_sSCheckNo = value;
			}
		}
	}
}
