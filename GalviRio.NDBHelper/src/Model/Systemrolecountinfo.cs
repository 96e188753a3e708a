/*
 * Holds an integer Id, a string name, an integer count and a string remark behind virtual
 * properties. RCName throws ArgumentOutOfRangeException above 60 characters and RCRemark above
 * 1200. RCCount accepts any integer, including negatives. The three-argument constructor skips
 * both length checks and leaves Id 0.
 */
using System;

namespace GalviRio.NDBHelper.Model
{
	public class Systemrolecountinfo
	{
		protected int _id;
		protected string _rCName;
		protected int _rCCount;
		protected string _rCRemark;

		public Systemrolecountinfo() {}
		public Systemrolecountinfo(string rCName, int rCCount, string rCRemark)
		{
			this._rCName = rCName;
			this._rCCount = rCCount;
			this._rCRemark = rCRemark;
		}
		
		public virtual int Id
		{
			get { return _id; }
			set { _id = value; }
		}
		
		public virtual string RCName
		{
			get { return _rCName; }
			set
			{
				if (value != null && value.Length > 60)
					throw new ArgumentOutOfRangeException("Invalid value for RCName", value, value.ToString());
				_rCName = value;
			}
		}
		
		public virtual int RCCount
		{
			get { return _rCCount; }
			set { _rCCount = value; }
		}
		
		public virtual string RCRemark
		{
			get { return _rCRemark; }
			set
			{
				if (value != null && value.Length > 1200)
					throw new ArgumentOutOfRangeException("Invalid value for RCRemark", value, value.ToString());
				_rCRemark = value;
			}
		}
	}
}
