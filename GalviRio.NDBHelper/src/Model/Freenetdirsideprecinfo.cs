using System;

namespace GalviRio.NDBHelper.Model
{
    /// <summary>
    /// 方向观测精度统计
    /// </summary>
    public class Freenetdirsideprecinfo
    {
        #region Constructors
	
        /// <summary>
        /// Parameterless constructor, so every field keeps its default: strings null, decimals and
        /// ints zero, and Id zero until one is assigned. The virtual members and this constructor
        /// fit NHibernate's needs for building and proxying the entity.
        /// </summary>
        public Freenetdirsideprecinfo() { }
	    
	    /// <summary>
	    /// This constructor writes the backing fields directly, so none of the length checks in the
	    /// setters run here. A start point, end point or job code over 60 characters, or a remark
	    /// over 600, is accepted and only fails later, wherever the column enforces its size.
	    /// </summary>
	    public Freenetdirsideprecinfo( string dSPJobCode,  string dSPStartPoint,  string dSPEndPoint,  decimal dSPA,  decimal dSPMA,  decimal dSPS,  decimal dSPMS,  decimal dSPSRatioMS,  decimal dSPE,  decimal dSPF,  decimal dSPT,  string dSPRemark,  int dSPMSOverRun )
	    {
            // Id is not among the parameters and stays zero here; it is only set through the Id
            // property.
            this._dSPJobCode=dSPJobCode;
            this._dSPStartPoint=dSPStartPoint;
            this._dSPEndPoint=dSPEndPoint;
            this._dSPA=dSPA;
            this._dSPMA=dSPMA;
            this._dSPS=dSPS;
            this._dSPMS=dSPMS;
            this._dSPSRatioMS=dSPSRatioMS;
            this._dSPE=dSPE;
            this._dSPF=dSPF;
            this._dSPT=dSPT;
            this._dSPRemark=dSPRemark;
            this._dSPMSOverRun=dSPMSOverRun;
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
		/// Gets or sets the value of 【DSPJobCode】.
		/// 任务编码
		/// </summary>
		public virtual string DSPJobCode
		{
			get { return _dSPJobCode; }
			set 
			{
				// Null passes the check and is stored as null; the limit is 60 characters counted
				// by string Length, which means UTF-16 units, not bytes. A value of exactly 60 is
				// accepted and one of 61 throws before the field changes.
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for DSPJobCode", value, value.ToString());
			
				_dSPJobCode = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of 【DSPStartPoint】.
		/// 起点名称
		/// </summary>
		public virtual string DSPStartPoint
		{
			get { return _dSPStartPoint; }
			set 
			{
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for DSPStartPoint", value, value.ToString());
			
				_dSPStartPoint = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of 【DSPEndPoint】.
		/// 终点名称
		/// </summary>
		public virtual string DSPEndPoint
		{
			get { return _dSPEndPoint; }
			set 
			{
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for DSPEndPoint", value, value.ToString());
			
				_dSPEndPoint = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of 【DSPA】.
		/// 理论精度（定向中误差）
		/// </summary>
		public virtual decimal DSPA
		{
			get { return _dSPA; }
			set { _dSPA = value; }
		}
		
		/// <summary>
		/// Gets or sets the value of 【DSPMA】.
		/// 测量精度（定向中误差）
		/// </summary>
		public virtual decimal DSPMA
		{
			get { return _dSPMA; }
			set { _dSPMA = value; }
		}
		
		/// <summary>
		/// Gets or sets the value of 【DSPS】.
		/// 理论精度（方向测距比中误差）
		/// </summary>
		public virtual decimal DSPS
		{
			get { return _dSPS; }
			set { _dSPS = value; }
		}
		
		/// <summary>
		/// Gets or sets the value of 【DSPMS】.
		/// 测量精度（方向测距比中误差）
		/// </summary>
		public virtual decimal DSPMS
		{
			get { return _dSPMS; }
			set { _dSPMS = value; }
		}
		
		/// <summary>
		/// Gets or sets the value of 【DSPSRatioMS】.
		/// 方向测距比
		/// </summary>
		public virtual decimal DSPSRatioMS
		{
			get { return _dSPSRatioMS; }
			set { _dSPSRatioMS = value; }
		}
		
		/// <summary>
		/// Gets or sets the value of 【DSPE】.
		/// 方向观测精度E值
		/// </summary>
		public virtual decimal DSPE
		{
			get { return _dSPE; }
			set { _dSPE = value; }
		}
		
		/// <summary>
		/// Gets or sets the value of 【DSPF】.
		/// 方向观测精度F值
		/// </summary>
		public virtual decimal DSPF
		{
			get { return _dSPF; }
			set { _dSPF = value; }
		}
		
		/// <summary>
		/// Gets or sets the value of 【DSPT】.
		/// 方向观测精度T值
		/// </summary>
		public virtual decimal DSPT
		{
			get { return _dSPT; }
			set { _dSPT = value; }
		}
		
		/// <summary>
		/// Gets or sets the value of 【DSPRemark】.
		/// 备注
		/// </summary>
		public virtual string DSPRemark
		{
			get { return _dSPRemark; }
			set 
			{
				// The remark allows up to 600 characters, ten times the name and code fields. Null
				// is accepted.
				if( value != null && value.Length > 600)
					throw new ArgumentOutOfRangeException("Invalid value for DSPRemark", value, value.ToString());
			
				_dSPRemark = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of 【DSPMSOverRun】.
		/// 测量精度（方向测距比中误差）是否超限   1为是0为否
		/// </summary>
		public virtual int DSPMSOverRun
		{
			// The flag is stored as a plain int and nothing here limits it to 0 or 1, so any value
			// assigned is kept.
			get { return _dSPMSOverRun; }
			set { _dSPMSOverRun = value; }
		}
		#endregion

		#region Private Members
		/// <summary>
		/// Gets or sets the value of 【Id】.
		/// </summary>
		protected int _id;
		
		/// <summary>
		/// Gets or sets the value of 【DSPJobCode】.
		/// 任务编码
		/// </summary>
		protected string _dSPJobCode;
     
		
		/// <summary>
		/// Gets or sets the value of 【DSPStartPoint】.
		/// 起点名称
		/// </summary>
		protected string _dSPStartPoint;
     
		
		/// <summary>
		/// Gets or sets the value of 【DSPEndPoint】.
		/// 终点名称
		/// </summary>
		protected string _dSPEndPoint;
     
		
		/// <summary>
		/// Gets or sets the value of 【DSPA】.
		/// 理论精度（定向中误差）
		/// </summary>
		protected decimal _dSPA;
     
		
		/// <summary>
		/// Gets or sets the value of 【DSPMA】.
		/// 测量精度（定向中误差）
		/// </summary>
		protected decimal _dSPMA;
     
		
		/// <summary>
		/// Gets or sets the value of 【DSPS】.
		/// 理论精度（方向测距比中误差）
		/// </summary>
		protected decimal _dSPS;
     
		
		/// <summary>
		/// Gets or sets the value of 【DSPMS】.
		/// 测量精度（方向测距比中误差）
		/// </summary>
		protected decimal _dSPMS;
     
		
		/// <summary>
		/// Gets or sets the value of 【DSPSRatioMS】.
		/// 方向测距比
		/// </summary>
		protected decimal _dSPSRatioMS;
     
		
		/// <summary>
		/// Gets or sets the value of 【DSPE】.
		/// 方向观测精度E值
		/// </summary>
		protected decimal _dSPE;
     
		
		/// <summary>
		/// Gets or sets the value of 【DSPF】.
		/// 方向观测精度F值
		/// </summary>
		protected decimal _dSPF;
     
		
		/// <summary>
		/// Gets or sets the value of 【DSPT】.
		/// 方向观测精度T值
		/// </summary>
		protected decimal _dSPT;
     
		
		/// <summary>
		/// Gets or sets the value of 【DSPRemark】.
		/// 备注
		/// </summary>
		protected string _dSPRemark;
     
		
		/// <summary>
		/// Gets or sets the value of 【DSPMSOverRun】.
		/// 测量精度（方向测距比中误差）是否超限   1为是0为否
		/// </summary>
		protected int _dSPMSOverRun;

		#endregion
	}
}
