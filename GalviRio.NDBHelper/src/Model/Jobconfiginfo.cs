/*
 * A mutable record of six strings plus an integer Id, set through the full constructor or through
 * virtual properties that each reject a non-null value longer than their limit. JCManNos,
 * JCEquipNos, JCManNames and JCEquipNames each hold a single string of up to 900 characters;
 * nothing here splits them or checks that the four agree with each other.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
	public class Jobconfiginfo
	{
		#region Constructors
		
		public Jobconfiginfo()
		{			
		}

		/// <summary>
		/// Assigns the six arguments to the fields without the setter checks, so for example a
		/// 1000-character jCManNos is stored rather than rejected; Id stays 0.
		/// </summary>
		public Jobconfiginfo(
			string jCProjectNo,
			string jCName,
			string jCManNos,
			string jCEquipNos,
			string jCManNames,
			string jCEquipNames)
		{				
			this._jCProjectNo = jCProjectNo;
			this._jCName = jCName;
			this._jCManNos = jCManNos;
			this._jCEquipNos = jCEquipNos;
			this._jCManNames = jCManNames;
			this._jCEquipNames = jCEquipNames;
		}
		
		#endregion
		
		#region Public Properties
		
		public virtual int Id
		{
			get { return _id; }
			set { _id = value; }
		}

		public virtual string JCProjectNo
		{
			get { return _jCProjectNo; }
			set
			{
				if( null != value && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for JCProjectNo", value, value.ToString());
				
				_jCProjectNo = value;
			}
		}

		public virtual string JCName
		{
			get { return _jCName; }
			set
			{
				// JCName allows 300 characters, five times the 60 allowed for JCProjectNo.
				if( null != value && value.Length > 300)
					throw new ArgumentOutOfRangeException("Invalid value for JCName", value, value.ToString());
				
				_jCName = value;
			}
		}

		public virtual string JCManNos
		{
			get { return _jCManNos; }
			set
			{
				// Exactly 900 characters pass, while 901 throw ArgumentOutOfRangeException and
				// leave the old value; null is accepted without any check.
				if( null != value && value.Length > 900)
					throw new ArgumentOutOfRangeException("Invalid value for JCManNos", value, value.ToString());
				
				_jCManNos = value;
			}
		}

		public virtual string JCEquipNos
		{
			get { return _jCEquipNos; }
			set
			{
				if( null != value && value.Length > 900)
					throw new ArgumentOutOfRangeException("Invalid value for JCEquipNos", value, value.ToString());
				
				_jCEquipNos = value;
			}
		}

		public virtual string JCManNames
		{
			get { return _jCManNames; }
			set
			{
				if( null != value && value.Length > 900)
					throw new ArgumentOutOfRangeException("Invalid value for JCManNames", value, value.ToString());
				
				_jCManNames = value;
			}
		}

		public virtual string JCEquipNames
		{
			get { return _jCEquipNames; }
			set
			{
				if( null != value && value.Length > 900)
					throw new ArgumentOutOfRangeException("Invalid value for JCEquipNames", value, value.ToString());
				
				_jCEquipNames = value;
			}
		}
		#endregion
		
		#region Private Fields
		
		protected int _id;
		protected string _jCProjectNo;
		protected string _jCName;
		protected string _jCManNos;
		protected string _jCEquipNos;
		protected string _jCManNames;
		protected string _jCEquipNames;
		
		#endregion
	}

}
