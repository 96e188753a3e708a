/*
 * Holds one record made of a line code, start and end point names, an integer reference, several
 * decimal values, a remark and two integer over-run values, each in a protected field behind a
 * public virtual property. The constructor copies every value except Id directly into the fields.
 * The line code, point and remark setters reject non-null strings over their length limits with
 * ArgumentOutOfRangeException. The decimal and integer values are stored with no range checks and
 * no checks on how they relate to each other.
 */
using System;
using NHibernate;
using NHibernate.Type;
 
namespace GalviRio.NDBHelper.Model
{
	public class Dirsideprecinfo
	{
		protected int _id;
		protected string _dSPLineCode;
		protected int _dSPConsId;
		protected string _dSPStartPoint;
		protected string _dSPEndPoint;
		protected decimal _dSPA;
		protected decimal _dSPMA;
		protected decimal _dSPS;
		protected decimal _dSPMS;
		protected decimal _dSPSRatioMS;
		protected decimal _dSPE;
		protected decimal _dSPF;
		protected decimal _dSPT;
		protected string _dSPRemark;
		protected int _dSPMAOverRun;
		protected int _dSPMSOverRun;
        
		public Dirsideprecinfo() { }
       
        /// <summary>
        /// Assigns fields directly, so the setters' 60- and 600-character limits are not applied to
        /// constructor arguments; Id stays 0 until assigned.
        /// </summary>
        public Dirsideprecinfo(string dSPLineCode, int dSPConsId, string dSPStartPoint, string dSPEndPoint, decimal dSPA, decimal dSPMA, decimal dSPS, decimal dSPMS, decimal dSPSRatioMS, decimal dSPE, decimal dSPF, decimal dSPT, string dSPRemark, int dSPMAOverRun, int dSPMSOverRun)
		{
			this._dSPLineCode = dSPLineCode;
			this._dSPConsId = dSPConsId;
			this._dSPStartPoint = dSPStartPoint;
			this._dSPEndPoint = dSPEndPoint;
			this._dSPA = dSPA;
			this._dSPMA = dSPMA;
			this._dSPS = dSPS;
			this._dSPMS = dSPMS;
			this._dSPSRatioMS = dSPSRatioMS;
			this._dSPE = dSPE;
			this._dSPF = dSPF;
			this._dSPT = dSPT;
			this._dSPRemark = dSPRemark;
			this._dSPMAOverRun = dSPMAOverRun;
			this._dSPMSOverRun = dSPMSOverRun;
		}
		
		public virtual int Id
		{
			get{ return _id; }
			set{ _id = value; }
		}
		
		public virtual string DSPLineCode
		{
			get{ return _dSPLineCode; }
			set
			{
				// Accepts null or up to 60 characters; 61 throws and leaves the old value in
				// place.
				if( null != value && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for DSPProjectNo", value, value.ToString());
				_dSPLineCode = value;
			}
		}
		
		/// <summary>
		/// DSPConsId is an unchecked int; nothing in this class ties it to another record.
		/// </summary>
		public virtual int DSPConsId
		{
			get{ return _dSPConsId; }
			set{ _dSPConsId = value; }
		}
		
		public virtual string DSPStartPoint
		{
			get{ return _dSPStartPoint; }
			set
			{
				// Start and end point names share the 60-character limit; null passes.
				if( null != value && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for DSPStartPoint", value, value.ToString());
				_dSPStartPoint = value;
			}
		}
		
		public virtual string DSPEndPoint
		{
			get{ return _dSPEndPoint; }
			set
			{
				if( null != value && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for DSPEndPoint", value, value.ToString());
				_dSPEndPoint = value;
			}
		}
		
		/// <summary>
		/// The eight decimal values below are independent; in particular DSPSRatioMS is stored as
		/// given and is not computed here from DSPS and DSPMS.
		/// </summary>
		public virtual decimal DSPA
		{
			get{ return _dSPA; }
			set{ _dSPA = value; }
		}
		
		public virtual decimal DSPMA
		{
			get{ return _dSPMA; }
			set{ _dSPMA = value; }
		}
		
		public virtual decimal DSPS
		{
			get{ return _dSPS; }
			set{ _dSPS = value; }
		}
		
		public virtual decimal DSPMS
		{
			get{ return _dSPMS; }
			set{ _dSPMS = value; }
		}
		
		public virtual decimal DSPSRatioMS
		{
			get{ return _dSPSRatioMS; }
			set{ _dSPSRatioMS = value; }
		}
		
		public virtual decimal DSPE
		{
			get{ return _dSPE; }
			set{ _dSPE = value; }
		}
		
		public virtual decimal DSPF
		{
			get{ return _dSPF; }
			set{ _dSPF = value; }
		}
		
		public virtual decimal DSPT
		{
			get{ return _dSPT; }
			set{ _dSPT = value; }
		}
		
		public virtual string DSPRemark
		{
			get{ return _dSPRemark; }
			set
			{
				// Remark allows up to 600 characters.
				if( null != value && value.Length > 600)
					throw new ArgumentOutOfRangeException("Invalid value for DSPRemark", value, value.ToString());
				_dSPRemark = value;
			}
		}
		
		/// <summary>
		/// Both over-run values are plain ints with no range or sign check.
		/// </summary>
		public virtual int DSPMAOverRun
		{
			get{ return _dSPMAOverRun; }
			set{ _dSPMAOverRun = value; }
		}
		
		public virtual int DSPMSOverRun
		{
			get{ return _dSPMSOverRun; }
			set{ _dSPMSOverRun = value; }
		}
	}
}
