/*
 * Holds one record linking a project number to a unit number, with a creation time, the creating
 * user and a remark. String lengths are checked only in the setters, which throw
 * ArgumentOutOfRangeException above the limit and accept null. The full constructor stores its
 * arguments without those checks, and Id is set only through its property.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
    public class Projectunitinfo
    {
        /// <summary>
        /// Protected fields can be written by subclasses without passing through the setter limits.
        /// </summary>
        protected int _id;
        protected string _pUIProjectNo;
        protected string _pUIUnitNo;
        protected System.DateTime _pUICreateTime;
        protected string _pUICreateUser;
        protected string _pUIRemark;

        public Projectunitinfo()
        {
        }

        /// <summary>
        /// Id is not a parameter and stays 0. pUICreateTime is stored exactly as passed and is not
        /// defaulted to the current time.
        /// </summary>
        public Projectunitinfo(string pUIProjectNo, string pUIUnitNo, System.DateTime pUICreateTime, string pUICreateUser, string pUIRemark)
        {
            this._pUIProjectNo = pUIProjectNo;
            this._pUIUnitNo = pUIUnitNo;
            this._pUICreateTime = pUICreateTime;
            this._pUICreateUser = pUICreateUser;
            this._pUIRemark = pUIRemark;
        }

        public virtual int Id
        {
            get { return this._id; }
            set { this._id = value; }
        }

        public virtual string PUIProjectNo
        {
            get { return this._pUIProjectNo; }
            set
            {
                // The limit of 45 is inclusive: 45 characters are stored, while 46 throw and leave
                // the old value.
                if (value != null && value.Length > 45)
                    throw new ArgumentOutOfRangeException("Invalid value for PUIProjectNo", value, value.ToString());
                this._pUIProjectNo = value;
            }
        }

        public virtual string PUIUnitNo
        {
            get { return this._pUIUnitNo; }
            set
            {
                // The unit number allows at most 30 characters under the same rule.
                if (value != null && value.Length > 30)
                    throw new ArgumentOutOfRangeException("Invalid value for PUIUnitNo", value, value.ToString());
                this._pUIUnitNo = value;
            }
        }

        public virtual System.DateTime PUICreateTime
        {
            get { return this._pUICreateTime; }
            set { this._pUICreateTime = value; }
        }

        public virtual string PUICreateUser
        {
            get { return this._pUICreateUser; }
            set
            {
                // The creating user is free text of up to 90 characters and is not tied to any
                // other record.
                if (value != null && value.Length > 90)
                    throw new ArgumentOutOfRangeException("Invalid value for PUICreateUser", value, value.ToString());
                this._pUICreateUser = value;
            }
        }

        public virtual string PUIRemark
        {
            get { return this._pUIRemark; }
            set
            {
                // The remark accepts up to 600 characters; null and empty strings are both stored.
                if (value != null && value.Length > 600)
                    throw new ArgumentOutOfRangeException("Invalid value for PUIRemark", value, value.ToString());
                this._pUIRemark = value;
            }
        }
    }
}
