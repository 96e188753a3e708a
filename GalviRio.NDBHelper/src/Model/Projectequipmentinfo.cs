/*
 * Represents one row of the NHibernate-mapped table 'projectequipmentinfo' as an entity with six
 * data columns plus an integer Id. Five of the columns are strings and one is a DateTime. It is
 * populated either field-by-field through virtual properties or all at once by the full
 * constructor, which omits Id. String setters throw ArgumentOutOfRangeException when a non-null
 * value exceeds its limit. The date is stored without checks.
 */
namespace GalviRio.NDBHelper.Model
{   
	using System;

	///<summary>
	/// Projectequipmentinfo object for NHibernate mapped table 'projectequipmentinfo'.
	///</summary>
	public class Projectequipmentinfo
	{
		#region Private Members
		
		protected int _id;
		protected string _ePIProjectEquipNo;
		protected string _ePIProjectNo;
		protected string _ePIUseState;
		/// <summary>
		/// A non-nullable DateTime, so it reads DateTime.MinValue when never set.
		/// </summary>
		protected System.DateTime _ePIUseDate;
		protected string _ePIRemark;
		protected string _ePIExt;
		#endregion

		#region Constructors

		public Projectequipmentinfo() { }

		/// <summary>
		/// Writes the fields directly, bypassing the setter length checks, and leaves Id at 0.
		/// </summary>
		public Projectequipmentinfo(string ePIProjectEquipNo, string ePIProjectNo, string ePIUseState, System.DateTime ePIUseDate, string ePIRemark, string ePIExt)
		{
			this._ePIProjectEquipNo = ePIProjectEquipNo;
			this._ePIProjectNo = ePIProjectNo;
			this._ePIUseState = ePIUseState;
			this._ePIUseDate = ePIUseDate;
			this._ePIRemark = ePIRemark;
			this._ePIExt = ePIExt;
		}
		
		#endregion

		#region Public Properties
			
		public virtual int Id
		{
			get{ return _id;  }
			set{ _id = value; }
		}
		
		public virtual string EPIProjectEquipNo
		{
			get{ return _ePIProjectEquipNo;  }
			// The limit is 42 characters. A 43-character value throws, and the field keeps its
			// prior content.
			set{ if( value != null && value.Length > 42) throw new ArgumentOutOfRangeException("Invalid value for EPIProjectEquipNo", value, value.ToString());
 _ePIProjectEquipNo = value;
}
		}
		
		public virtual string EPIProjectNo
		{
			get{ return _ePIProjectNo;  }
			set{ if( value != null && value.Length > 45) throw new ArgumentOutOfRangeException("Invalid value for EPIProjectNo", value, value.ToString());
 _ePIProjectNo = value;
}
		}
		
		public virtual string EPIUseState
		{
			get{ return _ePIUseState;  }
			set{ if( value != null && value.Length > 60) throw new ArgumentOutOfRangeException("Invalid value for EPIUseState", value, value.ToString());
 _ePIUseState = value;
}
		}
		
		public virtual System.DateTime EPIUseDate
		{
			get{ return _ePIUseDate;  }
			set{ _ePIUseDate = value; }
		}
		
		public virtual string EPIRemark
		{
			get{ return _ePIRemark;  }
			// EPIRemark and EPIExt both allow up to 600 characters, and null is accepted without
			// measurement.
			set{ if( value != null && value.Length > 600) throw new ArgumentOutOfRangeException("Invalid value for EPIRemark", value, value.ToString());
 _ePIRemark = value;
}
		}
		
		public virtual string EPIExt
		{
			get{ return _ePIExt;  }
			set{ if( value != null && value.Length > 600) throw new ArgumentOutOfRangeException("Invalid value for EPIExt", value, value.ToString());
 _ePIExt = value;
}
		}
		
		#endregion
	
	}
}
