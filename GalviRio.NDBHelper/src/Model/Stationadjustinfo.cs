/*
 * Carries one set of values for a record: two identifying strings, two integer counters, a point
 * name, a run of decimal values and an observation time, each behind a virtual property. Objects
 * are built either empty and filled by property, or through the full constructor, which takes
 * every value except Id. Only the three string properties check anything: each accepts null and
 * throws ArgumentOutOfRangeException when given a string over its limit. The decimal properties
 * take any value unchanged, including zero and negatives.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
	public class Stationadjustinfo
	{
		/// <summary>
		/// Assigned only through Id; both constructors leave it 0.
		/// </summary>
		protected int _id;
		protected string _sAIProjectNo;
		protected string _sAIJobCode;
		protected int _sAINum;
		protected int _sAIStaNum;
		protected string _sAIPointName;
		protected decimal _sAIDk;
		protected decimal _sAIX;
		protected decimal _sAIY;
		protected decimal _sAIH;
		protected decimal _sAIVx;
		protected decimal _sAIVy;
		protected decimal _sAIVh;
		protected decimal _sAIVHX;
		protected decimal _sAIVZX;
		protected decimal _sAIHZ;
		protected decimal _sAIHV;
		protected decimal _sAISD;
		/// <summary>
		/// Stays DateTime.MinValue when the parameterless constructor is used and the property is
		/// never set.
		/// </summary>
		protected System.DateTime _sAIObsTime;

		public Stationadjustinfo() {}
		/// <summary>
		/// Assigns the fields directly, skipping the 300- and 90-character checks that the setters
		/// apply.
		/// </summary>
		public Stationadjustinfo(string sAIProjectNo, string sAIJobCode, int sAINum, int sAIStaNum, string sAIPointName, decimal sAIDk, decimal sAIX, decimal sAIY, decimal sAIH, decimal sAIVx, decimal sAIVy, decimal sAIVh, decimal sAIVHX, decimal sAIVZX, decimal sAIHZ, decimal sAIHV, decimal sAISD, System.DateTime sAIObsTime)
		{
			this._sAIProjectNo = sAIProjectNo;
			this._sAIJobCode = sAIJobCode;
			this._sAINum = sAINum;
			this._sAIStaNum = sAIStaNum;
			this._sAIPointName = sAIPointName;
			this._sAIDk = sAIDk;
			this._sAIX = sAIX;
			this._sAIY = sAIY;
			this._sAIH = sAIH;
			this._sAIVx = sAIVx;
			this._sAIVy = sAIVy;
			this._sAIVh = sAIVh;
			this._sAIVHX = sAIVHX;
			this._sAIVZX = sAIVZX;
			this._sAIHZ = sAIHZ;
			this._sAIHV = sAIHV;
			this._sAISD = sAISD;
			this._sAIObsTime = sAIObsTime;
		}
		
		public virtual int Id
		{
			get { return _id; }
			set { _id = value; }
		}
		
		public virtual string SAIProjectNo
		{
			get { return _sAIProjectNo; }
			set
			{
				// SAIProjectNo and SAIJobCode both allow up to 300 characters. A 301-character
				// value throws before the field changes, so the object keeps its earlier value.
				if (value != null && value.Length > 300)
					throw new ArgumentOutOfRangeException("Invalid value for SAIProjectNo", value, value.ToString());
				_sAIProjectNo = value;
			}
		}
		
		public virtual string SAIJobCode
		{
			get { return _sAIJobCode; }
			set
			{
				if (value != null && value.Length > 300)
					throw new ArgumentOutOfRangeException("Invalid value for SAIJobCode", value, value.ToString());
				_sAIJobCode = value;
			}
		}
		
		public virtual int SAINum
		{
			get { return _sAINum; }
			set { _sAINum = value; }
		}
		
		public virtual int SAIStaNum
		{
			get { return _sAIStaNum; }
			set { _sAIStaNum = value; }
		}
		
		public virtual string SAIPointName
		{
			get { return _sAIPointName; }
			set
			{
				// SAIPointName allows up to 90 characters; null and empty strings are stored as
				// given.
				if (value != null && value.Length > 90)
					throw new ArgumentOutOfRangeException("Invalid value for SAIPointName", value, value.ToString());
				_sAIPointName = value;
			}
		}
		
		public virtual decimal SAIDk
		{
			get { return _sAIDk; }
			set { _sAIDk = value; }
		}
		
		public virtual decimal SAIX
		{
			get { return _sAIX; }
			set { _sAIX = value; }
		}
		
		public virtual decimal SAIY
		{
			get { return _sAIY; }
			set { _sAIY = value; }
		}
		
		public virtual decimal SAIH
		{
			get { return _sAIH; }
			set { _sAIH = value; }
		}
		
		public virtual decimal SAIVx
		{
			get { return _sAIVx; }
			set { _sAIVx = value; }
		}
		
		public virtual decimal SAIVy
		{
			get { return _sAIVy; }
			set { _sAIVy = value; }
		}
		
		public virtual decimal SAIVh
		{
			get { return _sAIVh; }
			set { _sAIVh = value; }
		}
		
		public virtual decimal SAIVHX
		{
			get { return _sAIVHX; }
			set { _sAIVHX = value; }
		}
		
		public virtual decimal SAIVZX
		{
			get { return _sAIVZX; }
			set { _sAIVZX = value; }
		}
		
		public virtual decimal SAIHZ
		{
			get { return _sAIHZ; }
			set { _sAIHZ = value; }
		}
		
		public virtual decimal SAIHV
		{
			get { return _sAIHV; }
			set { _sAIHV = value; }
		}
		
		public virtual decimal SAISD
		{
			get { return _sAISD; }
			set { _sAISD = value; }
		}
		
		public virtual System.DateTime SAIObsTime
		{
			get { return _sAIObsTime; }
			set { _sAIObsTime = value; }
		}
	}
}
