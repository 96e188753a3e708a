/*
 * Holds one record of station values as a mutable object. The parameterless constructor leaves
 * every field at its default. The nine-argument constructor fills every field except Id. Each
 * value is read and written through a virtual property. The four string properties reject text
 * over a fixed length, while numbers and dates are stored exactly as given.
 */
using System;

namespace GalviRio.NDBHelper.Model {
	public class Cpiiiorderstainfo {
		#region Member Variables
		/// <summary>
		/// Neither constructor assigns this, so it stays 0 until the Id setter is called.
		/// </summary>
		protected int _id;
		protected string _cOSIStationName;
		protected int _cOSICount;
		protected string _cOSIJobCode;
		protected string _cOSIRecMan;
		protected decimal _cOSIPL;
		protected decimal _cOSIPB;
		protected DateTime _cOSITime;
		protected DateTime _cOSIUpTime;
		protected string _cOSIRemark;
		#endregion

		#region Constructors
		/// <summary>
		/// Leaves strings null, numbers 0 and both DateTime fields at DateTime.MinValue.
		/// </summary>
		public Cpiiiorderstainfo() { }

		/// <summary>
		/// Writes the protected fields directly, so the setters' length limits are not applied to
		/// these arguments, and Id keeps its default of 0.
		/// </summary>
		public Cpiiiorderstainfo(string cOSIStationName, int cOSICount, string cOSIJobCode, string cOSIRecMan, decimal cOSIPL, decimal cOSIPB, DateTime cOSITime, DateTime cOSIUpTime, string cOSIRemark) {
			this._cOSIStationName = cOSIStationName;
			this._cOSICount = cOSICount;
			this._cOSIJobCode = cOSIJobCode;
			this._cOSIRecMan = cOSIRecMan;
			this._cOSIPL = cOSIPL;
			this._cOSIPB = cOSIPB;
			this._cOSITime = cOSITime;
			this._cOSIUpTime = cOSIUpTime;
			this._cOSIRemark = cOSIRemark;
		}
		#endregion
		#region Public Properties
		public virtual int Id {
			get { return  _id; }
			set { _id = value;  }
		}

		public virtual string COSIStationName {
			get { return  _cOSIStationName; }
			set {
				// Null and empty strings pass. The limit is inclusive: a 120-character name is
				// stored, while a 121-character one throws and leaves the previous value
				// unchanged.
				if (value != null && value.Length > 120)
					throw new ArgumentOutOfRangeException("Invalid value for COSIStationName", value, value.ToString());
				_cOSIStationName = value;
				 }
		}

		public virtual int COSICount {
			get { return  _cOSICount; }
			set { _cOSICount = value;  }
		}

		public virtual string COSIJobCode {
			get { return  _cOSIJobCode; }
			set {
				// Same inclusive check with a 60-character cap, half the station name's.
				if (value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for COSIJobCode", value, value.ToString());
				_cOSIJobCode = value;
				 }
		}

		public virtual string COSIRecMan {
			get { return  _cOSIRecMan; }
			set {
				if (value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for COSIRecMan", value, value.ToString());
				_cOSIRecMan = value;
				 }
		}

		public virtual decimal COSIPL {
			get { return  _cOSIPL; }
			set { _cOSIPL = value;  }
		}

		public virtual decimal COSIPB {
			get { return  _cOSIPB; }
			set { _cOSIPB = value;  }
		}

		public virtual DateTime COSITime {
			get { return  _cOSITime; }
			set { _cOSITime = value;  }
		}

		public virtual DateTime COSIUpTime {
			get { return  _cOSIUpTime; }
			set { _cOSIUpTime = value;  }
		}

		public virtual string COSIRemark {
			get { return  _cOSIRemark; }
			set {
				// The largest cap in this class, 600 characters; on failure the old remark is
				// kept.
				if (value != null && value.Length > 600)
					throw new ArgumentOutOfRangeException("Invalid value for COSIRemark", value, value.ToString());
				_cOSIRemark = value;
				 }
		}
		#endregion
	}
}
