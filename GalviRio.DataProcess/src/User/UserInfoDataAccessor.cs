/*
 * Wraps the user service obtained from the factory, so business code can look up a user record by
 * name and get an empty generic result object to fill in.
 */
using System;
using GalviRio.NDBHelper.Service;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Base.Vo;

namespace GalviRio.DataProcess.User
{
    /// <summary>
    /// 封装用户管理信息数据存取
    /// </summary>
    public class UserInfoDataAccessor
    {
        private IUserinfoService m_userServie;

        /// <summary>
        /// 构造函数
        /// </summary>
        public UserInfoDataAccessor()
        {
            // Fetched once per accessor instance and reused by both methods.
            m_userServie = FactoryDao.Instance().GetUserinfoService();
        }

        /// <summary>
        /// 获取用户信息
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <returns>返回用户信息</returns>
        public IVo<Userinfo>GetUserInfo(string userName)
        {
            return m_userServie.GetByUserName(userName);
        }

        /// <summary>
        /// 创建一个泛型的IVo数据
        /// </summary>
        /// <returns>封装了数据提取结果</returns>
        public IVo<Object> CreateObjectVo()
        {
            // The result starts with Code.SUCCESS; callers overwrite Code, Msg and Data as needed.
            return m_userServie.CreateGenericVo(Code.SUCCESS);
        }
    }
}
