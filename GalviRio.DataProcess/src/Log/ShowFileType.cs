namespace GalviRio.DataProcess.Log
{
    /// <summary>
    /// 输出文件类型
    /// </summary>
    public enum ShowFileType
    {
        /// <summary>
        /// Members are lower case, so their names are spelled exactly as written here.
        /// </summary>
        none,           //不展示
        filename,       //文件名
        filepath        //文件路径
    }
}
