/*
 * Holds one row of a level-difference view: job code, station name, two point names, a COMDK
 * value, SAHIH, quality, remark, distance, station number, project types, parent number and name,
 * plus two int PointTravle values. The class is marked [Serializable]. Every field is private
 * except the two PointTravle fields, which are protected. None of the setters validate, so any
 * string length or number is kept. The full constructor fills every field, Id included.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
    /// <summary>
    /// ViewStaadjleveldiffbaseinfoDO对象关联数据库dbo.View_staadjleveldiffbaseinfo并提供对象序列化操作
    /// </summary> 
    [Serializable]
    public class ViewStaadjleveldiffbaseinfo
    {
        /// <summary>
        /// Leaves strings null and numbers 0, including PointTravleL and PointTravleR.
        /// </summary>
        public ViewStaadjleveldiffbaseinfo()
        {
        }
        /// <summary>
        /// comDK comes between sAHIPoint1 and sAHIPoint2, and the two PointTravle ints come last.
        /// Several neighbouring parameters share a type, so swapped arguments compile without
        /// error.
        /// </summary>
        public ViewStaadjleveldiffbaseinfo(
    int id,  string sAHIJobCode,  string sAHIStaName,  string sAHIPoint1,  decimal comDK,  string sAHIPoint2,  decimal sAHIH,  int sAHIQuality,  string sAHIRemark,  decimal sAHIDistance,  int sAHIStaNumber,  string pbPrjType,  string pbSubPrjType,  string rwbFatherNo,  string rwbName, int pointTravleL, int pointTravleR)
        {
            // Sets Id as well, unlike the parameterless constructor, so a row built this way
            // carries the caller's id.
            this._id = id;
            this._sAHIJobCode = sAHIJobCode;
            this._sAHIStaName = sAHIStaName;
            this._sAHIPoint1 = sAHIPoint1;
            // Exposed through the property COMDK, whose casing differs from the parameter and the
            // field.
            this._comDK = comDK;
            this._sAHIPoint2 = sAHIPoint2;
            this._sAHIH = sAHIH;
            this._sAHIQuality = sAHIQuality;
            this._sAHIRemark = sAHIRemark;
            this._sAHIDistance = sAHIDistance;
            this._sAHIStaNumber = sAHIStaNumber;
            this._pbPrjType = pbPrjType;
            this._pbSubPrjType = pbSubPrjType;
            this._rwbFatherNo = rwbFatherNo;
            this._rwbName = rwbName;
            this._pointTravleL = pointTravleL;
            this._pointTravleR = pointTravleR;
        }
        /// <summary>
        /// Because these fields are private, subclasses must go through the virtual properties;
        /// only the PointTravle fields below are protected.
        /// </summary>
        private int _id;
        /// <summary>
        /// id
        /// 默认值 0
        /// 允许空 False
        /// </summary>			
        public virtual int Id
        {
            get { return this._id; }
            set { this._id = value; }
        }
        private string _sAHIJobCode;
        /// <summary>
        /// SAHIJobCode
        /// 默认值 null
        /// 允许空 True
        /// </summary>			
        public virtual string SAHIJobCode
        {
            get { return this._sAHIJobCode; }
            // Like every string setter in this class, it accepts null and any length, unlike the
            // length-limited setters in the other model classes.
            set { this._sAHIJobCode = value;}
        }
        private string _sAHIStaName;
        /// <summary>
        /// SAHIStaName
        /// 默认值 null
        /// 允许空 True
        /// </summary>			
        public virtual string SAHIStaName
        {
            get { return this._sAHIStaName; }
            set { this._sAHIStaName = value;}
        }
        private string _sAHIPoint1;
        /// <summary>
        /// SAHIPoint1
        /// 默认值 null
        /// 允许空 True
        /// </summary>			
        public virtual string SAHIPoint1
        {
            get { return this._sAHIPoint1; }
            set { this._sAHIPoint1 = value;}
        }
        /// <summary>
        /// A decimal value type, so it cannot hold null and reads 0 when unset.
        /// </summary>
        private decimal _comDK;
        /// <summary>
        /// COMDK
        /// 默认值 0
        /// 允许空 False
        /// </summary>			
        public virtual decimal COMDK
        {
            get { return this._comDK; }
            set { this._comDK = value; }
        }
        private string _sAHIPoint2;
        /// <summary>
        /// SAHIPoint2
        /// 默认值 null
        /// 允许空 True
        /// </summary>			
        public virtual string SAHIPoint2
        {
            get { return this._sAHIPoint2; }
            set { this._sAHIPoint2 = value;}
        }
        private decimal _sAHIH;
        /// <summary>
        /// SAHIH
        /// 默认值 0
        /// 允许空 False
        /// </summary>			
        public virtual decimal SAHIH
        {
            get { return this._sAHIH; }
            set { this._sAHIH = value; }
        }
        private int _sAHIQuality;
        /// <summary>
        /// SAHIQuality
        /// 默认值 0
        /// 允许空 False
        /// </summary>			
        public virtual int SAHIQuality
        {
            get { return this._sAHIQuality; }
            // Any int is stored; no quality range is enforced.
            set { this._sAHIQuality = value; }
        }
        private string _sAHIRemark;
        /// <summary>
        /// SAHIRemark
        /// 默认值 null
        /// 允许空 True
        /// </summary>			
        public virtual string SAHIRemark
        {
            get { return this._sAHIRemark; }
            set { this._sAHIRemark = value;}
        }
        private decimal _sAHIDistance;
        /// <summary>
        /// SAHIDistance
        /// 默认值 0
        /// 允许空 False
        /// </summary>			
        public virtual decimal SAHIDistance
        {
            get { return this._sAHIDistance; }
            // Distance is stored unchecked, so a negative value is kept.
            set { this._sAHIDistance = value; }
        }
        private int _sAHIStaNumber;
        /// <summary>
        /// SAHIStaNumber
        /// 默认值 0
        /// 允许空 False
        /// </summary>			
        public virtual int SAHIStaNumber
        {
            get { return this._sAHIStaNumber; }
            set { this._sAHIStaNumber = value; }
        }
        private string _pbPrjType;
        /// <summary>
        /// PBPrjType
        /// 默认值 null
        /// 允许空 True
        /// </summary>			
        public virtual string PBPrjType
        {
            get { return this._pbPrjType; }
            set { this._pbPrjType = value;}
        }
        private string _pbSubPrjType;
        /// <summary>
        /// PBSubPrjType
        /// 默认值 null
        /// 允许空 True
        /// </summary>			
        public virtual string PBSubPrjType
        {
            get { return this._pbSubPrjType; }
            set { this._pbSubPrjType = value;}
        }
        private string _rwbFatherNo;
        /// <summary>
        /// RWBFatherNo
        /// 默认值 null
        /// 允许空 True
        /// </summary>			
        public virtual string RWBFatherNo
        {
            get { return this._rwbFatherNo; }
            set { this._rwbFatherNo = value;}
        }
        private string _rwbName;
        /// <summary>
        /// RWBName
        /// 默认值 null
        /// 允许空 True
        /// </summary>			
        public virtual string RWBName
        {
            get { return this._rwbName; }
            // Last of the properties backed by private fields. The two PointTravle properties
            // below differ: their fields are protected and their summaries sit above the field
            // rather than the property.
            set { this._rwbName = value;}
        }


        /// <summary>
        /// PointTravleL
        /// 默认值 null
        /// 允许空 True
        /// </summary>			
        protected int _pointTravleL;
        /// <summary>
        /// Backed by an int, so despite the summary's null default and nullable flag it cannot be
        /// null and starts at 0.
        /// </summary>
        public virtual int PointTravleL
        {
            get { return this._pointTravleL; }
            set { this._pointTravleL = value; }
        }

        /// <summary>
        /// PointTravleR
        /// 默认值 null
        /// 允许空 True
        /// </summary>			
        protected int _pointTravleR;
        /// <summary>
        /// Same as PointTravleL: int storage, default 0 and no validation.
        /// </summary>
        public virtual int PointTravleR
        {
            get { return this._pointTravleR; }
            set { this._pointTravleR = value; }
        }


    }
}
