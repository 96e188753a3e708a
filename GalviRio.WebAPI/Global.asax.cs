/*
 * At startup, reads the log4net settings, then adds the Web API route and the root MVC route; the
 * API route needs two segments, so the two never compete.
 */
using System.Web;
using System.Web.Http;
using System.Web.Routing;

namespace GalviRio.WebAPI
{
    /// <summary>
    /// Web应用程序
    /// </summary>
    public class WebApiApplication : HttpApplication
    {
        /// <summary>
        /// 应用程序启动：读取Web.config中的log4net配置，注册Web API路由和首页路由
        /// </summary>
        protected void Application_Start()
        {
            log4net.Config.XmlConfigurator.Configure();
            GlobalConfiguration.Configure(WebApiConfig.Register);
            RouteConfig.RegisterRoutes(RouteTable.Routes);
        }
    }
}
