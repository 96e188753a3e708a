/*
 * Carries the figures of an elevation transfer across a station or bridge for one project. These
 * are the transferred value, the height differences to the left and right of the crossing marker
 * centre, and the distance between neighbouring points. It performs no calculation itself and only
 * checks the length of the project code.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
    /// <summary>
    /// 跨站高程传递/跨接桥高程传递计算
    /// </summary>
    public class Consadjustdifheightref {
        #region Field

        /// <summary>
        /// Stays 0 until assigned, because neither constructor sets it.
        /// </summary>
        protected int _id;

        protected string _consHProjectNo;

        /// <summary>
        /// Stored as passed; it is not derived from the two height differences here.
        /// </summary>
        protected decimal _consHV;

        protected decimal _consHMDH;

        protected decimal _consHMH;

        protected decimal _consNearPointM;

        #endregion

        #region Constructor

        public Consadjustdifheightref() {}

        /// <summary>
        /// These are direct field writes, so the 60-character project code limit applies only when
        /// the value is set through the property.
        /// </summary>
        public Consadjustdifheightref( string consHProjectNo, decimal consHV, decimal consHMDH, decimal consHMH, decimal consNearPointM )
        {
            this._consHProjectNo = consHProjectNo;
            this._consHV = consHV;
            this._consHMDH = consHMDH;
            this._consHMH = consHMH;
            this._consNearPointM = consNearPointM;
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
        /// 项目编码
        /// </summary>
        public virtual string ConsHProjectNo {
            get { return _consHProjectNo; }
            set {
                    // Null passes. A 61-character project code throws and the previous value
                    // remains.
                    if( value != null && value.Length > 60)
                        throw new ArgumentOutOfRangeException("Invalid value for ConsHProjectNo", value, value.ToString());
                    _consHProjectNo = value; 
            }
        }

        /// <summary>
        /// 高程传递值
        /// </summary>
        public virtual decimal ConsHV {
            get { return _consHV; }
            set { _consHV = value; }
        }

        /// <summary>
        /// 跨越前标中心左侧高差
        /// </summary>
        public virtual decimal ConsHMDH {
            get { return _consHMDH; }
            set { _consHMDH = value; }
        }

        /// <summary>
        /// 跨越前标中心右侧高差
        /// </summary>
        public virtual decimal ConsHMH {
            get { return _consHMH; }
            set { _consHMH = value; }
        }

        /// <summary>
        /// 相邻点距离
        /// </summary>
        public virtual decimal ConsNearPointM {
            // The distance is a plain decimal, and zero or negative values are accepted.
            get { return _consNearPointM; }
            set { _consNearPointM = value; }
        }

        #endregion
    }
}
