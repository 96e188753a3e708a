/*
 * Checks a login by fetching the user record for the given name through UserInfoDataAccessor and
 * comparing its stored password with the password supplied. The outcome always comes back as a
 * generic result whose Code tells the caller what happened: unknown user, a passed-through query
 * failure, success with the user record, or a wrong password.
 */
using System;
using GalviRio.NDBHelper;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;

namespace GalviRio.DataProcess.User
{
    /// <summary>
    /// 用户管理业务逻辑
    /// </summary>
    public class UsrInfoMgmtBL
    {
        UserInfoDataAccessor dataAccessor = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public UsrInfoMgmtBL()
        {
            dataAccessor = new UserInfoDataAccessor();
        }
        /// <summary>
        /// 登录系统
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="password">密码</param>
        /// <returns>登录处理结果</returns>
        public IVo<Object>Login(string userName,string password)
        {
            IVo<Object> result=null;

            //查找符合userName的记录
            IVo<Userinfo> objVo = dataAccessor.GetUserInfo(userName);
            // An unknown user gets the same code and message as a wrong password, so the reply
            // does not reveal which of the two checks failed.
            if ((int)objVo.Code == (int)Code.IS_NULL_HANDLE)
            {
                 result = dataAccessor.CreateObjectVo();
                 result.Code = Code.LOGIN_USERNAME_INVALIE;
                 result.Msg = "用户名或密码不正确！";
                 result.Data = objVo.Data;
                 return result;
            }
            // Checked after IS_NULL_HANDLE, so any other non-success code is passed through with
            // the service's own message and data.
            if (!(objVo.IsSuccess()))
            {
                 //SQL查询语句出现异常
                 result = dataAccessor.CreateObjectVo();
                 result.Code = objVo.Code;
                 result.Msg = objVo.Msg;
                 result.Data = objVo.Data;
                 return result;
            }

            Userinfo userInfo = objVo.Data;

            result = dataAccessor.CreateObjectVo();
            // Uses exact ordinal string equality. On a match Data carries the user record; on a
            // mismatch Data is null.
            if (userInfo.UPassword == password)
            {
                result.Code = Code.SUCCESS_HANDLE;
                result.Msg = "登录成功！";
                result.Data = objVo.Data;
                return result;
    
            }
            result.Code = Code.LOGIN_USERNAME_INVALIE;
            result.Msg = "用户名或密码不正确！";
            result.Data = null;
            return result;
        }

    }
}
