/*
 * Draws random coordinate-transfer parameters: each getter adds a base constant to a span times
 * Random.NextDouble, so results fall in half-open ranges starting at the base.
 */
using System;

namespace GalviRio.DataProcess.Adjustment
{
    public class CoordTransParamGenerate
    {
        const double DeltX = 300000;
        const double DeltY = 5000000;
        const double Alfa = 0.0015;
        const double Scale = 0;

        private Random rnd;

        public CoordTransParamGenerate()
        {
            rnd = new Random();
        }


        public double GetRandomDeltX()
        {
            return DeltX + 100000 * rnd.NextDouble();
        }

        public double GetRandomDeltY()
        {
            // The span is 5000000.0/3, so DeltY falls in [5000000, about 6666667).
            return DeltY + 5000000.0 / 3 * rnd.NextDouble();
        }

        public double GetRandomScale()
        {
            // Base and span are both zero, so the scale is always 0.
            return Scale + 0 * rnd.NextDouble();
        }

        public double GetRandomAlfa()
        {
            return Alfa + 0.0005 * rnd.NextDouble();
        }

    }
}
