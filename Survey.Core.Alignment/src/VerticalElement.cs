namespace Survey.Core.Alignment
{
    /// <summary>
    /// 纵断面设计数据 
    /// </summary>
    public class VerticalElement
    { 
                    /// <summary>
            /// 变坡点里程
            /// </summary>
            public double GradientDK { get; set; }

            /// <summary>
            /// 变坡点设计标高
            /// </summary>
            public double GradientH { get; set; }

            /// <summary>
            /// 半径
            /// </summary>
            public double GraRadius { get; set; }

            /// <summary>
            /// 坡长
            /// </summary>
            public double GraLenth { get; set; }

            /// <summary>
            /// 坡率
            /// </summary>
            public double GraValue { get; set; }
            /// <summary>
            /// 竖曲线长
            /// </summary>
            public double GraCurveLen { get; set; }

            /// <summary>
            /// 竖曲线起点里程
            /// </summary>
            public double GraStartDK { get; set; }

            /// <summary>
            /// 竖曲线终点里程
            /// </summary>
            public double GraEndDK { get; set; }

            /// <summary>
            /// 转角
            /// </summary>
            public double Afa { get; set; }

            /// <summary>
            /// 竖曲线切线长
            /// </summary>
            public double Tsh { get; set; }

            /// <summary>
            /// 外矢距
            /// </summary>
            public double Esh { get; set; }

            /// <summary>
            /// 凹凸性
            /// </summary>
            public string GraCurvePX { get; set; }

    }
}
