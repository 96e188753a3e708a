/*
 * Plain entity holding fifteen values: an int key, string fields with maximum lengths, and decimal
 * fields with no checks. Every property is virtual over a protected field, so a runtime subclass
 * such as an NHibernate proxy can override it. String setters throw ArgumentOutOfRangeException
 * when a value is longer than its limit. The full constructor writes the fields directly, so its
 * arguments skip those length checks, and it leaves CP3D_ID at 0.
 */
using System;

namespace GalviRio.NDBHelper.DynDataModel {
    public class Cpiiinewinfo {

        #region Constructors

        public Cpiiinewinfo() { 
        }

        /// <summary>
        /// Copies fourteen arguments into fields without going through the setters. For example, a
        /// 40-character cP3DSplitNo is stored here, while the CP3D_SplitNo setter would reject it.
        /// </summary>
        public Cpiiinewinfo(string cP3DSplitNo, string cP3DName, string cP3DOldName, decimal cP3DX, decimal cP3DY, decimal cP3DLJCenter, decimal cP3DYYDK, decimal cP3DGTDK, string cP3DDistance, string cP3DAngle, string cP3DRemark, string cP3DRailWayNo, string cP3DFatherRailWayNo, string cP3DPointTravel) {
            this._cP3DSplitNo = cP3DSplitNo;
            this._cP3DName = cP3DName;
            this._cP3DOldName = cP3DOldName;
            this._cP3DX = cP3DX;
            this._cP3DY = cP3DY;
            this._cP3DLJCenter = cP3DLJCenter;
            this._cP3DYYDK = cP3DYYDK;
            this._cP3DGTDK = cP3DGTDK;
            this._cP3DDistance = cP3DDistance;
            this._cP3DAngle = cP3DAngle;
            this._cP3DRemark = cP3DRemark;
            this._cP3DRailWayNo = cP3DRailWayNo;
            this._cP3DFatherRailWayNo = cP3DFatherRailWayNo;
            this._cP3DPointTravel = cP3DPointTravel;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Neither constructor sets this, so it stays 0 until assigned through CP3D_ID.
        /// </summary>
        protected int _id;
        public virtual int CP3D_ID {
            get { return this._id; }
            set { this._id = value; }
        }
		
        protected string _cP3DSplitNo;
        public virtual string CP3D_SplitNo {
            get { return this._cP3DSplitNo; }
            set {
                // The limit is 30 characters: a 30-character value is stored and 31 throws. Null
                // passes, because Length is read only for non-null values.
                if (null != value && value.Length > 30)
                    throw new ArgumentOutOfRangeException("Invalid value for CP3DSplitNo", value, value.ToString());
                this._cP3DSplitNo = value;
            }
        }
		
        protected string _cP3DName;
        public virtual string CP3D_Name {
            get { return this._cP3DName; }
            set {
                // The limit is 150 characters. An assignment that throws leaves the previous value
                // in the field, because the check runs before the write.
                if (null != value && value.Length > 150)
                    throw new ArgumentOutOfRangeException("Invalid value for CP3DName", value, value.ToString());
                this._cP3DName = value;
            }
        }
		
        protected string _cP3DOldName;
        public virtual string CP3D_OldName {
            get { return this._cP3DOldName; }
            set {
                // Same 150-character limit as CP3D_Name.
                if (null != value && value.Length > 150)
                    throw new ArgumentOutOfRangeException("Invalid value for CP3DOldName", value, value.ToString());
                this._cP3DOldName = value;
            }
        }
		
        protected decimal _cP3DX;
        public virtual decimal CP3D_X {
            // Decimal setters in this class check nothing, so any value, including negatives, is
            // stored as given.
            get { return this._cP3DX; }
            set { this._cP3DX = value; }
        }
		
        protected decimal _cP3DY;
        public virtual decimal CP3D_Y {
            get { return this._cP3DY; }
            set { this._cP3DY = value; }
        }
		
        protected decimal _cP3DLJCenter;
        public virtual decimal CP3D_LJCenter {
            get { return this._cP3DLJCenter; }
            set { this._cP3DLJCenter = value; }
        }
		
        protected decimal _cP3DYYDK;
        public virtual decimal CP3D_YYDK {
            get { return this._cP3DYYDK; }
            set { this._cP3DYYDK = value; }
        }
		
        protected decimal _cP3DGTDK;
        public virtual decimal CP3D_GTDK {
            get { return this._cP3DGTDK; }
            set { this._cP3DGTDK = value; }
        }
		
        protected string _cP3DDistance;
        public virtual string CP3D_Distance {
            // Stored as a string of up to 150 characters, not as a decimal like CP3D_X.
            get { return this._cP3DDistance; }
            set {
                if (null != value && value.Length > 150)
                    throw new ArgumentOutOfRangeException("Invalid value for CP3DDistance", value, value.ToString());
                this._cP3DDistance = value;
            }
        }
		
        protected string _cP3DAngle;
        public virtual string CP3D_Angle {
            // Also a string, capped at 150 characters.
            get { return this._cP3DAngle; }
            set {
                if (null != value && value.Length > 150)
                    throw new ArgumentOutOfRangeException("Invalid value for CP3DAngle", value, value.ToString());
                this._cP3DAngle = value;
            }
        }
		
        protected string _cP3DRemark;
        public virtual string CP3D_Remark {
            get { return this._cP3DRemark; }
            set {
                // The largest limit in this class, at 600 characters.
                if (null != value && value.Length > 600)
                    throw new ArgumentOutOfRangeException("Invalid value for CP3DRemark", value, value.ToString());
                this._cP3DRemark = value;
            }
        }
		
        protected string _cP3DRailWayNo;
        public virtual string CP3D_RailWayNo {
            get { return this._cP3DRailWayNo; }
            set {
                // RailWayNo and FatherRailWayNo share a 15-character limit. A 16-character value
                // throws ArgumentOutOfRangeException.
                if (null != value && value.Length > 15)
                    throw new ArgumentOutOfRangeException("Invalid value for CP3DRailWayNo", value, value.ToString());
                this._cP3DRailWayNo = value;
            }
        }
		
        protected string _cP3DFatherRailWayNo;
        public virtual string CP3D_FatherRailWayNo {
            get { return this._cP3DFatherRailWayNo; }
            set {
                if (null != value && value.Length > 15)
                    throw new ArgumentOutOfRangeException("Invalid value for CP3DFatherRailWayNo", value, value.ToString());
                this._cP3DFatherRailWayNo = value;
            }
        }
		
        protected string _cP3DPointTravel;
        public virtual string CP3D_PointTravel {
            get { return this._cP3DPointTravel; }
            set {
                // Capped at 15 characters. The exception's ParamName holds the "Invalid value for"
                // text, and its ActualValue holds the rejected string.
                if (null != value && value.Length > 15)
                    throw new ArgumentOutOfRangeException("Invalid value for CP3DPointTravel", value, value.ToString());
                this._cP3DPointTravel = value;
            }
        }
		
        #endregion
    }
}
