/*
 * Represents one rail bed record: number, railway number and father railway number, travel type,
 * name, decimal RBStartDK and RBEndDK, condition text, an RBDelete string and a remark. Data comes
 * in through the full constructor or the virtual setters and goes out through the getters. Only
 * the string setters validate: each rejects text longer than its limit with
 * ArgumentOutOfRangeException and allows null. Railbridgeinfo uses the same RB-prefixed names with
 * the same limits for the shared identifiers.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
    public class Railbedinfo
    {
        /// <summary>
        /// Fields are protected, so subclasses can set them without the length checks; _id changes
        /// only through Id.
        /// </summary>
        protected int _id;
        protected string _rBNo;
        protected string _rBRailWayNo;
        protected string _rBFatherRailWayNo;
        protected string _rBTravelType;
        protected string _rBName;
        protected decimal _rBStartDK;
        protected decimal _rBEndDK;
        protected string _rBCondition;
        protected string _rBDelete;
        protected string _rBRemark;

        public Railbedinfo()
        {
        }

        /// <summary>
        /// Arguments go straight into the fields, so limits such as the 15-character railway number
        /// are not applied, and Id stays 0.
        /// </summary>
        public Railbedinfo(string rBNo, string rBRailWayNo, string rBFatherRailWayNo, string rBTravelType, string rBName, decimal rBStartDK, decimal rBEndDK, string rBCondition, string rBDelete, string rBRemark)
        {
            this._rBNo = rBNo;
            this._rBRailWayNo = rBRailWayNo;
            this._rBFatherRailWayNo = rBFatherRailWayNo;
            this._rBTravelType = rBTravelType;
            this._rBName = rBName;
            this._rBStartDK = rBStartDK;
            this._rBEndDK = rBEndDK;
            this._rBCondition = rBCondition;
            this._rBDelete = rBDelete;
            this._rBRemark = rBRemark;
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
                // The limit of 33 is inclusive: a 33-character number is stored and 34 throw. Null
                // is allowed, and a failed set leaves the previous value.
                if (value != null && value.Length > 33)
                    throw new ArgumentOutOfRangeException("Invalid value for RBNo", value, value.ToString());
                this._rBNo = value;
            }
        }

        public virtual string RBRailWayNo
        {
            get { return this._rBRailWayNo; }
            set
            {
                // Railway number and father railway number share a 15-character limit. They are
                // not compared with each other, so equal values are accepted.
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

        public virtual string RBName
        {
            get { return this._rBName; }
            set
            {
                // The name may be up to 150 characters.
                if (value != null && value.Length > 150)
                    throw new ArgumentOutOfRangeException("Invalid value for RBName", value, value.ToString());
                this._rBName = value;
            }
        }

        /// <summary>
        /// RBStartDK and RBEndDK are independent decimals; no check keeps the end at or above the
        /// start.
        /// </summary>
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

        public virtual string RBCondition
        {
            get { return this._rBCondition; }
            set
            {
                // Condition and remark each allow up to 600 characters.
                if (value != null && value.Length > 600)
                    throw new ArgumentOutOfRangeException("Invalid value for RBCondition", value, value.ToString());
                this._rBCondition = value;
            }
        }

        public virtual string RBDelete
        {
            get { return this._rBDelete; }
            set
            {
                // RBDelete is free text capped at 6 characters. Nothing restricts it to particular
                // values, so any short text, an empty string or null is stored.
                if (value != null && value.Length > 6)
                    throw new ArgumentOutOfRangeException("Invalid value for RBDelete", value, value.ToString());
                this._rBDelete = value;
            }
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
    }
}
