using System;

namespace GalviRio.NDBHelper.Model
{
	/// <summary>
	/// Object that corresponds to table Trackinspectionvaliddatainfo.
	/// </summary>
	public class Trackinspectionvaliddatainfo
	{

		/// <summary>
		/// Id is not set by either constructor, so it stays 0 until assigned, for example when
		/// NHibernate loads the row.
		/// </summary>
		protected int _id;
		protected string _pointName;
		protected decimal _chainage;
		protected string _jobCode;
		protected decimal _systemDesignCenterX;
		protected decimal _systemDesignCenterY;
		/// <summary>
		/// The field and property are spelled "Systen", unlike the X and Y pair, and the
		/// constructor parameter uses the same spelling. Any mapping that refers to these names by
		/// string must use that spelling.
		/// </summary>
		protected decimal _systenDesignCenterZ;
		protected decimal _constDesignCenterX;
		protected decimal _constDesignCenterY;
		protected decimal _constDesignCenterZ;
		/// <summary>
		/// OffsetX, OffsetY and OffsetZ are stored as given. Nothing in this class derives them
		/// from the system and const design centre values.
		/// </summary>
		protected decimal _offsetX;
		protected decimal _offsetY;
		protected decimal _offsetZ;
		/// <summary>
		/// Gauge, TransDis and SupElevation each have system, const and offset values. Each is an
		/// independent decimal, and no setter checks them against each other.
		/// </summary>
		protected decimal _systemGauge;
		protected decimal _systemTransDis;
		protected decimal _constTransDis;
		protected decimal _offsetTransDis;
		protected decimal _constGauge;
		protected decimal _offsetGauge;
		protected decimal _systemSupElevation;
		protected decimal _constSupElevation;
		protected decimal _offsetSupElevation;
		protected string _remark;

		/// <summary>
		/// Method signature is generating -> Constructor A.
		/// </summary>
		public Trackinspectionvaliddatainfo()
		{
		}

		/// <summary>
		/// Method signature is generating -> Constructor B.
		/// </summary>
		/// <params>
		/// <param name="pointName"> pointName.</param>
		/// <param name="chainage"> chainage.</param>
		/// <param name="jobCode"> jobCode.</param>
		/// <param name="systemDesignCenterX"> systemDesignCenterX.</param>
		/// <param name="systemDesignCenterY"> systemDesignCenterY.</param>
		/// <param name="systenDesignCenterZ"> systenDesignCenterZ.</param>
		/// <param name="constDesignCenterX"> constDesignCenterX.</param>
		/// <param name="constDesignCenterY"> constDesignCenterY.</param>
		/// <param name="constDesignCenterZ"> constDesignCenterZ.</param>
		/// <param name="offsetX"> offsetX.</param>
		/// <param name="offsetY"> offsetY.</param>
		/// <param name="offsetZ"> offsetZ.</param>
		/// <param name="systemGauge"> systemGauge.</param>
		/// <param name="systemTransDis"> systemTransDis.</param>
		/// <param name="constTransDis"> constTransDis.</param>
		/// <param name="offsetTransDis"> offsetTransDis.</param>
		/// <param name="constGauge"> constGauge.</param>
		/// <param name="offsetGauge"> offsetGauge.</param>
		/// <param name="systemSupElevation"> systemSupElevation.</param>
		/// <param name="constSupElevation"> constSupElevation.</param>
		/// <param name="offsetSupElevation"> offsetSupElevation.</param>
		/// <param name="remark"> remark.</param>
		/// </params>
		public Trackinspectionvaliddatainfo(
			string pointName,
			decimal chainage,
			string jobCode,
			decimal systemDesignCenterX,
			decimal systemDesignCenterY,
			decimal systenDesignCenterZ,
			decimal constDesignCenterX,
			decimal constDesignCenterY,
			decimal constDesignCenterZ,
			decimal offsetX,
			decimal offsetY,
			decimal offsetZ,
			decimal systemGauge,
			decimal systemTransDis,
			decimal constTransDis,
			decimal offsetTransDis,
			decimal constGauge,
			decimal offsetGauge,
			decimal systemSupElevation,
			decimal constSupElevation,
			decimal offsetSupElevation,
			string remark)
		{
			// The constructor writes the fields directly and skips the property setters. Strings
			// longer than the setters' limits are therefore accepted here, and no exception is
			// thrown.
			this._pointName = pointName;
			this._chainage = chainage;
			this._jobCode = jobCode;
			this._systemDesignCenterX = systemDesignCenterX;
			this._systemDesignCenterY = systemDesignCenterY;
			this._systenDesignCenterZ = systenDesignCenterZ;
			this._constDesignCenterX = constDesignCenterX;
			this._constDesignCenterY = constDesignCenterY;
			this._constDesignCenterZ = constDesignCenterZ;
			this._offsetX = offsetX;
			this._offsetY = offsetY;
			this._offsetZ = offsetZ;
			this._systemGauge = systemGauge;
			this._systemTransDis = systemTransDis;
			this._constTransDis = constTransDis;
			this._offsetTransDis = offsetTransDis;
			this._constGauge = constGauge;
			this._offsetGauge = offsetGauge;
			this._systemSupElevation = systemSupElevation;
			this._constSupElevation = constSupElevation;
			this._offsetSupElevation = offsetSupElevation;
			this._remark = remark;
		}


		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : int.</returns>
		public virtual int Id
		{
			// Every property is virtual because NHibernate builds proxies by overriding members.
			// Removing virtual breaks lazy loading for this mapped class.
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : string.</returns>
		public virtual string PointName
		{
			get { return _pointName; }
			set
			{
				// Null passes this check, and so does an empty string. The limit is inclusive: a
				// name of 150 characters is stored, while 151 characters throws
				// ArgumentOutOfRangeException and leaves the old value in place.
				if ( value != null && value.Length > 150)
					throw new ArgumentOutOfRangeException("Invalid value for PointName", value, value.ToString());
				
				_pointName = value;
			}
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : decimal.</returns>
		public virtual decimal Chainage
		{
			// Chainage is a decimal with no range check. Negative values and zero are stored
			// unchanged.
			get { return _chainage; }
			set { _chainage = value; }
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : string.</returns>
		public virtual string JobCode
		{
			get { return _jobCode; }
			set
			{
				// The job code is limited to 90 characters. At 90 it is stored; at 91 it throws
				// before any assignment, so the previous value remains.
				if ( value != null && value.Length > 90)
					throw new ArgumentOutOfRangeException("Invalid value for JobCode", value, value.ToString());
				
				_jobCode = value;
			}
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : decimal.</returns>
		public virtual decimal SystemDesignCenterX
		{
			get { return _systemDesignCenterX; }
			set { _systemDesignCenterX = value; }
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : decimal.</returns>
		public virtual decimal SystemDesignCenterY
		{
			get { return _systemDesignCenterY; }
			set { _systemDesignCenterY = value; }
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : decimal.</returns>
		public virtual decimal SystenDesignCenterZ
		{
			get { return _systenDesignCenterZ; }
			set { _systenDesignCenterZ = value; }
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : decimal.</returns>
		public virtual decimal ConstDesignCenterX
		{
			get { return _constDesignCenterX; }
			set { _constDesignCenterX = value; }
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : decimal.</returns>
		public virtual decimal ConstDesignCenterY
		{
			get { return _constDesignCenterY; }
			set { _constDesignCenterY = value; }
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : decimal.</returns>
		public virtual decimal ConstDesignCenterZ
		{
			get { return _constDesignCenterZ; }
			set { _constDesignCenterZ = value; }
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : decimal.</returns>
		public virtual decimal OffsetX
		{
			get { return _offsetX; }
			set { _offsetX = value; }
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : decimal.</returns>
		public virtual decimal OffsetY
		{
			get { return _offsetY; }
			set { _offsetY = value; }
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : decimal.</returns>
		public virtual decimal OffsetZ
		{
			get { return _offsetZ; }
			set { _offsetZ = value; }
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : decimal.</returns>
		public virtual decimal SystemGauge
		{
			get { return _systemGauge; }
			set { _systemGauge = value; }
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : decimal.</returns>
		public virtual decimal SystemTransDis
		{
			get { return _systemTransDis; }
			set { _systemTransDis = value; }
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : decimal.</returns>
		public virtual decimal ConstTransDis
		{
			get { return _constTransDis; }
			set { _constTransDis = value; }
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : decimal.</returns>
		public virtual decimal OffsetTransDis
		{
			get { return _offsetTransDis; }
			set { _offsetTransDis = value; }
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : decimal.</returns>
		public virtual decimal ConstGauge
		{
			get { return _constGauge; }
			set { _constGauge = value; }
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : decimal.</returns>
		public virtual decimal OffsetGauge
		{
			get { return _offsetGauge; }
			set { _offsetGauge = value; }
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : decimal.</returns>
		public virtual decimal SystemSupElevation
		{
			get { return _systemSupElevation; }
			set { _systemSupElevation = value; }
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : decimal.</returns>
		public virtual decimal ConstSupElevation
		{
			get { return _constSupElevation; }
			set { _constSupElevation = value; }
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : decimal.</returns>
		public virtual decimal OffsetSupElevation
		{
			get { return _offsetSupElevation; }
			set { _offsetSupElevation = value; }
		}

		/// <summary>
		/// Method signature is generating -> Public Property .
		/// </summary>
		/// <returns>Datatype : string.</returns>
		public virtual string Remark
		{
			get { return _remark; }
			set
			{
				// The remark allows up to 765 characters inclusive, and null clears it. At 766
				// characters the setter throws without changing the stored remark.
				if ( value != null && value.Length > 765)
					throw new ArgumentOutOfRangeException("Invalid value for Remark", value, value.ToString());
				
				_remark = value;
			}
		}

	}
}
