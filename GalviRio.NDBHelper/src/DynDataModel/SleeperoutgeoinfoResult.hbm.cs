/*
 * Plain entity holding twenty-seven values: an int ID, nineteen unchecked decimals, four strings
 * with length limits, an observation date and two int counters. Its first twenty-three properties
 * match SleeperoutgeoinfoTL, and it adds ObsDate, ObsNum, SplitNum and ProjectNo. Properties are
 * virtual over protected fields so a runtime subclass can override them. Only the string setters
 * validate, throwing ArgumentOutOfRangeException above their limits. The 26-argument constructor
 * assigns fields directly, bypassing those limits, and never sets ID.
 */
using System;

namespace GalviRio.NDBHelper.DynDataModel {
    public class SleeperoutgeoinfoResult {

        #region Constructors

        public SleeperoutgeoinfoResult() {	
        }

        /// <summary>
        /// Copies 26 arguments straight into fields. For example, a 200-character sleeperName is
        /// kept here, although the SleeperName setter allows at most 150.
        /// </summary>
        public SleeperoutgeoinfoResult(string sleeperName, decimal sleeperDK, decimal designMiddleX, decimal designMiddleY, decimal designMiddleH, decimal realMiddleX, decimal realMiddleY, decimal realMiddleH, decimal middleXYF, decimal middleHF, decimal leftXYF, decimal rightXYF, decimal leftHF, decimal rightHF, decimal designExtraHigh, decimal realExtraHigh, decimal extraHighF, decimal designGauge, decimal realGauge, decimal gaugeF, string slabName, string jobCode, DateTime obsDate, int obsNum, int splitNum, string projectNo) {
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
            this._obsDate = obsDate;
            this._obsNum = obsNum;
            this._splitNum = splitNum;
            this._projectNo = projectNo;
        }

        #endregion

        #region Properties

        /// <summary>
        /// ID is absent from both constructors, so it reads 0 on any new instance until it is set.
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
                // More than 150 characters throws and leaves the previous name in place. Null is
                // stored as is.
                if (null != value && value.Length > 150)
                    throw new ArgumentOutOfRangeException("Invalid value for SleeperName", value, value.ToString());
                this._sleeperName = value;
            }
        }
		
        protected decimal _sleeperDK;
        public virtual decimal SleeperDK {
            get { return this._sleeperDK; }
            // No decimal property in this class has a check, so negatives and zero are stored as
            // given.
            set { this._sleeperDK = value; }
        }
		
        protected decimal _designMiddleX;
        public virtual decimal DesignMiddleX {
            get { return this._designMiddleX; }
            // DesignMiddle and RealMiddle values are stored independently. Nothing here derives
            // one from the other.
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
            // MiddleXYF and the other F-suffixed values are stored, not computed. The class keeps
            // no link between them and the design or real fields.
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
            // DesignExtraHigh, RealExtraHigh and ExtraHighF are three separate stored decimals.
            // Each is 0 when the parameterless constructor is used.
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
            // The gauge trio follows the same pattern: plain stored decimals with no relation
            // enforced between them.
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
                // Same 150-character limit as SleeperName.
                if (null != value && value.Length > 150)
                    throw new ArgumentOutOfRangeException("Invalid value for SlabName", value, value.ToString());
                this._slabName = value;
            }
        }
		
        protected string _jobCode;
        public virtual string JobCode {
            get { return this._jobCode; }
            set {
                // JobCode allows 300 characters, twice the name fields. A 301-character value
                // throws.
                if (null != value && value.Length > 300)
                    throw new ArgumentOutOfRangeException("Invalid value for JobCode", value, value.ToString());
                this._jobCode = value;
            }
        }
		
        protected DateTime _obsDate;
        public virtual DateTime ObsDate {
            get { return this._obsDate; }
            // Without the full constructor this holds default(DateTime), which is
            // DateTime.MinValue, until set. No range check applies.
            set { this._obsDate = value; }
        }
		
        protected int _obsNum;
        public virtual int ObsNum {
            get { return this._obsNum; }
            // ObsNum and SplitNum accept any int, including negatives and 0.
            set { this._obsNum = value; }
        }
		
        protected int _splitNum;
        public virtual int SplitNum {
            get { return this._splitNum; }
            set { this._splitNum = value; }
        }
		
        protected string _projectNo;
        public virtual string ProjectNo {
            get { return this._projectNo; }
            set {
                // ProjectNo is limited to 90 characters. A 91-character value throws, with the
                // rejected string as the exception's ActualValue.
                if (null != value && value.Length > 90)
                    throw new ArgumentOutOfRangeException("Invalid value for ProjectNo", value, value.ToString());
                this._projectNo = value;
            }
        }
		
        #endregion
    }
}
