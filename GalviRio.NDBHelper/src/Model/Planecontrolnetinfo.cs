/*
 * Holds one jf_PlaneControlNetInfo row: a length-limited line code plus a set of int and decimal
 * values, each exposed through a virtual property over a protected field. PNLineCode's setter
 * throws ArgumentOutOfRangeException above 60 characters. Every other setter stores its value as
 * given, so negative ints and any decimal are accepted. The 18-argument constructor fills every
 * field except _id in declaration order and writes the fields directly, so the line-code length
 * check does not run for it.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
	/// <summary>
	/// Planecontrolnetinfo object for NHibernate mapped table 'jf_PlaneControlNetInfo'.
	/// </summary>
	public class Planecontrolnetinfo
	{
		#region Member Variables
		
		/// <summary>
		/// Both constructors leave this at 0; it is set only through the Id property.
		/// </summary>
		protected int _id;
        protected string _pNLineCode;
        protected int _pNConsID;
        protected decimal _pNPrioUW;
        protected decimal _pNPostUW;
        protected decimal _pNMSErr;
        protected decimal _pNFixedErr;
        protected decimal _pNScaledErr;
        /// <summary>
        /// Neither the int fields below nor the decimal fields above have a range check anywhere in
        /// the class; zero or negative values are kept as given.
        /// </summary>
        protected int _pNR;
        protected decimal _pNRi;
        protected decimal _pNPVV1;
        protected decimal _pNPVV2;
        protected int _pNKnPNum;
        protected int _pNUknPNum;
        protected int _pNAziNum;
        protected int _pNBslNum;
        protected int _pNStaNum;
        protected int _pNDirNum;
        protected int _pNSidNum;
		#endregion

		#region Constructors

        public Planecontrolnetinfo() { }

        /// <summary>
        /// Arguments map one-to-one onto fields in parameter order. Many adjacent parameters share
        /// a type, so swapping two decimals or two ints compiles without error and silently stores
        /// them in the wrong fields. Callers must keep the order exactly.
        /// </summary>
        public Planecontrolnetinfo(string pNLineCode, int pNConsID, decimal pNPrioUW, decimal pNPostUW, decimal pNMSErr, decimal pNFixedErr, decimal pNScaledErr, int pNR, decimal pNRi, decimal pNPVV1, decimal pNPVV2, int pNKnPNum, int pNUknPNum, int pNAziNum, int pNBslNum, int pNStaNum, int pNDirNum, int pNSidNum)
		{
            this._pNLineCode = pNLineCode;
            this._pNConsID = pNConsID;
            this._pNPrioUW = pNPrioUW;
            this._pNPostUW = pNPostUW;
            this._pNMSErr = pNMSErr;
            this._pNFixedErr = pNFixedErr;
            this._pNScaledErr = pNScaledErr;
            this._pNR = pNR;
            this._pNRi = pNRi;
            this._pNPVV1 = pNPVV1;
            this._pNPVV2 = pNPVV2;
            this._pNKnPNum = pNKnPNum;
            this._pNUknPNum = pNUknPNum;
            this._pNAziNum = pNAziNum;
            this._pNBslNum = pNBslNum;
            this._pNStaNum = pNStaNum;
            this._pNDirNum = pNDirNum;
            this._pNSidNum = pNSidNum;
		}

		#endregion

		#region Public Properties


		/// <summary>
		/// 序号 :
		/// </summary>
		public virtual int Id
		{
			get { return _id; }
			set { _id = value; }
		}

        /// <summary>
        /// 控制网编码 : 最大Length: 30
        /// </summary>
        public virtual string PNLineCode
        {
            get { return _pNLineCode; }
            set
            {
                // Null and empty codes pass. A 60-character code is stored and a 61-character one
                // throws, with the rejected string given as both the actual value and the message.
                if (value != null && value.Length > 60)
                    throw new ArgumentOutOfRangeException("Invalid value for PNLineCode", value, value.ToString());
                _pNLineCode = value;
            }
        }

        /// <summary>
        /// 序号 :
        /// </summary>
        public virtual int PNConsID
        {
            get { return _pNConsID; }
            set { _pNConsID = value; }
        }

        /// <summary>
        /// 预测先验单位权中误差 :
        /// </summary>
        public virtual decimal PNPrioUW
        {
            // PNPrioUW and PNPostUW are separate decimals; the class never compares them or
            // derives one from the other.
            get { return _pNPrioUW; }
            set { _pNPrioUW = value; }
        }

        /// <summary>
        /// 验后单位权中误差 :
        /// </summary>
        public virtual decimal PNPostUW
        {
            get { return _pNPostUW; }
            set { _pNPostUW = value; }
        }

        /// <summary>
        /// 计算最弱点点位中误差 :
        /// </summary>
        public virtual decimal PNMSErr
        {
            get { return _pNMSErr; }
            set { _pNMSErr = value; }
        }

        /// <summary>
        /// 计算最弱边相对中误差 :
        /// </summary>
        public virtual decimal PNFixedErr
        {
            get { return _pNFixedErr; }
            set { _pNFixedErr = value; }
        }

        /// <summary>
        /// 计算最弱相邻点间方位角中误差 :
        /// </summary>
        public virtual decimal PNScaledErr
        {
            get { return _pNScaledErr; }
            set { _pNScaledErr = value; }
        }

        /// <summary>
        /// 多余观测总数 :
        /// </summary>
        public virtual int PNR
        {
            get { return _pNR; }
            set { _pNR = value; }
        }

        /// <summary>
        /// 多余观测分量极大值 :
        /// </summary>
        public virtual decimal PNRi
        {
            // PNRi is a decimal while PNR is an int. The two are stored independently, and nothing
            // in the class relates one to the other.
            get { return _pNRi; }
            set { _pNRi = value; }
        }

        /// <summary>
        /// 最弱点位精度评定（横向）(mm) :
        /// </summary>
        public virtual decimal PNPVV1
        {
            get { return _pNPVV1; }
            set { _pNPVV1 = value; }
        }

        /// <summary>
        /// 最弱点位精度评定（高程）(mm) :
        /// </summary>
        public virtual decimal PNPVV2
        {
            get { return _pNPVV2; }
            set { _pNPVV2 = value; }
        }

        /// <summary>
        /// 已知点（固定点）数量 :
        /// </summary>
        public virtual int PNKnPNum
        {
            // PNKnPNum and PNUknPNum are stored independently; the class does not compute or check
            // any total from them.
            get { return _pNKnPNum; }
            set { _pNKnPNum = value; }
        }

        /// <summary>
        /// 未知点（待定点）数量 :
        /// </summary>
        public virtual int PNUknPNum
        {
            get { return _pNUknPNum; }
            set { _pNUknPNum = value; }
        }

        /// <summary>
        /// 方向值观测数 :
        /// </summary>
        public virtual int PNAziNum
        {
            get { return _pNAziNum; }
            set { _pNAziNum = value; }
        }

        /// <summary>
        /// Stores any int in _pNBslNum; the constructor fills it from its fifteenth argument,
        /// pNBslNum.
        /// </summary>
        public virtual int PNBslNum
        {
            get { return _pNBslNum; }
            set { _pNBslNum = value; }
        }

        /// <summary>
        /// 高差观测数 :
        /// </summary>
        public virtual int PNStaNum
        {
            get { return _pNStaNum; }
            set { _pNStaNum = value; }
        }

        /// <summary>
        /// 方向观测数 :
        /// </summary>
        public virtual int PNDirNum
        {
            get { return _pNDirNum; }
            set { _pNDirNum = value; }
        }

        /// <summary>
        /// 边长观测数 :
        /// </summary>
        public virtual int PNSidNum
        {
            get { return _pNSidNum; }
            set { _pNSidNum = value; }
        }
		#endregion
	}
}
