/*
 * Looks up one Userinfo by account name. It fills UAccount on a probe entity, passes that property
 * name through PropetiesTools into Find, and wraps the result in an IVo.
 */
using System.Collections;
using System.Collections.Generic;
using NHibernate.Criterion;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Utils;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;

namespace GalviRio.NDBHelper.Service {
	public class UserinfoService : GenericService<Userinfo, int >,IUserinfoService {
		/// <summary>
		/// 通过用户名称，查询用户信息
		/// </summary>
		/// <param name="userName">userName</param>
		public IVo<Userinfo> GetByUserName(string userName) {
			Userinfo entity = new Userinfo();
			entity.UAccount = userName;
			IList<string> UserNameList=new List<string>(); 
			UserNameList.Add("UAccount");
			IList<string> UserNameNames = PropetiesTools.GetObjectPropertiesName(entity,UserNameList);
			Userinfo userInfo = Find(entity,UserNameNames);
			IVo<Userinfo> result = CreateGenericVo(Code.SUCCESS,userInfo);
			// A missing account gives NOT_FOUND with null Data, and the message quotes the
			// requested name.
			if(userInfo == null)
			{
				result.Code =  Code.NOT_FOUND;
				result.Msg = "未查询到用户名称为"+userName+"的用户基本信息";
			}
			return result;
		}
	}
}
