/*
 * A mutable record of four strings plus an integer Id, filled by the full constructor or through
 * virtual properties. Each string setter lets null through and throws ArgumentOutOfRangeException
 * for longer text, with limits of 60, 60, 90 and 600 characters.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
	public class Jobequipmentinfo
	{
		#region Constructors
		
		public Jobequipmentinfo()
		{			
		}

		/// <summary>
		/// Copies the arguments into the fields without length checks and does not set Id, which
		/// stays 0.
		/// </summary>
		public Jobequipmentinfo(
			string eJIJobCode,
			string eJIEquipNo,
			string eJIResponMan,
			string eJIRemark)
		{				
			this._eJIJobCode = eJIJobCode;
			this._eJIEquipNo = eJIEquipNo;
			this._eJIResponMan = eJIResponMan;
			this._eJIRemark = eJIRemark;
		}
		
		#endregion
		
		#region Public Properties
		
		public virtual int Id
		{
			get { return _id; }
			set { _id = value; }
		}

		public virtual string EJIJobCode
		{
			get { return _eJIJobCode; }
			set
			{
				if( null != value && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for EJIJobCode", value, value.ToString());
				
				_eJIJobCode = value;
			}
		}

		public virtual string EJIEquipNo
		{
			get { return _eJIEquipNo; }
			set
			{
				if( null != value && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for EJIEquipNo", value, value.ToString());
				
				_eJIEquipNo = value;
			}
		}

		public virtual string EJIResponMan
		{
			get { return _eJIResponMan; }
			set
			{
				// The limit is 90, not the 60 used by the two code fields: a 90-character value is
				// kept, and a 91-character one throws before the field changes.
				if( null != value && value.Length > 90)
					throw new ArgumentOutOfRangeException("Invalid value for EJIResponMan", value, value.ToString());
				
				_eJIResponMan = value;
			}
		}

		public virtual string EJIRemark
		{
			get { return _eJIRemark; }
			set
			{
				if( null != value && value.Length > 600)
					throw new ArgumentOutOfRangeException("Invalid value for EJIRemark", value, value.ToString());
				
				_eJIRemark = value;
			}
		}
		#endregion
		
		#region Private Fields
		
		protected int _id;
		protected string _eJIJobCode;
		protected string _eJIEquipNo;
		protected string _eJIResponMan;
		protected string _eJIRemark;
		
		#endregion
	}

}
