using System;

namespace GalviRio.NDBHelper.Model
{
    /// <summary>
    /// 坐标平差值统计
    /// </summary>
    public class Freenetadjcoordprecinfo
    {
        #region Constructors
	
        /// <summary>
        /// Parameterless constructor for NHibernate; coordinates and precisions start at zero and
        /// strings at null.
        /// </summary>
        public Freenetadjcoordprecinfo() { }
	    
	    /// <summary>
	    /// Fields are assigned directly, skipping the length checks in the setters for job code,
	    /// point name (60 each) and remark (600).
	    /// </summary>
	    public Freenetadjcoordprecinfo( string fCPJobCode,  string fCPPointName,  decimal fCPX,  decimal fCPY,  decimal fCPMX,  decimal fCPMY,  decimal fCPMP,  decimal fCPE,  decimal fCPF,  decimal fCPT,  string fCPRemark )
	    {
            this._fCPJobCode=fCPJobCode;
            this._fCPPointName=fCPPointName;
            this._fCPX=fCPX;
            this._fCPY=fCPY;
            this._fCPMX=fCPMX;
            this._fCPMY=fCPMY;
            this._fCPMP=fCPMP;
            this._fCPE=fCPE;
            this._fCPF=fCPF;
            this._fCPT=fCPT;
            this._fCPRemark=fCPRemark;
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
		/// Gets or sets the value of 【FCPJobCode】.
		/// 任务编码
		/// </summary>
		public virtual string FCPJobCode
		{
			get { return _fCPJobCode; }
			set 
			{
				// Null passes; longer than 60 characters throws and leaves the previous value in
				// place.
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for FCPJobCode", value, value.ToString());
			
				_fCPJobCode = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of 【FCPPointName】.
		/// 点名
		/// </summary>
		public virtual string FCPPointName
		{
			get { return _fCPPointName; }
			set 
			{
				// The point name follows the same 60-character rule as the job code; null is
				// allowed.
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for FCPPointName", value, value.ToString());
			
				_fCPPointName = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of 【FCPX】.
		/// X坐标
		/// </summary>
		public virtual decimal FCPX
		{
			// The coordinates are decimal, so large values keep their digits exactly rather than
			// being rounded as in floating point; no range is checked.
			get { return _fCPX; }
			set { _fCPX = value; }
		}
		
		/// <summary>
		/// Gets or sets the value of 【FCPY】.
		/// Y坐标
		/// </summary>
		public virtual decimal FCPY
		{
			get { return _fCPY; }
			set { _fCPY = value; }
		}
		
		/// <summary>
		/// Gets or sets the value of 【FCPMX】.
		/// X精度
		/// </summary>
		public virtual decimal FCPMX
		{
			get { return _fCPMX; }
			set { _fCPMX = value; }
		}
		
		/// <summary>
		/// Gets or sets the value of 【FCPMY】.
		/// Y精度
		/// </summary>
		public virtual decimal FCPMY
		{
			get { return _fCPMY; }
			set { _fCPMY = value; }
		}
		
		/// <summary>
		/// Gets or sets the value of 【FCPMP】.
		/// 点位精度
		/// </summary>
		public virtual decimal FCPMP
		{
			// This is stored separately from the X and Y precisions and is not derived from them
			// here, so updating one does not change the others.
			get { return _fCPMP; }
			set { _fCPMP = value; }
		}
		
		/// <summary>
		/// Gets or sets the value of 【FCPE】.
		/// 误差椭圆E值
		/// </summary>
		public virtual decimal FCPE
		{
			get { return _fCPE; }
			set { _fCPE = value; }
		}
		
		/// <summary>
		/// Gets or sets the value of 【FCPF】.
		/// 误差椭圆F值
		/// </summary>
		public virtual decimal FCPF
		{
			get { return _fCPF; }
			set { _fCPF = value; }
		}
		
		/// <summary>
		/// Gets or sets the value of 【FCPT】.
		/// 误差椭圆T值
		/// </summary>
		public virtual decimal FCPT
		{
			get { return _fCPT; }
			set { _fCPT = value; }
		}
		
		/// <summary>
		/// Gets or sets the value of 【FCPRemark】.
		/// 备注
		/// </summary>
		public virtual string FCPRemark
		{
			get { return _fCPRemark; }
			set 
			{
				// Up to 600 characters; null is accepted.
				if( value != null && value.Length > 600)
					throw new ArgumentOutOfRangeException("Invalid value for FCPRemark", value, value.ToString());
			
				_fCPRemark = value;
			}
		}
		#endregion

		#region Private Members
		/// <summary>
		/// Gets or sets the value of 【Id】.
		/// </summary>
		protected int _id;
		
		/// <summary>
		/// Gets or sets the value of 【FCPJobCode】.
		/// 任务编码
		/// </summary>
		protected string _fCPJobCode;
     
		
		/// <summary>
		/// Gets or sets the value of 【FCPPointName】.
		/// 点名
		/// </summary>
		protected string _fCPPointName;
     
		
		/// <summary>
		/// Gets or sets the value of 【FCPX】.
		/// X坐标
		/// </summary>
		protected decimal _fCPX;
     
		
		/// <summary>
		/// Gets or sets the value of 【FCPY】.
		/// Y坐标
		/// </summary>
		protected decimal _fCPY;
     
		
		/// <summary>
		/// Gets or sets the value of 【FCPMX】.
		/// X精度
		/// </summary>
		protected decimal _fCPMX;
     
		
		/// <summary>
		/// Gets or sets the value of 【FCPMY】.
		/// Y精度
		/// </summary>
		protected decimal _fCPMY;
     
		
		/// <summary>
		/// Gets or sets the value of 【FCPMP】.
		/// 点位精度
		/// </summary>
		protected decimal _fCPMP;
     
		
		/// <summary>
		/// Gets or sets the value of 【FCPE】.
		/// 误差椭圆E值
		/// </summary>
		protected decimal _fCPE;
     
		
		/// <summary>
		/// Gets or sets the value of 【FCPF】.
		/// 误差椭圆F值
		/// </summary>
		protected decimal _fCPF;
     
		
		/// <summary>
		/// Gets or sets the value of 【FCPT】.
		/// 误差椭圆T值
		/// </summary>
		protected decimal _fCPT;
     
		
		/// <summary>
		/// Gets or sets the value of 【FCPRemark】.
		/// 备注
		/// </summary>
		protected string _fCPRemark;

		#endregion
	}
}
