/*
 * Plain entity holding twenty-three values: an int ID, nineteen unchecked decimals, and three
 * strings with length limits. It matches the first twenty-three properties of
 * SleeperoutgeoinfoResult, without the observation date, counters and project number. Virtual
 * properties over protected fields let a runtime subclass override them. The 22-argument
 * constructor fills every field except ID directly, skipping the setter limits.
 */
using System;

namespace GalviRio.NDBHelper.DynDataModel {
    public class SleeperoutgeoinfoTL {

        #region Constructors

        public SleeperoutgeoinfoTL() { 
        }

        /// <summary>
        /// Writes fields directly, so no ArgumentOutOfRangeException can arise here, even for a
        /// jobCode longer than 300 characters.
        /// </summary>
        public SleeperoutgeoinfoTL(string sleeperName, decimal sleeperDK, decimal designMiddleX, decimal designMiddleY, decimal designMiddleH, decimal realMiddleX, decimal realMiddleY, decimal realMiddleH, decimal middleXYF, decimal middleHF, decimal leftXYF, decimal rightXYF, decimal leftHF, decimal rightHF, decimal designExtraHigh, decimal realExtraHigh, decimal extraHighF, decimal designGauge, decimal realGauge, decimal gaugeF, string slabName, string jobCode) {
            this._sleeperName = sleeperName;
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
            this._slabName = slabName;
            this._jobCode = jobCode;
        }

        #endregion

        #region Properties

        /// <summary>
        /// ID is the only field the full constructor leaves at 0.
        /// </summary>
        protected int _id;
        public virtual int ID {
            get { return this._id; }
            set { this._id = value; }
        }
		
        protected string _sleeperName;
        public virtual string SleeperName {
            get { return this._sleeperName; }
            set {
                // The limit is 150 characters. A rejected assignment throws before the field is
                // written, so the old value stays.
                if (null != value && value.Length > 150)
                    throw new ArgumentOutOfRangeException("Invalid value for SleeperName", value, value.ToString());
                this._sleeperName = value;
            }
        }
		
        protected decimal _sleeperDK;
        public virtual decimal SleeperDK {
            get { return this._sleeperDK; }
            // From here through GaugeF, every property is a plain decimal with no validation.
            set { this._sleeperDK = value; }
        }
		
        protected decimal _designMiddleX;
        public virtual decimal DesignMiddleX {
            get { return this._designMiddleX; }
            set { this._designMiddleX = value; }
        }
		
        protected decimal _designMiddleY;
        public virtual decimal DesignMiddleY {
            get { return this._designMiddleY; }
            set { this._designMiddleY = value; }
        }
		
        protected decimal _designMiddleH;
        public virtual decimal DesignMiddleH {
            get { return this._designMiddleH; }
            set { this._designMiddleH = value; }
        }
		
        protected decimal _realMiddleX;
        public virtual decimal RealMiddleX {
            get { return this._realMiddleX; }
            // Real values are stored separately from Design values. No property computes one from
            // the other or from any F-suffixed value.
            set { this._realMiddleX = value; }
        }
		
        protected decimal _realMiddleY;
        public virtual decimal RealMiddleY {
            get { return this._realMiddleY; }
            set { this._realMiddleY = value; }
        }
		
        protected decimal _realMiddleH;
        public virtual decimal RealMiddleH {
            get { return this._realMiddleH; }
            set { this._realMiddleH = value; }
        }
		
        protected decimal _middleXYF;
        public virtual decimal MiddleXYF {
            get { return this._middleXYF; }
            set { this._middleXYF = value; }
        }
		
        protected decimal _middleHF;
        public virtual decimal MiddleHF {
            get { return this._middleHF; }
            set { this._middleHF = value; }
        }
		
        protected decimal _leftXYF;
        public virtual decimal LeftXYF {
            get { return this._leftXYF; }
            set { this._leftXYF = value; }
        }
		
        protected decimal _rightXYF;
        public virtual decimal RightXYF {
            get { return this._rightXYF; }
            set { this._rightXYF = value; }
        }
		
        protected decimal _leftHF;
        public virtual decimal LeftHF {
            get { return this._leftHF; }
            set { this._leftHF = value; }
        }
		
        protected decimal _rightHF;
        public virtual decimal RightHF {
            get { return this._rightHF; }
            set { this._rightHF = value; }
        }
		
        protected decimal _designExtraHigh;
        public virtual decimal DesignExtraHigh {
            get { return this._designExtraHigh; }
            // The extra-high values are independent stored decimals.
            set { this._designExtraHigh = value; }
        }
		
        protected decimal _realExtraHigh;
        public virtual decimal RealExtraHigh {
            get { return this._realExtraHigh; }
            set { this._realExtraHigh = value; }
        }
		
        protected decimal _extraHighF;
        public virtual decimal ExtraHighF {
            get { return this._extraHighF; }
            set { this._extraHighF = value; }
        }
		
        protected decimal _designGauge;
        public virtual decimal DesignGauge {
            get { return this._designGauge; }
            // DesignGauge, RealGauge and GaugeF default to 0 when the parameterless constructor is
            // used.
            set { this._designGauge = value; }
        }
		
        protected decimal _realGauge;
        public virtual decimal RealGauge {
            get { return this._realGauge; }
            set { this._realGauge = value; }
        }
		
        protected decimal _gaugeF;
        public virtual decimal GaugeF {
            get { return this._gaugeF; }
            set { this._gaugeF = value; }
        }
		
        protected string _slabName;
        public virtual string SlabName {
            get { return this._slabName; }
            set {
                // Same 150-character limit as SleeperName. Null passes, because Length is read
                // only for non-null values.
                if (null != value && value.Length > 150)
                    throw new ArgumentOutOfRangeException("Invalid value for SlabName", value, value.ToString());
                this._slabName = value;
            }
        }
		
        protected string _jobCode;
        public virtual string JobCode {
            get { return this._jobCode; }
            set {
                // JobCode's 300-character cap is the largest in this class: 300 characters are
                // stored and 301 throws.
                if (null != value && value.Length > 300)
                    throw new ArgumentOutOfRangeException("Invalid value for JobCode", value, value.ToString());
                this._jobCode = value;
            }
        }
		
        #endregion
    }
}
