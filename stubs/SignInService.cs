// Stand-in for the sign-in service, which is outside this program: the token filter
// (GalviRio.WebAPI.UserAuthorization.TokenProjectorAttribute) asks it whether a token is valid.
// It issues no tokens and knows no users; it accepts any non-empty token.
namespace GalviRio.WebAPI.UserAuthorization
{
    /// <summary>
    /// 登录服务（替身）
    /// </summary>
    public static class SignInService
    {
        /// <summary>
        /// 验证令牌是否有效
        /// </summary>
        /// <param name="token">令牌</param>
        /// <returns>非空令牌为有效</returns>
        public static bool IsValidToken(string token)
        {
            return !string.IsNullOrEmpty(token);
        }
    }
}
