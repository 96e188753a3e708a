/*
 * Holds one record as plain mutable state: fourteen values taken by the full constructor plus a
 * separate integer key, each exposed through a virtual property over a protected field. Only the
 * JDGPS_ProjectNo and JDGPS_Name setters check anything, a maximum length; every other setter
 * stores its value unchanged. The full constructor writes the fields directly, so it skips even
 * those two checks. The parameterless constructor leaves strings null and numbers zero, so the
 * properties must be filled afterwards.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
    public class StoredProJobgpsdatainfo
    {
        /// <summary>
        /// Leaves _id, every decimal and JDGPS_SpliteID at zero and the four strings null; no
        /// setter runs.
        /// </summary>
        public StoredProJobgpsdatainfo() { }

        /// <summary>
        /// Assigns each argument straight to its backing field rather than through the property. A
        /// 61-character project number or a 91-character name is therefore accepted here, although
        /// the setters would reject it. JDGPS_ID is not a parameter and stays zero.
        /// </summary>
        public StoredProJobgpsdatainfo(string jDGPSProjectNo, string jDGPSName, decimal jDGPSX, decimal jDGPSY, decimal jDGPSMx, decimal jDGPSMy, decimal jDGPSMp, decimal jDGPSE, decimal jDGPSF, decimal jDGPST, int jDGPSSpliteID, decimal sABIStaDK, string rWBFatherNo, string rWBName)
        {
            this._jDGPSProjectNo = jDGPSProjectNo;
            this._jDGPSName = jDGPSName;
            this._jDGPSX = jDGPSX;
            this._jDGPSY = jDGPSY;
            this._jDGPSMx = jDGPSMx;
            this._jDGPSMy = jDGPSMy;
            this._jDGPSMp = jDGPSMp;
            this._jDGPSE = jDGPSE;
            this._jDGPSF = jDGPSF;
            this._jDGPST = jDGPST;
            this._jDGPSSpliteID = jDGPSSpliteID;
            this._sABIStaDK = sABIStaDK;
            this._rWBFatherNo = rWBFatherNo;
            this._rWBName = rWBName;
        }
        #region Property

        /// <summary>
        /// Neither constructor assigns this key, so it reads 0 until JDGPS_ID is set.
        /// </summary>
        protected int _id;
        public virtual int JDGPS_ID
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        protected string _jDGPSProjectNo;
        /// <summary>
        /// The property is virtual and the field protected, so a derived class can override this
        /// setter or write _jDGPSProjectNo directly; either way the length check below does not
        /// run.
        /// </summary>
        public virtual string JDGPS_ProjectNo
        {
            get
            {
                return _jDGPSProjectNo;
            }
            set
            {

                // Null passes and so does an empty string; only a length above 60 UTF-16
                // characters throws. For example, 60 characters are stored, while 61 raise
                // ArgumentOutOfRangeException and leave the field unchanged.
                if (value != null && value.Length > 60)
                    throw new
                        ArgumentOutOfRangeException("Invalid value for JDGPSJobCode", value, value.ToString());

                _jDGPSProjectNo = value;
            }
        }

        protected string _jDGPSName;
        public virtual string JDGPS_Name
        {
            get
            {
                return _jDGPSName;
            }
            set
            {

                // Same guard with a limit of 90. This ArgumentOutOfRangeException overload takes
                // (paramName, actualValue, message), so the "Invalid value for" text goes into
                // ParamName and the rejected string itself becomes the Message.
                if (value != null && value.Length > 90)
                    throw new
                        ArgumentOutOfRangeException("Invalid value for JDGPSName", value, value.ToString());

                _jDGPSName = value;
            }
        }

        /// <summary>
        /// The decimal properties from here to JDGPS_T have no range or sign checks; any decimal,
        /// negative included, is stored as given.
        /// </summary>
        protected decimal _jDGPSX;
        public virtual decimal JDGPS_X
        {
            get
            {
                return _jDGPSX;
            }
            set
            {
                _jDGPSX = value;
            }
        }

        protected decimal _jDGPSY;
        public virtual decimal JDGPS_Y
        {
            get
            {
                return _jDGPSY;
            }
            set
            {
                _jDGPSY = value;
            }
        }

        protected decimal _jDGPSMx;
        public virtual decimal JDGPS_Mx
        {
            get
            {
                return _jDGPSMx;
            }
            set
            {
                _jDGPSMx = value;
            }
        }

        protected decimal _jDGPSMy;
        public virtual decimal JDGPS_My
        {
            get
            {
                return _jDGPSMy;
            }
            set
            {
                _jDGPSMy = value;
            }
        }

        protected decimal _jDGPSMp;
        public virtual decimal JDGPS_Mp
        {
            get
            {
                return _jDGPSMp;
            }
            set
            {
                _jDGPSMp = value;
            }
        }

        protected decimal _jDGPSE;
        public virtual decimal JDGPS_E
        {
            get
            {
                return _jDGPSE;
            }
            set
            {
                _jDGPSE = value;
            }
        }

        protected decimal _jDGPSF;
        public virtual decimal JDGPS_F
        {
            get
            {
                return _jDGPSF;
            }
            set
            {
                _jDGPSF = value;
            }
        }

        protected decimal _jDGPST;
        public virtual decimal JDGPS_T
        {
            get
            {
                return _jDGPST;
            }
            set
            {
                _jDGPST = value;
            }
        }

        /// <summary>
        /// Plain integer with no validation; zero is what the parameterless constructor leaves
        /// here.
        /// </summary>
        protected int _jDGPSSpliteID;
        public virtual int JDGPS_SpliteID
        {
            get
            {
                return _jDGPSSpliteID;
            }
            set
            {
                _jDGPSSpliteID = value;
            }
        }

        protected decimal _sABIStaDK;
        public virtual decimal SABI_StaDK
        {
            get
            {
                return _sABIStaDK;
            }
            set
            {
                _sABIStaDK = value;
            }
        }

        /// <summary>
        /// Unlike the two JDGPS string properties above, the RWB strings have no length limit and
        /// accept any value, including null.
        /// </summary>
        protected string _rWBFatherNo;
        public virtual string RWB_FatherNo
        {
            get
            {
                return _rWBFatherNo;
            }
            set
            {
                _rWBFatherNo = value;
            }
        }

        protected string _rWBName;
        public virtual string RWB_Name
        {
            get
            {
                return _rWBName;
            }
            set
            {
                _rWBName = value;
            }
        }
        #endregion
    }
}
