/*
 * Records one chain break on a line: its sequence number, the mileage before the break and its
 * converted value, the break length, the end mileage, the unified total mileage and the line code.
 * All mileage figures are decimals stored as given, and no member derives one from another, so any
 * consistency between them must come from whoever sets them. Only the remark and line code setters
 * validate length.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
    /// <summary>
    /// 断链信息表
    /// </summary>
    public class Breakchaininfo {
        #region Field

        protected int _id;

        /// <summary>
        /// Sequence of the break along the line; duplicates and gaps are not prevented here.
        /// </summary>
        protected int _bCOrder;

        protected decimal _bCDK;

        protected decimal _bCChainXCtDK;

        /// <summary>
        /// The break length is held independently and is not computed from the start and end
        /// mileage fields.
        /// </summary>
        protected decimal _bCChainLenth;

        protected decimal _bCChainEndDK;

        protected decimal _bCTatalLen;

        protected string _bCRemark;

        protected string _bCRailWayNo;

        #endregion

        #region Constructor

        public Breakchaininfo() {}

        /// <summary>
        /// Copies arguments straight into fields, so the 600- and 15-character limits are skipped
        /// for constructor values.
        /// </summary>
        public Breakchaininfo( int bCOrder, decimal bCDK, decimal bCChainXCtDK, decimal bCChainLenth, decimal bCChainEndDK, decimal bCTatalLen, string bCRemark, string bCRailWayNo )
        {
            this._bCOrder = bCOrder;
            this._bCDK = bCDK;
            this._bCChainXCtDK = bCChainXCtDK;
            this._bCChainLenth = bCChainLenth;
            this._bCChainEndDK = bCChainEndDK;
            this._bCTatalLen = bCTatalLen;
            this._bCRemark = bCRemark;
            this._bCRailWayNo = bCRailWayNo;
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
        /// 断链序
        /// </summary>
        public virtual int BCOrder {
            get { return _bCOrder; }
            set { _bCOrder = value; }
        }

        /// <summary>
        /// 前里程
        /// </summary>
        public virtual decimal BCDK {
            get { return _bCDK; }
            set { _bCDK = value; }
        }

        /// <summary>
        /// 断前转换里程
        /// </summary>
        public virtual decimal BCChainXCtDK {
            get { return _bCChainXCtDK; }
            set { _bCChainXCtDK = value; }
        }

        /// <summary>
        /// 断链长度
        /// </summary>
        public virtual decimal BCChainLenth {
            get { return _bCChainLenth; }
            set { _bCChainLenth = value; }
        }

        /// <summary>
        /// 断链末里程
        /// </summary>
        public virtual decimal BCChainEndDK {
            get { return _bCChainEndDK; }
            set { _bCChainEndDK = value; }
        }

        /// <summary>
        /// 统管里程
        /// </summary>
        public virtual decimal BCTatalLen {
            get { return _bCTatalLen; }
            set { _bCTatalLen = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public virtual string BCRemark {
            get { return _bCRemark; }
            set {
                    // The remark may be up to 600 characters, and null is stored.
                    if( value != null && value.Length > 600)
                        throw new ArgumentOutOfRangeException("Invalid value for BCRemark", value, value.ToString());
                    _bCRemark = value; 
            }
        }

        /// <summary>
        /// 线路编码
        /// </summary>
        public virtual string BCRailWayNo {
            get { return _bCRailWayNo; }
            set {
                    // The line code is capped at 15 characters, below the 30 and 60 used for line
                    // codes in the warning and adjustment models, so a code accepted there can be
                    // rejected here.
                    if( value != null && value.Length > 15)
                        throw new ArgumentOutOfRangeException("Invalid value for BCRailWayNo", value, value.ToString());
                    _bCRailWayNo = value; 
            }
        }

        #endregion
    }
}
