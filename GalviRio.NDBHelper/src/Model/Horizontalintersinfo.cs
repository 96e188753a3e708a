/*
 * Carries one record as twenty-one protected fields behind virtual properties: an integer key, an
 * integer split id, two decimals and seventeen length-limited strings. The string setters accept
 * null or empty text and throw ArgumentOutOfRangeException past their limit. That limit is 90 for
 * most strings, 30 for HINumber, 120 for HIJdCoordX and 15 for HIRailWayNo. The full constructor
 * takes every value except Id and writes the fields directly, so those limits are not applied
 * there. Apart from the two decimals every value is text, so no parsing, unit or ordering rule is
 * applied to any of them.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
    /// <summary>
    /// 平曲线要素表
    /// </summary>
    public class Horizontalintersinfo
    {
        /// <summary>
        /// Protected fields let a derived class set values without going through the setters, and
        /// therefore without their length checks.
        /// </summary>
        protected Int32 _id;
        protected String _hINumber;
        protected Int32 _hISplitId;
        protected String _hIJdCoordX;
        protected String _hIJdCoordY;
        /// <summary>
        /// Non-nullable decimals: an unset value reads 0m, which cannot be told apart from a real
        /// zero.
        /// </summary>
        protected decimal _hITangentSpiralDK;
        protected decimal _hISpiralTangentDK;
        protected String _hIDriftAngle;
        protected String _hITurnTo;
        protected String _hIRadius;
        protected String _hIStartSpiral;
        protected String _hIEndSpiral;
        protected String _hICurveLength;
        protected String _hISpiralIn;
        protected String _hISpiralOut;
        protected String _hIApexDistance;
        protected String _hISuperElevation;
        protected String _hIStartSuperElevation;
        protected String _hIEndSuperElevation;
        protected String _hIRemark;
        protected String _hIRailWayNo;
        
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public Horizontalintersinfo() { }

        /// <summary>
        /// 构造函数
        /// </summary>
        public Horizontalintersinfo(String hINumber, Int32 hISplitId, String hIJdCoordX, String hIJdCoordY, decimal hITangentSpiralDK, decimal hISpiralTangentDK, String hIDriftAngle, String hITurnTo, String hIRadius, String hIStartSpiral, String hIEndSpiral, String hICurveLength, String hISpiralIn, String hISpiralOut, String hIApexDistance, String hISuperElevation, String hIStartSuperElevation, String hIEndSuperElevation, String hIRemark, String hIRailWayNo)
        {
            // Direct field writes, so a 40-character hINumber is stored here even though the
            // HINumber setter would reject it; Id stays 0 until assigned.
            this._hINumber = hINumber;
            this._hISplitId = hISplitId;
            this._hIJdCoordX = hIJdCoordX;
            this._hIJdCoordY = hIJdCoordY;
            this._hITangentSpiralDK = hITangentSpiralDK;
            this._hISpiralTangentDK = hISpiralTangentDK;
            this._hIDriftAngle = hIDriftAngle;
            this._hITurnTo = hITurnTo;
            this._hIRadius = hIRadius;
            this._hIStartSpiral = hIStartSpiral;
            this._hIEndSpiral = hIEndSpiral;
            this._hICurveLength = hICurveLength;
            this._hISpiralIn = hISpiralIn;
            this._hISpiralOut = hISpiralOut;
            this._hIApexDistance = hIApexDistance;
            this._hISuperElevation = hISuperElevation;
            this._hIStartSuperElevation = hIStartSuperElevation;
            this._hIEndSuperElevation = hIEndSuperElevation;
            this._hIRemark = hIRemark;
            this._hIRailWayNo = hIRailWayNo;
        }
                

        /// <summary>
        /// 主键 Not Null
        /// </summary>
        public virtual Int32 Id
        {
            get { return _id; }
            set
            {
                // Accepts any Int32, including 0 and negatives; no uniqueness is checked at this
                // level.
                this._id = value;
            }
        }

        /// <summary>
        /// 来源图纸编号 Null
        /// </summary>
        public virtual String HINumber
        {
            // Returns the field as stored, which can still exceed 30 characters if the value came
            // through the full constructor.
            get { return _hINumber; }
            set
            {
                // The limit is 30: a 30-character value is stored and 31 characters throw. As with
                // every other setter here, the 'Invalid value for' text goes to the exception's
                // ParamName, and the rejected string serves as both actual value and message.
                if (value != null && value.Length > 30)
                    throw new ArgumentOutOfRangeException("Invalid value for HINumber", value, value.ToString());

                // Reached only after the check, so a failed assignment keeps the previous value.
                this._hINumber = value;
            }
        }

        /// <summary>
        /// 数据序号 Null
        /// </summary>
        public virtual Int32 HISplitId
        {
            get { return _hISplitId; }
            set
            {
                // A plain integer with no range check.
                this._hISplitId = value;
            }
        }

        /// <summary>
        /// JD_X Null
        /// </summary>
        public virtual String HIJdCoordX
        {
            get { return _hIJdCoordX; }
            set
            {
                // The widest limit among the coordinates is 120 characters, while HIJdCoordY
                // allows 90. A 100-character string is therefore accepted here but would throw on
                // HIJdCoordY.
                if (value != null && value.Length > 120)
                    throw new ArgumentOutOfRangeException("Invalid value for HIJdCoordX", value, value.ToString());

                this._hIJdCoordX = value;
            }
        }

        /// <summary>
        /// JD_Y Null
        /// </summary>
        public virtual String HIJdCoordY
        {
            get { return _hIJdCoordY; }
            set
            {
                // 90-character limit, checked separately from HIJdCoordX, so the two values can
                // have different lengths.
                if (value != null && value.Length > 90)
                    throw new ArgumentOutOfRangeException("Invalid value for HIJdCoordY", value, value.ToString());

                this._hIJdCoordY = value;
            }
        }

        /// <summary>
        /// 缓圆点里程 Null
        /// </summary>
        public virtual decimal HITangentSpiralDK
        {
            get { return _hITangentSpiralDK; }
            set
            {
                // No ordering against HISpiralTangentDK is enforced; either decimal may be the
                // larger, or both may be 0.
                this._hITangentSpiralDK = value;
            }
        }

        /// <summary>
        /// 圆缓点里程 Null
        /// </summary>
        public virtual decimal HISpiralTangentDK
        {
            get { return _hISpiralTangentDK; }
            set
            {
                // Like HITangentSpiralDK, stored without any range check.
                this._hISpiralTangentDK = value;
            }
        }

        /// <summary>
        /// 偏角值 Null
        /// </summary>
        public virtual String HIDriftAngle
        {
            get { return _hIDriftAngle; }
            set
            {
                // Text limited to 90 characters; no sign, format or unit is checked.
                if (value != null && value.Length > 90)
                    throw new ArgumentOutOfRangeException("Invalid value for HIDriftAngle", value, value.ToString());

                this._hIDriftAngle = value;
            }
        }

        /// <summary>
        /// 偏角转向 Null
        /// </summary>
        public virtual String HITurnTo
        {
            get { return _hITurnTo; }
            set
            {
                // Any text up to 90 characters is accepted; nothing restricts it to a fixed set of
                // values.
                if (value != null && value.Length > 90)
                    throw new ArgumentOutOfRangeException("Invalid value for HITurnTo", value, value.ToString());

                this._hITurnTo = value;
            }
        }

        /// <summary>
        /// 曲线半径 Null
        /// </summary>
        public virtual String HIRadius
        {
            get { return _hIRadius; }
            set
            {
                // Held as a string, so '800' and '800m' both pass; only the 90-character length is
                // checked.
                if (value != null && value.Length > 90)
                    throw new ArgumentOutOfRangeException("Invalid value for HIRadius", value, value.ToString());

                this._hIRadius = value;
            }
        }

        /// <summary>
        /// 起点里数 Null
        /// </summary>
        public virtual String HIStartSpiral
        {
            get { return _hIStartSpiral; }
            set
            {
                // HIStartSpiral and HIEndSpiral are limited independently and never compared.
                if (value != null && value.Length > 90)
                    throw new ArgumentOutOfRangeException("Invalid value for HIStartSpiral", value, value.ToString());

                this._hIStartSpiral = value;
            }
        }

        /// <summary>
        /// 终点里数 Null
        /// </summary>
        public virtual String HIEndSpiral
        {
            get { return _hIEndSpiral; }
            set
            {
                // Up to 90 characters; null clears the stored value without error.
                if (value != null && value.Length > 90)
                    throw new ArgumentOutOfRangeException("Invalid value for HIEndSpiral", value, value.ToString());

                this._hIEndSpiral = value;
            }
        }

        /// <summary>
        /// 曲线长度 Null
        /// </summary>
        public virtual String HICurveLength
        {
            get { return _hICurveLength; }
            set
            {
                // Length is counted in UTF-16 code units, so 90 means 90 chars, not 90 bytes in
                // any storage encoding.
                if (value != null && value.Length > 90)
                    throw new ArgumentOutOfRangeException("Invalid value for HICurveLength", value, value.ToString());

                this._hICurveLength = value;
            }
        }

        /// <summary>
        /// 入缓和曲线长 Null
        /// </summary>
        public virtual String HISpiralIn
        {
            get { return _hISpiralIn; }
            set
            {
                // No link to HISpiralOut or HICurveLength is checked; each string is validated
                // alone.
                if (value != null && value.Length > 90)
                    throw new ArgumentOutOfRangeException("Invalid value for HISpiralIn", value, value.ToString());

                this._hISpiralIn = value;
            }
        }

        /// <summary>
        /// 出缓和曲线长 Null
        /// </summary>
        public virtual String HISpiralOut
        {
            get { return _hISpiralOut; }
            set
            {
                if (value != null && value.Length > 90)
                    throw new ArgumentOutOfRangeException("Invalid value for HISpiralOut", value, value.ToString());

                this._hISpiralOut = value;
            }
        }

        /// <summary>
        /// 外矢距 Null
        /// </summary>
        public virtual String HIApexDistance
        {
            get { return _hIApexDistance; }
            set
            {
                // Same 90-character rule; an empty string is stored as empty, not turned into
                // null.
                if (value != null && value.Length > 90)
                    throw new ArgumentOutOfRangeException("Invalid value for HIApexDistance", value, value.ToString());

                this._hIApexDistance = value;
            }
        }

        /// <summary>
        /// 缓和曲线中心超高 Null
        /// </summary>
        public virtual String HISuperElevation
        {
            get { return _hISuperElevation; }
            set
            {
                // A rejected value throws before assignment, so the object keeps its earlier
                // HISuperElevation.
                if (value != null && value.Length > 90)
                    throw new ArgumentOutOfRangeException("Invalid value for HISuperElevation", value, value.ToString());

                this._hISuperElevation = value;
            }
        }
        
        /// <summary>
        /// 超高起点里程 Null
        /// </summary>
        public virtual String HIStartSuperElevation
        {
            get { return _hIStartSuperElevation; }
            set
            {
                // Limit is 90; the value is not compared with HIEndSuperElevation.
                if (value != null && value.Length > 90)
                    throw new ArgumentOutOfRangeException("Invalid value for HIStartSuperElevation", value, value.ToString());

                this._hIStartSuperElevation = value;
            }
        }
        
        /// <summary>
        /// 超高终点里程 Null
        /// </summary>
        public virtual String HIEndSuperElevation
        {
            get { return _hIEndSuperElevation; }
            set
            {
                // Checked independently of HIStartSuperElevation; for example, a 91-character
                // value throws even when the start value is empty.
                if (value != null && value.Length > 90)
                    throw new ArgumentOutOfRangeException("Invalid value for HIEndSuperElevation", value, value.ToString());

                this._hIEndSuperElevation = value;
            }
        }
        
        /// <summary>
        /// 备注 Null
        /// </summary>
        public virtual String HIRemark
        {
            get { return _hIRemark; }
            set
            {
                // Remark shares the 90-character limit of the other text fields.
                if (value != null && value.Length > 90)
                    throw new ArgumentOutOfRangeException("Invalid value for HIRemark", value, value.ToString());

                this._hIRemark = value;
            }
        }
                
        /// <summary>
        /// 线路编号 Null
        /// </summary>
        public virtual String HIRailWayNo
        {
            // May return a value longer than 15 when it was set through the constructor or by a
            // derived class writing the field.
            get { return _hIRailWayNo; }
            set
            {
                // The tightest limit in this class: 15 characters pass and 16 throw.
                if (value != null && value.Length > 15)
                    throw new ArgumentOutOfRangeException("Invalid value for HIRailWayNo", value, value.ToString());

                this._hIRailWayNo = value;
            }
        }
                
    }
}
