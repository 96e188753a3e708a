/*
 * Holds one record of text, decimal, date and small-integer values, each kept in a protected field
 * and exposed through a public virtual property. The parameterless constructor leaves every value
 * at its default. The long constructor copies all values except the identifier straight into the
 * fields. Most string setters enforce a maximum length and throw ArgumentOutOfRangeException when
 * a non-null value is longer, while null and empty strings pass. The decimal, date and Int16
 * properties accept any value. Because the limits live only in the setters, a caller that relies
 * on them must assign through the properties rather than the constructor.
 */
using System;
using NHibernate;
using NHibernate.Type;
 
namespace GalviRio.NDBHelper.Model
{
	public class Dataevaluationinfo
	{
		/// <summary>
		/// Identifier that neither constructor sets; it stays 0 until assigned through Id.
		/// </summary>
		protected int _id;
		protected string _deilineCode;
		protected string _deilineName;
		protected string _deiprojectNo;
		protected string _deiprojectName;
		protected string _deievalUnit;
		protected string _deimangUnit;
		protected string _deimeasUnit;
		protected string _deitype;
		protected string _deisubType;
		protected string _deisubTypeCode;
		protected string _deijobCode;
		protected string _deijobName;
		protected string _deijobstate;
		protected decimal _deistartDK;
		protected decimal _deiendDK;
		protected decimal _deistartCTNDK;
		protected decimal _deiendCTNDK;
		protected DateTime _deievalDate;
		protected DateTime _deimeasDate;
		protected string _deievalutor;
		protected decimal _deilength;
		protected decimal _deitotalLenght;
		protected Int16 _deinum;
		protected Int16 _deistatus;
		protected string _deievalConclusion;
		protected string _deievalAttachment;
		protected string _deimangConclusion;
		protected string _deimangAttachment;
		protected string _deimeasDesc;
		protected string _deimeasAttachment;
		protected string _deiRemark;
        
		/// <summary>
		/// Leaves every string null, every decimal and Int16 at zero and both dates at
		/// DateTime.MinValue, so the caller sets what it needs through the properties.
		/// </summary>
		public Dataevaluationinfo() { }
       
        /// <summary>
        /// Copies each argument into its field in parameter order without calling the setters, so a
        /// 31-character line code is stored here without error even though the DeilineCode setter
        /// would reject it; Id is not among the parameters.
        /// </summary>
        public Dataevaluationinfo(string deilineCode, string deilineName, string deiprojectNo, string deiprojectName, string deievalUnit, string deimangUnit, string deimeasUnit, string deitype, string deisubType, string deisubTypeCode, string deijobCode, string deijobName, string deijobstate, decimal deistartDK, decimal deiendDK, decimal deistartCTNDK, decimal deiendCTNDK, DateTime deievalDate, DateTime deimeasDate, string deievalutor, decimal deilength, decimal deitotalLenght, Int16 deinum, Int16 deistatus, string deievalConclusion, string deievalAttachment, string deimangConclusion, string deimangAttachment, string deimeasDesc, string deimeasAttachment, string deiRemark)
		{
			this._deilineCode = deilineCode;
			this._deilineName = deilineName;
			this._deiprojectNo = deiprojectNo;
			this._deiprojectName = deiprojectName;
			this._deievalUnit = deievalUnit;
			this._deimangUnit = deimangUnit;
			this._deimeasUnit = deimeasUnit;
			this._deitype = deitype;
			this._deisubType = deisubType;
			this._deisubTypeCode = deisubTypeCode;
			this._deijobCode = deijobCode;
			this._deijobName = deijobName;
			this._deijobstate = deijobstate;
			this._deistartDK = deistartDK;
			this._deiendDK = deiendDK;
			this._deistartCTNDK = deistartCTNDK;
			this._deiendCTNDK = deiendCTNDK;
			this._deievalDate = deievalDate;
			this._deimeasDate = deimeasDate;
			this._deievalutor = deievalutor;
			this._deilength = deilength;
			this._deitotalLenght = deitotalLenght;
			this._deinum = deinum;
			this._deistatus = deistatus;
			this._deievalConclusion = deievalConclusion;
			this._deievalAttachment = deievalAttachment;
			this._deimangConclusion = deimangConclusion;
			this._deimangAttachment = deimangAttachment;
			this._deimeasDesc = deimeasDesc;
			this._deimeasAttachment = deimeasAttachment;
			this._deiRemark = deiRemark;
		}
		
		/// <summary>
		/// Every property here is virtual, which lets a runtime proxy subclass, such as one
		/// NHibernate can generate, override it; the fields are protected so such a subclass can
		/// reach them.
		/// </summary>
		public virtual int Id
		{
			get{ return _id; }
			set{ _id = value; }
		}
		
		public virtual string DeilineCode
		{
			get{ return _deilineCode; }
			set
			{
				// Null skips the check, and the comparison is strictly greater, so exactly 30
				// characters pass and 31 throw before the field changes, keeping the previous
				// value; Length counts UTF-16 code units, not bytes.
				if( null != value && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for DeilineCode", value, value.ToString());
				_deilineCode = value;
			}
		}
		
		public virtual string DeilineName
		{
			get{ return _deilineName; }
			set
			{
				// A 300-character ceiling, the same one used for the project name, the three unit
				// fields and DeijobName.
				if( null != value && value.Length > 300)
					throw new ArgumentOutOfRangeException("Invalid value for DeilineName", value, value.ToString());
				_deilineName = value;
			}
		}
		
		public virtual string DeiprojectNo
		{
			get{ return _deiprojectNo; }
			set
			{
				// Project number allows up to 120 characters; a 121-character value throws and the
				// stored value is left unchanged.
				if( null != value && value.Length > 120)
					throw new ArgumentOutOfRangeException("Invalid value for DeiprojectNo", value, value.ToString());
				_deiprojectNo = value;
			}
		}
		
		public virtual string DeiprojectName
		{
			get{ return _deiprojectName; }
			set
			{
				if( null != value && value.Length > 300)
					throw new ArgumentOutOfRangeException("Invalid value for DeiprojectName", value, value.ToString());
				_deiprojectName = value;
			}
		}
		
		public virtual string DeievalUnit
		{
			get{ return _deievalUnit; }
			set
			{
				if( null != value && value.Length > 300)
					throw new ArgumentOutOfRangeException("Invalid value for DeievalUnit", value, value.ToString());
				_deievalUnit = value;
			}
		}
		
		public virtual string DeimangUnit
		{
			get{ return _deimangUnit; }
			set
			{
				if( null != value && value.Length > 300)
					throw new ArgumentOutOfRangeException("Invalid value for DeimangUnit", value, value.ToString());
				_deimangUnit = value;
			}
		}
		
		public virtual string DeimeasUnit
		{
			get{ return _deimeasUnit; }
			set
			{
				if( null != value && value.Length > 300)
					throw new ArgumentOutOfRangeException("Invalid value for DeimeasUnit", value, value.ToString());
				_deimeasUnit = value;
			}
		}
		
		public virtual string Deitype
		{
			get{ return _deitype; }
			set
			{
				// Deitype has the tightest limit in this class, 18 characters.
				if( null != value && value.Length > 18)
					throw new ArgumentOutOfRangeException("Invalid value for Deitype", value, value.ToString());
				_deitype = value;
			}
		}
		
		public virtual string DeisubType
		{
			get{ return _deisubType; }
			set
			{
				// DeisubType allows up to 765 characters, the same ceiling as the three attachment
				// fields and DeiRemark.
				if( null != value && value.Length > 765)
					throw new ArgumentOutOfRangeException("Invalid value for DeisubType", value, value.ToString());
				_deisubType = value;
			}
		}
		
		/// <summary>
		/// Unlike its neighbours, DeisubTypeCode has no length check, so any string, including null
		/// or a very long one, is stored as given.
		/// </summary>
		public virtual string DeisubTypeCode
		{
			get{ return _deisubTypeCode; }
			set{ _deisubTypeCode = value; }
		}
		
		public virtual string DeijobCode
		{
			get{ return _deijobCode; }
			set
			{
				// Job code allows up to 150 characters; 151 throws.
				if( null != value && value.Length > 150)
					throw new ArgumentOutOfRangeException("Invalid value for DeijobCode", value, value.ToString());
				_deijobCode = value;
			}
		}
		
		public virtual string DeijobName
		{
			get{ return _deijobName; }
			set
			{
				if( null != value && value.Length > 300)
					throw new ArgumentOutOfRangeException("Invalid value for DeijobName", value, value.ToString());
				_deijobName = value;
			}
		}
		
		public virtual string Deijobstate
		{
			get{ return _deijobstate; }
			set
			{
				// Deijobstate allows up to 60 characters.
				if( null != value && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for Deijobstate", value, value.ToString());
				_deijobstate = value;
			}
		}
		
		/// <summary>
		/// The four decimal positions below are plain pass-through values; nothing here requires an
		/// end to be at or after its start, so DeiendDK may be set lower than DeistartDK without
		/// error.
		/// </summary>
		public virtual decimal DeistartDK
		{
			get{ return _deistartDK; }
			set{ _deistartDK = value; }
		}
		
		public virtual decimal DeiendDK
		{
			get{ return _deiendDK; }
			set{ _deiendDK = value; }
		}
		
		public virtual decimal DeistartCTNDK
		{
			get{ return _deistartCTNDK; }
			set{ _deistartCTNDK = value; }
		}
		
		public virtual decimal DeiendCTNDK
		{
			get{ return _deiendCTNDK; }
			set{ _deiendCTNDK = value; }
		}
		
		/// <summary>
		/// Both dates default to DateTime.MinValue when never assigned, and no order between the
		/// evaluation and measurement dates is checked.
		/// </summary>
		public virtual DateTime DeievalDate
		{
			get{ return _deievalDate; }
			set{ _deievalDate = value; }
		}
		
		public virtual DateTime DeimeasDate
		{
			get{ return _deimeasDate; }
			set{ _deimeasDate = value; }
		}
		
		public virtual string Deievalutor
		{
			get{ return _deievalutor; }
			set
			{
				// Deievalutor allows up to 90 characters.
				if( null != value && value.Length > 90)
					throw new ArgumentOutOfRangeException("Invalid value for Deievalutor", value, value.ToString());
				_deievalutor = value;
			}
		}
		
		/// <summary>
		/// Deilength and DeitotalLenght are stored independently; the class neither computes nor
		/// compares them, so a length larger than the total is accepted.
		/// </summary>
		public virtual decimal Deilength
		{
			get{ return _deilength; }
			set{ _deilength = value; }
		}
		
		public virtual decimal DeitotalLenght
		{
			get{ return _deitotalLenght; }
			set{ _deitotalLenght = value; }
		}
		
		/// <summary>
		/// Int16 holds -32768 to 32767, so a caller holding an int must convert before assigning,
		/// and any overflow happens in that conversion, not here.
		/// </summary>
		public virtual Int16 Deinum
		{
			get{ return _deinum; }
			set{ _deinum = value; }
		}
		
		/// <summary>
		/// Deistatus is an unchecked Int16; this class attaches no meaning to any of its values.
		/// </summary>
		public virtual Int16 Deistatus
		{
			get{ return _deistatus; }
			set{ _deistatus = value; }
		}
		
		public virtual string DeievalConclusion
		{
			get{ return _deievalConclusion; }
			set
			{
				// The two conclusion fields and DeimeasDesc share the largest limit in this class,
				// 1500 characters.
				if( null != value && value.Length > 1500)
					throw new ArgumentOutOfRangeException("Invalid value for DeievalConclusion", value, value.ToString());
				_deievalConclusion = value;
			}
		}
		
		public virtual string DeievalAttachment
		{
			get{ return _deievalAttachment; }
			set
			{
				// Attachment text allows up to 765 characters; 766 throws.
				if( null != value && value.Length > 765)
					throw new ArgumentOutOfRangeException("Invalid value for DeievalAttachment", value, value.ToString());
				_deievalAttachment = value;
			}
		}
		
		public virtual string DeimangConclusion
		{
			get{ return _deimangConclusion; }
			set
			{
				if( null != value && value.Length > 1500)
					throw new ArgumentOutOfRangeException("Invalid value for DeimangConclusion", value, value.ToString());
				_deimangConclusion = value;
			}
		}
		
		public virtual string DeimangAttachment
		{
			get{ return _deimangAttachment; }
			set
			{
				if( null != value && value.Length > 765)
					throw new ArgumentOutOfRangeException("Invalid value for DeimangAttachment", value, value.ToString());
				_deimangAttachment = value;
			}
		}
		
		public virtual string DeimeasDesc
		{
			get{ return _deimeasDesc; }
			set
			{
				if( null != value && value.Length > 1500)
					throw new ArgumentOutOfRangeException("Invalid value for DeimeasDesc", value, value.ToString());
				_deimeasDesc = value;
			}
		}
		
		public virtual string DeimeasAttachment
		{
			get{ return _deimeasAttachment; }
			set
			{
				if( null != value && value.Length > 765)
					throw new ArgumentOutOfRangeException("Invalid value for DeimeasAttachment", value, value.ToString());
				_deimeasAttachment = value;
			}
		}
		
		public virtual string DeiRemark
		{
			get{ return _deiRemark; }
			set
			{
				// Last property in the class; a 765-character remark passes and a 766-character
				// one throws.
				if( null != value && value.Length > 765)
					throw new ArgumentOutOfRangeException("Invalid value for DeiRemark", value, value.ToString());
				_deiRemark = value;
			}
		}
	}
}
