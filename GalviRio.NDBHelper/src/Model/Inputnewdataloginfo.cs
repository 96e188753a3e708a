/*
 * Holds nineteen values plus an integer Id as a mutable record: the empty constructor leaves every
 * field at its default, and the full constructor fills all but Id. Ten string properties check
 * length when set, with limits from 15 to 600 characters, and the integer, decimal and date
 * properties take any value. No property looks at another, so the start and end IDs, the start and
 * end decimals and the count are stored without any check that they agree.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
	public class Inputnewdataloginfo
	{
		#region Constructors
		
		public Inputnewdataloginfo()
		{			
		}

		/// <summary>
		/// Assigns fields directly rather than through the properties, so none of the length limits
		/// below applies to values passed here; for example, a 20-character first argument is
		/// stored although the INDRailWayNo setter would throw for it.
		/// </summary>
		public Inputnewdataloginfo(
			string iNDRailWayNo,
			int iNDSplitStripID,
			string iNDType,
			int iNDStartID,
			int iNDEndID,
			int iNDRecCount,
			DateTime iNDObsDate,
			string iNDComputeMan,
			string iNDCheckMan,
			string iNDDataState,
			DateTime iNDRecDate,
			string iNDRecNameNo,
			DateTime iNDCheckDate,
			string iNDCheckNameNo,
			string iNDStartPName,
			string iNDEndPName,
			decimal iNDStartDK,
			decimal iNDEndDK,
			string iNDRemark)
		{				
			this._iNDRailWayNo = iNDRailWayNo;
			this._iNDSplitStripID = iNDSplitStripID;
			this._iNDType = iNDType;
			this._iNDStartID = iNDStartID;
			this._iNDEndID = iNDEndID;
			this._iNDRecCount = iNDRecCount;
			this._iNDObsDate = iNDObsDate;
			this._iNDComputeMan = iNDComputeMan;
			this._iNDCheckMan = iNDCheckMan;
			this._iNDDataState = iNDDataState;
			this._iNDRecDate = iNDRecDate;
			this._iNDRecNameNo = iNDRecNameNo;
			this._iNDCheckDate = iNDCheckDate;
			this._iNDCheckNameNo = iNDCheckNameNo;
			this._iNDStartPName = iNDStartPName;
			this._iNDEndPName = iNDEndPName;
			this._iNDStartDK = iNDStartDK;
			this._iNDEndDK = iNDEndDK;
			this._iNDRemark = iNDRemark;
		}
		
		#endregion
		
		#region Public Properties
		
		/// <summary>
		/// Not set by either constructor, so it stays 0 until assigned.
		/// </summary>
		public virtual int Id
		{
			get { return _id; }
			set { _id = value; }
		}

		public virtual string INDRailWayNo
		{
			get { return _iNDRailWayNo; }
			set
			{
				// A null value skips the check and is stored; otherwise a length of 15 is accepted
				// and 16 throws ArgumentOutOfRangeException before the field is written, so the
				// old value stays.
				if( null != value && value.Length > 15)
					throw new ArgumentOutOfRangeException("Invalid value for INDRailWayNo", value, value.ToString());
				
				_iNDRailWayNo = value;
			}
		}

		public virtual int INDSplitStripID
		{
			get { return _iNDSplitStripID; }
			set { _iNDSplitStripID = value; }
		}

		public virtual string INDType
		{
			get { return _iNDType; }
			set
			{
				if( null != value && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for INDType", value, value.ToString());
				
				_iNDType = value;
			}
		}

		public virtual int INDStartID
		{
			get { return _iNDStartID; }
			set { _iNDStartID = value; }
		}

		public virtual int INDEndID
		{
			get { return _iNDEndID; }
			set { _iNDEndID = value; }
		}

		public virtual int INDRecCount
		{
			get { return _iNDRecCount; }
			set { _iNDRecCount = value; }
		}

		/// <summary>
		/// With the empty constructor this and the other DateTime fields stay at DateTime.MinValue
		/// until set.
		/// </summary>
		public virtual DateTime INDObsDate
		{
			get { return _iNDObsDate; }
			set { _iNDObsDate = value; }
		}

		public virtual string INDComputeMan
		{
			get { return _iNDComputeMan; }
			set
			{
				if( null != value && value.Length > 240)
					throw new ArgumentOutOfRangeException("Invalid value for INDComputeMan", value, value.ToString());
				
				_iNDComputeMan = value;
			}
		}

		public virtual string INDCheckMan
		{
			get { return _iNDCheckMan; }
			set
			{
				if( null != value && value.Length > 240)
					throw new ArgumentOutOfRangeException("Invalid value for INDCheckMan", value, value.ToString());
				
				_iNDCheckMan = value;
			}
		}

		public virtual string INDDataState
		{
			get { return _iNDDataState; }
			set
			{
				if( null != value && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for INDDataState", value, value.ToString());
				
				_iNDDataState = value;
			}
		}

		public virtual DateTime INDRecDate
		{
			get { return _iNDRecDate; }
			set { _iNDRecDate = value; }
		}

		public virtual string INDRecNameNo
		{
			get { return _iNDRecNameNo; }
			set
			{
				// INDRecNameNo and INDCheckNameNo share a 39-character limit, well below the 240
				// used for INDComputeMan, INDCheckMan, INDStartPName and INDEndPName.
				if( null != value && value.Length > 39)
					throw new ArgumentOutOfRangeException("Invalid value for INDRecNameNo", value, value.ToString());
				
				_iNDRecNameNo = value;
			}
		}

		public virtual DateTime INDCheckDate
		{
			get { return _iNDCheckDate; }
			set { _iNDCheckDate = value; }
		}

		public virtual string INDCheckNameNo
		{
			get { return _iNDCheckNameNo; }
			set
			{
				if( null != value && value.Length > 39)
					throw new ArgumentOutOfRangeException("Invalid value for INDCheckNameNo", value, value.ToString());
				
				_iNDCheckNameNo = value;
			}
		}

		public virtual string INDStartPName
		{
			get { return _iNDStartPName; }
			set
			{
				if( null != value && value.Length > 240)
					throw new ArgumentOutOfRangeException("Invalid value for INDStartPName", value, value.ToString());
				
				_iNDStartPName = value;
			}
		}

		public virtual string INDEndPName
		{
			get { return _iNDEndPName; }
			set
			{
				if( null != value && value.Length > 240)
					throw new ArgumentOutOfRangeException("Invalid value for INDEndPName", value, value.ToString());
				
				_iNDEndPName = value;
			}
		}

		/// <summary>
		/// INDStartDK and INDEndDK take any decimal, including a start greater than the end; both
		/// are 0 after the empty constructor.
		/// </summary>
		public virtual decimal INDStartDK
		{
			get { return _iNDStartDK; }
			set { _iNDStartDK = value; }
		}

		public virtual decimal INDEndDK
		{
			get { return _iNDEndDK; }
			set { _iNDEndDK = value; }
		}

		public virtual string INDRemark
		{
			get { return _iNDRemark; }
			set
			{
				// The exception is given "Invalid value for INDRemark" as its parameter name and
				// the rejected text as both the actual value and the message, so the whole
				// over-long remark travels with it.
				if( null != value && value.Length > 600)
					throw new ArgumentOutOfRangeException("Invalid value for INDRemark", value, value.ToString());
				
				_iNDRemark = value;
			}
		}
		#endregion
		
		#region Private Fields
		
		/// <summary>
		/// The fields are protected, so a subclass can read or write them without passing through
		/// the setter checks.
		/// </summary>
		protected int _id;
		protected string _iNDRailWayNo;
		protected int _iNDSplitStripID;
		protected string _iNDType;
		protected int _iNDStartID;
		protected int _iNDEndID;
		protected int _iNDRecCount;
		protected DateTime _iNDObsDate;
		protected string _iNDComputeMan;
		protected string _iNDCheckMan;
		protected string _iNDDataState;
		protected DateTime _iNDRecDate;
		protected string _iNDRecNameNo;
		protected DateTime _iNDCheckDate;
		protected string _iNDCheckNameNo;
		protected string _iNDStartPName;
		protected string _iNDEndPName;
		protected decimal _iNDStartDK;
		protected decimal _iNDEndDK;
		protected string _iNDRemark;
		
		#endregion
	}

}
