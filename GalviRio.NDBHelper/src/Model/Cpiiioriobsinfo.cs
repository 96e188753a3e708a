/*
 * Carries one observation record as plain mutable state, with no behaviour beyond storing values.
 * Callers build it either empty or through a thirteen-argument constructor that sets every field
 * except Id. Reads and writes go through virtual properties. Only the string properties validate
 * input: each throws ArgumentOutOfRangeException when the text exceeds its own maximum length, and
 * null is always accepted. Integer, decimal and DateTime values have no range checks, so any value
 * the type can hold is kept.
 */
using System;

namespace GalviRio.NDBHelper.Model {
	public class Cpiiioriobsinfo {
		#region Member Variables
		/// <summary>
		/// Left at 0 by both constructors; only the Id setter changes it.
		/// </summary>
		protected int _id;
		protected string _cP3OOJobCode;
		protected string _cP3OOStaName;
		protected string _cP3OOPointName;
		protected int _cP3OOChPointOrder;
		protected int _cP3OOObsChCount;
		protected string _cP3OOObsDirect;
		protected decimal _cP3OOHZ;
		protected decimal _cP3OOHV;
		protected decimal _cP3OOSD;
		protected decimal _cP3OOMBHigh;
		protected DateTime _cP3OOObserverDate;
		protected int _cP3OOState;
		protected string _cP3OORemark;
		#endregion

		#region Constructors
		/// <summary>
		/// Strings start null, numeric fields 0 and the observer date DateTime.MinValue.
		/// </summary>
		public Cpiiioriobsinfo() { }

		/// <summary>
		/// Assigns the protected fields directly, so strings longer than the setters allow are
		/// still stored when passed here.
		/// </summary>
		public Cpiiioriobsinfo(string cP3OOJobCode, string cP3OOStaName, string cP3OOPointName, int cP3OOChPointOrder, int cP3OOObsChCount, string cP3OOObsDirect, decimal cP3OOHZ, decimal cP3OOHV, decimal cP3OOSD, decimal cP3OOMBHigh, DateTime cP3OOObserverDate, int cP3OOState, string cP3OORemark) {
			this._cP3OOJobCode = cP3OOJobCode;
			this._cP3OOStaName = cP3OOStaName;
			this._cP3OOPointName = cP3OOPointName;
			this._cP3OOChPointOrder = cP3OOChPointOrder;
			this._cP3OOObsChCount = cP3OOObsChCount;
			this._cP3OOObsDirect = cP3OOObsDirect;
			this._cP3OOHZ = cP3OOHZ;
			this._cP3OOHV = cP3OOHV;
			this._cP3OOSD = cP3OOSD;
			this._cP3OOMBHigh = cP3OOMBHigh;
			this._cP3OOObserverDate = cP3OOObserverDate;
			this._cP3OOState = cP3OOState;
			this._cP3OORemark = cP3OORemark;
		}
		#endregion
		#region Public Properties
		public virtual int Id {
			get { return  _id; }
			set { _id = value;  }
		}

		public virtual string CP3OOJobCode {
			get { return  _cP3OOJobCode; }
			set {
				// The check runs before assignment, so a rejected value never reaches the field.
				// Because the limit is inclusive, 60 characters pass and 61 throw.
				if (value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for CP3OOJobCode", value, value.ToString());
				_cP3OOJobCode = value;
				 }
		}

		public virtual string CP3OOStaName {
			get { return  _cP3OOStaName; }
			set {
				if (value != null && value.Length > 120)
					throw new ArgumentOutOfRangeException("Invalid value for CP3OOStaName", value, value.ToString());
				_cP3OOStaName = value;
				 }
		}

		public virtual string CP3OOPointName {
			get { return  _cP3OOPointName; }
			set {
				if (value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for CP3OOPointName", value, value.ToString());
				_cP3OOPointName = value;
				 }
		}

		public virtual int CP3OOChPointOrder {
			get { return  _cP3OOChPointOrder; }
			set { _cP3OOChPointOrder = value;  }
		}

		public virtual int CP3OOObsChCount {
			get { return  _cP3OOObsChCount; }
			set { _cP3OOObsChCount = value;  }
		}

		public virtual string CP3OOObsDirect {
			get { return  _cP3OOObsDirect; }
			set {
				// This is the tightest string limit in the class: a 12-character value is stored
				// and a 13-character one throws.
				if (value != null && value.Length > 12)
					throw new ArgumentOutOfRangeException("Invalid value for CP3OOObsDirect", value, value.ToString());
				_cP3OOObsDirect = value;
				 }
		}

		public virtual decimal CP3OOHZ {
			get { return  _cP3OOHZ; }
			set { _cP3OOHZ = value;  }
		}

		public virtual decimal CP3OOHV {
			get { return  _cP3OOHV; }
			set { _cP3OOHV = value;  }
		}

		public virtual decimal CP3OOSD {
			get { return  _cP3OOSD; }
			set { _cP3OOSD = value;  }
		}

		public virtual decimal CP3OOMBHigh {
			get { return  _cP3OOMBHigh; }
			set { _cP3OOMBHigh = value;  }
		}

		/// <summary>
		/// No check is made here; DateTime.MinValue or any other date is accepted.
		/// </summary>
		public virtual DateTime CP3OOObserverDate {
			get { return  _cP3OOObserverDate; }
			set { _cP3OOObserverDate = value;  }
		}

		/// <summary>
		/// An unrestricted int; no set of allowed values is enforced.
		/// </summary>
		public virtual int CP3OOState {
			get { return  _cP3OOState; }
			set { _cP3OOState = value;  }
		}

		public virtual string CP3OORemark {
			get { return  _cP3OORemark; }
			set {
				// Accepts up to 600 characters, the largest limit here.
				if (value != null && value.Length > 600)
					throw new ArgumentOutOfRangeException("Invalid value for CP3OORemark", value, value.ToString());
				_cP3OORemark = value;
				 }
		}
		#endregion
	}
}
