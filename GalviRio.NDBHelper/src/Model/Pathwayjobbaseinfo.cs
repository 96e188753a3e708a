/*
 * Represents one row of the NHibernate-mapped table 'Pathwayjobbaseinfo' as a plain entity with
 * fifteen data columns and an integer Id, each exposed through a virtual property. Objects are
 * built either empty, with properties filled one by one, or through the full constructor, which
 * takes every column except Id. Each string setter enforces a maximum length and throws before
 * storing. Numeric and date properties accept any value.
 */
namespace GalviRio.NDBHelper.Model
{   
	using System;

	///<summary>
	/// Pathwayjobbaseinfo object for NHibernate mapped table 'Pathwayjobbaseinfo'.
	///</summary>
	public class Pathwayjobbaseinfo
	{
		#region Private Members
		
		/// <summary>
		/// Neither constructor sets Id, so a new object carries 0 here until the Id property is
		/// assigned.
		/// </summary>
		protected int _id;
		protected string _lineCode;
		protected string _projectNo;
		protected string _jobCode;
		protected string _jobName;
		/// <summary>
		/// No setter or constructor compares the start and end values, so a pair whose end is below
		/// its start is stored as given.
		/// </summary>
		protected decimal _startMileage;
		protected decimal _endMileage;
		protected int _obsNum;
		protected string _jobType;
		protected string _createManNo;
		protected int _schedule;
		/// <summary>
		/// These DateTime fields are non-nullable value types, so any that are left unset read back
		/// as DateTime.MinValue.
		/// </summary>
		protected System.DateTime _createTime;
		protected System.DateTime _startTime;
		protected System.DateTime _endTime;
		protected string _jobUnit;
		protected int _twoPassNum;
		#endregion

		#region Constructors

		/// <summary>
		/// Parameterless form, also the one NHibernate needs to create instances when loading. It
		/// leaves strings null, numbers 0 and dates at DateTime.MinValue.
		/// </summary>
		public Pathwayjobbaseinfo() { }

		/// <summary>
		/// Writes straight to the fields, so the setters' length checks do not run here; an
		/// over-long string passed in is only rejected if it is later assigned through its
		/// property.
		/// </summary>
		public Pathwayjobbaseinfo(string lineCode, string projectNo, string jobCode, string jobName, decimal startMileage, decimal endMileage, int obsNum, string jobType, string createManNo, int schedule, System.DateTime createTime, System.DateTime startTime, System.DateTime endTime, string jobUnit, int twoPassNum)
		{
			this._lineCode = lineCode;
			this._projectNo = projectNo;
			this._jobCode = jobCode;
			this._jobName = jobName;
			this._startMileage = startMileage;
			this._endMileage = endMileage;
			this._obsNum = obsNum;
			this._jobType = jobType;
			this._createManNo = createManNo;
			this._schedule = schedule;
			this._createTime = createTime;
			this._startTime = startTime;
			this._endTime = endTime;
			this._jobUnit = jobUnit;
			this._twoPassNum = twoPassNum;
		}
		
		#endregion

		#region Public Properties
			
		/// <summary>
		/// Every property is virtual, which NHibernate requires in order to build lazy-loading
		/// proxies of the class.
		/// </summary>
		public virtual int Id
		{
			get{ return _id;  }
			set{ _id = value; }
		}
		
		public virtual string LineCode
		{
			get{ return _lineCode;  }
			// Null passes the check; any other string is measured, so a 60-character code is
			// stored while a 61-character one throws and leaves the old value in place. With this
			// exception overload, the "Invalid value" text becomes ParamName, the rejected string
			// becomes ActualValue, and that same string becomes Message.
			set{ if( value != null && value.Length > 60) throw new ArgumentOutOfRangeException("Invalid value for LineCode", value, value.ToString());
 _lineCode = value;
}
		}
		
		public virtual string ProjectNo
		{
			get{ return _projectNo;  }
			set{ if( value != null && value.Length > 120) throw new ArgumentOutOfRangeException("Invalid value for ProjectNo", value, value.ToString());
 _projectNo = value;
}
		}
		
		public virtual string JobCode
		{
			get{ return _jobCode;  }
			set{ if( value != null && value.Length > 120) throw new ArgumentOutOfRangeException("Invalid value for JobCode", value, value.ToString());
 _jobCode = value;
}
		}
		
		public virtual string JobName
		{
			get{ return _jobName;  }
			set{ if( value != null && value.Length > 240) throw new ArgumentOutOfRangeException("Invalid value for JobName", value, value.ToString());
 _jobName = value;
}
		}
		
		public virtual decimal StartMileage
		{
			get{ return _startMileage;  }
			set{ _startMileage = value; }
		}
		
		public virtual decimal EndMileage
		{
			get{ return _endMileage;  }
			set{ _endMileage = value; }
		}
		
		public virtual int ObsNum
		{
			get{ return _obsNum;  }
			set{ _obsNum = value; }
		}
		
		public virtual string JobType
		{
			get{ return _jobType;  }
			set{ if( value != null && value.Length > 60) throw new ArgumentOutOfRangeException("Invalid value for JobType", value, value.ToString());
 _jobType = value;
}
		}
		
		public virtual string CreateManNo
		{
			get{ return _createManNo;  }
			set{ if( value != null && value.Length > 120) throw new ArgumentOutOfRangeException("Invalid value for CreateManNo", value, value.ToString());
 _createManNo = value;
}
		}
		
		public virtual int Schedule
		{
			get{ return _schedule;  }
			set{ _schedule = value; }
		}
		
		public virtual System.DateTime CreateTime
		{
			get{ return _createTime;  }
			set{ _createTime = value; }
		}
		
		public virtual System.DateTime StartTime
		{
			get{ return _startTime;  }
			set{ _startTime = value; }
		}
		
		public virtual System.DateTime EndTime
		{
			get{ return _endTime;  }
			set{ _endTime = value; }
		}
		
		public virtual string JobUnit
		{
			get{ return _jobUnit;  }
			// The limit here is 600 characters, the widest in this class.
			set{ if( value != null && value.Length > 600) throw new ArgumentOutOfRangeException("Invalid value for JobUnit", value, value.ToString());
 _jobUnit = value;
}
		}
		
		public virtual int TwoPassNum
		{
			get{ return _twoPassNum;  }
			set{ _twoPassNum = value; }
		}
		
		#endregion
	
	}
}
