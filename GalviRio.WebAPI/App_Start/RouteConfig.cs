/*
 * Registers one MVC route so that a request for the site root is handled by HomeController.Index.
 */
using System.Web.Mvc;
using System.Web.Routing;

namespace GalviRio.WebAPI
{
    /// <summary>
    /// MVC路由配置
    /// </summary>
    public static class RouteConfig
    {
        /// <summary>
        /// 注册首页路由：/ 由HomeController.Index处理
        /// </summary>
        /// <param name="routes">路由表</param>
        public static void RegisterRoutes(RouteCollection routes)
        {
            // An empty url pattern matches only the root path, with no segments to bind.
            routes.MapRoute(
                name: "Default",
                url: "",
                defaults: new { controller = "Home", action = "Index" });
        }
    }
}
