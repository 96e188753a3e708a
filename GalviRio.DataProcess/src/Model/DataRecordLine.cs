/*
 * One observation line of a field record, pairing a target name with its horizontal angle,
 * vertical angle, slope distance, prism height and prism constant.
 */
namespace GalviRio.DataProcess.Model
{
    public class DataRecordLine
    {
        //目标名称
        public string TargetName { get; set; }
        //水平角(null为断开，正常秒数值后面加null表示闭合)
        public double HoriAngel { get; set; }
        //天顶距(null为断开，正常秒数值后面加null表示闭合)
        public double VertAngle { get; set; }
        //斜距(null为断开，正常米数值后面加null表示闭合)
        public double SlopeDist { get; set; }
        //棱镜高(null为断开，正常秒数值后面加null表示闭合)
        public double PrismHeight { get; set; }
        //棱镜常(null为断开，正常秒数值后面加null表示闭合)
        public double PrismConst { get; set; }
    }
}
