/*
 * Holds the values of one line-element record in a mutable object: an integer Id, a line code, an
 * integer SpliteId, four decimal bounds, two large text fields, an update time and a description.
 * Values come in through the full constructor, which writes the backing fields directly, or
 * through the property setters, where each string setter rejects over-long text before storing it.
 * The getters just return the stored fields.
 */
using System;


namespace GalviRio.NDBHelper.Model
{
	/// <summary>
	/// Object that maps to the table 'lineelement'.
	/// </summary>
	public class Lineelement
	{
		#region Protected Variables
		/// <summary>
		/// Id is not among the constructor's parameters, so it stays 0 until the Id setter assigns
		/// it.
		/// </summary>
		protected int _id;
		protected string _lineCode;
		protected int _spliteId;
		/// <summary>
		/// The four bounds are stored exactly as given, and neither the constructor nor the setters
		/// check that a Min value is at most its Max.
		/// </summary>
		protected decimal _minLng;
		protected decimal _maxLng;
		protected decimal _minLat;
		protected decimal _maxLat;
		protected string _elements;
		protected string _stationEquation;
		protected DateTime _updateTime;
		protected string _description;
		#endregion

		#region Constructors
		public Lineelement()
		{
		}

		/// <summary>
		/// Assigns every field except _id straight to the backing fields and skips the length
		/// limits that the setters apply, so a 40-character lineCode is accepted here but would
		/// throw through LineCode.
		/// </summary>
		public Lineelement(	string lineCode,
			int spliteId,
			decimal minLng,
			decimal maxLng,
			decimal minLat,
			decimal maxLat,
			string elements,
			string stationEquation,
			DateTime updateTime,
			string description)
		{
			_lineCode = lineCode;
			_spliteId = spliteId;
			_minLng = minLng;
			_maxLng = maxLng;
			_minLat = minLat;
			_maxLat = maxLat;
			_elements = elements;
			_stationEquation = stationEquation;
			_updateTime = updateTime;
			_description = description;
		}
		#endregion

		#region Public Properties
		public virtual int Id
		{
			get { return _id;}
			set { _id = value; }
		}
		public virtual string LineCode
		{
			get { return _lineCode;}
			set 
			{ 
				// Null passes. A 30-character code is stored, and a 31-character one throws
				// ArgumentOutOfRangeException before the assignment, so the old value stays.
				if( value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for LineCode", value, value.ToString());
				
				_lineCode = value;
			}
		}
		public virtual int SpliteId
		{
			get { return _spliteId;}
			set { _spliteId = value; }
		}
		public virtual decimal MinLng
		{
			get { return _minLng;}
			set { _minLng = value; }
		}
		public virtual decimal MaxLng
		{
			get { return _maxLng;}
			set { _maxLng = value; }
		}
		public virtual decimal MinLat
		{
			get { return _minLat;}
			set { _minLat = value; }
		}
		public virtual decimal MaxLat
		{
			get { return _maxLat;}
			set { _maxLat = value; }
		}
		public virtual string Elements
		{
			get { return _elements;}
			set 
			{ 
				// The limit is 65535 characters, as for StationEquation below, so a
				// 65536-character string throws and the field keeps its old value.
				if( value != null && value.Length > 65535)
					throw new ArgumentOutOfRangeException("Invalid value for Elements", value, value.ToString());
				
				_elements = value;
			}
		}
		public virtual string StationEquation
		{
			get { return _stationEquation;}
			set 
			{ 
				if( value != null && value.Length > 65535)
					throw new ArgumentOutOfRangeException("Invalid value for StationEquation", value, value.ToString());
				
				_stationEquation = value;
			}
		}
		public virtual DateTime UpdateTime
		{
			get { return _updateTime;}
			set { _updateTime = value; }
		}
		public virtual string Description
		{
			get { return _description;}
			set 
			{ 
				if( value != null && value.Length > 255)
					throw new ArgumentOutOfRangeException("Invalid value for Description", value, value.ToString());
				
				_description = value;
			}
		}
		#endregion
	}
}
