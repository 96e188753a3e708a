/*
 * Exposes HTTP endpoints for line coordinate work: converting chainage-plus-offset to geographic
 * or plane coordinates and back, querying key sections inside a map rectangle, and recomputing
 * stored geographic coordinates of alarm points, key sections, alignment elements, centreline
 * points and CPIII piles. Every action has the same shape. It checks its required query values
 * and, on failure, returns a ResponseVo with the parameter-empty code and a message. Otherwise it
 * calls one method on the controller's LineCalBusinessLogic instance and wraps that result in a
 * ResponseVo. The controller holds no state besides that instance.
 */
using System;
using System.Net.Http;
using System.Web.Http;
using GalviRio.DataProcess.LineCalCulate;
using GalviRio.WebAPI.Models;
using GalviRio.DataProcess.Model;

namespace GalviRio.WebAPI.Controllers
{
    /// <summary>
    /// 坐标转换
    /// </summary>
    /// <remarks>
    /// 坐标转换
    /// </remarks>
    [AllowAnonymous]
    public class CoordConverterController : ApiController
    {
        /// <summary>
        /// All actions of this controller instance share this business-logic object. Web API
        /// creates a controller per request by default, so each request gets its own.
        /// </summary>
        private LineCalBusinessLogic calLineCoord;
        public CoordConverterController()
        {
            calLineCoord = new LineCalBusinessLogic();
        }
        /// <summary>
        /// 里程和偏距转经纬度坐标
        /// </summary>
        /// <param name="lineCode">线路编码</param>
        /// <param name="chaiange">里程数,可以为区间里程值.比如K0+540</param>
        /// <param name="offset">偏距</param>
        /// <example>坐标转换-里程和偏距转经纬度坐标
        /// GET /CoordConverter/MileageOffsetToGeoCoord?lineCode=ZK_DESD&chaiange=500&offset=26.8 HTTP/1.1
        /// Host: 192.168.2.98:91
        /// </example>
        [HttpGet]
        public ResponseVo MileageOffsetToGeoCoord([FromUri]string lineCode, [FromUri]double? chaiange, [FromUri]double? offset)
        {
            // chaiange is nullable so that an absent value arrives as null and can be rejected
            // here. A null or empty lineCode is rejected the same way.
            if (string.IsNullOrEmpty(lineCode) || !chaiange.HasValue)
            {
                return new ResponseVo() { Code = NDBHelper.Base.Vo.Code.QuestParamIsEmpty, Msg = "线路编码或里程为空！" };
            }
            // A missing offset becomes 0, so chaiange=500 with no offset is converted at chainage
            // 500, offset 0. This default also keeps offset.Value on the next line from throwing.
            offset = offset ?? 0;
            // FORWARD sets the direction of the geographic conversion. This is the only call in
            // the controller that passes a GeoCoordTransferType.
            ResponseVo resVo = new ResponseVo(this.calLineCoord.MileageOffsetToGeoCoord(lineCode, chaiange.Value, offset.Value, GeoCoordTransferType.FORWARD));
            return resVo;
        }

        /// <summary>
        /// 里程和偏距转平面坐标
        /// </summary>
        /// <param name="lineCode">线路编码</param>
        /// <param name="chaiange">里程数（前进里程(如：DK3+4.5) 或 绝对里程(如：3004.5)）</param>
        /// <param name="offset">偏距</param>
        /// <example>坐标转换-里程和偏距转平面坐标
        /// GET /CoordConverter/MileageOffsetToCartesianCoordinate?lineCode=ZK_DESD&chaiange=500&offset=26.9 HTTP/1.1
        /// Host: 192.168.2.98:91
        /// </example>
        [HttpGet]
        public ResponseVo MileageOffsetToCartesianCoordinate([FromUri]string lineCode, [FromUri]double? chaiange, [FromUri]double? offset)
        {
            // Same check as the geographic variant: lineCode and chaiange are both required.
            if (string.IsNullOrEmpty(lineCode) || !chaiange.HasValue)
            {
                return new ResponseVo() { Code = NDBHelper.Base.Vo.Code.QuestParamIsEmpty, Msg = "线路编码或里程为空！" };
            }
            // An omitted offset again defaults to 0 before .Value is read.
            offset = offset ?? 0;
            // Unlike the geographic variant, no transfer type is passed.
            ResponseVo resVo = new ResponseVo(this.calLineCoord.MileageOffsetToCartesianCoordinate(lineCode, chaiange.Value, offset.Value));
            return resVo;
        }

        /// <summary>
        /// 平面坐标转里程和偏距
        /// </summary>
        /// <param name="lineCode">线路编码</param>
        /// <param name="x">横坐标</param>
        /// <param name="y">纵坐标</param>
        /// <param name="spliteId">分带号, 1代表3度带, 2代表6度带</param>
        /// <example>坐标转换-平面坐标转里程和偏距
        /// GET /CoordConverter/CartesianCoordinateToMileageOffset?lineCode=ZK_DESD&x=2647933.2859&y=40714571.5951&spliteId=2 HTTP/1.1
        /// Host: 192.168.2.98:91
        /// </example>
        [HttpGet]
        public ResponseVo CartesianCoordinateToMileageOffset([FromUri]string lineCode, [FromUri]double x, [FromUri]double y, int spliteId)
        {
            // Only lineCode is tested. x, y and spliteId are non-nullable value types, so their
            // absence cannot be detected with a null check here.
            if (String.IsNullOrEmpty(lineCode))
            {
                return new ResponseVo() { Code = NDBHelper.Base.Vo.Code.QuestParamIsEmpty, Msg = "线路编码为空！" };
            }
            // spliteId is passed on unchanged, so a value other than 1 or 2 reaches the business
            // logic as it is.
            ResponseVo resVo = new ResponseVo(this.calLineCoord.CartesianCoordinateToMileageOffset(lineCode, x, y, spliteId));
            return resVo;
        }

        /// <summary>
        /// 获取所有重点地段坐标信息
        /// </summary>
        /// <param name="minLng">经度最小值</param>
        /// <param name="maxLng">经度最大值</param>
        /// <param name="minLat">纬度最小值</param>
        /// <param name="maxLat">纬度最大值</param>
        /// <param name="level">地图显示级别</param>
        /// <param name="account">用户账户名</param>
        /// <example>获取所有重点地段坐标信息
        /// GET /CoordConverter/GetKeySecGeoCoordInfoByRange?minLng=104.94585&maxLng=104.97078&minLat=29.621622&maxLat=29.644935&level=12&account= HTTP/1.1
        /// Host: 192.168.2.98:90
        /// </example>
        [HttpGet]
        public ResponseVo GetKeySecGeoCoordInfoByRange([FromUri]double? minLng, [FromUri]double? maxLng, [FromUri]double? minLat, [FromUri]double?  maxLat, [FromUri]int level, [FromUri]string account)
        {
            // All four bounds and account are required, and level must be positive. For example,
            // level=0, or account left empty as in the example request, each produce the
            // parameter-empty response.
            if (!minLng.HasValue || !maxLng.HasValue || !minLat.HasValue || !maxLat.HasValue || string.IsNullOrEmpty(account) || level <= 0)
            {
                return new ResponseVo() { Code = NDBHelper.Base.Vo.Code.QuestParamIsEmpty, Msg = "请求参数无效，请求参数不能为空！" };
            }
            // The bounds are copied into the RangeRectangle as given. Min and max are not
            // reordered, so minLat=30 with maxLat=29 reaches the business logic unchanged.
            RangeRectangle pRect = new RangeRectangle();
            pRect.MinLat = minLat.Value;
            pRect.MaxLat = maxLat.Value;
            pRect.MinLng = minLng.Value;
            pRect.MaxLng = maxLng.Value;
            ResponseVo resVo = new ResponseVo(this.calLineCoord.GetKeySecGeoCoordInfoByRange(pRect, level, account));
            return resVo;
        }

        /// <summary>
        /// 计算预警设备地理坐标
        /// </summary>
        /// <returns>预警测点地理坐标信息列表</returns>
        /// <example>坐标转换-重新计算预警测点地理坐标
        /// POST /CoordConverter/CalAllAlarmPointsGeoCoord HTTP/1.1
        /// Host: 192.168.2.98:91
        /// </example>
        [HttpPost]
        public ResponseVo CalAllAlarmPointsGeoCoord()
        {
            // Takes no input. All the work happens in the business logic, and its result is
            // wrapped as it is.
            ResponseVo resVo = new ResponseVo(this.calLineCoord.CalAllAlarmPointsGeoCoord());
            return resVo;
        }

        /// <summary>
        /// 计算指定预警设备地理坐标
        /// </summary>
        /// <param name="prjNo">工程编码</param>
        /// <param name="pointName">测点名称</param>
        /// <returns>预警测点地理坐标信息</returns>
        /// <example>坐标转换-重新计算指定预警测点地理坐标
        /// POST /CoordConverter/CalAlarmPointGeoCoord?prjNo=chengdu2&pointName=X1 HTTP/1.1
        /// Host: 192.168.2.98:91
        /// </example>
        [HttpPost]
        public ResponseVo CalAlarmPointGeoCoord([FromUri]string prjNo, [FromUri]string pointName)
        {
            // The project code and the point name must both be non-empty. Either one missing gives
            // the same message.
            if (string.IsNullOrEmpty(prjNo) || string.IsNullOrEmpty(pointName))
            {
                return new ResponseVo() { Code = NDBHelper.Base.Vo.Code.QuestParamIsEmpty, Msg = "工程编码或测点名称不能为空！" };
            }
            ResponseVo resVo = new ResponseVo(this.calLineCoord.CalAlarmPointGeoCoord(prjNo, pointName));
            return resVo;
        }

        /// <summary>
        /// 计算所有重点地段地理坐标
        /// </summary>
        /// <returns>重点地段地理坐标信息列表</returns>
        /// <example>坐标转换-重新计算重点地段地理坐标
        /// POST /CoordConverter/CalAllKeySectionsGeoCoord HTTP/1.1
        /// Host: 192.168.2.98:91
        /// </example>
        [HttpPost]
        public ResponseVo CalAllKeySectionsGeoCoord()
        {
            // Like CalAllAlarmPointsGeoCoord, this takes no input and only wraps the
            // business-logic result.
            ResponseVo resVo = new ResponseVo(this.calLineCoord.CalAllKeySectionsGeoCoord());
            return resVo;
        }

        /// <summary>
        /// 计算某重点地段地理坐标
        /// </summary>
        /// <param name="keySecNo">重点地段编码</param>
        /// <returns>重点地段地理坐标信息</returns>
        /// <example>坐标转换-计算某重点地段地理坐标
        /// POST /CoordConverter/CalKeySectionGeoCoord?keySecNo=ZK_DESD1 HTTP/1.1
        /// Host: 192.168.2.98:91
        /// </example>
        [HttpPost]
        public ResponseVo CalKeySectionGeoCoord([FromUri]string keySecNo)
        {
            // An empty or null key-section code is rejected before any calculation.
            if (string.IsNullOrEmpty(keySecNo))
            {
                return new ResponseVo() { Code = NDBHelper.Base.Vo.Code.QuestParamIsEmpty, Msg = "重点地段编码不能为空！" };
            }
            ResponseVo resVo = new ResponseVo(this.calLineCoord.CalKeySectionGeoCoord(keySecNo));
            return resVo;
        }

        /// <summary>
        /// 计算全线线路基本要素字段
        /// </summary>
        /// <returns>线路基本要素列表</returns>
        /// <example>坐标转换-重新计算线路基本要素字段
        /// POST /CoordConverter/CalAllAlignmentElements HTTP/1.1
        /// Host: 192.168.2.98:91
        /// </example>
        [HttpPost]
        public ResponseVo CalAllAlignmentElements()
        {
            // No input. The result for the whole line is wrapped unchanged.
            ResponseVo resVo = new ResponseVo(this.calLineCoord.CalAllAlingmentElements());
            return resVo;
        }

        /// <summary>
        /// 计算某子线路线路基本要素字段
        /// </summary>
        /// <param name="subLineCode">子线路编码</param>
        /// <returns>子线路线路基本要素列表</returns>
        /// <example>计算某子线路线路基本要素字段
        /// POST /CoordConverter/CalAlignmentElements?subLineCode=ZK_DESD HTTP/1.1
        /// Host: 192.168.2.98:91
        /// </example>
        [HttpPost]
        public ResponseVo CalAlignmentElements([FromUri]string subLineCode)
        {
            // Only the sub-line code is required. The business call is scoped to that one
            // sub-line.
            if (string.IsNullOrEmpty(subLineCode))
            {
                return new ResponseVo() { Code = NDBHelper.Base.Vo.Code.QuestParamIsEmpty, Msg = "请求参数无效，请求参数不能为空！" };
            }
            ResponseVo resVo = new ResponseVo(this.calLineCoord.CalAlignmentElementsBySubLineCode(subLineCode));
            return resVo;
        }

        /// <summary>
        /// 计算线路中线坐标
        /// </summary>
        /// <param name="subLineCode">子线编码</param>
        /// <param name="coordType">测绘任务类型, 09-采点,07-导线测量,06-基线测量,08-复测</param>
        /// <example>坐标转换-计算线路中线坐标
        /// GET /CoordConverter/CalLineCenterGeoCoords?subLineCode=QHP&coordType=09 HTTP/1.1
        /// Host: 192.168.2.98:91
        /// </example>
        [HttpGet]
        public ResponseVo CalLineCenterGeoCoords([FromUri]string subLineCode, int coordType)
        {
            // coordType is a non-nullable int and is forwarded without a range check. A query
            // value written as 09 binds as the integer 9.
            if (string.IsNullOrEmpty(subLineCode))
            {
                return new ResponseVo() { Code = NDBHelper.Base.Vo.Code.QuestParamIsEmpty, Msg = "请求参数无效，请求参数不能为空！" };
            }
            ResponseVo resVo = new ResponseVo(this.calLineCoord.GetLineCenterGeoCoordInfos(subLineCode, coordType));
            return resVo;
        }

        /// <summary>
        /// 计算CPIII桩坐标
        /// </summary>
        /// <param name="lineCode">线路编码</param>
        /// <param name="coordType">测绘任务类型, 09-采点,07-导线测量,06-基线测量,08-复测</param>
        /// <example>计算CPIII桩坐标
        /// GET /CoordConverter/CalCPIIIGeoCoords?lineCode=ZK_DESD&coordType=09 HTTP/1.1
        /// Host: 192.168.2.98:91
        /// </example>
        [HttpGet]
        public ResponseVo CalCPIIIGeoCoords([FromUri]string lineCode, int coordType)
        {
            // Same pattern as CalLineCenterGeoCoords, except the key is a line code: only lineCode
            // is tested, and coordType goes on unchanged, so coordType=07 arrives as 7.
            if (string.IsNullOrEmpty(lineCode))
            {
                return new ResponseVo() { Code = NDBHelper.Base.Vo.Code.QuestParamIsEmpty, Msg = "请求参数无效，请求参数不能为空！" };
            }
            ResponseVo resVo = new ResponseVo(this.calLineCoord.CalCPIIIGeoCoords(lineCode, coordType));
            return resVo;
        }
    }
}
