using Core.Algorithm.CLibrary;
using System;
using GalviRio.DataProcess.LinearModel;
using GalviRio.DataProcess.Model;

namespace GalviRio.DataProcess.ActiveMQ
{
    /// <summary>
    /// ActiveMQ信息体
    /// </summary>
    public class ActiveMQMsgEntity
    {
        /// <summary>
        /// 消息类型
        /// AdjResult：平差结果已计算完成
        /// JudgmentResult：结果判断完成
        /// </summary>
        public string Type { get; set; }
        /// <summary>
        /// 消息内容
        /// </summary>
        public string Message { get; set; }
    }
    /// <summary>
    /// 超限点消息
    /// </summary>
    public class AlarmPointMessage
    {
        /// <summary>
        /// 点名
        /// </summary>
        public string PointName { get; set; }
        /// <summary>
        /// 项目代码
        /// </summary>
        public string ProjectNo { get; set; }
    }
}
