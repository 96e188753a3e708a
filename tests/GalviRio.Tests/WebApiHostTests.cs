using GalviRio.DataProcess.LinearModel;
using GalviRio.NDBHelper.Base.Vo;
using Newtonsoft.Json.Linq;
using Xunit;
using static GalviRio.Tests.Db;

namespace GalviRio.Tests
{
    /// <summary>
    /// Requests through an in-process Web API server with the application's own route registration
    /// (WebApiConfig.Register, as Global.asax calls it); answers are read as the JSON a client gets.
    /// </summary>
    public class WebApiHostTests
    {
        [Fact]
        public void LevelConstraintAdjust_EmptyJobCodes_AnswersParameterError()
        {
            JObject answer = Post("LevelAdjust/ConstraintLSAdjust", "{\"JobCodes\":[],\"KnownPointIds\":[1]}");

            Assert.Equal((int)Code.PARAM_FMT_ERROR, (int)answer["Code"]);
            Assert.Equal("工作编码为空，不能进行数据处理！", (string)answer["Msg"]);
        }

        [Fact]
        public void PlaneAdjust_WithoutToken_RefusedBeforeTheAction()
        {
            JObject refused = Post("PlaneAdjust/AdjustInitData", "{\"JobCodes\":[]}");
            JObject passed = Post("PlaneAdjust/AdjustInitData", "{\"JobCodes\":[]}", "t0");

            Assert.Equal((int)Code.INVALID_TOKEN, (int)refused["Code"]);
            Assert.Equal(ResponseAPIMsg.INVALID_TOKEN, (string)refused["Msg"]);
            // With a token the action itself answers: its check of the empty job list.
            Assert.Equal((int)Code.DataError, (int)passed["Code"]);
        }
    }
}
