/*
 * Holds one sleeper geometry record. It contains a point name, a DK value, design and real X, Y
 * and H values for a middle point, F values for middle, left and right, design and real extra-high
 * and gauge values with their F values, and project and job code strings. Every numeric member is
 * a decimal with an unchecked setter. PointName, ProjectNo and JobCode enforce 150, 150 and 300
 * character limits by throwing ArgumentOutOfRangeException. The F values are stored as supplied
 * and are not derived from the design and real values. Unlike the other model classes, the
 * identifier property is spelled ID, and the constructor copies twenty-two arguments straight into
 * fields.
 */
using System;
namespace GalviRio.NDBHelper.Model
{
    public class Sleeperoutgeoinfo
    {
        #region Fields
        /// <summary>
        /// Backing field for ID. Neither constructor assigns it, so it is 0 until set.
        /// </summary>
        protected int _id;
        protected string _pointName;
        protected decimal _sleeperDK;
        protected decimal _designMiddleX;
        protected decimal _designMiddleY;
        protected decimal _designMiddleH;
        protected decimal _realMiddleX;
        protected decimal _realMiddleY;
        protected decimal _realMiddleH;
        /// <summary>
        /// The F fields are independent inputs. Setting RealMiddleX, for example, does not update
        /// MiddleXYF, so callers must keep them consistent themselves.
        /// </summary>
        protected decimal _middleXYF;
        protected decimal _middleHF;
        protected decimal _leftXYF;
        protected decimal _rightXYF;
        protected decimal _leftHF;
        protected decimal _rightHF;
        protected decimal _designExtraHigh;
        protected decimal _realExtraHigh;
        protected decimal _extraHighF;
        protected decimal _designGauge;
        protected decimal _realGauge;
        protected decimal _gaugeF;
        protected string _projectNo;
        protected string _jobCode;
        #endregion

        #region Constructors

        /// <summary>
        /// All decimals start at 0 and the three strings at null, and null remains acceptable to
        /// their setters.
        /// </summary>
        public Sleeperoutgeoinfo() { }

        /// <summary>
        /// Copies the twenty-two arguments directly into fields. For example, a 200-character
        /// pointName is kept even though the PointName setter throws above 150. ID is left at 0.
        /// </summary>
        public Sleeperoutgeoinfo(string pointName, decimal sleeperDK, decimal designMiddleX, decimal designMiddleY, decimal designMiddleH, decimal realMiddleX, decimal realMiddleY, decimal realMiddleH, decimal middleXYF, decimal middleHF, decimal leftXYF, decimal rightXYF, decimal leftHF, decimal rightHF, decimal designExtraHigh, decimal realExtraHigh, decimal extraHighF, decimal designGauge, decimal realGauge, decimal gaugeF, string projectNo, string jobCode)
        {
            this._pointName = pointName;
            this._sleeperDK = sleeperDK;
            this._designMiddleX = designMiddleX;
            this._designMiddleY = designMiddleY;
            this._designMiddleH = designMiddleH;
            this._realMiddleX = realMiddleX;
            this._realMiddleY = realMiddleY;
            this._realMiddleH = realMiddleH;
            this._middleXYF = middleXYF;
            this._middleHF = middleHF;
            this._leftXYF = leftXYF;
            this._rightXYF = rightXYF;
            this._leftHF = leftHF;
            this._rightHF = rightHF;
            this._designExtraHigh = designExtraHigh;
            this._realExtraHigh = realExtraHigh;
            this._extraHighF = extraHighF;
            this._designGauge = designGauge;
            this._realGauge = realGauge;
            this._gaugeF = gaugeF;
            this._projectNo = projectNo;
            this._jobCode = jobCode;
        }
        #endregion
        #region virtual Properties

        /// <summary>
        /// Named ID rather than Id as in the other model classes, so code that looks properties up
        /// by name must use this spelling.
        /// </summary>
        public virtual int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public virtual string PointName
        {
            get { return _pointName; }
            set
            {
                // A 150-character name is accepted and a 151-character one throws. The check comes
                // before the assignment, so a rejected value leaves the old name in place.
                if (value != null && value.Length > 150)
                    throw new ArgumentOutOfRangeException("Invalid value for PointName", value, value.ToString());
                _pointName = value;
            }
        }

        /// <summary>
        /// Any decimal is accepted, including zero and negatives, and no ordering between sleepers
        /// is enforced.
        /// </summary>
        public virtual decimal SleeperDK
        {
            get { return _sleeperDK; }
            set { _sleeperDK = value; }
        }

        public virtual decimal DesignMiddleX
        {
            get { return _designMiddleX; }
            set { _designMiddleX = value; }
        }

        public virtual decimal DesignMiddleY
        {
            get { return _designMiddleY; }
            set { _designMiddleY = value; }
        }

        public virtual decimal DesignMiddleH
        {
            get { return _designMiddleH; }
            set { _designMiddleH = value; }
        }

        public virtual decimal RealMiddleX
        {
            get { return _realMiddleX; }
            set { _realMiddleX = value; }
        }

        public virtual decimal RealMiddleY
        {
            get { return _realMiddleY; }
            set { _realMiddleY = value; }
        }

        public virtual decimal RealMiddleH
        {
            get { return _realMiddleH; }
            set { _realMiddleH = value; }
        }

        public virtual decimal MiddleXYF
        {
            get { return _middleXYF; }
            set { _middleXYF = value; }
        }

        public virtual decimal MiddleHF
        {
            get { return _middleHF; }
            set { _middleHF = value; }
        }

        public virtual decimal LeftXYF
        {
            get { return _leftXYF; }
            set { _leftXYF = value; }
        }

        public virtual decimal RightXYF
        {
            get { return _rightXYF; }
            set { _rightXYF = value; }
        }

        public virtual decimal LeftHF
        {
            get { return _leftHF; }
            set { _leftHF = value; }
        }

        public virtual decimal RightHF
        {
            get { return _rightHF; }
            set { _rightHF = value; }
        }

        public virtual decimal DesignExtraHigh
        {
            get { return _designExtraHigh; }
            set { _designExtraHigh = value; }
        }

        public virtual decimal RealExtraHigh
        {
            get { return _realExtraHigh; }
            set { _realExtraHigh = value; }
        }

        public virtual decimal ExtraHighF
        {
            get { return _extraHighF; }
            set { _extraHighF = value; }
        }

        public virtual decimal DesignGauge
        {
            get { return _designGauge; }
            set { _designGauge = value; }
        }

        public virtual decimal RealGauge
        {
            get { return _realGauge; }
            set { _realGauge = value; }
        }

        /// <summary>
        /// Like the other F properties, it is stored as given with no link to DesignGauge or
        /// RealGauge.
        /// </summary>
        public virtual decimal GaugeF
        {
            get { return _gaugeF; }
            set { _gaugeF = value; }
        }

        public virtual string ProjectNo
        {
            get { return _projectNo; }
            set
            {
                // ProjectNo allows 150 characters, while the message classes cap their project
                // numbers at 60, so a value valid here can be rejected there.
                if (value != null && value.Length > 150)
                    throw new ArgumentOutOfRangeException("Invalid value for ProjectNo", value, value.ToString());
                _projectNo = value;
            }
        }

        public virtual string JobCode
        {
            get { return _jobCode; }
            set
            {
                // JobCode allows 300 characters, more than the 120 used for job codes in
                // Sendmessagecontent and Sendmessagelog.
                if (value != null && value.Length > 300)
                    throw new ArgumentOutOfRangeException("Invalid value for JobCode", value, value.ToString());
                _jobCode = value;
            }
        }
        #endregion
    }
}
