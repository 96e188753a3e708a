using System;

namespace GalviRio.NDBHelper.Model
{
    /// <summary>
    /// ViewStaadjhighbaseinfoDO对象关联数据库dbo.View_staadjhighbaseinfo并提供对象序列化操作
    /// </summary> 
    [Serializable]
    public class ViewStaadjhighbaseinfo
    {
        /// <summary>
        /// The parameterless constructor lets NHibernate fill this view row through the virtual
        /// property setters.
        /// </summary>
        public ViewStaadjhighbaseinfo()
        {
        }
        /// <summary>
        /// The argument order must match the field assignments below. Several neighbours share a
        /// type, such as lBPH and lBPDK, so a swap will not fail to compile.
        /// </summary>
        public ViewStaadjhighbaseinfo(
    int id,  string sAHIJobCode,  string sAHIStaName,  string sAHIPoint1,  string sAHIPoint2,  decimal sAHIH,  int sAHIQuality,  string sAHIRemark,  decimal sAHIDistance,  int sAHIStaNumber,  string lBPName,  decimal lBPH,  decimal lBPDK,  string pbPrjType,  string pbSubPrjType,  string rwbFatherNo,  string rwbName)
        {
            this._id = id;
            this._sAHIJobCode = sAHIJobCode;
            this._sAHIStaName = sAHIStaName;
            this._sAHIPoint1 = sAHIPoint1;
            this._sAHIPoint2 = sAHIPoint2;
            this._sAHIH = sAHIH;
            this._sAHIQuality = sAHIQuality;
            this._sAHIRemark = sAHIRemark;
            this._sAHIDistance = sAHIDistance;
            this._sAHIStaNumber = sAHIStaNumber;
            this._lBPName = lBPName;
            this._lBPH = lBPH;
            // LBPDK and LBPH are non-nullable decimals, so a row with no linked point cannot be
            // told apart from one whose value is really 0.
            this._lBPDK = lBPDK;
            this._pbPrjType = pbPrjType;
            this._pbSubPrjType = pbSubPrjType;
            this._rwbFatherNo = rwbFatherNo;
            this._rwbName = rwbName;
        }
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
        private string _lBPName;
        /// <summary>
        /// LBPName
        /// 默认值 null
        /// 允许空 True
        /// </summary>			
        public virtual string LBPName
        {
            get { return this._lBPName; }
            set { this._lBPName = value;}
        }
        private decimal _lBPH;
        /// <summary>
        /// LBPH
        /// 默认值 0
        /// 允许空 False
        /// </summary>			
        public virtual decimal LBPH
        {
            get { return this._lBPH; }
            set { this._lBPH = value; }
        }
        private decimal _lBPDK;
        /// <summary>
        /// LBPDK
        /// 默认值 0
        /// 允许空 False
        /// </summary>			
        public virtual decimal LBPDK
        {
            get { return this._lBPDK; }
            set { this._lBPDK = value; }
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
            set { this._rwbName = value;}
        }
    }
}
