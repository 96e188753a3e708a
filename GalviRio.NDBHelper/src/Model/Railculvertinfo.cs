/*
 * Stores one rail culvert record: number, name, railway and father railway numbers, travel type,
 * decimal RCPL and RCPB, a decimal RCMidDK, a remark and a delete marker. Unlike Railbridgeinfo it
 * has no start, end or length fields, so RCMidDK is its only DK value. Values enter through the
 * full constructor, which copies them without checks, or through the virtual setters. There, each
 * string property rejects text over its limit with ArgumentOutOfRangeException and allows null.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
    public class Railculvertinfo
    {
        /// <summary>
        /// Protected fields allow subclasses to write values past the setter limits; _id changes
        /// only through Id.
        /// </summary>
        protected int _id;
        protected string _rCNo;
        protected string _rCName;
        protected string _rCRailWayNo;
        protected string _rCFatherRailWayNo;
        protected string _rCTravelType;
        protected decimal _rCPL;
        protected decimal _rCPB;
        protected decimal _rCMidDK;
        protected string _rCRemark;
        protected string _rCDelete;

        /// <summary>
        /// Leaves strings null and decimals 0 until the properties are set.
        /// </summary>
        public Railculvertinfo()
        {
        }

        /// <summary>
        /// Copies ten arguments directly. Id is not among them and stays 0, and the string limits
        /// are not applied.
        /// </summary>
        public Railculvertinfo(string rCNo, string rCName, string rCRailWayNo, string rCFatherRailWayNo, string rCTravelType, decimal rCPL, decimal rCPB, decimal rCMidDK, string rCRemark, string rCDelete)
        {
            this._rCNo = rCNo;
            this._rCName = rCName;
            this._rCRailWayNo = rCRailWayNo;
            this._rCFatherRailWayNo = rCFatherRailWayNo;
            this._rCTravelType = rCTravelType;
            this._rCPL = rCPL;
            this._rCPB = rCPB;
            this._rCMidDK = rCMidDK;
            this._rCRemark = rCRemark;
            this._rCDelete = rCDelete;
        }

        public virtual int Id
        {
            get { return this._id; }
            set { this._id = value; }
        }

        public virtual string RCNo
        {
            get { return this._rCNo; }
            set
            {
                // The limit of 33 is inclusive, the same as RBNo in the bed and bridge classes: 33
                // characters are stored, 34 throw, and a failed set keeps the old value.
                if (value != null && value.Length > 33)
                    throw new ArgumentOutOfRangeException("Invalid value for RCNo", value, value.ToString());
                this._rCNo = value;
            }
        }

        public virtual string RCName
        {
            get { return this._rCName; }
            set
            {
                // The name allows up to 150 characters.
                if (value != null && value.Length > 150)
                    throw new ArgumentOutOfRangeException("Invalid value for RCName", value, value.ToString());
                this._rCName = value;
            }
        }

        public virtual string RCRailWayNo
        {
            get { return this._rCRailWayNo; }
            set
            {
                // Railway number and father railway number are each capped at 15 characters and
                // are not compared.
                if (value != null && value.Length > 15)
                    throw new ArgumentOutOfRangeException("Invalid value for RCRailWayNo", value, value.ToString());
                this._rCRailWayNo = value;
            }
        }

        public virtual string RCFatherRailWayNo
        {
            get { return this._rCFatherRailWayNo; }
            set
            {
                if (value != null && value.Length > 15)
                    throw new ArgumentOutOfRangeException("Invalid value for RCFatherRailWayNo", value, value.ToString());
                this._rCFatherRailWayNo = value;
            }
        }

        public virtual string RCTravelType
        {
            get { return this._rCTravelType; }
            set
            {
                // The travel type may be up to 60 characters of any content.
                if (value != null && value.Length > 60)
                    throw new ArgumentOutOfRangeException("Invalid value for RCTravelType", value, value.ToString());
                this._rCTravelType = value;
            }
        }

        /// <summary>
        /// RCPL, RCPB and RCMidDK take any decimal, zero and negatives included.
        /// </summary>
        public virtual decimal RCPL
        {
            get { return this._rCPL; }
            set { this._rCPL = value; }
        }

        public virtual decimal RCPB
        {
            get { return this._rCPB; }
            set { this._rCPB = value; }
        }

        public virtual decimal RCMidDK
        {
            get { return this._rCMidDK; }
            set { this._rCMidDK = value; }
        }

        public virtual string RCRemark
        {
            get { return this._rCRemark; }
            set
            {
                // The remark may be up to 600 characters; null is stored.
                if (value != null && value.Length > 600)
                    throw new ArgumentOutOfRangeException("Invalid value for RCRemark", value, value.ToString());
                this._rCRemark = value;
            }
        }

        public virtual string RCDelete
        {
            get { return this._rCDelete; }
            set
            {
                // The delete marker is text of up to 6 characters, and any content within that
                // length is stored.
                if (value != null && value.Length > 6)
                    throw new ArgumentOutOfRangeException("Invalid value for RCDelete", value, value.ToString());
                this._rCDelete = value;
            }
        }
    }
}
