/*
 * Stores the values of one Railcontrolpbasicinfo record: a name, railway and father railway
 * numbers, travel type, a decimal CPIDK, a type, position text, a point record, three photo
 * strings, a state, decimal CPIPL and CPIPB, a build date and department, a delete marker and a
 * remark. It is a plain data carrier. The parameterless constructor leaves defaults, the
 * eighteen-argument constructor copies fields without validation, and the virtual properties read
 * and write the fields. Each string setter enforces a fixed maximum length, throwing
 * ArgumentOutOfRangeException when it is exceeded and accepting null. The decimal and date
 * properties accept any value.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
    public class Railcontrolpbasicinfo
    {
        /// <summary>
        /// Protected fields can be written by subclasses without the setter limits; _id is written
        /// only through Id.
        /// </summary>
        protected int _id;
        protected string _cPIName;
        protected string _cPIRailWayNo;
        protected string _cPIFatherRailWayNo;
        protected string _cPITravelType;
        protected decimal _cPIDK;
        protected string _cPIType;
        protected string _cPIPostion;
        protected string _cPIPointRecord;
        protected string _cPIPointPhoto1;
        protected string _cPIPointPhoto2;
        protected string _cPIPointPhoto3;
        protected string _cPIState;
        protected decimal _cPIPL;
        protected decimal _cPIPB;
        protected System.DateTime _cPIBulidDate;
        protected string _cPIBuildDepart;
        protected string _cPIDelete;
        protected string _cPIRemark;

        /// <summary>
        /// Leaves strings null, decimals 0 and _cPIBulidDate at DateTime.MinValue.
        /// </summary>
        public Railcontrolpbasicinfo()
        {
        }

        /// <summary>
        /// Every argument is copied as is, so over-length strings such as a 16-character
        /// cPIRailWayNo are stored without error, and Id remains 0.
        /// </summary>
        public Railcontrolpbasicinfo(string cPIName, string cPIRailWayNo, string cPIFatherRailWayNo, string cPITravelType, decimal cPIDK, string cPIType, string cPIPostion, string cPIPointRecord, string cPIPointPhoto1, string cPIPointPhoto2, string cPIPointPhoto3, string cPIState, decimal cPIPL, decimal cPIPB, System.DateTime cPIBulidDate, string cPIBuildDepart, string cPIDelete, string cPIRemark)
        {
            this._cPIName = cPIName;
            this._cPIRailWayNo = cPIRailWayNo;
            this._cPIFatherRailWayNo = cPIFatherRailWayNo;
            this._cPITravelType = cPITravelType;
            this._cPIDK = cPIDK;
            this._cPIType = cPIType;
            this._cPIPostion = cPIPostion;
            this._cPIPointRecord = cPIPointRecord;
            this._cPIPointPhoto1 = cPIPointPhoto1;
            this._cPIPointPhoto2 = cPIPointPhoto2;
            this._cPIPointPhoto3 = cPIPointPhoto3;
            this._cPIState = cPIState;
            this._cPIPL = cPIPL;
            this._cPIPB = cPIPB;
            this._cPIBulidDate = cPIBulidDate;
            this._cPIBuildDepart = cPIBuildDepart;
            this._cPIDelete = cPIDelete;
            this._cPIRemark = cPIRemark;
        }

        public virtual int Id
        {
            get { return this._id; }
            set { this._id = value; }
        }

        public virtual string CPIName
        {
            get { return this._cPIName; }
            set
            {
                // Inclusive 150-character limit: 150 characters are stored and 151 throw, with the
                // rejected string as the actual value, and the field keeps its old value. Null
                // passes.
                if (value != null && value.Length > 150)
                    throw new ArgumentOutOfRangeException("Invalid value for CPIName", value, value.ToString());
                this._cPIName = value;
            }
        }

        public virtual string CPIRailWayNo
        {
            get { return this._cPIRailWayNo; }
            set
            {
                // The railway and father railway numbers use the same 15-character limit as the
                // matching properties of the rail bed, bridge and culvert classes.
                if (value != null && value.Length > 15)
                    throw new ArgumentOutOfRangeException("Invalid value for CPIRailWayNo", value, value.ToString());
                this._cPIRailWayNo = value;
            }
        }

        public virtual string CPIFatherRailWayNo
        {
            get { return this._cPIFatherRailWayNo; }
            set
            {
                if (value != null && value.Length > 15)
                    throw new ArgumentOutOfRangeException("Invalid value for CPIFatherRailWayNo", value, value.ToString());
                this._cPIFatherRailWayNo = value;
            }
        }

        public virtual string CPITravelType
        {
            get { return this._cPITravelType; }
            set
            {
                if (value != null && value.Length > 60)
                    throw new ArgumentOutOfRangeException("Invalid value for CPITravelType", value, value.ToString());
                this._cPITravelType = value;
            }
        }

        /// <summary>
        /// CPIDK is an unchecked decimal, and no link to any railway range is enforced here.
        /// </summary>
        public virtual decimal CPIDK
        {
            get { return this._cPIDK; }
            set { this._cPIDK = value; }
        }

        public virtual string CPIType
        {
            get { return this._cPIType; }
            set
            {
                // CPIType and CPIState are both capped at 30 characters and accept any text within
                // that length.
                if (value != null && value.Length > 30)
                    throw new ArgumentOutOfRangeException("Invalid value for CPIType", value, value.ToString());
                this._cPIType = value;
            }
        }

        public virtual string CPIPostion
        {
            get { return this._cPIPostion; }
            set
            {
                // The position text allows up to 600 characters.
                if (value != null && value.Length > 600)
                    throw new ArgumentOutOfRangeException("Invalid value for CPIPostion", value, value.ToString());
                this._cPIPostion = value;
            }
        }

        public virtual string CPIPointRecord
        {
            get { return this._cPIPointRecord; }
            set
            {
                // The point record is checked against 600 characters like the photo strings.
                if (value != null && value.Length > 600)
                    throw new ArgumentOutOfRangeException("Invalid value for CPIPointRecord", value, value.ToString());
                this._cPIPointRecord = value;
            }
        }

        public virtual string CPIPointPhoto1
        {
            get { return this._cPIPointPhoto1; }
            set
            {
                // Each of the three photo strings is checked on its own against 600 characters.
                // Nothing requires filling them in order, so CPIPointPhoto3 may be set while
                // CPIPointPhoto1 is null.
                if (value != null && value.Length > 600)
                    throw new ArgumentOutOfRangeException("Invalid value for CPIPointPhoto1", value, value.ToString());
                this._cPIPointPhoto1 = value;
            }
        }

        public virtual string CPIPointPhoto2
        {
            get { return this._cPIPointPhoto2; }
            set
            {
                if (value != null && value.Length > 600)
                    throw new ArgumentOutOfRangeException("Invalid value for CPIPointPhoto2", value, value.ToString());
                this._cPIPointPhoto2 = value;
            }
        }

        public virtual string CPIPointPhoto3
        {
            get { return this._cPIPointPhoto3; }
            set
            {
                if (value != null && value.Length > 600)
                    throw new ArgumentOutOfRangeException("Invalid value for CPIPointPhoto3", value, value.ToString());
                this._cPIPointPhoto3 = value;
            }
        }

        public virtual string CPIState
        {
            get { return this._cPIState; }
            set
            {
                if (value != null && value.Length > 30)
                    throw new ArgumentOutOfRangeException("Invalid value for CPIState", value, value.ToString());
                this._cPIState = value;
            }
        }

        /// <summary>
        /// CPIPL and CPIPB accept any decimal.
        /// </summary>
        public virtual decimal CPIPL
        {
            get { return this._cPIPL; }
            set { this._cPIPL = value; }
        }

        public virtual decimal CPIPB
        {
            get { return this._cPIPB; }
            set { this._cPIPB = value; }
        }

        /// <summary>
        /// The build date has no range check, and an unassigned value stays at DateTime.MinValue.
        /// </summary>
        public virtual System.DateTime CPIBulidDate
        {
            get { return this._cPIBulidDate; }
            set { this._cPIBulidDate = value; }
        }

        public virtual string CPIBuildDepart
        {
            get { return this._cPIBuildDepart; }
            set
            {
                // The build department shares the 150-character limit of CPIName.
                if (value != null && value.Length > 150)
                    throw new ArgumentOutOfRangeException("Invalid value for CPIBuildDepart", value, value.ToString());
                this._cPIBuildDepart = value;
            }
        }

        public virtual string CPIDelete
        {
            get { return this._cPIDelete; }
            set
            {
                // CPIDelete is a text marker limited to 6 characters, with unrestricted content.
                if (value != null && value.Length > 6)
                    throw new ArgumentOutOfRangeException("Invalid value for CPIDelete", value, value.ToString());
                this._cPIDelete = value;
            }
        }

        public virtual string CPIRemark
        {
            get { return this._cPIRemark; }
            set
            {
                // The remark holds at most 600 characters; null and empty strings are accepted.
                if (value != null && value.Length > 600)
                    throw new ArgumentOutOfRangeException("Invalid value for CPIRemark", value, value.ToString());
                this._cPIRemark = value;
            }
        }
    }
}
