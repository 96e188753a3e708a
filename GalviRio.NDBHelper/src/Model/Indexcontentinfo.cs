/*
 * Carries one summary record: an integer key, two category strings, three decimal quantities, five
 * integer counts and two spare strings. The four string setters enforce maximum lengths of 150,
 * 60, 120 and 120 characters and accept null, while the numeric setters take any value. The full
 * constructor writes the protected fields directly, bypassing those limits, and leaves Id at 0.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
    /// <summary>
    /// 评估指标项细节表
    /// </summary>
    public class Indexcontentinfo
    {
        /// <summary>
        /// Protected fields can be written by a derived class without the setters' length checks.
        /// </summary>
        protected Int32 _id;
        protected String _indexPrjType;
        protected String _indexSubPrjType;
        /// <summary>
        /// Decimal and integer values are non-nullable, so an unset one reads 0 rather than
        /// missing.
        /// </summary>
        protected decimal _indexEvlDk;
        protected decimal _indexFinishDk;
        protected decimal _indexSumDk;
        protected Int32 _indexFinishCount;
        protected Int32 _indexPlaneCount;
        protected Int32 _indexSumCount;
        protected Int32 _indexErrorCount;
        protected Int32 _indexWarnCount;
        protected String _indexExt1;
        protected String _indexExt2;
        
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public Indexcontentinfo() { }

        /// <summary>
        /// 构造函数
        /// </summary>
        public Indexcontentinfo(String indexPrjType, String indexSubPrjType, decimal indexEvlDk, decimal indexFinishDk, decimal indexSumDk, Int32 indexFinishCount, Int32 indexPlaneCount, Int32 indexSumCount, Int32 indexErrorCount, Int32 indexWarnCount, String indexExt1, String indexExt2)
        {
            // Field writes skip validation: a 200-character indexPrjType is stored here, though
            // the IndexPrjType setter would throw at 151 characters.
            this._indexPrjType = indexPrjType;
            this._indexSubPrjType = indexSubPrjType;
            this._indexEvlDk = indexEvlDk;
            this._indexFinishDk = indexFinishDk;
            this._indexSumDk = indexSumDk;
            this._indexFinishCount = indexFinishCount;
            this._indexPlaneCount = indexPlaneCount;
            this._indexSumCount = indexSumCount;
            this._indexErrorCount = indexErrorCount;
            this._indexWarnCount = indexWarnCount;
            this._indexExt1 = indexExt1;
            this._indexExt2 = indexExt2;
        }
                

        /// <summary>
        /// 主键 Not Null
        /// </summary>
        public virtual Int32 Id
        {
            get { return _id; }
            set
            {
                // Any Int32 is accepted as the key, with no uniqueness check at this level.
                this._id = value;
            }
        }

        /// <summary>
        /// 评估专业 Null
        /// </summary>
        public virtual String IndexPrjType
        {
            get { return _indexPrjType; }
            set
            {
                // The longest limit in this class: 150 characters pass and 151 throw. The 'Invalid
                // value for' text goes to the exception's ParamName, and the rejected string
                // serves as both actual value and message.
                if (value != null && value.Length > 150)
                    throw new ArgumentOutOfRangeException("Invalid value for IndexPrjType", value, value.ToString());

                this._indexPrjType = value;
            }
        }

        /// <summary>
        /// 评估项目 Null
        /// </summary>
        public virtual String IndexSubPrjType
        {
            get { return _indexSubPrjType; }
            set
            {
                // 60-character limit, checked independently of IndexPrjType.
                if (value != null && value.Length > 60)
                    throw new ArgumentOutOfRangeException("Invalid value for IndexSubPrjType", value, value.ToString());

                this._indexSubPrjType = value;
            }
        }

        /// <summary>
        /// 待评估数量 Null
        /// </summary>
        public virtual decimal IndexEvlDk
        {
            get { return _indexEvlDk; }
            set
            {
                this._indexEvlDk = value;
            }
        }

        /// <summary>
        /// 已规划交桩数 Null
        /// </summary>
        public virtual decimal IndexFinishDk
        {
            get { return _indexFinishDk; }
            set
            {
                // No relation to IndexSumDk is kept; IndexFinishDk may exceed IndexSumDk or be
                // negative.
                this._indexFinishDk = value;
            }
        }

        /// <summary>
        /// 数据总量 Null
        /// </summary>
        public virtual decimal IndexSumDk
        {
            get { return _indexSumDk; }
            set
            {
                // Stored as supplied; no total is computed here from IndexEvlDk or IndexFinishDk.
                this._indexSumDk = value;
            }
        }

        /// <summary>
        /// 已施工交桩数 Null
        /// </summary>
        public virtual Int32 IndexFinishCount
        {
            get { return _indexFinishCount; }
            set
            {
                // Counts are plain Int32 values, and nothing keeps IndexFinishCount,
                // IndexPlaneCount, IndexErrorCount or IndexWarnCount within IndexSumCount. For
                // example, 12 finished out of a total of 10 is accepted.
                this._indexFinishCount = value;
            }
        }

        /// <summary>
        /// 已开工交桩数 Null
        /// </summary>
        public virtual Int32 IndexPlaneCount
        {
            get { return _indexPlaneCount; }
            set
            {
                this._indexPlaneCount = value;
            }
        }

        /// <summary>
        /// 交桩总数 Null
        /// </summary>
        public virtual Int32 IndexSumCount
        {
            get { return _indexSumCount; }
            set
            {
                // Not derived from the other counts; a caller sets it explicitly, so it is not
                // updated when they change.
                this._indexSumCount = value;
            }
        }

        /// <summary>
        /// 错误数量 Null
        /// </summary>
        public virtual Int32 IndexErrorCount
        {
            get { return _indexErrorCount; }
            set
            {
                // Negative values such as -1 are stored as given.
                this._indexErrorCount = value;
            }
        }

        /// <summary>
        /// 预警数量 Null
        /// </summary>
        public virtual Int32 IndexWarnCount
        {
            get { return _indexWarnCount; }
            set
            {
                this._indexWarnCount = value;
            }
        }
        
        /// <summary>
        /// 扩展1 Null
        /// </summary>
        public virtual String IndexExt1
        {
            get { return _indexExt1; }
            set
            {
                // The two spare strings share a 120-character limit and are checked separately.
                if (value != null && value.Length > 120)
                    throw new ArgumentOutOfRangeException("Invalid value for IndexExt1", value, value.ToString());

                this._indexExt1 = value;
            }
        }
        
        /// <summary>
        /// 扩展2 Null
        /// </summary>
        public virtual String IndexExt2
        {
            get { return _indexExt2; }
            set
            {
                if (value != null && value.Length > 120)
                    throw new ArgumentOutOfRangeException("Invalid value for IndexExt2", value, value.ToString());

                // Reached only after the length check, so a rejected assignment leaves the earlier
                // value in place.
                this._indexExt2 = value;
            }
        }
                
    }
}
