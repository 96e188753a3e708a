/*
 * Represents one station configuration entry as mutable fields behind virtual properties. It has
 * three decimal positions (start, end and mid), start and end point names, a creation time, two
 * text lists with a separate integer count, and a remark. The twelve-argument constructor sets
 * everything except Id. String setters throw ArgumentOutOfRangeException once the text is longer
 * than the field's cap, which is 60, 120, 600 or 1500 depending on the field. No property checks
 * one value against another, so the count and the positions can disagree with the text lists.
 */
using System;

namespace GalviRio.NDBHelper.Model {
	public class Cpiiistaconfiginfo {
		#region Member Variables
		/// <summary>
		/// Stays 0 unless the Id setter is called; the constructors never assign it.
		/// </summary>
		protected int _id;
		protected string _cP3SCJobCode;
		protected string _cP3SCStationName;
		protected decimal _cP3SCStartDK;
		protected decimal _cP3SCEndDK;
		protected decimal _cP3SCMidDK;
		protected string _cP3SCStartPoint;
		protected string _cP3SCEndPoint;
		protected DateTime _cP3CCreateTime;
		protected string _cP3SCMeaPointNames;
		protected string _cP3SCMeaPointDKs;
		protected int _cP3SCMeaPointCount;
		protected string _cP3SCRemark;
		#endregion

		#region Constructors
		/// <summary>
		/// Strings are null, decimals and the count are 0, and the creation time is
		/// DateTime.MinValue.
		/// </summary>
		public Cpiiistaconfiginfo() { }

		/// <summary>
		/// Assigns fields directly, so these arguments are stored even when they exceed the
		/// setters' caps.
		/// </summary>
		public Cpiiistaconfiginfo(string cP3SCJobCode, string cP3SCStationName, decimal cP3SCStartDK, decimal cP3SCEndDK, decimal cP3SCMidDK, string cP3SCStartPoint, string cP3SCEndPoint, DateTime cP3CCreateTime, string cP3SCMeaPointNames, string cP3SCMeaPointDKs, int cP3SCMeaPointCount, string cP3SCRemark) {
			this._cP3SCJobCode = cP3SCJobCode;
			this._cP3SCStationName = cP3SCStationName;
			this._cP3SCStartDK = cP3SCStartDK;
			this._cP3SCEndDK = cP3SCEndDK;
			this._cP3SCMidDK = cP3SCMidDK;
			this._cP3SCStartPoint = cP3SCStartPoint;
			this._cP3SCEndPoint = cP3SCEndPoint;
			this._cP3CCreateTime = cP3CCreateTime;
			this._cP3SCMeaPointNames = cP3SCMeaPointNames;
			this._cP3SCMeaPointDKs = cP3SCMeaPointDKs;
			this._cP3SCMeaPointCount = cP3SCMeaPointCount;
			this._cP3SCRemark = cP3SCRemark;
		}
		#endregion
		#region Public Properties
		public virtual int Id {
			get { return  _id; }
			set { _id = value;  }
		}

		public virtual string CP3SCJobCode {
			get { return  _cP3SCJobCode; }
			set {
				// Inclusive cap: 60 characters pass and 61 throw without changing the field.
				if (value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for CP3SCJobCode", value, value.ToString());
				_cP3SCJobCode = value;
				 }
		}

		public virtual string CP3SCStationName {
			get { return  _cP3SCStationName; }
			set {
				if (value != null && value.Length > 120)
					throw new ArgumentOutOfRangeException("Invalid value for CP3SCStationName", value, value.ToString());
				_cP3SCStationName = value;
				 }
		}

		/// <summary>
		/// No check is made that the start, end and mid values are in any order relative to each
		/// other.
		/// </summary>
		public virtual decimal CP3SCStartDK {
			get { return  _cP3SCStartDK; }
			set { _cP3SCStartDK = value;  }
		}

		public virtual decimal CP3SCEndDK {
			get { return  _cP3SCEndDK; }
			set { _cP3SCEndDK = value;  }
		}

		public virtual decimal CP3SCMidDK {
			get { return  _cP3SCMidDK; }
			set { _cP3SCMidDK = value;  }
		}

		public virtual string CP3SCStartPoint {
			get { return  _cP3SCStartPoint; }
			set {
				if (value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for CP3SCStartPoint", value, value.ToString());
				_cP3SCStartPoint = value;
				 }
		}

		public virtual string CP3SCEndPoint {
			get { return  _cP3SCEndPoint; }
			set {
				if (value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for CP3SCEndPoint", value, value.ToString());
				_cP3SCEndPoint = value;
				 }
		}

		/// <summary>
		/// The creation time is whatever the caller passes; nothing is filled in automatically.
		/// </summary>
		public virtual DateTime CP3CCreateTime {
			get { return  _cP3CCreateTime; }
			set { _cP3CCreateTime = value;  }
		}

		public virtual string CP3SCMeaPointNames {
			get { return  _cP3SCMeaPointNames; }
			set {
				// Holds the point names as one string of at most 600 characters; null is accepted.
				if (value != null && value.Length > 600)
					throw new ArgumentOutOfRangeException("Invalid value for CP3SCMeaPointNames", value, value.ToString());
				_cP3SCMeaPointNames = value;
				 }
		}

		public virtual string CP3SCMeaPointDKs {
			get { return  _cP3SCMeaPointDKs; }
			set {
				// The largest cap in these classes, 1500 characters, checked on the whole string.
				if (value != null && value.Length > 1500)
					throw new ArgumentOutOfRangeException("Invalid value for CP3SCMeaPointDKs", value, value.ToString());
				_cP3SCMeaPointDKs = value;
				 }
		}

		/// <summary>
		/// Independent of the two text fields above; setting it does not read or change them.
		/// </summary>
		public virtual int CP3SCMeaPointCount {
			get { return  _cP3SCMeaPointCount; }
			set { _cP3SCMeaPointCount = value;  }
		}

		public virtual string CP3SCRemark {
			get { return  _cP3SCRemark; }
			set {
				// Limited to 600 characters like the point names; the old remark is kept if the
				// new one is too long.
				if (value != null && value.Length > 600)
					throw new ArgumentOutOfRangeException("Invalid value for CP3SCRemark", value, value.ToString());
				_cP3SCRemark = value;
				 }
		}
		#endregion
	}
}
