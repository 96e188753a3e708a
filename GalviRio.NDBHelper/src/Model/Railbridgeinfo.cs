/*
 * Holds one rail bridge record: number, name, railway and father railway numbers, travel type,
 * decimal RBLength, RBPL and RBPB, start, end and mid DK decimals, a remark, a bridge order string
 * and a delete marker. Values enter through the full constructor or the virtual setters. Only the
 * string setters check length, throwing ArgumentOutOfRangeException above the limit and accepting
 * null. The constructor bypasses those checks and never sets Id.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
    public class Railbridgeinfo
    {
        /// <summary>
        /// Protected fields give subclasses direct access that skips the setter limits; _id is
        /// written only through Id.
        /// </summary>
        protected int _id;
        protected string _rBNo;
        protected string _rBName;
        protected string _rBRailWayNo;
        protected string _rBFatherRailWayNo;
        protected string _rBTravelType;
        protected decimal _rBLength;
        protected decimal _rBPL;
        protected decimal _rBPB;
        protected decimal _rBStartDK;
        protected decimal _rBEndDK;
        protected decimal _rBMidDK;
        protected string _rBRemark;
        protected string _rBBridgeOrder;
        protected string _rBDelete;

        public Railbridgeinfo()
        {
        }

        /// <summary>
        /// Copies all fourteen arguments unchanged and computes nothing, so RBLength and RBMidDK
        /// are whatever the caller passes.
        /// </summary>
        public Railbridgeinfo(string rBNo, string rBName, string rBRailWayNo, string rBFatherRailWayNo, string rBTravelType, decimal rBLength, decimal rBPL, decimal rBPB, decimal rBStartDK, decimal rBEndDK, decimal rBMidDK, string rBRemark, string rBBridgeOrder, string rBDelete)
        {
            this._rBNo = rBNo;
            this._rBName = rBName;
            this._rBRailWayNo = rBRailWayNo;
            this._rBFatherRailWayNo = rBFatherRailWayNo;
            this._rBTravelType = rBTravelType;
            this._rBLength = rBLength;
            this._rBPL = rBPL;
            this._rBPB = rBPB;
            this._rBStartDK = rBStartDK;
            this._rBEndDK = rBEndDK;
            this._rBMidDK = rBMidDK;
            this._rBRemark = rBRemark;
            this._rBBridgeOrder = rBBridgeOrder;
            this._rBDelete = rBDelete;
        }

        public virtual int Id
        {
            get { return this._id; }
            set { this._id = value; }
        }

        public virtual string RBNo
        {
            get { return this._rBNo; }
            set
            {
                // Inclusive 33-character limit, matching RBNo in Railbedinfo: 33 characters are
                // stored, while 34 throw and keep the old value. Null passes.
                if (value != null && value.Length > 33)
                    throw new ArgumentOutOfRangeException("Invalid value for RBNo", value, value.ToString());
                this._rBNo = value;
            }
        }

        public virtual string RBName
        {
            get { return this._rBName; }
            set
            {
                if (value != null && value.Length > 150)
                    throw new ArgumentOutOfRangeException("Invalid value for RBName", value, value.ToString());
                this._rBName = value;
            }
        }

        public virtual string RBRailWayNo
        {
            get { return this._rBRailWayNo; }
            set
            {
                // Both railway number properties are capped at 15 characters and are not compared
                // with each other.
                if (value != null && value.Length > 15)
                    throw new ArgumentOutOfRangeException("Invalid value for RBRailWayNo", value, value.ToString());
                this._rBRailWayNo = value;
            }
        }

        public virtual string RBFatherRailWayNo
        {
            get { return this._rBFatherRailWayNo; }
            set
            {
                if (value != null && value.Length > 15)
                    throw new ArgumentOutOfRangeException("Invalid value for RBFatherRailWayNo", value, value.ToString());
                this._rBFatherRailWayNo = value;
            }
        }

        public virtual string RBTravelType
        {
            get { return this._rBTravelType; }
            set
            {
                if (value != null && value.Length > 60)
                    throw new ArgumentOutOfRangeException("Invalid value for RBTravelType", value, value.ToString());
                this._rBTravelType = value;
            }
        }

        /// <summary>
        /// RBLength is stored without checks and is not compared with RBEndDK minus RBStartDK. With
        /// a start of 100 and an end of 150, a length of 20 is still accepted.
        /// </summary>
        public virtual decimal RBLength
        {
            get { return this._rBLength; }
            set { this._rBLength = value; }
        }

        /// <summary>
        /// RBPL and RBPB accept any decimal value.
        /// </summary>
        public virtual decimal RBPL
        {
            get { return this._rBPL; }
            set { this._rBPL = value; }
        }

        public virtual decimal RBPB
        {
            get { return this._rBPB; }
            set { this._rBPB = value; }
        }

        public virtual decimal RBStartDK
        {
            get { return this._rBStartDK; }
            set { this._rBStartDK = value; }
        }

        public virtual decimal RBEndDK
        {
            get { return this._rBEndDK; }
            set { this._rBEndDK = value; }
        }

        /// <summary>
        /// RBMidDK is independent of the start and end: with a start of 100 and an end of 150 it is
        /// not set to 125, and a value outside that range is kept.
        /// </summary>
        public virtual decimal RBMidDK
        {
            get { return this._rBMidDK; }
            set { this._rBMidDK = value; }
        }

        public virtual string RBRemark
        {
            get { return this._rBRemark; }
            set
            {
                if (value != null && value.Length > 600)
                    throw new ArgumentOutOfRangeException("Invalid value for RBRemark", value, value.ToString());
                this._rBRemark = value;
            }
        }

        public virtual string RBBridgeOrder
        {
            get { return this._rBBridgeOrder; }
            set
            {
                // RBBridgeOrder is text of up to 30 characters and is not parsed as a number, so
                // "10" and "9" are just strings here.
                if (value != null && value.Length > 30)
                    throw new ArgumentOutOfRangeException("Invalid value for RBBridgeOrder", value, value.ToString());
                this._rBBridgeOrder = value;
            }
        }

        public virtual string RBDelete
        {
            get { return this._rBDelete; }
            set
            {
                // The delete marker is text capped at 6 characters, with no restriction on its
                // content.
                if (value != null && value.Length > 6)
                    throw new ArgumentOutOfRangeException("Invalid value for RBDelete", value, value.ToString());
                this._rBDelete = value;
            }
        }
    }
}
