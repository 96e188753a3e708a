using Survey.Core.Alignment;
using System;
using System.Collections.Generic;
using GalviRio.NDBHelper;
using GalviRio.NDBHelper.Model;

namespace GalviRio.DataProcess.LineCalCulate
{
    /// <summary>
    /// 将设备里面参数转换成计算使用参数
    /// </summary>
    public class AlignmentDataConverter
    {
        /// <summary>
        /// Builds one DesignPointInfo per record, keeping input order, with OrderID counting from 1
        /// (the third record gets OrderID 3).
        /// </summary>
        public static List<DesignPointInfo> ConvertToHorizontalIntersInfo(List<Curvedesignjdinfo> dataLs)
        {
            List<DesignPointInfo> result = new List<DesignPointInfo>();

            // The result list created above is discarded here, so empty input yields null, not an
            // empty list.
            if (dataLs == null || dataLs.Count == 0)
            {
                return null;
            }

            for (int index = 0; index < dataLs.Count; index++)
            {
                Curvedesignjdinfo curveObj = dataLs[index];
                DesignPointInfo ledPointObj = new DesignPointInfo();

                ledPointObj.OrderID = index + 1;
                ledPointObj.PName = curveObj.CA18BZ;
                ledPointObj.PX = Convert.ToDouble(curveObj.CA2JDX);
                ledPointObj.PY = Convert.ToDouble(curveObj.CA3JDY);
                ledPointObj.PRadius = string.IsNullOrEmpty(curveObj.CA8BJ) ? -1 : Convert.ToDouble(curveObj.CA8BJ);
                ledPointObj.PCurveL1 = string.IsNullOrEmpty(curveObj.CA12QH) ? -1 : Convert.ToDouble(curveObj.CA12QH);
                ledPointObj.PCurveL2 = string.IsNullOrEmpty(curveObj.CA13ZH) ? -1 : Convert.ToDouble(curveObj.CA13ZH);
                ledPointObj.PMile = Convert.ToDouble(curveObj.CA4ZHZYDK);

                //Ex
                ledPointObj.MaxGapH = string.IsNullOrEmpty(curveObj.CA15CG) ? 0 : Convert.ToDouble(curveObj.CA15CG) / 1000.0;

                // The first record gets "0", the last "2" and every one between "1". With a single
                // record the first branch wins, so it gets "0" and no record gets "2".
                if (index == 0)
                {
                    ledPointObj.PointStyle = "0";
                }
                else if (index == dataLs.Count - 1)
                {
                    ledPointObj.PointStyle = "2";
                }
                else
                {
                    ledPointObj.PointStyle = "1";
                }

                result.Add(ledPointObj);
            }

            return result;
        }

        /// <summary>
        /// Builds one VerticalElement per gradient record in input order, taking chainage,
        /// elevation and radius. An empty radius becomes -1, and null or empty input returns null.
        /// </summary>
        public static List<VerticalElement> ConvertToVerticalElementInfo(List<Gradientinfo> dataLs)
        {
            List<VerticalElement> result = new List<VerticalElement>();

            if (dataLs == null || dataLs.Count == 0)
            {
                return null;
            }

            for (int index = 0; index < dataLs.Count; index++)
            {
                Gradientinfo curveObj = dataLs[index];
                VerticalElement ledPointObj = new VerticalElement();

                // The chainage is cast directly rather than parsed, unlike the elevation and
                // radius fields below.
                ledPointObj.GradientDK = (double)curveObj.GA3PerfortationDK;
                ledPointObj.GradientH = Convert.ToDouble(curveObj.GA6GradientBGZ);
                ledPointObj.GraRadius = string.IsNullOrEmpty(curveObj.GA7GradientBJ) ? -1 : Convert.ToDouble(curveObj.GA7GradientBJ);
                
                result.Add(ledPointObj);
            }

            return result;
        }
    }

}
