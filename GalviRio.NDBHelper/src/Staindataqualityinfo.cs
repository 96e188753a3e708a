/*
 * Holds one record of quality values for a named point. The record has identifying strings (job
 * code, station name, point name), a survey number, seven decimal measurements each followed by an
 * int field with the same name plus "Overrun", an int quality value and a free-text remark.
 * Nothing here computes or compares these values; callers fill them in through either constructor
 * or the property setters and read them back. String properties enforce a maximum length when
 * assigned through their setters, while the numeric properties accept any value.
 */
using System ;
using System . Collections ;

namespace GalviRio . NDBHelper . Model
{
	public class Staindataqualityinfo
	{
		#region Protected fields

		/// <summary>
		/// Identity value. The full constructor leaves it at 0, so it must be set through Id
		/// separately.
		/// </summary>
		protected int _id ;
		protected string _sIQIJobCode ;
		protected string _sIQIStaName ;
		protected int _sIQISurveyNum ;
		protected string _sIQIPointName ;
		/// <summary>
		/// Each decimal field is followed by an int field of the same name plus "Overrun". The pair
		/// is linked by name only, and nothing in this class keeps the two consistent.
		/// </summary>
		protected decimal _sIQILeftNum ;
		protected int _sIQILeftNumOverrun ;
		protected decimal _sIQIRightNum ;
		protected int _sIQIRightNumOverrun ;
		protected decimal _sIQI2C ;
		protected int _sIQI2COverrun ;
		protected decimal _sIQIMaxDelta2C ;
		protected int _sIQIMaxDelta2COverrun ;
		protected decimal _sIQIVerDishVal ;
		protected int _sIQIVerDishValOverrun ;
		protected decimal _sIQIMaxDeltaVX ;
		protected int _sIQIMaxDeltaVXOverrun ;
		protected decimal _sIQISlopeDis ;
		protected int _sIQISlopeDisOverrun ;
		protected int _sIQIQuality ;
		protected string _sIQIRemark ;

		#endregion

		#region Constructors

		/// <summary>
		/// Leaves every string field null and every number 0.
		/// </summary>
		public Staindataqualityinfo() {}
 
		/// <summary>
		/// Writes the fields directly, so none of the setter length limits run here: a 61-character
		/// job code is stored without error, whereas assigning it through SIQIJobCode would throw.
		/// Id is not a parameter and stays 0.
		/// </summary>
		public Staindataqualityinfo(string sIQIJobCode, string sIQIStaName, int sIQISurveyNum, string sIQIPointName, decimal sIQILeftNum, int sIQILeftNumOverrun, decimal sIQIRightNum, int sIQIRightNumOverrun, decimal sIQI2C, int sIQI2COverrun, decimal sIQIMaxDelta2C, int sIQIMaxDelta2COverrun, decimal sIQIVerDishVal, int sIQIVerDishValOverrun, decimal sIQIMaxDeltaVX, int sIQIMaxDeltaVXOverrun, decimal sIQISlopeDis, int sIQISlopeDisOverrun, int sIQIQuality, string sIQIRemark)
		{
			this._sIQIJobCode=sIQIJobCode;
			this._sIQIStaName=sIQIStaName;
			this._sIQISurveyNum=sIQISurveyNum;
			this._sIQIPointName=sIQIPointName;
			this._sIQILeftNum=sIQILeftNum;
			this._sIQILeftNumOverrun=sIQILeftNumOverrun;
			this._sIQIRightNum=sIQIRightNum;
			this._sIQIRightNumOverrun=sIQIRightNumOverrun;
			this._sIQI2C=sIQI2C;
			this._sIQI2COverrun=sIQI2COverrun;
			this._sIQIMaxDelta2C=sIQIMaxDelta2C;
			this._sIQIMaxDelta2COverrun=sIQIMaxDelta2COverrun;
			this._sIQIVerDishVal=sIQIVerDishVal;
			this._sIQIVerDishValOverrun=sIQIVerDishValOverrun;
			this._sIQIMaxDeltaVX=sIQIMaxDeltaVX;
			this._sIQIMaxDeltaVXOverrun=sIQIMaxDeltaVXOverrun;
			this._sIQISlopeDis=sIQISlopeDis;
			this._sIQISlopeDisOverrun=sIQISlopeDisOverrun;
			this._sIQIQuality=sIQIQuality;
			this._sIQIRemark=sIQIRemark;
		}
 
		#endregion end Constructors

		#region Public Properties

		/// <summary>
		/// Every property is virtual, so a subclass may override any accessor. The protected fields
		/// also let a subclass write values without going through the setter checks.
		/// </summary>
		public virtual int Id
		{
			get { return _id; }
			set { _id = value; }
		}

		public virtual string SIQIJobCode
		{
			get { return _sIQIJobCode; }
			set 
			{
				// Null is allowed, and an empty string passes with length 0. A 60-character code
				// is accepted; a 61-character one throws before the field changes, so the old
				// value is kept.
				if ( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for SIQIJobCode", value, value.ToString());
				
				_sIQIJobCode = value;
			}
		}

		public virtual string SIQIStaName
		{
			get { return _sIQIStaName; }
			set 
			{
				// Station names get a larger limit of 120 characters, applied the same way.
				if ( value != null && value.Length > 120)
					throw new ArgumentOutOfRangeException("Invalid value for SIQIStaName", value, value.ToString());
				
				_sIQIStaName = value;
			}
		}

		public virtual int SIQISurveyNum
		{
			get { return _sIQISurveyNum; }
			set { _sIQISurveyNum = value; }
		}

		public virtual string SIQIPointName
		{
			get { return _sIQIPointName; }
			set 
			{
				if ( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for SIQIPointName", value, value.ToString());
				
				_sIQIPointName = value;
			}
		}

		public virtual decimal SIQILeftNum
		{
			get { return _sIQILeftNum; }
			set { _sIQILeftNum = value; }
		}

		public virtual int SIQILeftNumOverrun
		{
			get { return _sIQILeftNumOverrun; }
			set { _sIQILeftNumOverrun = value; }
		}

		public virtual decimal SIQIRightNum
		{
			get { return _sIQIRightNum; }
			set { _sIQIRightNum = value; }
		}

		public virtual int SIQIRightNumOverrun
		{
			get { return _sIQIRightNumOverrun; }
			set { _sIQIRightNumOverrun = value; }
		}

		public virtual decimal SIQI2C
		{
			get { return _sIQI2C; }
			set { _sIQI2C = value; }
		}

		public virtual int SIQI2COverrun
		{
			get { return _sIQI2COverrun; }
			set { _sIQI2COverrun = value; }
		}

		public virtual decimal SIQIMaxDelta2C
		{
			get { return _sIQIMaxDelta2C; }
			set { _sIQIMaxDelta2C = value; }
		}

		public virtual int SIQIMaxDelta2COverrun
		{
			get { return _sIQIMaxDelta2COverrun; }
			set { _sIQIMaxDelta2COverrun = value; }
		}

		public virtual decimal SIQIVerDishVal
		{
			get { return _sIQIVerDishVal; }
			set { _sIQIVerDishVal = value; }
		}

		public virtual int SIQIVerDishValOverrun
		{
			get { return _sIQIVerDishValOverrun; }
			set { _sIQIVerDishValOverrun = value; }
		}

		public virtual decimal SIQIMaxDeltaVX
		{
			get { return _sIQIMaxDeltaVX; }
			set { _sIQIMaxDeltaVX = value; }
		}

		public virtual int SIQIMaxDeltaVXOverrun
		{
			get { return _sIQIMaxDeltaVXOverrun; }
			set { _sIQIMaxDeltaVXOverrun = value; }
		}

		public virtual decimal SIQISlopeDis
		{
			get { return _sIQISlopeDis; }
			set { _sIQISlopeDis = value; }
		}

		public virtual int SIQISlopeDisOverrun
		{
			get { return _sIQISlopeDisOverrun; }
			set { _sIQISlopeDisOverrun = value; }
		}

		public virtual int SIQIQuality
		{
			get { return _sIQIQuality; }
			set { _sIQIQuality = value; }
		}

		public virtual string SIQIRemark
		{
			get { return _sIQIRemark; }
			set 
			{
				// Remarks are capped at 600 characters. Exceeding the cap throws
				// ArgumentOutOfRangeException and leaves the previous remark in place.
				if ( value != null && value.Length > 600)
					throw new ArgumentOutOfRangeException("Invalid value for SIQIRemark", value, value.ToString());
				
				_sIQIRemark = value;
			}
		}

		#endregion
	}
}
