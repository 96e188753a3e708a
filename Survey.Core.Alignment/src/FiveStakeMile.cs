/*
 * Holds five mileage values as public fields and has no logic of its own.
 */
namespace Survey.Core.Alignment
{
    /// <summary>
    /// 曲线上主点桩里程
    /// </summary>
    public class FiveStakeMile
    {
        public double ZHDK;
        public double HYDK;
        public double QZDK;
        public double YHDK;
        public double HZDK;
    }
}
