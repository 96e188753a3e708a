/*
 * Carries one record as twenty length-limited strings plus an integer Id, each behind a virtual
 * property over a protected field. Every string setter throws ArgumentOutOfRangeException for a
 * non-null value longer than its own limit, which ranges from 6 to 600 characters, and the throw
 * happens before the field changes. Null and empty strings always pass. The full constructor
 * assigns all twenty fields directly and so bypasses those limits; only values set later through
 * the properties are checked.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
    public class Userdetaiinfo
    {
        /// <summary>
        /// Leaves all twenty strings null and Id at zero. Null is valid for every property, so this
        /// object is already in a state the setters would accept.
        /// </summary>
        public Userdetaiinfo() { }

        /// <summary>
        /// Stores each argument directly in its field without running the setters. For example, a
        /// 7-character uDIDelete or a 40-character uDINo is kept here, although the matching
        /// property would throw. Id is not a parameter and stays 0.
        /// </summary>
        public Userdetaiinfo(string uDINo, string uDIDelete, string uDIName, string uDIAge, string uDISex, string uDICardID, string uDISchool, string uDIProfession, string uDIDegree, string uDIPositional, string uDIJob, string uDIUnitNo, string uDIDepartment, string uDISecurityCard, string uDIPhone, string uDIWorkAge, string uDIWorkHistory, string uDICertificate, string uDIQualification, string uDIRemark)
        {
            this._uDINo = uDINo;
            this._uDIDelete = uDIDelete;
            this._uDIName = uDIName;
            this._uDIAge = uDIAge;
            this._uDISex = uDISex;
            this._uDICardID = uDICardID;
            this._uDISchool = uDISchool;
            this._uDIProfession = uDIProfession;
            this._uDIDegree = uDIDegree;
            this._uDIPositional = uDIPositional;
            this._uDIJob = uDIJob;
            this._uDIUnitNo = uDIUnitNo;
            this._uDIDepartment = uDIDepartment;
            this._uDISecurityCard = uDISecurityCard;
            this._uDIPhone = uDIPhone;
            this._uDIWorkAge = uDIWorkAge;
            this._uDIWorkHistory = uDIWorkHistory;
            this._uDICertificate = uDICertificate;
            this._uDIQualification = uDIQualification;
            this._uDIRemark = uDIRemark;
        }
        #region Property

        /// <summary>
        /// Integer key with no check; neither constructor sets it, so it reads 0 until Id is
        /// assigned.
        /// </summary>
        protected int _id;
        public virtual int Id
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

        protected string _uDINo;
        /// <summary>
        /// Virtual property over a protected field: an override or a derived class writing _uDINo
        /// directly skips this setter's length check.
        /// </summary>
        public virtual string UDINo
        {
            get
            {
                return _uDINo;
            }
            set
            {

                // Unlike every other limit in this class, 39 is not a multiple of 30: a
                // 39-character value is stored and a 40-character one throws.
                if (value != null && value.Length > 39)
                    throw new
                        ArgumentOutOfRangeException("Invalid value for UDINo", value, value.ToString());

                _uDINo = value;
            }
        }

        protected string _uDIDelete;
        public virtual string UDIDelete
        {
            get
            {
                return _uDIDelete;
            }
            set
            {

                // The tightest limit in the class is 6 characters, so a 7-character string throws
                // and the previous value stays in place.
                if (value != null && value.Length > 6)
                    throw new
                        ArgumentOutOfRangeException("Invalid value for UDIDelete", value, value.ToString());

                _uDIDelete = value;
            }
        }

        protected string _uDIName;
        public virtual string UDIName
        {
            get
            {
                return _uDIName;
            }
            set
            {

                // The rejected value is passed as actualValue and also as the message, through
                // ToString on the string itself. The exception text therefore shows the offending
                // input, while the "Invalid value for" text goes to ParamName.
                if (value != null && value.Length > 90)
                    throw new
                        ArgumentOutOfRangeException("Invalid value for UDIName", value, value.ToString());

                _uDIName = value;
            }
        }

        protected string _uDIAge;
        public virtual string UDIAge
        {
            get
            {
                return _uDIAge;
            }
            set
            {

                // UDIAge is a string, not a number, so only its length is checked; any text up to
                // 60 characters, numeric or not, is accepted.
                if (value != null && value.Length > 60)
                    throw new
                        ArgumentOutOfRangeException("Invalid value for UDIAge", value, value.ToString());

                _uDIAge = value;
            }
        }

        protected string _uDISex;
        public virtual string UDISex
        {
            get
            {
                return _uDISex;
            }
            set
            {

                // Limit 30. Length counts UTF-16 code units, so a 30-character string passes, but
                // a character outside the Basic Multilingual Plane counts as two.
                if (value != null && value.Length > 30)
                    throw new
                        ArgumentOutOfRangeException("Invalid value for UDISex", value, value.ToString());

                _uDISex = value;
            }
        }

        protected string _uDICardID;
        public virtual string UDICardID
        {
            get
            {
                return _uDICardID;
            }
            set
            {

                // Limit 60, checked on length only; the content is not validated.
                if (value != null && value.Length > 60)
                    throw new
                        ArgumentOutOfRangeException("Invalid value for UDICardID", value, value.ToString());

                _uDICardID = value;
            }
        }

        protected string _uDISchool;
        public virtual string UDISchool
        {
            get
            {
                return _uDISchool;
            }
            set
            {

                // Limit 90, shared with UDIName, UDIProfession, UDIDegree, UDIPositional, UDIJob,
                // UDIDepartment, UDIPhone, UDIWorkAge and UDIWorkHistory. Each limit is its own
                // literal, so changing one means editing that setter only.
                if (value != null && value.Length > 90)
                    throw new
                        ArgumentOutOfRangeException("Invalid value for UDISchool", value, value.ToString());

                _uDISchool = value;
            }
        }

        protected string _uDIProfession;
        public virtual string UDIProfession
        {
            get
            {
                return _uDIProfession;
            }
            set
            {

                // Limit 90; a 91-character value throws before assignment, so the earlier
                // profession value is kept.
                if (value != null && value.Length > 90)
                    throw new
                        ArgumentOutOfRangeException("Invalid value for UDIProfession", value, value.ToString());

                _uDIProfession = value;
            }
        }

        protected string _uDIDegree;
        public virtual string UDIDegree
        {
            get
            {
                return _uDIDegree;
            }
            set
            {

                // Limit 90 on length alone; no list of allowed values is checked.
                if (value != null && value.Length > 90)
                    throw new
                        ArgumentOutOfRangeException("Invalid value for UDIDegree", value, value.ToString());

                _uDIDegree = value;
            }
        }

        protected string _uDIPositional;
        public virtual string UDIPositional
        {
            get
            {
                return _uDIPositional;
            }
            set
            {

                if (value != null && value.Length > 90)
                    throw new
                        ArgumentOutOfRangeException("Invalid value for UDIPositional", value, value.ToString());

                _uDIPositional = value;
            }
        }

        protected string _uDIJob;
        public virtual string UDIJob
        {
            get
            {
                return _uDIJob;
            }
            set
            {

                if (value != null && value.Length > 90)
                    throw new
                        ArgumentOutOfRangeException("Invalid value for UDIJob", value, value.ToString());

                _uDIJob = value;
            }
        }

        protected string _uDIUnitNo;
        public virtual string UDIUnitNo
        {
            get
            {
                return _uDIUnitNo;
            }
            set
            {

                // Limit 30, like UDISex; a failed set throws before assignment, so the object
                // keeps its earlier unit number.
                if (value != null && value.Length > 30)
                    throw new
                        ArgumentOutOfRangeException("Invalid value for UDIUnitNo", value, value.ToString());

                _uDIUnitNo = value;
            }
        }

        protected string _uDIDepartment;
        public virtual string UDIDepartment
        {
            get
            {
                return _uDIDepartment;
            }
            set
            {

                // Limit 90; null clears the field without error.
                if (value != null && value.Length > 90)
                    throw new
                        ArgumentOutOfRangeException("Invalid value for UDIDepartment", value, value.ToString());

                _uDIDepartment = value;
            }
        }

        protected string _uDISecurityCard;
        public virtual string UDISecurityCard
        {
            get
            {
                return _uDISecurityCard;
            }
            set
            {

                // Limit 300, shared with UDICertificate and UDIQualification.
                if (value != null && value.Length > 300)
                    throw new
                        ArgumentOutOfRangeException("Invalid value for UDISecurityCard", value, value.ToString());

                _uDISecurityCard = value;
            }
        }

        protected string _uDIPhone;
        public virtual string UDIPhone
        {
            get
            {
                return _uDIPhone;
            }
            set
            {

                // Limit 90; digits and format are not checked, only the length.
                if (value != null && value.Length > 90)
                    throw new
                        ArgumentOutOfRangeException("Invalid value for UDIPhone", value, value.ToString());

                _uDIPhone = value;
            }
        }

        protected string _uDIWorkAge;
        public virtual string UDIWorkAge
        {
            get
            {
                return _uDIWorkAge;
            }
            set
            {

                // Like UDIAge, this is stored as text, and only the 90-character length is
                // checked.
                if (value != null && value.Length > 90)
                    throw new
                        ArgumentOutOfRangeException("Invalid value for UDIWorkAge", value, value.ToString());

                _uDIWorkAge = value;
            }
        }

        protected string _uDIWorkHistory;
        public virtual string UDIWorkHistory
        {
            get
            {
                return _uDIWorkHistory;
            }
            set
            {

                if (value != null && value.Length > 90)
                    throw new
                        ArgumentOutOfRangeException("Invalid value for UDIWorkHistory", value, value.ToString());

                _uDIWorkHistory = value;
            }
        }

        protected string _uDICertificate;
        public virtual string UDICertificate
        {
            get
            {
                return _uDICertificate;
            }
            set
            {

                // Limit 300; for example, 300 characters are stored and 301 throw.
                if (value != null && value.Length > 300)
                    throw new
                        ArgumentOutOfRangeException("Invalid value for UDICertificate", value, value.ToString());

                _uDICertificate = value;
            }
        }

        protected string _uDIQualification;
        public virtual string UDIQualification
        {
            get
            {
                return _uDIQualification;
            }
            set
            {

                if (value != null && value.Length > 300)
                    throw new
                        ArgumentOutOfRangeException("Invalid value for UDIQualification", value, value.ToString());

                _uDIQualification = value;
            }
        }

        protected string _uDIRemark;
        public virtual string UDIRemark
        {
            get
            {
                return _uDIRemark;
            }
            set
            {

                // The largest limit in the class: up to 600 characters are stored and 601 throw.
                // Null clears the remark without error.
                if (value != null && value.Length > 600)
                    throw new
                        ArgumentOutOfRangeException("Invalid value for UDIRemark", value, value.ToString());

                _uDIRemark = value;
            }
        }
        #endregion
    }
}
