/*
 * Keeps one point record: a job code, a name, four decimal values, a travel text, a type text, an
 * integer count and a remark. The ten-argument constructor sets all of these except Id. Virtual
 * properties allow each value to be changed later. Only the string setters validate, and each
 * rejects text longer than its cap: 60, 120 or 600 characters.
 */
using System;

namespace GalviRio.NDBHelper.Model {
	public class Cpiiistapointinfo {
		#region Member Variables
		/// <summary>
		/// Left at 0 by both constructors until the setter assigns it.
		/// </summary>
		protected int _id;
		protected string _cPPJobCode;
		protected string _cPPPointName;
		protected decimal _cPPDK;
		protected decimal _cPPX;
		protected decimal _cPPY;
		protected decimal _cPPH;
		protected string _cPPPointTravel;
		protected string _cPPType;
		protected int _cPPCount;
		protected string _cPPRemark;
		#endregion

		#region Constructors
		/// <summary>
		/// All strings start null and all numbers 0.
		/// </summary>
		public Cpiiistapointinfo() { }

		/// <summary>
		/// Writes fields directly, so over-long strings passed here are not rejected.
		/// </summary>
		public Cpiiistapointinfo(string cPPJobCode, string cPPPointName, decimal cPPDK, decimal cPPX, decimal cPPY, decimal cPPH, string cPPPointTravel, string cPPType, int cPPCount, string cPPRemark) {
			this._cPPJobCode = cPPJobCode;
			this._cPPPointName = cPPPointName;
			this._cPPDK = cPPDK;
			this._cPPX = cPPX;
			this._cPPY = cPPY;
			this._cPPH = cPPH;
			this._cPPPointTravel = cPPPointTravel;
			this._cPPType = cPPType;
			this._cPPCount = cPPCount;
			this._cPPRemark = cPPRemark;
		}
		#endregion
		#region Public Properties
		public virtual int Id {
			get { return  _id; }
			set { _id = value;  }
		}

		public virtual string CPPJobCode {
			get { return  _cPPJobCode; }
			set {
				if (value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for CPPJobCode", value, value.ToString());
				_cPPJobCode = value;
				 }
		}

		public virtual string CPPPointName {
			get { return  _cPPPointName; }
			set {
				// Inclusive cap: a 120-character name is kept and a 121-character one throws. Null
				// is allowed.
				if (value != null && value.Length > 120)
					throw new ArgumentOutOfRangeException("Invalid value for CPPPointName", value, value.ToString());
				_cPPPointName = value;
				 }
		}

		/// <summary>
		/// This value and the three below are stored as given, with no range checks.
		/// </summary>
		public virtual decimal CPPDK {
			get { return  _cPPDK; }
			set { _cPPDK = value;  }
		}

		public virtual decimal CPPX {
			get { return  _cPPX; }
			set { _cPPX = value;  }
		}

		public virtual decimal CPPY {
			get { return  _cPPY; }
			set { _cPPY = value;  }
		}

		public virtual decimal CPPH {
			get { return  _cPPH; }
			set { _cPPH = value;  }
		}

		public virtual string CPPPointTravel {
			get { return  _cPPPointTravel; }
			set {
				if (value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for CPPPointTravel", value, value.ToString());
				_cPPPointTravel = value;
				 }
		}

		public virtual string CPPType {
			get { return  _cPPType; }
			set {
				if (value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for CPPType", value, value.ToString());
				_cPPType = value;
				 }
		}

		/// <summary>
		/// An unrestricted int; negative values are accepted.
		/// </summary>
		public virtual int CPPCount {
			get { return  _cPPCount; }
			set { _cPPCount = value;  }
		}

		public virtual string CPPRemark {
			get { return  _cPPRemark; }
			set {
				// Accepts remarks up to 600 characters; a longer value throws and the old remark
				// stays.
				if (value != null && value.Length > 600)
					throw new ArgumentOutOfRangeException("Invalid value for CPPRemark", value, value.ToString());
				_cPPRemark = value;
				 }
		}
		#endregion
	}
}
