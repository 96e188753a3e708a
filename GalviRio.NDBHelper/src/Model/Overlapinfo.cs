/*
 * Holds the values of one overlap record: an integer Id, twenty-three strings and eight integers.
 * The members fall into a project and file block, a left block and a right block, then time,
 * manner, type and responsibility fields. In the left and right blocks, a Conndk string is
 * followed by four string values, each paired with an int named with an overrun suffix, and the dr
 * names mirror the dl names. The full constructor copies all thirty-one arguments directly, while
 * the setters enforce per-field length limits of 60, 120 or 300 and throw
 * ArgumentOutOfRangeException, keeping the old value, when exceeded.
 */
using System;


namespace GalviRio.NDBHelper.Model
{
	/// <summary>
	/// Object that maps to the table 'overlapinfo'.
	/// </summary>
	public class Overlapinfo
	{
		#region Protected Variables
		/// <summary>
		/// Not a constructor parameter, so it is 0 until the Id setter runs.
		/// </summary>
		protected int _id;
		protected string _projid;
		protected string _filename;
		protected string _startdk;
		protected string _enddk;
		protected string _level;
		/// <summary>
		/// Begins the left block: this string and the four dl strings that follow are each limited
		/// to 60 characters by their setters.
		/// </summary>
		protected string _conndkleft;
		protected string _dlzxph;
		/// <summary>
		/// The eight overrun integers take any int, including negatives, because their setters do
		/// no checking. They default to 0.
		/// </summary>
		protected int _dlzxphoverrun;
		protected string _dlzxpv;
		protected int _dlzxpvoverrun;
		protected string _dlcgcz;
		protected int _dlcgczoverrun;
		protected string _dlgjcz;
		protected int _dlgjczoverrun;
		/// <summary>
		/// Begins the right block, with the same layout and the same 60-character limits as the
		/// left block starting at _conndkleft.
		/// </summary>
		protected string _conndkright;
		protected string _drzxph;
		protected int _drzxphoverrun;
		protected string _drzxpv;
		protected int _drzxpvoverrun;
		protected string _drcgcz;
		protected int _drcgczoverrun;
		protected string _drgjcz;
		protected int _drgjczoverrun;
		/// <summary>
		/// These three times are plain strings rather than DateTime values, so nothing parses them.
		/// Only their lengths are checked: 300 for Connecttime and 120 each for Mstarttime and
		/// Mendtime.
		/// </summary>
		protected string _connecttime;
		protected string _mstarttime;
		protected string _mendtime;
		protected string _connectmanner;
		protected string _type;
		protected string _responsepeople;
		protected string _responsedeaprt;
		protected string _swid;
		#endregion

		#region Constructors
		public Overlapinfo()
		{
		}

		/// <summary>
		/// Takes the fields in declaration order and assigns them without the setters' length
		/// checks. Because the dl and dr parameters alternate string and int, swapping a value with
		/// its overrun fails to compile. Swapping two adjacent strings, such as startdk and enddk
		/// or mstarttime and mendtime, compiles and silently stores them in the wrong fields.
		/// </summary>
		public Overlapinfo(	string projid,
			string filename,
			string startdk,
			string enddk,
			string level,
			string conndkleft,
			string dlzxph,
			int dlzxphoverrun,
			string dlzxpv,
			int dlzxpvoverrun,
			string dlcgcz,
			int dlcgczoverrun,
			string dlgjcz,
			int dlgjczoverrun,
			string conndkright,
			string drzxph,
			int drzxphoverrun,
			string drzxpv,
			int drzxpvoverrun,
			string drcgcz,
			int drcgczoverrun,
			string drgjcz,
			int drgjczoverrun,
			string connecttime,
			string mstarttime,
			string mendtime,
			string connectmanner,
			string type,
			string responsepeople,
			string responsedeaprt,
			string swid)
		{
			_projid = projid;
			_filename = filename;
			_startdk = startdk;
			_enddk = enddk;
			_level = level;
			_conndkleft = conndkleft;
			_dlzxph = dlzxph;
			_dlzxphoverrun = dlzxphoverrun;
			_dlzxpv = dlzxpv;
			_dlzxpvoverrun = dlzxpvoverrun;
			_dlcgcz = dlcgcz;
			_dlcgczoverrun = dlcgczoverrun;
			_dlgjcz = dlgjcz;
			_dlgjczoverrun = dlgjczoverrun;
			_conndkright = conndkright;
			_drzxph = drzxph;
			_drzxphoverrun = drzxphoverrun;
			_drzxpv = drzxpv;
			_drzxpvoverrun = drzxpvoverrun;
			_drcgcz = drcgcz;
			_drcgczoverrun = drcgczoverrun;
			_drgjcz = drgjcz;
			_drgjczoverrun = drgjczoverrun;
			_connecttime = connecttime;
			_mstarttime = mstarttime;
			_mendtime = mendtime;
			_connectmanner = connectmanner;
			_type = type;
			_responsepeople = responsepeople;
			_responsedeaprt = responsedeaprt;
			_swid = swid;
		}
		#endregion

		#region Public Properties
		public virtual int Id
		{
			get { return _id;}
			set { _id = value; }
		}
		public virtual string Projid
		{
			get { return _projid;}
			set 
			{ 
				// Projid and Filename share the largest limit in this class, 300 characters.
				if( value != null && value.Length > 300)
					throw new ArgumentOutOfRangeException("Invalid value for Projid", value, value.ToString());
				
				_projid = value;
			}
		}
		public virtual string Filename
		{
			get { return _filename;}
			set 
			{ 
				if( value != null && value.Length > 300)
					throw new ArgumentOutOfRangeException("Invalid value for Filename", value, value.ToString());
				
				_filename = value;
			}
		}
		public virtual string Startdk
		{
			get { return _startdk;}
			set 
			{ 
				// The 60-character limit is used by fifteen string properties: Startdk, Enddk,
				// Level, both Conndk values, the eight dl and dr strings, Type and Responsepeople.
				// For example, 60 characters are stored and 61 throw.
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for Startdk", value, value.ToString());
				
				_startdk = value;
			}
		}
		public virtual string Enddk
		{
			get { return _enddk;}
			set 
			{ 
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for Enddk", value, value.ToString());
				
				_enddk = value;
			}
		}
		public virtual string Level
		{
			get { return _level;}
			set 
			{ 
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for Level", value, value.ToString());
				
				_level = value;
			}
		}
		public virtual string Conndkleft
		{
			get { return _conndkleft;}
			set 
			{ 
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for Conndkleft", value, value.ToString());
				
				_conndkleft = value;
			}
		}
		public virtual string Dlzxph
		{
			get { return _dlzxph;}
			set 
			{ 
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for Dlzxph", value, value.ToString());
				
				_dlzxph = value;
			}
		}
		/// <summary>
		/// Holds whatever int it is given. No bound ties it to the Dlzxph string above.
		/// </summary>
		public virtual int Dlzxphoverrun
		{
			get { return _dlzxphoverrun;}
			set { _dlzxphoverrun = value; }
		}
		public virtual string Dlzxpv
		{
			get { return _dlzxpv;}
			set 
			{ 
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for Dlzxpv", value, value.ToString());
				
				_dlzxpv = value;
			}
		}
		public virtual int Dlzxpvoverrun
		{
			get { return _dlzxpvoverrun;}
			set { _dlzxpvoverrun = value; }
		}
		public virtual string Dlcgcz
		{
			get { return _dlcgcz;}
			set 
			{ 
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for Dlcgcz", value, value.ToString());
				
				_dlcgcz = value;
			}
		}
		public virtual int Dlcgczoverrun
		{
			get { return _dlcgczoverrun;}
			set { _dlcgczoverrun = value; }
		}
		public virtual string Dlgjcz
		{
			get { return _dlgjcz;}
			set 
			{ 
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for Dlgjcz", value, value.ToString());
				
				_dlgjcz = value;
			}
		}
		public virtual int Dlgjczoverrun
		{
			get { return _dlgjczoverrun;}
			set { _dlgjczoverrun = value; }
		}
		/// <summary>
		/// Mirrors Conndkleft. The four dr properties below repeat the pattern of the dl ones: a
		/// string of at most 60 characters, each followed by an unchecked int.
		/// </summary>
		public virtual string Conndkright
		{
			get { return _conndkright;}
			set 
			{ 
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for Conndkright", value, value.ToString());
				
				_conndkright = value;
			}
		}
		public virtual string Drzxph
		{
			get { return _drzxph;}
			set 
			{ 
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for Drzxph", value, value.ToString());
				
				_drzxph = value;
			}
		}
		public virtual int Drzxphoverrun
		{
			get { return _drzxphoverrun;}
			set { _drzxphoverrun = value; }
		}
		public virtual string Drzxpv
		{
			get { return _drzxpv;}
			set 
			{ 
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for Drzxpv", value, value.ToString());
				
				_drzxpv = value;
			}
		}
		public virtual int Drzxpvoverrun
		{
			get { return _drzxpvoverrun;}
			set { _drzxpvoverrun = value; }
		}
		public virtual string Drcgcz
		{
			get { return _drcgcz;}
			set 
			{ 
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for Drcgcz", value, value.ToString());
				
				_drcgcz = value;
			}
		}
		public virtual int Drcgczoverrun
		{
			get { return _drcgczoverrun;}
			set { _drcgczoverrun = value; }
		}
		public virtual string Drgjcz
		{
			get { return _drgjcz;}
			set 
			{ 
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for Drgjcz", value, value.ToString());
				
				_drgjcz = value;
			}
		}
		public virtual int Drgjczoverrun
		{
			get { return _drgjczoverrun;}
			set { _drgjczoverrun = value; }
		}
		public virtual string Connecttime
		{
			get { return _connecttime;}
			set 
			{ 
				// Allows 300 characters, more than the 120 allowed for Mstarttime and Mendtime, so
				// the same text can fit here but throw in those setters.
				if( value != null && value.Length > 300)
					throw new ArgumentOutOfRangeException("Invalid value for Connecttime", value, value.ToString());
				
				_connecttime = value;
			}
		}
		public virtual string Mstarttime
		{
			get { return _mstarttime;}
			set 
			{ 
				if( value != null && value.Length > 120)
					throw new ArgumentOutOfRangeException("Invalid value for Mstarttime", value, value.ToString());
				
				_mstarttime = value;
			}
		}
		public virtual string Mendtime
		{
			get { return _mendtime;}
			set 
			{ 
				if( value != null && value.Length > 120)
					throw new ArgumentOutOfRangeException("Invalid value for Mendtime", value, value.ToString());
				
				_mendtime = value;
			}
		}
		public virtual string Connectmanner
		{
			get { return _connectmanner;}
			set 
			{ 
				// Connectmanner, Responsedeaprt and Swid share the 120-character limit.
				if( value != null && value.Length > 120)
					throw new ArgumentOutOfRangeException("Invalid value for Connectmanner", value, value.ToString());
				
				_connectmanner = value;
			}
		}
		public virtual string Type
		{
			get { return _type;}
			set 
			{ 
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for Type", value, value.ToString());
				
				_type = value;
			}
		}
		public virtual string Responsepeople
		{
			get { return _responsepeople;}
			set 
			{ 
				if( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for Responsepeople", value, value.ToString());
				
				_responsepeople = value;
			}
		}
		public virtual string Responsedeaprt
		{
			get { return _responsedeaprt;}
			set 
			{ 
				// A 121-character value throws before assignment, leaving the previous value in
				// place.
				if( value != null && value.Length > 120)
					throw new ArgumentOutOfRangeException("Invalid value for Responsedeaprt", value, value.ToString());
				
				_responsedeaprt = value;
			}
		}
		public virtual string Swid
		{
			get { return _swid;}
			set 
			{ 
				if( value != null && value.Length > 120)
					throw new ArgumentOutOfRangeException("Invalid value for Swid", value, value.ToString());
				
				_swid = value;
			}
		}
		#endregion
	}
}
