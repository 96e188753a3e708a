/*
 * Carries one file log record as eleven protected fields behind virtual properties: an integer
 * key, one DateTime and nine strings. Each string setter accepts null, stores text up to its limit
 * and throws ArgumentOutOfRangeException beyond it. The limits run from 30 characters for
 * IFLDataState to 600 for IFLPath and IFLRemark. The full constructor copies its ten arguments
 * into the fields without those checks, and Id is assigned only through its setter.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
    /// <summary>
    /// 数据文件日志
    /// </summary>
    public class Inputfileloginfo
    {
        /// <summary>
        /// Protected fields allow a derived class to store values past the setter limits.
        /// </summary>
        protected Int32 _id;
        protected String _iFLProjectNo;
        protected String _iFLJobCode;
        protected String _iFLFileName;
        protected String _iFLFileType;
        protected String _iFLSize;
        protected String _iFLPath;
        protected String _iFLDataState;
        /// <summary>
        /// Non-nullable DateTime: an unassigned record reads DateTime.MinValue.
        /// </summary>
        protected DateTime _iFLRecDate;
        protected String _iFLRecNo;
        protected String _iFLRemark;
        
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public Inputfileloginfo() { }

        /// <summary>
        /// 构造函数
        /// </summary>
        public Inputfileloginfo(String iFLProjectNo, String iFLJobCode, String iFLFileName, String iFLFileType, String iFLSize, String iFLPath, String iFLDataState, DateTime iFLRecDate, String iFLRecNo, String iFLRemark)
        {
            // Field writes skip validation; for example, a 700-character iFLPath is kept here,
            // though the IFLPath setter throws above 600.
            this._iFLProjectNo = iFLProjectNo;
            this._iFLJobCode = iFLJobCode;
            this._iFLFileName = iFLFileName;
            this._iFLFileType = iFLFileType;
            this._iFLSize = iFLSize;
            this._iFLPath = iFLPath;
            this._iFLDataState = iFLDataState;
            this._iFLRecDate = iFLRecDate;
            this._iFLRecNo = iFLRecNo;
            this._iFLRemark = iFLRemark;
        }
                

        /// <summary>
        /// 主键 Not Null
        /// </summary>
        public virtual Int32 Id
        {
            get { return _id; }
            set
            {
                // No range or uniqueness check on the key.
                this._id = value;
            }
        }

        /// <summary>
        /// 项目编号 Null
        /// </summary>
        public virtual String IFLProjectNo
        {
            get { return _iFLProjectNo; }
            set
            {
                // 60 characters pass and 61 throw. The 'Invalid value for' text becomes the
                // exception's ParamName, and the rejected string serves as both actual value and
                // message.
                if (value != null && value.Length > 60)
                    throw new ArgumentOutOfRangeException("Invalid value for IFLProjectNo", value, value.ToString());

                this._iFLProjectNo = value;
            }
        }

        /// <summary>
        /// 作业段编号 Null
        /// </summary>
        public virtual String IFLJobCode
        {
            get { return _iFLJobCode; }
            set
            {
                if (value != null && value.Length > 120)
                    throw new ArgumentOutOfRangeException("Invalid value for IFLJobCode", value, value.ToString());

                this._iFLJobCode = value;
            }
        }

        /// <summary>
        /// 文件名（不带路径名） Null
        /// </summary>
        public virtual String IFLFileName
        {
            get { return _iFLFileName; }
            set
            {
                // Up to 300 characters; no check is made on the content, for instance for
                // directory separators, or against IFLPath.
                if (value != null && value.Length > 300)
                    throw new ArgumentOutOfRangeException("Invalid value for IFLFileName", value, value.ToString());

                this._iFLFileName = value;
            }
        }

        /// <summary>
        /// 文件类型 Null
        /// </summary>
        public virtual String IFLFileType
        {
            get { return _iFLFileType; }
            set
            {
                // 80 characters pass and 81 throw; the type is free text, not tied to the file
                // name's extension.
                if (value != null && value.Length > 80)
                    throw new ArgumentOutOfRangeException("Invalid value for IFLFileType", value, value.ToString());

                this._iFLFileType = value;
            }
        }

        /// <summary>
        /// 文件尺寸 Null
        /// </summary>
        public virtual String IFLSize
        {
            get { return _iFLSize; }
            set
            {
                // The size is kept as text, so '2048' and '2 MB' are both accepted and no
                // arithmetic is done on it.
                if (value != null && value.Length > 60)
                    throw new ArgumentOutOfRangeException("Invalid value for IFLSize", value, value.ToString());

                this._iFLSize = value;
            }
        }

        /// <summary>
        /// 文件路径 Null
        /// </summary>
        public virtual String IFLPath
        {
            get { return _iFLPath; }
            set
            {
                // 600-character limit; the path is only stored, not resolved or checked for
                // existence.
                if (value != null && value.Length > 600)
                    throw new ArgumentOutOfRangeException("Invalid value for IFLPath", value, value.ToString());

                this._iFLPath = value;
            }
        }

        /// <summary>
        /// 状态 Null
        /// </summary>
        public virtual String IFLDataState
        {
            get { return _iFLDataState; }
            set
            {
                // 30 characters pass and 31 throw; any text is accepted, not only a fixed set of
                // states.
                if (value != null && value.Length > 30)
                    throw new ArgumentOutOfRangeException("Invalid value for IFLDataState", value, value.ToString());

                this._iFLDataState = value;
            }
        }

        /// <summary>
        /// 日志时间 Null
        /// </summary>
        public virtual DateTime IFLRecDate
        {
            get { return _iFLRecDate; }
            set
            {
                // Any DateTime is accepted, including DateTime.MinValue and future times.
                this._iFLRecDate = value;
            }
        }

        /// <summary>
        /// 日志人 Null
        /// </summary>
        public virtual String IFLRecNo
        {
            get { return _iFLRecNo; }
            set
            {
                // 45-character limit, checked the same way as the other strings.
                if (value != null && value.Length > 45)
                    throw new ArgumentOutOfRangeException("Invalid value for IFLRecNo", value, value.ToString());

                this._iFLRecNo = value;
            }
        }

        /// <summary>
        /// 备注 Null
        /// </summary>
        public virtual String IFLRemark
        {
            get { return _iFLRemark; }
            set
            {
                if (value != null && value.Length > 600)
                    throw new ArgumentOutOfRangeException("Invalid value for IFLRemark", value, value.ToString());

                // Reached only after the check, so a rejected remark leaves the previous value
                // unchanged.
                this._iFLRemark = value;
            }
        }
                
    }
}
