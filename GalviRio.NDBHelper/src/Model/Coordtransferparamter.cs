/*
 * Holds one row of the coordtransferparamter table as plain data for NHibernate, with all members
 * virtual for proxying. A row carries a line code and name, an integer strip id, four decimals, a
 * creation time and a remark. Only the three string setters validate, each by a maximum length.
 * The decimals and the time are stored as given, and the class applies none of these values to any
 * coordinates.
 */
using System;

namespace GalviRio.NDBHelper.Model
{	
	/// <summary>
	/// Coordtransferparamter object for NHibernate mapped table 'coordtransferparamter'.
	/// </summary>
	public class Coordtransferparamter
	{
		#region Member Variables
		
		/// <summary>
		/// Neither constructor sets this key, so it stays 0 until the Id setter assigns it.
		/// </summary>
		protected int _id;
		protected string _cTPLineCode;
		protected string _cTPLineName;
		protected int _cTPSpliteId;
		protected decimal _cTPDeltaX;
		protected decimal _cTPDeltaY;
		/// <summary>
		/// The parameterless constructor leaves this at 0, like the other decimals. Nothing in the
		/// class replaces it with another default.
		/// </summary>
		protected decimal _cTPScale;
		protected decimal _cTPAlfa;
		protected DateTime _cTPCreateTime;
		protected string _cTPRemark;
		
		#endregion
		
		#region Constructors
		
		public Coordtransferparamter() { }
		
		public Coordtransferparamter(
										string cTPLineCode, 
										string cTPLineName, 
										int cTPSpliteId, 
										decimal cTPDeltaX, 
										decimal cTPDeltaY, 
										decimal cTPScale, 
										decimal cTPAlfa, 
										DateTime cTPCreateTime, 
										string cTPRemark
			)
		{
			// The fields are assigned directly, so the setters' length caps do not apply to
			// constructor arguments.
			_cTPLineCode = cTPLineCode;
			_cTPLineName = cTPLineName;
			_cTPSpliteId = cTPSpliteId;
			_cTPDeltaX = cTPDeltaX;
			_cTPDeltaY = cTPDeltaY;
			_cTPScale = cTPScale;
			_cTPAlfa = cTPAlfa;
			_cTPCreateTime = cTPCreateTime;
			_cTPRemark = cTPRemark;
		}
		
		#endregion
			
		#region Public Properties
		
		public virtual int Id
		{
			get	{ return _id;  }
			set {  _id = value; }
		}
		
		public virtual string CTPLineCode
		{
			get	{ return _cTPLineCode;  }
			set 
			{  
			// The cap is 150 characters, so a code of exactly 150 is accepted and one of 151
			// throws.
			if( value != null && value.Length > 150)
					throw new ArgumentOutOfRangeException("Invalid value for CTPLineCode", value, value.ToString());
				
				_cTPLineCode = value;
			}
		}
		
		public virtual string CTPLineName
		{
			get	{ return _cTPLineName;  }
			set 
			{  
			// The name allows up to 300 characters, twice the code's limit. Null passes.
			if( value != null && value.Length > 300)
					throw new ArgumentOutOfRangeException("Invalid value for CTPLineName", value, value.ToString());
				
				_cTPLineName = value;
			}
		}
		
		public virtual int CTPSpliteId
		{
			get	{ return _cTPSpliteId;  }
			set {  _cTPSpliteId = value; }
		}
		
		public virtual decimal CTPDeltaX
		{
			get	{ return _cTPDeltaX;  }
			set {  _cTPDeltaX = value; }
		}
		
		public virtual decimal CTPDeltaY
		{
			get	{ return _cTPDeltaY;  }
			set {  _cTPDeltaY = value; }
		}
		
		public virtual decimal CTPScale
		{
			get	{ return _cTPScale;  }
			set {  _cTPScale = value; }
		}
		
		public virtual decimal CTPAlfa
		{
			get	{ return _cTPAlfa;  }
			set {  _cTPAlfa = value; }
		}
		
		public virtual DateTime CTPCreateTime
		{
			get	{ return _cTPCreateTime;  }
			set {  _cTPCreateTime = value; }
		}
		
		public virtual string CTPRemark
		{
			get	{ return _cTPRemark;  }
			set 
			{  
			// The remark may be up to 765 characters, and when the setter throws the stored remark
			// is unchanged.
			if( value != null && value.Length > 765)
					throw new ArgumentOutOfRangeException("Invalid value for CTPRemark", value, value.ToString());
				
				_cTPRemark = value;
			}
		}
		#endregion
	}
}
