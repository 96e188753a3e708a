/*
 * Holds one quality record for a named point that carries two survey numbers instead of one. It
 * also holds five decimal measurements each paired with an int "Overrun" field, an int quality
 * value and a remark. The class only stores values: neither constructor nor any setter derives one
 * field from another or checks the Overrun fields against their decimals. Length limits apply to
 * the four string properties when set through their setters, and no numeric property is checked.
 */
using System ;
using System . Collections ;

namespace GalviRio . NDBHelper . Model
{
	public class Staoutdataqualityinfo
	{
		#region Protected fields

		/// <summary>
		/// Stays 0 after the full constructor because it is not one of its parameters.
		/// </summary>
		protected int _id ;
		protected string _sOQIJobCode ;
		protected string _sOQIStaName ;
		/// <summary>
		/// Two separate survey numbers are kept. Nothing here orders or compares them, so equal or
		/// reversed values are stored as given.
		/// </summary>
		protected int _sOQISurveyNum1 ;
		protected int _sOQISurveyNum2 ;
		protected string _sOQIPointName ;
		/// <summary>
		/// Each decimal value and its Overrun int are paired only by name; setting one never
		/// updates the other.
		/// </summary>
		protected decimal _sOQI2C ;
		protected int _sOQI2COverrun ;
		protected decimal _sOQIVerDishVal ;
		protected int _sOQIVerDishValOverrun ;
		protected decimal _sOQIHorDirVal ;
		protected int _sOQIHorDirValOverrun ;
		protected decimal _sOQIVerDirVal ;
		protected int _sOQIVerDirValOverrun ;
		protected decimal _sOQISlopeDis ;
		protected int _sOQISlopeDisOverrun ;
		protected int _sOQIQuality ;
		protected string _sOQIRemark ;

		#endregion

		#region Constructors

		/// <summary>
		/// All strings start null and all numbers at 0.
		/// </summary>
		public Staoutdataqualityinfo() {}
 
		/// <summary>
		/// Assigns straight to the fields, skipping every setter, so strings longer than the setter
		/// limits are kept without an exception.
		/// </summary>
		public Staoutdataqualityinfo(string sOQIJobCode, string sOQIStaName, int sOQISurveyNum1, int sOQISurveyNum2, string sOQIPointName, decimal sOQI2C, int sOQI2COverrun, decimal sOQIVerDishVal, int sOQIVerDishValOverrun, decimal sOQIHorDirVal, int sOQIHorDirValOverrun, decimal sOQIVerDirVal, int sOQIVerDirValOverrun, decimal sOQISlopeDis, int sOQISlopeDisOverrun, int sOQIQuality, string sOQIRemark)
		{
			this._sOQIJobCode=sOQIJobCode;
			this._sOQIStaName=sOQIStaName;
			this._sOQISurveyNum1=sOQISurveyNum1;
			this._sOQISurveyNum2=sOQISurveyNum2;
			this._sOQIPointName=sOQIPointName;
			this._sOQI2C=sOQI2C;
			this._sOQI2COverrun=sOQI2COverrun;
			this._sOQIVerDishVal=sOQIVerDishVal;
			this._sOQIVerDishValOverrun=sOQIVerDishValOverrun;
			this._sOQIHorDirVal=sOQIHorDirVal;
			this._sOQIHorDirValOverrun=sOQIHorDirValOverrun;
			this._sOQIVerDirVal=sOQIVerDirVal;
			this._sOQIVerDirValOverrun=sOQIVerDirValOverrun;
			this._sOQISlopeDis=sOQISlopeDis;
			this._sOQISlopeDisOverrun=sOQISlopeDisOverrun;
			this._sOQIQuality=sOQIQuality;
			this._sOQIRemark=sOQIRemark;
		}
 
		#endregion end Constructors

		#region Public Properties

		/// <summary>
		/// Virtual properties allow a subclass to override accessors. The protected fields let a
		/// subclass write values without the length checks.
		/// </summary>
		public virtual int Id
		{
			get { return _id; }
			set { _id = value; }
		}

		public virtual string SOQIJobCode
		{
			get { return _sOQIJobCode; }
			set 
			{
				// Null or up to 60 characters is accepted. At 61 or more the setter throws
				// ArgumentOutOfRangeException, and the field keeps its old value.
				if ( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for SOQIJobCode", value, value.ToString());
				
				_sOQIJobCode = value;
			}
		}

		public virtual string SOQIStaName
		{
			get { return _sOQIStaName; }
			set 
			{
				// Station names allow up to 120 characters.
				if ( value != null && value.Length > 120)
					throw new ArgumentOutOfRangeException("Invalid value for SOQIStaName", value, value.ToString());
				
				_sOQIStaName = value;
			}
		}

		public virtual int SOQISurveyNum1
		{
			get { return _sOQISurveyNum1; }
			set { _sOQISurveyNum1 = value; }
		}

		public virtual int SOQISurveyNum2
		{
			get { return _sOQISurveyNum2; }
			set { _sOQISurveyNum2 = value; }
		}

		public virtual string SOQIPointName
		{
			get { return _sOQIPointName; }
			set 
			{
				if ( value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for SOQIPointName", value, value.ToString());
				
				_sOQIPointName = value;
			}
		}

		public virtual decimal SOQI2C
		{
			get { return _sOQI2C; }
			set { _sOQI2C = value; }
		}

		public virtual int SOQI2COverrun
		{
			get { return _sOQI2COverrun; }
			set { _sOQI2COverrun = value; }
		}

		public virtual decimal SOQIVerDishVal
		{
			get { return _sOQIVerDishVal; }
			set { _sOQIVerDishVal = value; }
		}

		public virtual int SOQIVerDishValOverrun
		{
			get { return _sOQIVerDishValOverrun; }
			set { _sOQIVerDishValOverrun = value; }
		}

		public virtual decimal SOQIHorDirVal
		{
			get { return _sOQIHorDirVal; }
			set { _sOQIHorDirVal = value; }
		}

		public virtual int SOQIHorDirValOverrun
		{
			get { return _sOQIHorDirValOverrun; }
			set { _sOQIHorDirValOverrun = value; }
		}

		public virtual decimal SOQIVerDirVal
		{
			get { return _sOQIVerDirVal; }
			set { _sOQIVerDirVal = value; }
		}

		public virtual int SOQIVerDirValOverrun
		{
			get { return _sOQIVerDirValOverrun; }
			set { _sOQIVerDirValOverrun = value; }
		}

		public virtual decimal SOQISlopeDis
		{
			get { return _sOQISlopeDis; }
			set { _sOQISlopeDis = value; }
		}

		public virtual int SOQISlopeDisOverrun
		{
			get { return _sOQISlopeDisOverrun; }
			set { _sOQISlopeDisOverrun = value; }
		}

		public virtual int SOQIQuality
		{
			get { return _sOQIQuality; }
			set { _sOQIQuality = value; }
		}

		public virtual string SOQIRemark
		{
			get { return _sOQIRemark; }
			set 
			{
				// The remark limit is 600 characters, with the same throw-before-assign order as
				// the other string setters.
				if ( value != null && value.Length > 600)
					throw new ArgumentOutOfRangeException("Invalid value for SOQIRemark", value, value.ToString());
				
				_sOQIRemark = value;
			}
		}

		#endregion
	}
}
