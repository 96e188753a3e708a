/*
 * Carries one record as thirteen protected fields behind virtual properties: an integer key, an
 * integer order value, two decimals and nine strings. Each string setter rejects a value longer
 * than its limit and accepts null or empty text; the limit is 90 characters for most strings and
 * 15 for GARailWayNo. The full constructor copies its twelve arguments straight into the fields,
 * so values built that way skip those limits. Neither constructor sets Id.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
    /// <summary>
    ///  竖曲线信息
    /// </summary>
    public class Gradientinfo
    {
        /// <summary>
        /// Protected rather than private, so a derived class can read or write these directly,
        /// which also bypasses the setter length checks.
        /// </summary>
        protected Int32 _id;
        protected Int32 _gA1Order;
        /// <summary>
        /// The two decimals are non-nullable, so a record whose decimal values were never set reads
        /// 0m for them rather than an absent value.
        /// </summary>
        protected decimal _gA2GradientDK;
        protected decimal _gA3PerfortationDK;
        protected String _gA4GradientLenth;
        protected String _gA5GradientPDZ;
        protected String _gA6GradientBGZ;
        protected String _gA7GradientBJ;
        protected String _gA8GradientCurLen;
        protected String _gA9GradientCurSDK;
        protected String _gA10GradientCurEDK;
        protected String _gA11GradientBZ;
        protected String _gARailWayNo;
        
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public Gradientinfo() { }

        /// <summary>
        /// 构造函数
        /// </summary>
        public Gradientinfo(Int32 gA1Order, decimal gA2GradientDK, decimal gA3PerfortationDK, String gA4GradientLenth, String gA5GradientPDZ, String gA6GradientBGZ, String gA7GradientBJ, String gA8GradientCurLen, String gA9GradientCurSDK, String gA10GradientCurEDK, String gA11GradientBZ, String gARailWayNo)
        {
            // Assigning fields instead of properties means, for example, that a 120-character
            // gA5GradientPDZ is stored without error here, though the GA5GradientPDZ setter would
            // throw for it.
            this._gA1Order = gA1Order;
            this._gA2GradientDK = gA2GradientDK;
            this._gA3PerfortationDK = gA3PerfortationDK;
            this._gA4GradientLenth = gA4GradientLenth;
            this._gA5GradientPDZ = gA5GradientPDZ;
            this._gA6GradientBGZ = gA6GradientBGZ;
            this._gA7GradientBJ = gA7GradientBJ;
            this._gA8GradientCurLen = gA8GradientCurLen;
            this._gA9GradientCurSDK = gA9GradientCurSDK;
            this._gA10GradientCurEDK = gA10GradientCurEDK;
            this._gA11GradientBZ = gA11GradientBZ;
            this._gARailWayNo = gARailWayNo;
        }
                

        /// <summary>
        /// 主键 Not Null
        /// </summary>
        public virtual Int32 Id
        {
            get { return _id; }
            set
            {
                // No check on the key: zero and negative values are stored as given, and
                // uniqueness is not checked here.
                this._id = value;
            }
        }

        /// <summary>
        /// 序号 Null
        /// </summary>
        public virtual Int32 GA1Order
        {
            get { return _gA1Order; }
            set
            {
                // The order value is stored as is; nothing here keeps it positive or unique across
                // records.
                this._gA1Order = value;
            }
        }

        /// <summary>
        /// 变坡点里程 Null
        /// </summary>
        public virtual decimal GA2GradientDK
        {
            get { return _gA2GradientDK; }
            set
            {
                // Stored without any range check or any ordering check against GA3PerfortationDK.
                this._gA2GradientDK = value;
            }
        }

        /// <summary>
        /// 穿越点里程 Null
        /// </summary>
        public virtual decimal GA3PerfortationDK
        {
            get { return _gA3PerfortationDK; }
            set
            {
                this._gA3PerfortationDK = value;
            }
        }

        /// <summary>
        /// 坡段长度 Null
        /// </summary>
        public virtual String GA4GradientLenth
        {
            get { return _gA4GradientLenth; }
            set
            {
                // A 90-character value is stored and a 91-character one throws; null and empty
                // pass. This ArgumentOutOfRangeException overload takes parameter name, actual
                // value and message in that order. The 'Invalid value for' text therefore lands in
                // ParamName, and the rejected string is passed as both the actual value and the
                // message.
                if (value != null && value.Length > 90)
                    throw new ArgumentOutOfRangeException("Invalid value for GA4GradientLenth", value, value.ToString());

                // Runs only when the check passes, so a rejected assignment leaves the earlier
                // value in place.
                this._gA4GradientLenth = value;
            }
        }

        /// <summary>
        /// 坡段坡度 Null
        /// </summary>
        public virtual String GA5GradientPDZ
        {
            get { return _gA5GradientPDZ; }
            set
            {
                // Same rule as GA4GradientLenth; content such as '3.5' or 'abc' is equally
                // accepted, because only the length is measured and the text is never parsed.
                if (value != null && value.Length > 90)
                    throw new ArgumentOutOfRangeException("Invalid value for GA5GradientPDZ", value, value.ToString());

                this._gA5GradientPDZ = value;
            }
        }

        ///<summary>
        /// 变坡点高程 Null
        /// </summary>
        public virtual String GA6GradientBGZ
        {
            get { return _gA6GradientBGZ; }
            set
            {
                if (value != null && value.Length > 90)
                    throw new ArgumentOutOfRangeException("Invalid value for GA6GradientBGZ", value, value.ToString());

                this._gA6GradientBGZ = value;
            }
        }

        /// <summary>
        /// 变坡角 Null
        /// </summary>
        public virtual String GA7GradientBJ
        {
            get { return _gA7GradientBJ; }
            set
            {
                if (value != null && value.Length > 90)
                    throw new ArgumentOutOfRangeException("Invalid value for GA7GradientBJ", value, value.ToString());

                this._gA7GradientBJ = value;
            }
        }

        /// <summary>
        /// 当前线长度 Null
        /// </summary>
        public virtual String GA8GradientCurLen
        {
            get { return _gA8GradientCurLen; }
            set
            {
                // String.Length counts UTF-16 code units, so a character outside the Basic
                // Multilingual Plane uses two of the 90.
                if (value != null && value.Length > 90)
                    throw new ArgumentOutOfRangeException("Invalid value for GA8GradientCurLen", value, value.ToString());

                this._gA8GradientCurLen = value;
            }
        }
     
        /// <summary>
        /// 竖曲线起点里程 Null
        /// </summary>
        public virtual String GA9GradientCurSDK
        {
            get { return _gA9GradientCurSDK; }
            set
            {
                if (value != null && value.Length > 90)
                    throw new ArgumentOutOfRangeException("Invalid value for GA9GradientCurSDK", value, value.ToString());

                this._gA9GradientCurSDK = value;
            }
        }
        
        /// <summary>
        /// 竖曲线终点里程 Null
        /// </summary>
        public virtual String GA10GradientCurEDK
        {
            get { return _gA10GradientCurEDK; }
            set
            {
                // No relation to GA9GradientCurSDK is checked; the two strings are limited
                // independently.
                if (value != null && value.Length > 90)
                    throw new ArgumentOutOfRangeException("Invalid value for GA10GradientCurEDK", value, value.ToString());

                this._gA10GradientCurEDK = value;
            }
        }
        
        /// <summary>
        /// 备注 Null
        /// </summary>
        public virtual String GA11GradientBZ
        {
            get { return _gA11GradientBZ; }
            set
            {
                if (value != null && value.Length > 90)
                    throw new ArgumentOutOfRangeException("Invalid value for GA11GradientBZ", value, value.ToString());

                this._gA11GradientBZ = value;
            }
        }
                
        /// <summary>
        /// 线路编号 Null
        /// </summary>
        public virtual String GARailWayNo
        {
            get { return _gARailWayNo; }
            set
            {
                // The limit drops to 15 here: a 15-character value passes and a 16-character one
                // throws.
                if (value != null && value.Length > 15)
                    throw new ArgumentOutOfRangeException("Invalid value for GARailWayNo", value, value.ToString());

                this._gARailWayNo = value;
            }
        }
                
    }
}
