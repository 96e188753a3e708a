using System.Web.Http;

namespace GalviRio.WebAPI
{
    /// <summary>
    /// Web API配置
    /// </summary>
    public static class WebApiConfig
    {
        /// <summary>
        /// 注册Web API路由，例如 POST /CoordParameter/CreateParameter?lineCode=ZK_DESD&amp;spliteId=2
        /// </summary>
        /// <param name="config">Web API配置</param>
        public static void Register(HttpConfiguration config)
        {
            config.Routes.MapHttpRoute(
                name: "DefaultApi",
                routeTemplate: "{controller}/{action}");
        }
    }
}
