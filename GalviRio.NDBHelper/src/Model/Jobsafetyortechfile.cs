/*
 * A mutable record of eight values plus an integer Id: seven strings whose length limits are
 * checked when set, and one DateTime that accepts any value. Either construct it empty and assign
 * properties, or pass all eight to the full constructor, which stores them without the length
 * checks. JSFFileSize is held as text of up to 60 characters, so nothing here converts it to a
 * number or checks that it is one.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
	public class Jobsafetyortechfile
	{
		#region Constructors
		
		public Jobsafetyortechfile()
		{			
		}

		/// <summary>
		/// Writes every argument directly to its field and leaves Id at 0; a 700-character file
		/// path passed here is kept, although the JSFFilePath setter throws above 600.
		/// </summary>
		public Jobsafetyortechfile(
			string jSFProjectNo,
			string jSFFileName,
			string jSFFileType,
			string jSFFileSize,
			string jSFFilePath,
			DateTime jSFUpLoadTime,
			string jSFUpLoadMan,
			string jSFUpLoadUnit)
		{				
			this._jSFProjectNo = jSFProjectNo;
			this._jSFFileName = jSFFileName;
			this._jSFFileType = jSFFileType;
			this._jSFFileSize = jSFFileSize;
			this._jSFFilePath = jSFFilePath;
			this._jSFUpLoadTime = jSFUpLoadTime;
			this._jSFUpLoadMan = jSFUpLoadMan;
			this._jSFUpLoadUnit = jSFUpLoadUnit;
		}
		
		#endregion
		
		#region Public Properties
		
		public virtual int Id
		{
			get { return _id; }
			set { _id = value; }
		}

		public virtual string JSFProjectNo
		{
			get { return _jSFProjectNo; }
			set
			{
				if( null != value && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for JSFProjectNo", value, value.ToString());
				
				_jSFProjectNo = value;
			}
		}

		public virtual string JSFFileName
		{
			get { return _jSFFileName; }
			set
			{
				if( null != value && value.Length > 300)
					throw new ArgumentOutOfRangeException("Invalid value for JSFFileName", value, value.ToString());
				
				_jSFFileName = value;
			}
		}

		public virtual string JSFFileType
		{
			get { return _jSFFileType; }
			set
			{
				if( null != value && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for JSFFileType", value, value.ToString());
				
				_jSFFileType = value;
			}
		}

		public virtual string JSFFileSize
		{
			get { return _jSFFileSize; }
			set
			{
				// Any string of at most 60 characters is accepted, digits or not; 61 characters
				// throw.
				if( null != value && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for JSFFileSize", value, value.ToString());
				
				_jSFFileSize = value;
			}
		}

		public virtual string JSFFilePath
		{
			get { return _jSFFilePath; }
			set
			{
				if( null != value && value.Length > 600)
					throw new ArgumentOutOfRangeException("Invalid value for JSFFilePath", value, value.ToString());
				
				_jSFFilePath = value;
			}
		}

		/// <summary>
		/// With the empty constructor this stays DateTime.MinValue until assigned.
		/// </summary>
		public virtual DateTime JSFUpLoadTime
		{
			get { return _jSFUpLoadTime; }
			set { _jSFUpLoadTime = value; }
		}

		public virtual string JSFUpLoadMan
		{
			get { return _jSFUpLoadMan; }
			set
			{
				if( null != value && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for JSFUpLoadMan", value, value.ToString());
				
				_jSFUpLoadMan = value;
			}
		}

		public virtual string JSFUpLoadUnit
		{
			get { return _jSFUpLoadUnit; }
			set
			{
				// JSFUpLoadUnit allows 150 characters, more than the 60 of JSFUpLoadMan; null
				// passes either check.
				if( null != value && value.Length > 150)
					throw new ArgumentOutOfRangeException("Invalid value for JSFUpLoadUnit", value, value.ToString());
				
				_jSFUpLoadUnit = value;
			}
		}
		#endregion
		
		#region Private Fields
		
		/// <summary>
		/// The fields are protected, so subclasses can change them without the setter limits.
		/// </summary>
		protected int _id;
		protected string _jSFProjectNo;
		protected string _jSFFileName;
		protected string _jSFFileType;
		protected string _jSFFileSize;
		protected string _jSFFilePath;
		protected DateTime _jSFUpLoadTime;
		protected string _jSFUpLoadMan;
		protected string _jSFUpLoadUnit;
		
		#endregion
	}

}
