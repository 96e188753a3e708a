using System;

namespace GalviRio.DataProcess.Tools
{
    /// <summary>
    /// D.MMSS packs an angle into one double, so 12.3045 means 12°30'45". Row is arcseconds per
    /// radian, 180*3600/π.
    /// </summary>
    public class Angle
    {
        /// <summary>
        /// transform rad=206264.80624709636"
        /// </summary>
        public const double Row = 206264.80624709636;
        /// <summary>
        /// D.MS to RAD
        /// </summary>
        public static double DMS2RAD(double X)
        {
            //rounding
            X = X * 10000.0 + 0.0000001;
            // Scales the input to DDDMMSS. The nudge and the rounding pull values lying just below
            // a whole second back up before the digits are split.
            X = Math.Round(X, 6);
            //Sign
            double PN = Math.Sign((double)X);
            X = Math.Abs(X);
            //D.MMSS
            int D = Convert.ToInt32((X + 0.00001) / 10000.0);
            X -= (D * 10000.0);
            // Convert.ToInt32 rounds to nearest, not down, so 125959 first gives D = 13. Stepping
            // back restores D = 12 with 5959 left.
            if (X < 0) { D--; X += 10000.0; }

            int M = Convert.ToInt32((X + 0.00001) / 100.0);
            X -= (M * 100.0);
            if (X < 0) { M--; X += 100.0; }

            //To seconds
            X = PN * (D * 3600.0 + M * 60 + X) / Row;
            return X;
        }
        /// <summary>
        /// RAD to D.MS
        /// </summary>
        public static double RAD2DMS(double X)
        {
            //Seconds
            X = X * Row;
            //Sign
            double PN = Math.Sign((double)X);
            X = Math.Abs(X);
            //Convert D.MMSS
            int D = Convert.ToInt32((X / 3600.0) + 0.0000001);
            X -= (D * 3600.0);
            // This uses the same round-then-correct split. For example, 45045 s gives D = 13, then
            // 12 with 1845 s left; M = 30 with 45 s; result 12.3045.
            if (X < 0) { D--; X += 3600.0; }

            int M = Convert.ToInt32((X / 60.0) + 0.0001);
            X -= (M * 60.0);
            if (X < 0) { M--; X += 60.0; }

            X = PN * (D + M / 100.0 + X / 10000.0);

            return X;

        }
        /// <summary>
        /// rad to sec
        /// </summary>
        public static double RAD2SEC(double X)
        {
            //rad-->sec
            double PN = Math.Sign((double)X);
            X = Math.Abs(X);
            return PN * (X * Row);
        }
        /// <summary>
        /// sec to rad
        /// </summary>
        public static double SEC2RAD(double X)
        {
            double PN = Math.Sign((double)X);
            X = Math.Abs(X);
            return PN * X / Row;
        }
        /// <summary>
        /// DD to DMS
        /// </summary>
        public static double DEG2DMS(double X)
        {
            return RAD2DMS(DEG2RAD(X));
        }
        /// <summary>
        /// DMS to DD
        /// </summary>
        public static double DMS2DEG(double X)
        {
            return RAD2DEG(DMS2RAD(X));
        }
        /// <summary>
        /// RAD to DD
        /// </summary>
        public static double RAD2DEG(double X)
        {
            return X * 180.0 / Math.PI;
        }
        /// <summary>
        /// DD to RAD
        /// </summary>
        public static double DEG2RAD(double X)
        {
            return X * Math.PI / 180.0 ;
        }
        /// <summary>
        /// GON to DMS
        /// </summary>
        public static double GON2DMS(double X)
        {
            // per is the radians in one milligon (3.24"), so X*1000*per turns gons into radians:
            // 100 gon gives 324000", which is 90°.
            double per = Math.PI / 648000.0 / (200.0 / 180.0 / 3.6);
            return RAD2DMS(X * 1000 * per);
        }
        /// <summary>
        /// DMS to GON
        /// </summary>
        public static double DMS2GON(double X)
        {
            double r = DMS2RAD(X);
            double per = Math.PI / 648000.0 / (200.0 / 180.0 / 3.6);
            return r / per / 1000.0;
        }
        /// <summary>
        /// GON to RAD
        /// </summary>
        public static double GON2RAD(double X)
        {
            // Gon/radian conversions pass through D.MMSS, so they carry the six-decimal rounding
            // done in DMS2RAD.
            return DMS2RAD(GON2DMS(X));
        }
        /// <summary>
        /// RAD to GON
        /// </summary>
        public static double RAD2GON(double X)
        {
            return DMS2GON(RAD2DMS(X));
        }
        /// <summary>
        /// GON to DD
        /// </summary>
        public static double GON2DEG(double X)
        {
            return DMS2DEG(GON2DMS(X));
        }
        /// <summary>
        /// DD to GON
        /// </summary>
        public static double DEG2GON(double X)
        {
            return DMS2GON(DEG2DMS(X));
        }
    }
}
