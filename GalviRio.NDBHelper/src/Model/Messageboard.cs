/*
 * Holds the values of one message-board record: an integer Id, a user id, a timestamp and eleven
 * strings. The full constructor copies its thirteen arguments straight into the fields. Each
 * string setter enforces its own maximum length and throws ArgumentOutOfRangeException, without
 * storing anything, when the text is longer. Null is always accepted by the setters, and the
 * integer and DateTime members take any value.
 */
using System;


namespace GalviRio.NDBHelper.Model
{
	/// <summary>
	/// Object that maps to the table 'messageboard'.
	/// </summary>
	public class Messageboard
	{
		#region Protected Variables
		/// <summary>
		/// Not set by the constructor, so it stays 0 until assigned through Id.
		/// </summary>
		protected int _id;
		protected string _mbduuid;
		protected string _mbdcontent;
		/// <summary>
		/// Stored without a check, and defaults to 0 under the parameterless constructor.
		/// </summary>
		protected int _mbduserId;
		protected string _mbduserName;
		/// <summary>
		/// Defaults to DateTime.MinValue when the parameterless constructor is used and nothing
		/// assigns Mbdtime.
		/// </summary>
		protected DateTime _mbdtime;
		protected string _mbdlineCode;
		protected string _mbdprojectCode;
		protected string _mbdprojectName;
		protected string _mbdlineName;
		protected string _mbdparentCode;
		protected string _mbdstatus;
		protected string _mbdlevel;
		protected string _mbdtype;
		#endregion

		#region Constructors
		public Messageboard()
		{
		}

		/// <summary>
		/// Writes the fields directly and does not apply the setters' length limits, so a
		/// 200-character mbduserName is kept here even though MbduserName would reject anything
		/// over 150. Ten of the parameters are consecutive strings, so swapping two of them still
		/// compiles.
		/// </summary>
		public Messageboard(	string mbduuid,
			string mbdcontent,
			int mbduserId,
			string mbduserName,
			DateTime mbdtime,
			string mbdlineCode,
			string mbdprojectCode,
			string mbdprojectName,
			string mbdlineName,
			string mbdparentCode,
			string mbdstatus,
			string mbdlevel,
			string mbdtype)
		{
			_mbduuid = mbduuid;
			_mbdcontent = mbdcontent;
			_mbduserId = mbduserId;
			_mbduserName = mbduserName;
			_mbdtime = mbdtime;
			_mbdlineCode = mbdlineCode;
			_mbdprojectCode = mbdprojectCode;
			_mbdprojectName = mbdprojectName;
			_mbdlineName = mbdlineName;
			_mbdparentCode = mbdparentCode;
			_mbdstatus = mbdstatus;
			_mbdlevel = mbdlevel;
			_mbdtype = mbdtype;
		}
		#endregion

		#region Public Properties
		public virtual int Id
		{
			get { return _id;}
			set { _id = value; }
		}
		public virtual string Mbduuid
		{
			get { return _mbduuid;}
			set 
			{ 
				// The limit of 108 is shared with MbdparentCode: 108 characters are stored and 109
				// throw.
				if( value != null && value.Length > 108)
					throw new ArgumentOutOfRangeException("Invalid value for Mbduuid", value, value.ToString());
				
				_mbduuid = value;
			}
		}
		public virtual string Mbdcontent
		{
			get { return _mbdcontent;}
			set 
			{ 
				// The largest limit in the class, 65535 characters. Longer content throws and the
				// previous text is kept.
				if( value != null && value.Length > 65535)
					throw new ArgumentOutOfRangeException("Invalid value for Mbdcontent", value, value.ToString());
				
				_mbdcontent = value;
			}
		}
		public virtual int MbduserId
		{
			get { return _mbduserId;}
			set { _mbduserId = value; }
		}
		public virtual string MbduserName
		{
			get { return _mbduserName;}
			set 
			{ 
				if( value != null && value.Length > 150)
					throw new ArgumentOutOfRangeException("Invalid value for MbduserName", value, value.ToString());
				
				_mbduserName = value;
			}
		}
		public virtual DateTime Mbdtime
		{
			get { return _mbdtime;}
			set { _mbdtime = value; }
		}
		public virtual string MbdlineCode
		{
			get { return _mbdlineCode;}
			set 
			{ 
				if( value != null && value.Length > 45)
					throw new ArgumentOutOfRangeException("Invalid value for MbdlineCode", value, value.ToString());
				
				_mbdlineCode = value;
			}
		}
		public virtual string MbdprojectCode
		{
			get { return _mbdprojectCode;}
			set 
			{ 
				if( value != null && value.Length > 75)
					throw new ArgumentOutOfRangeException("Invalid value for MbdprojectCode", value, value.ToString());
				
				_mbdprojectCode = value;
			}
		}
		public virtual string MbdprojectName
		{
			get { return _mbdprojectName;}
			set 
			{ 
				if( value != null && value.Length > 450)
					throw new ArgumentOutOfRangeException("Invalid value for MbdprojectName", value, value.ToString());
				
				_mbdprojectName = value;
			}
		}
		public virtual string MbdlineName
		{
			get { return _mbdlineName;}
			set 
			{ 
				if( value != null && value.Length > 300)
					throw new ArgumentOutOfRangeException("Invalid value for MbdlineName", value, value.ToString());
				
				_mbdlineName = value;
			}
		}
		public virtual string MbdparentCode
		{
			get { return _mbdparentCode;}
			set 
			{ 
				if( value != null && value.Length > 108)
					throw new ArgumentOutOfRangeException("Invalid value for MbdparentCode", value, value.ToString());
				
				_mbdparentCode = value;
			}
		}
		public virtual string Mbdstatus
		{
			get { return _mbdstatus;}
			set 
			{ 
				// The tightest limit here: "abc" is accepted and "abcd" throws.
				if( value != null && value.Length > 3)
					throw new ArgumentOutOfRangeException("Invalid value for Mbdstatus", value, value.ToString());
				
				_mbdstatus = value;
			}
		}
		public virtual string Mbdlevel
		{
			get { return _mbdlevel;}
			set 
			{ 
				// The limit of 12 is the same as Mbdtype's below.
				if( value != null && value.Length > 12)
					throw new ArgumentOutOfRangeException("Invalid value for Mbdlevel", value, value.ToString());
				
				_mbdlevel = value;
			}
		}
		public virtual string Mbdtype
		{
			get { return _mbdtype;}
			set 
			{ 
				if( value != null && value.Length > 12)
					throw new ArgumentOutOfRangeException("Invalid value for Mbdtype", value, value.ToString());
				
				_mbdtype = value;
			}
		}
		#endregion
	}
}
