/*
 * Carries one log record as eleven protected fields behind virtual properties: an integer key,
 * three further integers, two DateTime values and five length-limited strings. String setters
 * accept null and throw ArgumentOutOfRangeException past 15, 30, 150 or 39 characters, while the
 * numeric and date setters accept anything. The full constructor assigns the fields directly
 * without those checks and does not set Id.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
    /// <summary>
    /// Has no base type, so all validation lives in its own setters; the protected fields and
    /// virtual properties leave room for a derived class to change that.
    /// </summary>
    public class Inputfacilityloginfo
    {
        protected Int32 _id;
        protected String _rFRwbNameNo;
        protected String _rFTypeNo;
        protected String _rFFileName;
        protected Int32 _rFStartID;
        protected Int32 _rFEndID;
        protected Int32 _rFRecCount;
        /// <summary>
        /// DateTime fields default to DateTime.MinValue when never assigned.
        /// </summary>
        protected DateTime _rFRecDate;
        protected String _rFRecNameNo;
        protected String _rFLastUpdateManNo;
        protected DateTime _rFLastUpdateDateTime;
        
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public Inputfacilityloginfo() { }

        /// <summary>
        /// 构造函数
        /// </summary>
        public Inputfacilityloginfo(String rFRwbNameNo, String rFTypeNo, String rFFileName, Int32 rFStartID, Int32 rFEndID, Int32 rFRecCount, DateTime rFRecDate, String rFRecNameNo, String rFLastUpdateManNo, DateTime rFLastUpdateDateTime)
        {
            // Writes fields, not properties: a 20-character rFRwbNameNo is stored here, though the
            // RFRwbNameNo setter throws above 15.
            this._rFRwbNameNo = rFRwbNameNo;
            this._rFTypeNo = rFTypeNo;
            this._rFFileName = rFFileName;
            this._rFStartID = rFStartID;
            this._rFEndID = rFEndID;
            this._rFRecCount = rFRecCount;
            this._rFRecDate = rFRecDate;
            this._rFRecNameNo = rFRecNameNo;
            this._rFLastUpdateManNo = rFLastUpdateManNo;
            this._rFLastUpdateDateTime = rFLastUpdateDateTime;
        }
                

        /// <summary>
        /// 主键 Not Null
        /// </summary>
        public virtual Int32 Id
        {
            get { return _id; }
            set
            {
                // Any Int32 is stored, with no uniqueness check here.
                this._id = value;
            }
        }

        /// <summary>
        /// 设备编号 Null
        /// </summary>
        public virtual String RFRwbNameNo
        {
            get { return _rFRwbNameNo; }
            set
            {
                // 15 characters pass and 16 throw. The exception's ParamName holds the 'Invalid
                // value for' text, and the rejected string serves as both actual value and
                // message.
                if (value != null && value.Length > 15)
                    throw new ArgumentOutOfRangeException("Invalid value for RFRwbNameNo", value, value.ToString());

                this._rFRwbNameNo = value;
            }
        }

        /// <summary>
        /// 设备类型编号 Null
        /// </summary>
        public virtual String RFTypeNo
        {
            get { return _rFTypeNo; }
            set
            {
                if (value != null && value.Length > 30)
                    throw new ArgumentOutOfRangeException("Invalid value for RFTypeNo", value, value.ToString());

                this._rFTypeNo = value;
            }
        }

        /// <summary>
        /// 文件名 Null
        /// </summary>
        public virtual String RFFileName
        {
            get { return _rFFileName; }
            set
            {
                // Up to 150 characters; the name is only stored, never checked against the file
                // system.
                if (value != null && value.Length > 150)
                    throw new ArgumentOutOfRangeException("Invalid value for RFFileName", value, value.ToString());

                this._rFFileName = value;
            }
        }

        /// <summary>
        /// 起始序号 Null
        /// </summary>
        public virtual Int32 RFStartID
        {
            get { return _rFStartID; }
            set
            {
                // No check ties RFStartID to RFEndID: a start of 10 and an end of 5 are both
                // accepted.
                this._rFStartID = value;
            }
        }

        /// <summary>
        /// 截至序号 Null
        /// </summary>
        public virtual Int32 RFEndID
        {
            get { return _rFEndID; }
            set
            {
                this._rFEndID = value;
            }
        }

        /// <summary>
        /// 有效记录数 Null
        /// </summary>
        public virtual Int32 RFRecCount
        {
            get { return _rFRecCount; }
            set
            {
                // Not computed from RFStartID and RFEndID; with start 1 and end 100, a count of 3
                // is equally valid, since each value is set on its own.
                this._rFRecCount = value;
            }
        }

        /// <summary>
        /// 上报日期 Null
        /// </summary>
        public virtual DateTime RFRecDate
        {
            get { return _rFRecDate; }
            set
            {
                // Stored as given, with no conversion between local and UTC time.
                this._rFRecDate = value;
            }
        }

        /// <summary>
        /// 上报人 Null
        /// </summary>
        public virtual String RFRecNameNo
        {
            get { return _rFRecNameNo; }
            set
            {
                // 39-character limit, shared with RFLastUpdateManNo but checked separately.
                if (value != null && value.Length > 39)
                    throw new ArgumentOutOfRangeException("Invalid value for RFRecNameNo", value, value.ToString());

                this._rFRecNameNo = value;
            }
        }

        /// <summary>
        /// 最后修改人 Null
        /// </summary>
        public virtual String RFLastUpdateManNo
        {
            get { return _rFLastUpdateManNo; }
            set
            {
                if (value != null && value.Length > 39)
                    throw new ArgumentOutOfRangeException("Invalid value for RFLastUpdateManNo", value, value.ToString());

                this._rFLastUpdateManNo = value;
            }
        }

        /// <summary>
        /// 最后修改时间 Null
        /// </summary>
        public virtual DateTime RFLastUpdateDateTime
        {
            get { return _rFLastUpdateDateTime; }
            set
            {
                // Not refreshed automatically when other properties change; callers must set it
                // themselves.
                this._rFLastUpdateDateTime = value;
            }
        }
                
    }
}
