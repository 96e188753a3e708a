/*
 * Stores a record linking two named points of a station with a chord length, a second decimal and
 * a remark. There is no computation. The four string setters enforce length limits (60 for the job
 * code and each point name, 120 for the station name, 600 for the remark), and the decimals take
 * any value.
 */
using System ;
using System . Collections ;

namespace GalviRio . NDBHelper . Model
{
	public class Thirdsidinfo
	{
		#region Protected fields

		/// <summary>
		/// Not a constructor parameter, so it remains 0 unless set through Id.
		/// </summary>
		protected int _id ;
		protected string _tSIJobCode ;
		protected string _tSIStaName ;
		/// <summary>
		/// The two point names are independent; nothing prevents them from being equal or null.
		/// </summary>
		protected string _tSIPointName1 ;
		protected string _tSIPointName2 ;
		protected decimal _tSIChordLength ;
		protected decimal _tSIM ;
		protected string _tSIRemark ;

		#endregion

		#region Constructors

		public Thirdsidinfo() {}
 
		/// <summary>
		/// Writes fields directly, bypassing the setter length checks.
		/// </summary>
		public Thirdsidinfo(string tSIJobCode, string tSIStaName, string tSIPointName1, string tSIPointName2, decimal tSIChordLength, decimal tSIM, string tSIRemark)
		{
			this._tSIJobCode=tSIJobCode;
			this._tSIStaName=tSIStaName;
			this._tSIPointName1=tSIPointName1;
			this._tSIPointName2=tSIPointName2;
			this._tSIChordLength=tSIChordLength;
			this._tSIM=tSIM;
			this._tSIRemark=tSIRemark;
		}
 
		#endregion end Constructors

		#region Public Properties

		public virtual int Id
		{
			get { return _id; }
			set { _id = value; }
		}

		public virtual string TSIJobCode
		{
			get { return _tSIJobCode; }
			set 
			{
				if ( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for TSIJobCode", value, value.ToString());
				
				_tSIJobCode = value;
			}
		}

		public virtual string TSIStaName
		{
			get { return _tSIStaName; }
			set 
			{
				if ( value != null && value.Length > 120)
					throw new ArgumentOutOfRangeException("Invalid value for TSIStaName", value, value.ToString());
				
				_tSIStaName = value;
			}
		}

		public virtual string TSIPointName1
		{
			get { return _tSIPointName1; }
			set 
			{
				// Null passes. A name longer than 60 characters throws and leaves the stored name
				// unchanged.
				if ( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for TSIPointName1", value, value.ToString());
				
				_tSIPointName1 = value;
			}
		}

		public virtual string TSIPointName2
		{
			get { return _tSIPointName2; }
			set 
			{
				// Same 60-character rule as the first point name.
				if ( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for TSIPointName2", value, value.ToString());
				
				_tSIPointName2 = value;
			}
		}

		public virtual decimal TSIChordLength
		{
			get { return _tSIChordLength; }
			set { _tSIChordLength = value; }
		}

		public virtual decimal TSIM
		{
			get { return _tSIM; }
			set { _tSIM = value; }
		}

		public virtual string TSIRemark
		{
			get { return _tSIRemark; }
			set 
			{
				if ( value != null && value.Length > 600)
					throw new ArgumentOutOfRangeException("Invalid value for TSIRemark", value, value.ToString());
				
				_tSIRemark = value;
			}
		}

		#endregion
	}
}
