namespace GalviRio.NDBHelper.Base.Form
{
    public class PageableQueryForm
    {
        /// <summary>
        /// 默认的空间大小
        /// </summary>        
        private static int DEFAULT_SIZE = 10;
        
        /// <summary>
        /// Pages start at zero.
        /// </summary>
        private static int DEFAULT_PAGE = 0;

        /// <summary>
        /// 定义一个显示的Size空间大小
        /// </summary>
        protected int size = DEFAULT_SIZE;

        /// <summary>
        /// 定义一个页面
        /// </summary>
        protected int page = DEFAULT_PAGE;

        /// <summary>
        /// 定义一个OrderBy
        /// </summary>
        protected string orderBy;

        /// <summary>
        /// 定义一个方向
        /// </summary>
        protected string direction;
    }
}
