/*
 * Records one station observation session, with codes, names, point and count integers, start and
 * end times, a points string, decimal readings, an observer, two integer states, a mid position,
 * and railway and project names. The eighteen-argument constructor assigns every field except Id.
 * Afterwards, virtual properties read and replace single values. Only the string setters validate:
 * each compares the length against its own cap (60, 120, 180, 300 or 600) and throws
 * ArgumentOutOfRangeException when it is exceeded. Null passes every check. Times, counts, states
 * and decimal readings are stored without checks of range, order or consistency.
 */
using System;

namespace GalviRio.NDBHelper.Model {
	public class Cpiiistaobsinfo {
		#region Member Variables
		/// <summary>
		/// No constructor sets this, so it reads 0 until assigned.
		/// </summary>
		protected int _id;
		protected string _cP3SOJobCode;
		protected string _cP3SOStationName;
		protected int _cP3SOPointCount;
		protected int _cP3SOChCount;
		protected DateTime _cP3SOStartTime;
		protected DateTime _cP3SOEndTime;
		protected string _cP3SOObsPointArray;
		protected decimal _cP3SOObsTemperature;
		protected decimal _cP3SOObsPressure;
		protected string _cP3SOObserver;
		protected decimal _cP3SOPL;
		protected decimal _cP3SOPB;
		protected int _cP3SOQualityState;
		protected int _cP3SOPlanState;
		protected string _cP3SORemark;
		protected decimal _cP3SOMidDK;
		protected string _cP3SORailwayName;
		protected string _cP3SOProjectName;
		#endregion

		#region Constructors
		/// <summary>
		/// Both times default to DateTime.MinValue, numbers to 0 and strings to null.
		/// </summary>
		public Cpiiistaobsinfo() { }

		/// <summary>
		/// Stores the arguments straight into the fields, so none of the setters' length caps apply
		/// to them.
		/// </summary>
		public Cpiiistaobsinfo(string cP3SOJobCode, string cP3SOStationName, int cP3SOPointCount, int cP3SOChCount, DateTime cP3SOStartTime, DateTime cP3SOEndTime, string cP3SOObsPointArray, decimal cP3SOObsTemperature, decimal cP3SOObsPressure, string cP3SOObserver, decimal cP3SOPL, decimal cP3SOPB, int cP3SOQualityState, int cP3SOPlanState, string cP3SORemark, decimal cP3SOMidDK, string cP3SORailwayName, string cP3SOProjectName) {
			this._cP3SOJobCode = cP3SOJobCode;
			this._cP3SOStationName = cP3SOStationName;
			this._cP3SOPointCount = cP3SOPointCount;
			this._cP3SOChCount = cP3SOChCount;
			this._cP3SOStartTime = cP3SOStartTime;
			this._cP3SOEndTime = cP3SOEndTime;
			this._cP3SOObsPointArray = cP3SOObsPointArray;
			this._cP3SOObsTemperature = cP3SOObsTemperature;
			this._cP3SOObsPressure = cP3SOObsPressure;
			this._cP3SOObserver = cP3SOObserver;
			this._cP3SOPL = cP3SOPL;
			this._cP3SOPB = cP3SOPB;
			this._cP3SOQualityState = cP3SOQualityState;
			this._cP3SOPlanState = cP3SOPlanState;
			this._cP3SORemark = cP3SORemark;
			this._cP3SOMidDK = cP3SOMidDK;
			this._cP3SORailwayName = cP3SORailwayName;
			this._cP3SOProjectName = cP3SOProjectName;
		}
		#endregion
		#region Public Properties
		public virtual int Id {
			get { return  _id; }
			set { _id = value;  }
		}

		public virtual string CP3SOJobCode {
			get { return  _cP3SOJobCode; }
			set {
				if (value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for CP3SOJobCode", value, value.ToString());
				_cP3SOJobCode = value;
				 }
		}

		public virtual string CP3SOStationName {
			get { return  _cP3SOStationName; }
			set {
				// Inclusive 120-character cap: length 120 passes and length 121 throws.
				if (value != null && value.Length > 120)
					throw new ArgumentOutOfRangeException("Invalid value for CP3SOStationName", value, value.ToString());
				_cP3SOStationName = value;
				 }
		}

		public virtual int CP3SOPointCount {
			get { return  _cP3SOPointCount; }
			set { _cP3SOPointCount = value;  }
		}

		public virtual int CP3SOChCount {
			get { return  _cP3SOChCount; }
			set { _cP3SOChCount = value;  }
		}

		/// <summary>
		/// Nothing checks that the start time comes before CP3SOEndTime; either can be set to any
		/// value.
		/// </summary>
		public virtual DateTime CP3SOStartTime {
			get { return  _cP3SOStartTime; }
			set { _cP3SOStartTime = value;  }
		}

		public virtual DateTime CP3SOEndTime {
			get { return  _cP3SOEndTime; }
			set { _cP3SOEndTime = value;  }
		}

		public virtual string CP3SOObsPointArray {
			get { return  _cP3SOObsPointArray; }
			set {
				// The whole text is limited to 300 characters. Its content is not checked against
				// CP3SOPointCount.
				if (value != null && value.Length > 300)
					throw new ArgumentOutOfRangeException("Invalid value for CP3SOObsPointArray", value, value.ToString());
				_cP3SOObsPointArray = value;
				 }
		}

		/// <summary>
		/// Decimal readings here and below are stored unchanged; no range is enforced.
		/// </summary>
		public virtual decimal CP3SOObsTemperature {
			get { return  _cP3SOObsTemperature; }
			set { _cP3SOObsTemperature = value;  }
		}

		public virtual decimal CP3SOObsPressure {
			get { return  _cP3SOObsPressure; }
			set { _cP3SOObsPressure = value;  }
		}

		public virtual string CP3SOObserver {
			get { return  _cP3SOObserver; }
			set {
				// Limited to 60 characters; a rejected value leaves the previous observer in
				// place.
				if (value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for CP3SOObserver", value, value.ToString());
				_cP3SOObserver = value;
				 }
		}

		public virtual decimal CP3SOPL {
			get { return  _cP3SOPL; }
			set { _cP3SOPL = value;  }
		}

		public virtual decimal CP3SOPB {
			get { return  _cP3SOPB; }
			set { _cP3SOPB = value;  }
		}

		/// <summary>
		/// This state and CP3SOPlanState are unrestricted ints; no list of allowed codes is
		/// checked.
		/// </summary>
		public virtual int CP3SOQualityState {
			get { return  _cP3SOQualityState; }
			set { _cP3SOQualityState = value;  }
		}

		public virtual int CP3SOPlanState {
			get { return  _cP3SOPlanState; }
			set { _cP3SOPlanState = value;  }
		}

		public virtual string CP3SORemark {
			get { return  _cP3SORemark; }
			set {
				// Limited to 600 characters, the largest cap in this class.
				if (value != null && value.Length > 600)
					throw new ArgumentOutOfRangeException("Invalid value for CP3SORemark", value, value.ToString());
				_cP3SORemark = value;
				 }
		}

		/// <summary>
		/// Stored without comparison to any other position value.
		/// </summary>
		public virtual decimal CP3SOMidDK {
			get { return  _cP3SOMidDK; }
			set { _cP3SOMidDK = value;  }
		}

		public virtual string CP3SORailwayName {
			get { return  _cP3SORailwayName; }
			set {
				// Railway and project names share the same 180-character cap. For example, 180
				// characters are stored and 181 throw.
				if (value != null && value.Length > 180)
					throw new ArgumentOutOfRangeException("Invalid value for CP3SORailwayName", value, value.ToString());
				_cP3SORailwayName = value;
				 }
		}

		public virtual string CP3SOProjectName {
			get { return  _cP3SOProjectName; }
			set {
				if (value != null && value.Length > 180)
					throw new ArgumentOutOfRangeException("Invalid value for CP3SOProjectName", value, value.ToString());
				_cP3SOProjectName = value;
				 }
		}
		#endregion
	}
}
