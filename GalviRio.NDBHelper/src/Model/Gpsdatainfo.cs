using System;

namespace GalviRio.NDBHelper.Model
{
    /// <summary>
    /// GPS数据信息
    /// </summary>
    public class Gpsdatainfo
    {
        #region Constructors
	
        /// <summary>
        /// Parameterless constructor for NHibernate. The DateTime fields start at
        /// DateTime.MinValue, not null, so a record whose times were never set still carries that
        /// value when it is saved.
        /// </summary>
        public Gpsdatainfo() { }
	    
	    /// <summary>
	    /// Fields are assigned directly, so none of the setter limits run here: 60 for most text
	    /// fields, 300 for the file name, 150 for the upload unit and 600 for the path and remark.
	    /// </summary>
	    public Gpsdatainfo( string gPSJobCode,  string gPSPointName,  DateTime gPSStartTime,  DateTime gPSEndTime,  string gPSOrder,  decimal gPSHigh,  decimal gPSPL,  decimal gPSPB,  DateTime gPSUpLoadTime,  string gPSUpLoadMan,  string gPSFileName,  string gPSType,  string gPSFileSize,  string gPSFilePath,  string gPSUpLoadUnit,  string gPSRemark )
	    {
            this._gPSJobCode=gPSJobCode;
            this._gPSPointName=gPSPointName;
            this._gPSStartTime=gPSStartTime;
            this._gPSEndTime=gPSEndTime;
            this._gPSOrder=gPSOrder;
            this._gPSHigh=gPSHigh;
            this._gPSPL=gPSPL;
            this._gPSPB=gPSPB;
            this._gPSUpLoadTime=gPSUpLoadTime;
            this._gPSUpLoadMan=gPSUpLoadMan;
            this._gPSFileName=gPSFileName;
            this._gPSType=gPSType;
            this._gPSFileSize=gPSFileSize;
            this._gPSFilePath=gPSFilePath;
            this._gPSUpLoadUnit=gPSUpLoadUnit;
            this._gPSRemark=gPSRemark;
        }
	    #endregion
	
	
		#region Properties
		/// <summary>
		/// Gets or sets the value of 【Id】.
		/// </summary>
		public virtual int Id
		{
			get { return _id; }
			set { _id = value; }
		}
		
		/// <summary>
		/// Gets or sets the value of 【GPSJobCode】.
		/// 作业编码
		/// </summary>
		public virtual string GPSJobCode
		{
			get { return _gPSJobCode; }
			set 
			{
				// Null passes; over 60 characters throws before the field changes.
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for GPSJobCode", value, value.ToString());
			
				_gPSJobCode = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of 【GPSPointName】.
		/// 点名
		/// </summary>
		public virtual string GPSPointName
		{
			get { return _gPSPointName; }
			set 
			{
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for GPSPointName", value, value.ToString());
			
				_gPSPointName = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of 【GPSStartTime】.
		/// 数据记录开始时间
		/// </summary>
		public virtual DateTime GPSStartTime
		{
			// Start and end times are independent; nothing here requires the end to fall after the
			// start.
			get { return _gPSStartTime; }
			set { _gPSStartTime = value; }
		}
		
		/// <summary>
		/// Gets or sets the value of 【GPSEndTime】.
		/// 数据记录结束时间
		/// </summary>
		public virtual DateTime GPSEndTime
		{
			get { return _gPSEndTime; }
			set { _gPSEndTime = value; }
		}
		
		/// <summary>
		/// Gets or sets the value of 【GPSOrder】.
		/// 目标阶数
		/// </summary>
		public virtual string GPSOrder
		{
			get { return _gPSOrder; }
			set 
			{
				// This is text, not a number, limited to 60 characters; null is allowed.
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for GPSOrder", value, value.ToString());
			
				_gPSOrder = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of 【GPSHigh】.
		/// 高程
		/// </summary>
		public virtual decimal GPSHigh
		{
			get { return _gPSHigh; }
			set { _gPSHigh = value; }
		}
		
		/// <summary>
		/// Gets or sets the value of 【GPSPL】.
		/// X
		/// </summary>
		public virtual decimal GPSPL
		{
			// Stored as given with no range check.
			get { return _gPSPL; }
			set { _gPSPL = value; }
		}
		
		/// <summary>
		/// Gets or sets the value of 【GPSPB】.
		/// Y
		/// </summary>
		public virtual decimal GPSPB
		{
			get { return _gPSPB; }
			set { _gPSPB = value; }
		}
		
		/// <summary>
		/// Gets or sets the value of 【GPSUpLoadTime】.
		/// 上传时间
		/// </summary>
		public virtual DateTime GPSUpLoadTime
		{
			// Stored as given; this class does not fill it in with the current time.
			get { return _gPSUpLoadTime; }
			set { _gPSUpLoadTime = value; }
		}
		
		/// <summary>
		/// Gets or sets the value of 【GPSUpLoadMan】.
		/// 上传人
		/// </summary>
		public virtual string GPSUpLoadMan
		{
			get { return _gPSUpLoadMan; }
			set 
			{
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for GPSUpLoadMan", value, value.ToString());
			
				_gPSUpLoadMan = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of 【GPSFileName】.
		/// 数据文件名（不含文件后缀）
		/// </summary>
		public virtual string GPSFileName
		{
			get { return _gPSFileName; }
			set 
			{
				// The file name allows up to 300 characters, more than most text fields here; null
				// passes.
				if( value != null && value.Length > 300)
					throw new ArgumentOutOfRangeException("Invalid value for GPSFileName", value, value.ToString());
			
				_gPSFileName = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of 【GPSType】.
		/// 文件类型
		/// </summary>
		public virtual string GPSType
		{
			get { return _gPSType; }
			set 
			{
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for GPSType", value, value.ToString());
			
				_gPSType = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of 【GPSFileSize】.
		/// 文件大小
		/// </summary>
		public virtual string GPSFileSize
		{
			get { return _gPSFileSize; }
			set 
			{
				// The size is kept as text up to 60 characters, so no numeric format or unit is
				// enforced and sorting by this field is textual.
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for GPSFileSize", value, value.ToString());
			
				_gPSFileSize = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of 【GPSFilePath】.
		/// 文件存储目录
		/// </summary>
		public virtual string GPSFilePath
		{
			get { return _gPSFilePath; }
			set 
			{
				// The storage directory allows up to 600 characters; null passes.
				if( value != null && value.Length > 600)
					throw new ArgumentOutOfRangeException("Invalid value for GPSFilePath", value, value.ToString());
			
				_gPSFilePath = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of 【GPSUpLoadUnit】.
		/// 上传单位
		/// </summary>
		public virtual string GPSUpLoadUnit
		{
			get { return _gPSUpLoadUnit; }
			set 
			{
				// The upload unit has its own limit of 150 characters; null is accepted.
				if( value != null && value.Length > 150)
					throw new ArgumentOutOfRangeException("Invalid value for GPSUpLoadUnit", value, value.ToString());
			
				_gPSUpLoadUnit = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of 【GPSRemark】.
		/// 备注
		/// </summary>
		public virtual string GPSRemark
		{
			get { return _gPSRemark; }
			set 
			{
				// The remark allows up to 600 characters; null passes.
				if( value != null && value.Length > 600)
					throw new ArgumentOutOfRangeException("Invalid value for GPSRemark", value, value.ToString());
			
				_gPSRemark = value;
			}
		}
		#endregion

		#region Private Members
		/// <summary>
		/// Gets or sets the value of 【Id】.
		/// </summary>
		protected int _id;
		
		/// <summary>
		/// Gets or sets the value of 【GPSJobCode】.
		/// 作业编码
		/// </summary>
		protected string _gPSJobCode;
     
		
		/// <summary>
		/// Gets or sets the value of 【GPSPointName】.
		/// 点名
		/// </summary>
		protected string _gPSPointName;
     
		
		/// <summary>
		/// Gets or sets the value of 【GPSStartTime】.
		/// 数据记录开始时间
		/// </summary>
		protected DateTime _gPSStartTime;

		/// <summary>
		/// Gets or sets the value of 【GPSEndTime】.
		/// 数据记录结束时间
		/// </summary>
		protected DateTime _gPSEndTime;
     
		
		/// <summary>
		/// Gets or sets the value of 【GPSOrder】.
		/// 目标阶数
		/// </summary>
		protected string _gPSOrder;
     
		
		/// <summary>
		/// Gets or sets the value of 【GPSHigh】.
		/// 高程
		/// </summary>
		protected decimal _gPSHigh;
     
		
		/// <summary>
		/// Gets or sets the value of 【GPSPL】.
		/// X
		/// </summary>
		protected decimal _gPSPL;
     
		
		/// <summary>
		/// Gets or sets the value of 【GPSPB】.
		/// Y
		/// </summary>
		protected decimal _gPSPB;
     
		
		/// <summary>
		/// Gets or sets the value of 【GPSUpLoadTime】.
		/// 上传时间
		/// </summary>
		protected DateTime _gPSUpLoadTime;

		/// <summary>
		/// Gets or sets the value of 【GPSUpLoadMan】.
		/// 上传人
		/// </summary>
		protected string _gPSUpLoadMan;
     
		
		/// <summary>
		/// Gets or sets the value of 【GPSFileName】.
		/// 数据文件名（不含文件后缀）
		/// </summary>
		protected string _gPSFileName;
     
		
		/// <summary>
		/// Gets or sets the value of 【GPSType】.
		/// 文件类型
		/// </summary>
		protected string _gPSType;
     
		
		/// <summary>
		/// Gets or sets the value of 【GPSFileSize】.
		/// 文件大小
		/// </summary>
		protected string _gPSFileSize;
     
		
		/// <summary>
		/// Gets or sets the value of 【GPSFilePath】.
		/// 文件存储目录
		/// </summary>
		protected string _gPSFilePath;
     
		
		/// <summary>
		/// Gets or sets the value of 【GPSUpLoadUnit】.
		/// 上传单位
		/// </summary>
		protected string _gPSUpLoadUnit;
     
		
		/// <summary>
		/// Gets or sets the value of 【GPSRemark】.
		/// 备注
		/// </summary>
		protected string _gPSRemark;

		#endregion
	}
}
