/*
 * Serves the MVC view for the site's home page; the AllowAnonymous attribute lets callers reach it
 * without logging in, and Index simply renders the default view.
 */
using System;
using System.Web;
using System.Web.Mvc;

namespace GalviRio.WebAPI.Controllers
{
    /// <summary>
    /// 利用Mvc命名空间下的Controller类定义一个控制器
    /// 注意以Controller结尾
    /// </summary>
    [AllowAnonymousAttribute]
    public class HomeController : Controller
    {
        /// <summary>
        /// 利用Mvc命名空间下的ActionResult定义一个操作
        /// </summary>
        /// <returns></returns>
        public ActionResult Index()
        {
            return View();
        }
    }
}
