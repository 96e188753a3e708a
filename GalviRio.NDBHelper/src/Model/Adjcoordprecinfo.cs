/*
 * Holds one point's result from the approximate adjustment of a free station as a plain mutable
 * record. Values come in through the full constructor or through the virtual properties, and
 * nothing here computes anything. The three string properties enforce maximum lengths in their
 * setters and accept null, while numeric values are stored as given. Id is not a constructor
 * parameter, so it stays 0 until the Id setter is called.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
    /// <summary>
    /// 自由测站近似平差结果点信息表
    /// </summary>
    public class Adjcoordprecinfo {
        #region Field

        /// <summary>
        /// Record identity, which is 0 on a new instance because neither constructor assigns it.
        /// </summary>
        protected int _id;

        protected int _aCPConsId;

        protected int _aCPSpliteId;

        protected string _aCPLineCode;

        protected string _aCPPointName;

        /// <summary>
        /// X and Y are held as decimal, so coordinates keep their exact decimal digits with no
        /// binary floating-point rounding.
        /// </summary>
        protected decimal _aCPX;

        protected decimal _aCPY;

        protected decimal _aCPMX;

        protected decimal _aCPMY;

        protected decimal _aCPMP;

        protected decimal _aCPE;

        protected decimal _aCPF;

        protected decimal _aCPT;

        protected string _aCPRemark;

        /// <summary>
        /// The property comment reads this flag as 0 or 1, but any int is stored because nothing
        /// checks the range.
        /// </summary>
        protected int _aCPMPOverRun;

        #endregion

        #region Constructor

        /// <summary>
        /// Leaves strings null and decimals and ints at 0, so every value then arrives through the
        /// properties and the length checks apply.
        /// </summary>
        public Adjcoordprecinfo() {}

        /// <summary>
        /// Copies each argument straight into its field without going through the setters, so the
        /// 60- and 600-character limits are not checked for values passed here; a 70-character
        /// point name is stored as is.
        /// </summary>
        public Adjcoordprecinfo( int aCPConsId, int aCPSpliteId, string aCPLineCode, string aCPPointName, decimal aCPX, decimal aCPY, decimal aCPMX, decimal aCPMY, decimal aCPMP, decimal aCPE, decimal aCPF, decimal aCPT, string aCPRemark, int aCPMPOverRun )
        {
            this._aCPConsId = aCPConsId;
            this._aCPSpliteId = aCPSpliteId;
            this._aCPLineCode = aCPLineCode;
            this._aCPPointName = aCPPointName;
            this._aCPX = aCPX;
            this._aCPY = aCPY;
            this._aCPMX = aCPMX;
            this._aCPMY = aCPMY;
            this._aCPMP = aCPMP;
            this._aCPE = aCPE;
            this._aCPF = aCPF;
            this._aCPT = aCPT;
            this._aCPRemark = aCPRemark;
            this._aCPMPOverRun = aCPMPOverRun;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// ID
        /// </summary>
        public virtual int Id {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// 测站编号
        /// </summary>
        public virtual int ACPConsId {
            get { return _aCPConsId; }
            set { _aCPConsId = value; }
        }

        /// <summary>
        /// 里程分段
        /// </summary>
        public virtual int ACPSpliteId {
            get { return _aCPSpliteId; }
            set { _aCPSpliteId = value; }
        }

        /// <summary>
        /// 线路编码
        /// </summary>
        public virtual string ACPLineCode {
            get { return _aCPLineCode; }
            set {
                    // Null passes and is stored, and only a non-null string over 60 characters
                    // throws. For example, a 61-character code is rejected and the field keeps its
                    // previous value.
                    if( value != null && value.Length > 60)
                        throw new ArgumentOutOfRangeException("Invalid value for ACPProjectNo", value, value.ToString());
                    _aCPLineCode = value; 
            }
        }

        /// <summary>
        /// 点名
        /// </summary>
        public virtual string ACPPointName {
            get { return _aCPPointName; }
            set {
                    // Same 60-character rule as the line code, and null and empty strings are both
                    // accepted.
                    if( value != null && value.Length > 60)
                        throw new ArgumentOutOfRangeException("Invalid value for ACPPointName", value, value.ToString());
                    _aCPPointName = value; 
            }
        }

        /// <summary>
        /// X坐标
        /// </summary>
        public virtual decimal ACPX {
            get { return _aCPX; }
            set { _aCPX = value; }
        }

        /// <summary>
        /// Y坐标
        /// </summary>
        public virtual decimal ACPY {
            get { return _aCPY; }
            set { _aCPY = value; }
        }

        /// <summary>
        /// X改正数
        /// </summary>
        public virtual decimal ACPMX {
            get { return _aCPMX; }
            set { _aCPMX = value; }
        }

        /// <summary>
        /// Y改正数
        /// </summary>
        public virtual decimal ACPMY {
            get { return _aCPMY; }
            set { _aCPMY = value; }
        }

        /// <summary>
        /// 点位误差
        /// </summary>
        public virtual decimal ACPMP {
            get { return _aCPMP; }
            set { _aCPMP = value; }
        }

        /// <summary>
        /// 线路左右弦长
        /// </summary>
        public virtual decimal ACPE {
            get { return _aCPE; }
            set { _aCPE = value; }
        }

        /// <summary>
        /// 线路中线矢度
        /// </summary>
        public virtual decimal ACPF {
            get { return _aCPF; }
            set { _aCPF = value; }
        }

        /// <summary>
        /// 线路中线正失
        /// </summary>
        public virtual decimal ACPT {
            get { return _aCPT; }
            set { _aCPT = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public virtual string ACPRemark {
            get { return _aCPRemark; }
            set {
                    // Remarks allow up to 600 characters: 600 passes, and 601 throws before the
                    // field changes.
                    if( value != null && value.Length > 600)
                        throw new ArgumentOutOfRangeException("Invalid value for ACPRemark", value, value.ToString());
                    _aCPRemark = value; 
            }
        }

        /// <summary>
        /// 点位误差超限(0:未超限,1:超限)
        /// </summary>
        public virtual int ACPMPOverRun {
            get { return _aCPMPOverRun; }
            set { _aCPMPOverRun = value; }
        }

        #endregion
    }
}
