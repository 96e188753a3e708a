/*
 * Holds one result row as a settable object. The row has two integer keys (Id and CPIIISpliteId),
 * text codes and names, four decimal values, an upload time, an integer version and a remark. The
 * thirteen-argument constructor sets everything except Id, and the parameterless one leaves all
 * defaults. Every string property checks length before storing: project number, job code and point
 * name allow 75 characters, point travel 6, line code 15 and the remark 765. Null passes each
 * check. Numeric and date properties store any value unchanged.
 */
using System;

namespace GalviRio.NDBHelper.Model {
	public class Cpiiiresultinfo {
		#region Member Variables
		/// <summary>
		/// Separate from CPIIISpliteId: the constructor fills that field but never this one, so Id
		/// reads 0 until set.
		/// </summary>
		protected int _id;
		protected int _cPIIISpliteId;
		protected string _cPIIIProjectNo;
		protected string _cPIIIJobCode;
		protected string _cPIIIPointTravel;
		protected string _cPIIILineCode;
		protected string _cPIIIPointName;
		protected decimal _cPIIIPointDK;
		protected decimal _cPIIICoordX;
		protected decimal _cPIIICoordY;
		protected decimal _cPIIICoordZ;
		protected DateTime _cPIIIUploadTime;
		protected int _cPIIIVersion;
		protected string _cPIIIRemark;
		#endregion

		#region Constructors
		/// <summary>
		/// Gives null strings, zero numbers and DateTime.MinValue for the upload time.
		/// </summary>
		public Cpiiiresultinfo() { }

		/// <summary>
		/// Bypasses the property setters by writing fields directly, so none of the length limits
		/// are enforced for constructor arguments.
		/// </summary>
		public Cpiiiresultinfo(int cPIIISpliteId, string cPIIIProjectNo, string cPIIIJobCode, string cPIIIPointTravel, string cPIIILineCode, string cPIIIPointName, decimal cPIIIPointDK, decimal cPIIICoordX, decimal cPIIICoordY, decimal cPIIICoordZ, DateTime cPIIIUploadTime, int cPIIIVersion, string cPIIIRemark) {
			this._cPIIISpliteId = cPIIISpliteId;
			this._cPIIIProjectNo = cPIIIProjectNo;
			this._cPIIIJobCode = cPIIIJobCode;
			this._cPIIIPointTravel = cPIIIPointTravel;
			this._cPIIILineCode = cPIIILineCode;
			this._cPIIIPointName = cPIIIPointName;
			this._cPIIIPointDK = cPIIIPointDK;
			this._cPIIICoordX = cPIIICoordX;
			this._cPIIICoordY = cPIIICoordY;
			this._cPIIICoordZ = cPIIICoordZ;
			this._cPIIIUploadTime = cPIIIUploadTime;
			this._cPIIIVersion = cPIIIVersion;
			this._cPIIIRemark = cPIIIRemark;
		}
		#endregion
		#region Public Properties
		public virtual int Id {
			get { return  _id; }
			set { _id = value;  }
		}

		public virtual int CPIIISpliteId {
			get { return  _cPIIISpliteId; }
			set { _cPIIISpliteId = value;  }
		}

		public virtual string CPIIIProjectNo {
			get { return  _cPIIIProjectNo; }
			set {
				// Inclusive limit: 75 characters are accepted and 76 throw. The field keeps its
				// old value when the exception is raised.
				if (value != null && value.Length > 75)
					throw new ArgumentOutOfRangeException("Invalid value for CPIIIProjectNo", value, value.ToString());
				_cPIIIProjectNo = value;
				 }
		}

		public virtual string CPIIIJobCode {
			get { return  _cPIIIJobCode; }
			set {
				if (value != null && value.Length > 75)
					throw new ArgumentOutOfRangeException("Invalid value for CPIIIJobCode", value, value.ToString());
				_cPIIIJobCode = value;
				 }
		}

		public virtual string CPIIIPointTravel {
			get { return  _cPIIIPointTravel; }
			set {
				// Only six characters are allowed, the narrowest limit in this class. For example,
				// "ABCDEF" passes and "ABCDEFG" throws.
				if (value != null && value.Length > 6)
					throw new ArgumentOutOfRangeException("Invalid value for CPIIIPointTravel", value, value.ToString());
				_cPIIIPointTravel = value;
				 }
		}

		public virtual string CPIIILineCode {
			get { return  _cPIIILineCode; }
			set {
				// Caps the line code at 15 characters.
				if (value != null && value.Length > 15)
					throw new ArgumentOutOfRangeException("Invalid value for CPIIILineCode", value, value.ToString());
				_cPIIILineCode = value;
				 }
		}

		public virtual string CPIIIPointName {
			get { return  _cPIIIPointName; }
			set {
				if (value != null && value.Length > 75)
					throw new ArgumentOutOfRangeException("Invalid value for CPIIIPointName", value, value.ToString());
				_cPIIIPointName = value;
				 }
		}

		public virtual decimal CPIIIPointDK {
			get { return  _cPIIIPointDK; }
			set { _cPIIIPointDK = value;  }
		}

		public virtual decimal CPIIICoordX {
			get { return  _cPIIICoordX; }
			set { _cPIIICoordX = value;  }
		}

		public virtual decimal CPIIICoordY {
			get { return  _cPIIICoordY; }
			set { _cPIIICoordY = value;  }
		}

		public virtual decimal CPIIICoordZ {
			get { return  _cPIIICoordZ; }
			set { _cPIIICoordZ = value;  }
		}

		/// <summary>
		/// Stored as given; nothing stamps the current time automatically.
		/// </summary>
		public virtual DateTime CPIIIUploadTime {
			get { return  _cPIIIUploadTime; }
			set { _cPIIIUploadTime = value;  }
		}

		/// <summary>
		/// No increment or ordering logic is applied here; the caller supplies the number.
		/// </summary>
		public virtual int CPIIIVersion {
			get { return  _cPIIIVersion; }
			set { _cPIIIVersion = value;  }
		}

		public virtual string CPIIIRemark {
			get { return  _cPIIIRemark; }
			set {
				// The largest string limit in this class, 765 characters.
				if (value != null && value.Length > 765)
					throw new ArgumentOutOfRangeException("Invalid value for CPIIIRemark", value, value.ToString());
				_cPIIIRemark = value;
				 }
		}
		#endregion
	}
}
