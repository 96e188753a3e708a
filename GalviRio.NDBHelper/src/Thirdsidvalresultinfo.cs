/*
 * Holds a result record for a pair of named points of a station. The record has a chord length, a
 * tolerance, a string identifier, a range value with its int Overrun field, a relative accuracy
 * and a remark. Values are only stored: nothing here compares the range to the tolerance or
 * derives the Overrun field from them. String setters enforce maximum lengths, and numeric
 * properties accept anything.
 */
using System ;
using System . Collections ;

namespace GalviRio . NDBHelper . Model
{
	public class Thirdsidvalresultinfo
	{
		#region Protected fields

		/// <summary>
		/// Left at 0 by the full constructor, which has no id parameter.
		/// </summary>
		protected int _id ;
		protected string _tSVJobCode ;
		protected string _tSVStaName ;
		protected string _tSVPointName1 ;
		protected string _tSVPointName2 ;
		protected decimal _tSVChordLength ;
		protected decimal _tSVTolerance ;
		/// <summary>
		/// Unlike the point names, this string may hold up to 300 characters through its setter.
		/// </summary>
		protected string _tSVThirdID ;
		/// <summary>
		/// TSVRange and TSVRangeOverrun are related only by name; setting one never updates the
		/// other.
		/// </summary>
		protected decimal _tSVRange ;
		protected int _tSVRangeOverrun ;
		protected decimal _tSVRelAccuracy ;
		protected string _tSVRemark ;

		#endregion

		#region Constructors

		public Thirdsidvalresultinfo() {}
 
		/// <summary>
		/// Stores each argument straight into its field. A 301-character TSVThirdID or a
		/// 61-character point name is kept here but would throw through its setter.
		/// </summary>
		public Thirdsidvalresultinfo(string tSVJobCode, string tSVStaName, string tSVPointName1, string tSVPointName2, decimal tSVChordLength, decimal tSVTolerance, string tSVThirdID, decimal tSVRange, int tSVRangeOverrun, decimal tSVRelAccuracy, string tSVRemark)
		{
			this._tSVJobCode=tSVJobCode;
			this._tSVStaName=tSVStaName;
			this._tSVPointName1=tSVPointName1;
			this._tSVPointName2=tSVPointName2;
			this._tSVChordLength=tSVChordLength;
			this._tSVTolerance=tSVTolerance;
			this._tSVThirdID=tSVThirdID;
			this._tSVRange=tSVRange;
			this._tSVRangeOverrun=tSVRangeOverrun;
			this._tSVRelAccuracy=tSVRelAccuracy;
			this._tSVRemark=tSVRemark;
		}
 
		#endregion end Constructors

		#region Public Properties

		public virtual int Id
		{
			get { return _id; }
			set { _id = value; }
		}

		public virtual string TSVJobCode
		{
			get { return _tSVJobCode; }
			set 
			{
				if ( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for TSVJobCode", value, value.ToString());
				
				_tSVJobCode = value;
			}
		}

		public virtual string TSVStaName
		{
			get { return _tSVStaName; }
			set 
			{
				if ( value != null && value.Length > 120)
					throw new ArgumentOutOfRangeException("Invalid value for TSVStaName", value, value.ToString());
				
				_tSVStaName = value;
			}
		}

		public virtual string TSVPointName1
		{
			get { return _tSVPointName1; }
			set 
			{
				if ( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for TSVPointName1", value, value.ToString());
				
				_tSVPointName1 = value;
			}
		}

		public virtual string TSVPointName2
		{
			get { return _tSVPointName2; }
			set 
			{
				if ( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for TSVPointName2", value, value.ToString());
				
				_tSVPointName2 = value;
			}
		}

		public virtual decimal TSVChordLength
		{
			get { return _tSVChordLength; }
			set { _tSVChordLength = value; }
		}

		public virtual decimal TSVTolerance
		{
			get { return _tSVTolerance; }
			set { _tSVTolerance = value; }
		}

		public virtual string TSVThirdID
		{
			get { return _tSVThirdID; }
			set 
			{
				// Null passes. 300 characters is accepted, and 301 throws before the assignment.
				if ( value != null && value.Length > 300)
					throw new ArgumentOutOfRangeException("Invalid value for TSVThirdID", value, value.ToString());
				
				_tSVThirdID = value;
			}
		}

		public virtual decimal TSVRange
		{
			get { return _tSVRange; }
			set { _tSVRange = value; }
		}

		public virtual int TSVRangeOverrun
		{
			get { return _tSVRangeOverrun; }
			set { _tSVRangeOverrun = value; }
		}

		public virtual decimal TSVRelAccuracy
		{
			get { return _tSVRelAccuracy; }
			set { _tSVRelAccuracy = value; }
		}

		public virtual string TSVRemark
		{
			get { return _tSVRemark; }
			set 
			{
				// Remarks over 600 characters throw and leave the previous remark in place.
				if ( value != null && value.Length > 600)
					throw new ArgumentOutOfRangeException("Invalid value for TSVRemark", value, value.ToString());
				
				_tSVRemark = value;
			}
		}

		#endregion
	}
}
