/*
 * Carries one record as eleven protected fields behind virtual properties: an integer key, a
 * DateTime and nine strings. The string length limits range from 6 characters for IFMState to 6000
 * for IFMContent. Each string setter accepts null and throws ArgumentOutOfRangeException once the
 * text passes its limit. The full constructor assigns the fields directly, so its values are not
 * checked, and Id is left for the caller.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
    /// <summary>
    /// 通知单信息表
    /// </summary>
    public class Informinfo
    {
        /// <summary>
        /// Protected fields let a derived class bypass every setter check.
        /// </summary>
        protected Int32 _id;
        protected String _iFMType;
        /// <summary>
        /// A DateTime field cannot be null; if never assigned, it holds DateTime.MinValue.
        /// </summary>
        protected DateTime _iFMCreatTime;
        protected String _iFMTitle;
        protected String _iFMFilePath;
        protected String _iFMContent;
        protected String _iFMContentFile;
        protected String _iFMState;
        protected String _iFMCreateMan;
        protected String _iFMCreateUnit;
        protected String _iFMRemark;
        
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public Informinfo() { }

        /// <summary>
        /// 构造函数
        /// </summary>
        public Informinfo(String iFMType, DateTime iFMCreatTime, String iFMTitle, String iFMFilePath, String iFMContent, String iFMContentFile, String iFMState, String iFMCreateMan, String iFMCreateUnit, String iFMRemark)
        {
            // Direct field assignment: a 7-character iFMState passes here, although the IFMState
            // setter would reject it.
            this._iFMType = iFMType;
            this._iFMCreatTime = iFMCreatTime;
            this._iFMTitle = iFMTitle;
            this._iFMFilePath = iFMFilePath;
            this._iFMContent = iFMContent;
            this._iFMContentFile = iFMContentFile;
            this._iFMState = iFMState;
            this._iFMCreateMan = iFMCreateMan;
            this._iFMCreateUnit = iFMCreateUnit;
            this._iFMRemark = iFMRemark;
        }
                

        /// <summary>
        /// 主键 Not Null
        /// </summary>
        public virtual Int32 Id
        {
            get { return _id; }
            set
            {
                // No check on the key; any Int32, including 0, is stored.
                this._id = value;
            }
        }

        /// <summary>
        /// 通知单类型 Null
        /// </summary>
        public virtual String IFMType
        {
            get { return _iFMType; }
            set
            {
                // 60 characters pass and 61 throw. The 'Invalid value for' text becomes the
                // exception's ParamName, and the rejected string serves as both actual value and
                // message.
                if (value != null && value.Length > 60)
                    throw new ArgumentOutOfRangeException("Invalid value for IFMType", value, value.ToString());

                this._iFMType = value;
            }
        }

        /// <summary>
        /// Stores any DateTime as given, with no check against the current time and no conversion
        /// of its Kind.
        /// </summary>
        public virtual DateTime IFMCreatTime
        {
            get { return _iFMCreatTime; }
            set
            {
                this._iFMCreatTime = value;
            }
        }

        /// <summary>
        /// 通知单标题 Null
        /// </summary>
        public virtual String IFMTitle
        {
            get { return _iFMTitle; }
            set
            {
                // 300 characters pass and 301 throw.
                if (value != null && value.Length > 300)
                    throw new ArgumentOutOfRangeException("Invalid value for IFMTitle", value, value.ToString());

                this._iFMTitle = value;
            }
        }

        /// <summary>
        /// Shares the 300-character limit of IFMTitle; the text is only stored, not opened or
        /// checked as a path.
        /// </summary>
        public virtual String IFMFilePath
        {
            get { return _iFMFilePath; }
            set
            {
                if (value != null && value.Length > 300)
                    throw new ArgumentOutOfRangeException("Invalid value for IFMFilePath", value, value.ToString());

                this._iFMFilePath = value;
            }
        }

        /// <summary>
        /// 通知单内容 Null
        /// </summary>
        public virtual String IFMContent
        {
            get { return _iFMContent; }
            set
            {
                // The widest limit in this class: up to 6000 characters are stored, and 6001
                // throw.
                if (value != null && value.Length > 6000)
                    throw new ArgumentOutOfRangeException("Invalid value for IFMContent", value, value.ToString());

                this._iFMContent = value;
            }
        }

        /// <summary>
        /// 内容文件 Null
        /// </summary>
        public virtual String IFMContentFile
        {
            get { return _iFMContentFile; }
            set
            {
                // 600-character limit, checked separately from IFMContent, so both may be set at
                // once.
                if (value != null && value.Length > 600)
                    throw new ArgumentOutOfRangeException("Invalid value for IFMContentFile", value, value.ToString());

                this._iFMContentFile = value;
            }
        }

        /// <summary>
        /// 状态 Null
        /// </summary>
        public virtual String IFMState
        {
            get { return _iFMState; }
            set
            {
                // The tightest limit here: a 6-character value passes and a 7-character one
                // throws, so any state text must stay very short.
                if (value != null && value.Length > 6)
                    throw new ArgumentOutOfRangeException("Invalid value for IFMState", value, value.ToString());

                this._iFMState = value;
            }
        }

        /// <summary>
        /// 创建人 Null
        /// </summary>
        public virtual String IFMCreateMan
        {
            get { return _iFMCreateMan; }
            set
            {
                // Limited to 60 characters like IFMType; the two are validated independently.
                if (value != null && value.Length > 60)
                    throw new ArgumentOutOfRangeException("Invalid value for IFMCreateMan", value, value.ToString());

                this._iFMCreateMan = value;
            }
        }

        /// <summary>
        /// 创建单位 Null
        /// </summary>
        public virtual String IFMCreateUnit
        {
            get { return _iFMCreateUnit; }
            set
            {
                // 90 characters pass and 91 throw; empty text is stored as empty.
                if (value != null && value.Length > 90)
                    throw new ArgumentOutOfRangeException("Invalid value for IFMCreateUnit", value, value.ToString());

                this._iFMCreateUnit = value;
            }
        }

        /// <summary>
        /// 备注 Null
        /// </summary>
        public virtual String IFMRemark
        {
            get { return _iFMRemark; }
            set
            {
                if (value != null && value.Length > 600)
                    throw new ArgumentOutOfRangeException("Invalid value for IFMRemark", value, value.ToString());

                // Reached only after the length check, so a rejected remark leaves the earlier one
                // in place.
                this._iFMRemark = value;
            }
        }
                
    }
}
