/*
 * Stores one station base record, containing codes, names, integer counts and statuses, and one
 * decimal, with no date fields. The ten-argument constructor fills every field but Id. The
 * properties allow later edits. String setters enforce per-field maximum lengths: line code 45,
 * station name and project number 75, job code 120, and job type 150. Integer and decimal values
 * are kept without any checks.
 */
using System;

namespace GalviRio.NDBHelper.Model {
	public class Cpiiistabaseinfo {
		#region Member Variables
		/// <summary>
		/// Not assigned by either constructor, so its value is 0 until set.
		/// </summary>
		protected int _id;
		protected string _cP3SBILineCode;
		protected string _cP3SBIStaName;
		protected int _cP3SBIStaPoints;
		protected int _cP3SBIStaCount;
		protected string _cP3SBIJobCode;
		protected decimal _cP3SBIMidDK;
		protected int _cP3SBIStaType;
		protected string _cP3SBIProjectNo;
		protected string _cP3SBIJobType;
		protected int _cP3SBIQualityStatus;
		#endregion

		#region Constructors
		/// <summary>
		/// Leaves every string null and every number 0.
		/// </summary>
		public Cpiiistabaseinfo() { }

		/// <summary>
		/// Writes the fields directly, so arguments skip the length checks that the setters
		/// perform.
		/// </summary>
		public Cpiiistabaseinfo(string cP3SBILineCode, string cP3SBIStaName, int cP3SBIStaPoints, int cP3SBIStaCount, string cP3SBIJobCode, decimal cP3SBIMidDK, int cP3SBIStaType, string cP3SBIProjectNo, string cP3SBIJobType, int cP3SBIQualityStatus) {
			this._cP3SBILineCode = cP3SBILineCode;
			this._cP3SBIStaName = cP3SBIStaName;
			this._cP3SBIStaPoints = cP3SBIStaPoints;
			this._cP3SBIStaCount = cP3SBIStaCount;
			this._cP3SBIJobCode = cP3SBIJobCode;
			this._cP3SBIMidDK = cP3SBIMidDK;
			this._cP3SBIStaType = cP3SBIStaType;
			this._cP3SBIProjectNo = cP3SBIProjectNo;
			this._cP3SBIJobType = cP3SBIJobType;
			this._cP3SBIQualityStatus = cP3SBIQualityStatus;
		}
		#endregion
		#region Public Properties
		public virtual int Id {
			get { return  _id; }
			set { _id = value;  }
		}

		public virtual string CP3SBILineCode {
			get { return  _cP3SBILineCode; }
			set {
				// An inclusive 45-character limit: length 45 is stored and length 46 throws. Null
				// passes.
				if (value != null && value.Length > 45)
					throw new ArgumentOutOfRangeException("Invalid value for CP3SBILineCode", value, value.ToString());
				_cP3SBILineCode = value;
				 }
		}

		public virtual string CP3SBIStaName {
			get { return  _cP3SBIStaName; }
			set {
				if (value != null && value.Length > 75)
					throw new ArgumentOutOfRangeException("Invalid value for CP3SBIStaName", value, value.ToString());
				_cP3SBIStaName = value;
				 }
		}

		public virtual int CP3SBIStaPoints {
			get { return  _cP3SBIStaPoints; }
			set { _cP3SBIStaPoints = value;  }
		}

		public virtual int CP3SBIStaCount {
			get { return  _cP3SBIStaCount; }
			set { _cP3SBIStaCount = value;  }
		}

		public virtual string CP3SBIJobCode {
			get { return  _cP3SBIJobCode; }
			set {
				// This class allows 120 characters here. The job code setters in the other model
				// classes stop at 60 or 75, so a longer value stored here can be rejected when
				// copied into those classes.
				if (value != null && value.Length > 120)
					throw new ArgumentOutOfRangeException("Invalid value for CP3SBIJobCode", value, value.ToString());
				_cP3SBIJobCode = value;
				 }
		}

		public virtual decimal CP3SBIMidDK {
			get { return  _cP3SBIMidDK; }
			set { _cP3SBIMidDK = value;  }
		}

		public virtual int CP3SBIStaType {
			get { return  _cP3SBIStaType; }
			set { _cP3SBIStaType = value;  }
		}

		public virtual string CP3SBIProjectNo {
			get { return  _cP3SBIProjectNo; }
			set {
				if (value != null && value.Length > 75)
					throw new ArgumentOutOfRangeException("Invalid value for CP3SBIProjectNo", value, value.ToString());
				_cP3SBIProjectNo = value;
				 }
		}

		public virtual string CP3SBIJobType {
			get { return  _cP3SBIJobType; }
			set {
				// Accepts the widest text in this class, up to 150 characters.
				if (value != null && value.Length > 150)
					throw new ArgumentOutOfRangeException("Invalid value for CP3SBIJobType", value, value.ToString());
				_cP3SBIJobType = value;
				 }
		}

		/// <summary>
		/// An unrestricted int; no set of allowed status values is checked.
		/// </summary>
		public virtual int CP3SBIQualityStatus {
			get { return  _cP3SBIQualityStatus; }
			set { _cP3SBIQualityStatus = value;  }
		}
		#endregion
	}
}
