/*
 * Holds one row of the cpiiidirsideprecinfo table as plain data for NHibernate, with all members
 * virtual for proxying. A row has a project number, an integer id, start and end point names,
 * eight decimal values, a remark and two integer OverRun columns. The four string setters reject
 * text over their column width. No setter relates one value to another, so every pair and ratio is
 * whatever the caller or the database last stored.
 */
using System;

namespace GalviRio.NDBHelper.Model
{	
	/// <summary>
	/// Cpiiidirsideprecinfo object for NHibernate mapped table 'cpiiidirsideprecinfo'.
	/// </summary>
	public class Cpiiidirsideprecinfo
	{
		#region Member Variables
		
		/// <summary>
		/// Neither constructor sets this key, so it stays 0 until the Id setter assigns it.
		/// </summary>
		protected int _id;
		protected string _dSPProjectNo;
		protected int _dSPConsId;
		protected string _dSPStartPoint;
		protected string _dSPEndPoint;
		protected decimal _dSPA;
		protected decimal _dSPMA;
		protected decimal _dSPS;
		protected decimal _dSPMS;
		/// <summary>
		/// This value is kept as its own column and is not derived from _dSPS or _dSPMS.
		/// </summary>
		protected decimal _dSPSRatioMS;
		protected decimal _dSPE;
		protected decimal _dSPF;
		protected decimal _dSPT;
		protected string _dSPRemark;
		protected int _dSPMAOverRun;
		protected int _dSPMSOverRun;
		
		#endregion
		
		#region Constructors
		
		public Cpiiidirsideprecinfo() { }
		
		public Cpiiidirsideprecinfo(
										string dSPProjectNo, 
										int dSPConsId, 
										string dSPStartPoint, 
										string dSPEndPoint, 
										decimal dSPA, 
										decimal dSPMA, 
										decimal dSPS, 
										decimal dSPMS, 
										decimal dSPSRatioMS, 
										decimal dSPE, 
										decimal dSPF, 
										decimal dSPT, 
										string dSPRemark, 
										int dSPMAOverRun, 
										int dSPMSOverRun
			)
		{
			// Every argument goes straight into its field, so the string length limits are not
			// checked for values passed here.
			_dSPProjectNo = dSPProjectNo;
			_dSPConsId = dSPConsId;
			_dSPStartPoint = dSPStartPoint;
			_dSPEndPoint = dSPEndPoint;
			_dSPA = dSPA;
			_dSPMA = dSPMA;
			_dSPS = dSPS;
			_dSPMS = dSPMS;
			_dSPSRatioMS = dSPSRatioMS;
			_dSPE = dSPE;
			_dSPF = dSPF;
			_dSPT = dSPT;
			_dSPRemark = dSPRemark;
			_dSPMAOverRun = dSPMAOverRun;
			_dSPMSOverRun = dSPMSOverRun;
		}
		
		#endregion
			
		#region Public Properties
		
		public virtual int Id
		{
			get	{ return _id;  }
			set {  _id = value; }
		}
		
		public virtual string DSPProjectNo
		{
			get	{ return _dSPProjectNo;  }
			set 
			{  
			// The cap is 60 characters, and null passes. At 61 characters the setter throws and
			// the old value stays in place.
			if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for DSPProjectNo", value, value.ToString());
				
				_dSPProjectNo = value;
			}
		}
		
		public virtual int DSPConsId
		{
			get	{ return _dSPConsId;  }
			set {  _dSPConsId = value; }
		}
		
		public virtual string DSPStartPoint
		{
			get	{ return _dSPStartPoint;  }
			set 
			{  
			// The 60-character limit here is also used by DSPEndPoint.
			if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for DSPStartPoint", value, value.ToString());
				
				_dSPStartPoint = value;
			}
		}
		
		public virtual string DSPEndPoint
		{
			get	{ return _dSPEndPoint;  }
			set 
			{  
			if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for DSPEndPoint", value, value.ToString());
				
				_dSPEndPoint = value;
			}
		}
		
		public virtual decimal DSPA
		{
			get	{ return _dSPA;  }
			set {  _dSPA = value; }
		}
		
		public virtual decimal DSPMA
		{
			get	{ return _dSPMA;  }
			set {  _dSPMA = value; }
		}
		
		public virtual decimal DSPS
		{
			get	{ return _dSPS;  }
			set {  _dSPS = value; }
		}
		
		public virtual decimal DSPMS
		{
			get	{ return _dSPMS;  }
			set {  _dSPMS = value; }
		}
		
		/// <summary>
		/// The setter stores the value unchanged. Editing DSPS or DSPMS does not recompute it.
		/// </summary>
		public virtual decimal DSPSRatioMS
		{
			get	{ return _dSPSRatioMS;  }
			set {  _dSPSRatioMS = value; }
		}
		
		public virtual decimal DSPE
		{
			get	{ return _dSPE;  }
			set {  _dSPE = value; }
		}
		
		public virtual decimal DSPF
		{
			get	{ return _dSPF;  }
			set {  _dSPF = value; }
		}
		
		public virtual decimal DSPT
		{
			get	{ return _dSPT;  }
			set {  _dSPT = value; }
		}
		
		public virtual string DSPRemark
		{
			get	{ return _dSPRemark;  }
			set 
			{  
			// The remark is capped at 600 characters, and an empty string is accepted.
			if( value != null && value.Length > 600)
					throw new ArgumentOutOfRangeException("Invalid value for DSPRemark", value, value.ToString());
				
				_dSPRemark = value;
			}
		}
		
		/// <summary>
		/// The OverRun ints are not validated, and any value is stored as given.
		/// </summary>
		public virtual int DSPMAOverRun
		{
			get	{ return _dSPMAOverRun;  }
			set {  _dSPMAOverRun = value; }
		}
		
		public virtual int DSPMSOverRun
		{
			get	{ return _dSPMSOverRun;  }
			set {  _dSPMSOverRun = value; }
		}
		#endregion
	}
}
