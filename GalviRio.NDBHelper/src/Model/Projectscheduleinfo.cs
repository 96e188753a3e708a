/*
 * Carries one project schedule summary row as a mutable object: project and group names, a project
 * number, a decimal SHDSumDk, finish and plane Dk values and times, a related unit, two integer
 * counters, railway name, number and grade, and SHDFPY. Apart from SHDSumDk and the two counters,
 * every member is a string. Even the finish and plane times are strings, so no date parsing or
 * validation happens here. Each string setter enforces its own maximum length, throws
 * ArgumentOutOfRangeException when it is exceeded, and accepts null. The full constructor assigns
 * fields directly and skips those checks, while the parameterless one leaves everything at
 * defaults for filling property by property.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
    public class Projectscheduleinfo
    {
        /// <summary>
        /// Protected fields let subclasses bypass the setter limits; _id is assigned only through
        /// Id, so it is 0 after either constructor.
        /// </summary>
        protected int _id;
        protected string _sHDPrjName;
        protected string _sHDProjectNo;
        protected decimal _sHDSumDk;
        protected string _sHDGroupName;
        protected string _sHDFinishDk;
        protected string _sHDFinishTime;
        protected string _sHDPlaneDk;
        protected string _sHDPlaneTime;
        protected string _sHDRelateUnit;
        protected int _sHDGroupError;
        protected int _sHDFinishDay;
        protected string _sHDRailWayName;
        protected string _sHDRailWayNo;
        protected string _sHDRailGrade;
        protected string _sHDFPY;

        public Projectscheduleinfo()
        {
        }

        /// <summary>
        /// Each argument is copied unchanged, so a 151-character sHDPrjName survives here even
        /// though assigning it to SHDPrjName later would throw; no argument fills Id.
        /// </summary>
        public Projectscheduleinfo(string sHDPrjName, string sHDProjectNo, decimal sHDSumDk, string sHDGroupName, string sHDFinishDk, string sHDFinishTime, string sHDPlaneDk, string sHDPlaneTime, string sHDRelateUnit, int sHDGroupError, int sHDFinishDay, string sHDRailWayName, string sHDRailWayNo, string sHDRailGrade, string sHDFPY)
        {
            this._sHDPrjName = sHDPrjName;
            this._sHDProjectNo = sHDProjectNo;
            this._sHDSumDk = sHDSumDk;
            this._sHDGroupName = sHDGroupName;
            this._sHDFinishDk = sHDFinishDk;
            this._sHDFinishTime = sHDFinishTime;
            this._sHDPlaneDk = sHDPlaneDk;
            this._sHDPlaneTime = sHDPlaneTime;
            this._sHDRelateUnit = sHDRelateUnit;
            this._sHDGroupError = sHDGroupError;
            this._sHDFinishDay = sHDFinishDay;
            this._sHDRailWayName = sHDRailWayName;
            this._sHDRailWayNo = sHDRailWayNo;
            this._sHDRailGrade = sHDRailGrade;
            this._sHDFPY = sHDFPY;
        }

        public virtual int Id
        {
            get { return this._id; }
            set { this._id = value; }
        }

        public virtual string SHDPrjName
        {
            get { return this._sHDPrjName; }
            set
            {
                // Null skips the length test. The bound is inclusive, so a 150-character name is
                // stored and 151 characters throw, leaving the old value in place. The exception
                // gets the message text as its parameter name and the rejected string as both its
                // actual value and its message.
                if (value != null && value.Length > 150)
                    throw new ArgumentOutOfRangeException("Invalid value for SHDPrjName", value, value.ToString());
                this._sHDPrjName = value;
            }
        }

        public virtual string SHDProjectNo
        {
            get { return this._sHDProjectNo; }
            set
            {
                // SHDProjectNo allows up to 90 characters, fewer than the 150 allowed for the two
                // name properties.
                if (value != null && value.Length > 90)
                    throw new ArgumentOutOfRangeException("Invalid value for SHDProjectNo", value, value.ToString());
                this._sHDProjectNo = value;
            }
        }

        /// <summary>
        /// SHDSumDk takes any decimal, zero and negatives included, and is not checked against the
        /// Dk strings.
        /// </summary>
        public virtual decimal SHDSumDk
        {
            get { return this._sHDSumDk; }
            set { this._sHDSumDk = value; }
        }

        public virtual string SHDGroupName
        {
            get { return this._sHDGroupName; }
            set
            {
                if (value != null && value.Length > 150)
                    throw new ArgumentOutOfRangeException("Invalid value for SHDGroupName", value, value.ToString());
                this._sHDGroupName = value;
            }
        }

        public virtual string SHDFinishDk
        {
            get { return this._sHDFinishDk; }
            set
            {
                // Unlike the decimal SHDSumDk, SHDFinishDk is a string capped at 60 characters, so
                // any text fits as long as it is short enough.
                if (value != null && value.Length > 60)
                    throw new ArgumentOutOfRangeException("Invalid value for SHDFinishDk", value, value.ToString());
                this._sHDFinishDk = value;
            }
        }

        public virtual string SHDFinishTime
        {
            get { return this._sHDFinishTime; }
            set
            {
                // The finish time is kept as text of up to 60 characters. A date-like string is
                // stored without being parsed, so format errors are not caught here.
                if (value != null && value.Length > 60)
                    throw new ArgumentOutOfRangeException("Invalid value for SHDFinishTime", value, value.ToString());
                this._sHDFinishTime = value;
            }
        }

        public virtual string SHDPlaneDk
        {
            get { return this._sHDPlaneDk; }
            set
            {
                // SHDPlaneDk and SHDPlaneTime allow 120 characters, twice the limit of their
                // finish counterparts.
                if (value != null && value.Length > 120)
                    throw new ArgumentOutOfRangeException("Invalid value for SHDPlaneDk", value, value.ToString());
                this._sHDPlaneDk = value;
            }
        }

        public virtual string SHDPlaneTime
        {
            get { return this._sHDPlaneTime; }
            set
            {
                if (value != null && value.Length > 120)
                    throw new ArgumentOutOfRangeException("Invalid value for SHDPlaneTime", value, value.ToString());
                this._sHDPlaneTime = value;
            }
        }

        public virtual string SHDRelateUnit
        {
            get { return this._sHDRelateUnit; }
            set
            {
                if (value != null && value.Length > 90)
                    throw new ArgumentOutOfRangeException("Invalid value for SHDRelateUnit", value, value.ToString());
                this._sHDRelateUnit = value;
            }
        }

        /// <summary>
        /// SHDGroupError and SHDFinishDay are unchecked ints, so negative values are stored as
        /// given.
        /// </summary>
        public virtual int SHDGroupError
        {
            get { return this._sHDGroupError; }
            set { this._sHDGroupError = value; }
        }

        public virtual int SHDFinishDay
        {
            get { return this._sHDFinishDay; }
            set { this._sHDFinishDay = value; }
        }

        public virtual string SHDRailWayName
        {
            get { return this._sHDRailWayName; }
            set
            {
                // The three railway strings and SHDFPY below all use the 60-character limit with
                // the same rule: null is allowed and longer text throws.
                if (value != null && value.Length > 60)
                    throw new ArgumentOutOfRangeException("Invalid value for SHDRailWayName", value, value.ToString());
                this._sHDRailWayName = value;
            }
        }

        public virtual string SHDRailWayNo
        {
            get { return this._sHDRailWayNo; }
            set
            {
                if (value != null && value.Length > 60)
                    throw new ArgumentOutOfRangeException("Invalid value for SHDRailWayNo", value, value.ToString());
                this._sHDRailWayNo = value;
            }
        }

        public virtual string SHDRailGrade
        {
            get { return this._sHDRailGrade; }
            set
            {
                if (value != null && value.Length > 60)
                    throw new ArgumentOutOfRangeException("Invalid value for SHDRailGrade", value, value.ToString());
                this._sHDRailGrade = value;
            }
        }

        public virtual string SHDFPY
        {
            get { return this._sHDFPY; }
            set
            {
                if (value != null && value.Length > 60)
                    throw new ArgumentOutOfRangeException("Invalid value for SHDFPY", value, value.ToString());
                this._sHDFPY = value;
            }
        }
    }
}
