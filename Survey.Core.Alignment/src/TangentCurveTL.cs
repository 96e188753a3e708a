/*
 * Holds six public double fields and has no logic of its own.
 */
namespace Survey.Core.Alignment
{
    public class TangentCurveTL
    {
        public double B0;
        public double P;
        public double M;
        public double T;
        public double L;
        public double E;
    }
}
