/*
 * Computes the Bragg diffraction angle 2θ, the angle between two lattice planes and the
 * interplanar spacing d from Miller indices and lattice constants. Each static method branches on
 * an integer CryType code (3 cubic, 5 hexagonal, 6 tetragonal, 9 orthorhombic, plus 13 monoclinic
 * in calcXRD only) and returns a fixed number for any other code. Angles are taken and returned in
 * degrees, and the methods share no state.
 */
using System;

namespace XRD_ver2
{
    public class CalcEq
    {
        //주어진 Miller Index(h,k,l)와 격자 상수에 대한 2Theta 값 계산
        public static double calcXRD(int CryType, double h, double k, double l, double a, double b, double c, double lambda, double alpha, double beta, double gamma)
        {
            //Cubic
            if (CryType == 3)
            {
                // Bragg's law with cubic d = a/√(h²+k²+l²), so sinθ = λ/(2d). Example: a=4,
                // λ=1.54, (1,1,1) gives 0.1925·√3 ≈ 0.3334, θ ≈ 19.47°, 2θ ≈ 38.95°. When λ/(2d)
                // exceeds 1, Math.Asin yields NaN.
                return ((2 * Math.Asin(lambda / (a * 2) * Math.Sqrt(h * h + k * k + l * l))) * (180 / Math.PI));
            }
            //Hexagonal
            else if (CryType == 5)
            {
                // The square root is 1/d for a hexagonal cell, where the in-plane term carries the
                // 4/3 factor from the 120° axes.
                return ((2 * Math.Asin(lambda / 2 * Math.Sqrt((h * h + h * k + k * k) / (a * a) * (4.0 / 3.0) + (l * l) / (c * c)))) * (180 / Math.PI));
            }
            //Tetragonal
            else if (CryType == 6)
            {
                return ((2 * Math.Asin(lambda / 2 * Math.Sqrt((h * h + k * k) / (a * a) + (l * l) / (c * c)))) * (180 / Math.PI));
            }
            //Orthohombic
            else if (CryType == 9)
            {
                return ((2 * Math.Asin(lambda / 2 * Math.Sqrt((h * h) / (a * a) + (k * k) / (b * b) + (l * l) / (c * c)))) * (180 / Math.PI));
            }
            //Monoclinic
            else if (CryType == 13)
            {
                // Monoclinic 1/d²: β is converted from degrees to radians, and the whole bracket
                // is divided by sin²β.
                return ((2 * Math.Asin(lambda / 2 * Math.Sqrt((1 / (Math.Sin((beta / 180) * Math.PI) * Math.Sin((beta / 180) * Math.PI)) * ((h * h) / (a * a) + (k * k) * (Math.Sin((beta / 180) * Math.PI) * Math.Sin((beta / 180) * Math.PI)) / (b * b) + (l * l) / (c * c) - (2 * h * l) * (Math.Cos((beta / 180) * Math.PI) / (a * c))))))) * (180 / Math.PI));
            }
            else
            {
                // Any code not matched above returns 100.
                return 100;
            }
        }

        //주어진 Miller Index(h,k,l)와 격자 상수에 대한 두 면 사이의 각 계산
        public static double calcAngle(int CryType, double h1, double k1, double l1, double h2, double k2, double l2, double a, double b, double c)
        {
            //Cubic
            if (CryType == 3)
            {
                // An all-zero index gives 0/0, which is NaN.
                return ((Math.Acos(Math.Max(-1, Math.Min(1, (h1 * h2 + k1 * k2 + l1 * l2) /
                    (Math.Sqrt(h1 * h1 + k1 * k1 + l1 * l1) * Math.Sqrt(h2 * h2 + k2 * k2 + l2 * l2)))))) * (180 / Math.PI));
            }
            //Hexagonal
            else if (CryType == 5)
            {
                // The spacings d1 and d2 are the inverse lengths of the two reciprocal vectors.
                // Their product times the metric dot product below gives cos φ.
                double d1 = 1 / Math.Sqrt((h1 * h1 + k1 * k1 + h1 * k1) * (4.0 / 3.0) * (1 / (a * a)) + (l1 * l1 / (c * c)));
                double d2 = 1 / Math.Sqrt((h2 * h2 + k2 * k2 + h2 * k2) * (4.0 / 3.0) * (1 / (a * a)) + (l2 * l2 / (c * c)));
                // Clamping to [-1, 1] keeps rounding error from pushing the value outside the
                // domain of Math.Acos, which would return NaN.
                return (Math.Acos(Math.Max(-1, Math.Min(1, d1 * d2 * ((h1 * h2 + k1 * k2 + 0.5 * (h1 * k2 + k1 * h2)) * (4.0 / 3.0) * (1 / (a * a)) + (l1 * l2 / (c * c)))))) * (180 / Math.PI));
            }
            //Tetragonal
            else if (CryType == 6)
            {
                double d1 = 1 / Math.Sqrt((h1 * h1 + k1 * k1) / (a * a) + (l1 * l1 / (c * c)));
                double d2 = 1 / Math.Sqrt((h2 * h2 + k2 * k2) / (a * a) + (l2 * l2 / (c * c)));
                return (Math.Acos(Math.Max(-1, Math.Min(1, d1 * d2 * ((h1 * h2 + k1 * k2) / (a * a) + (l1 * l2 / (c * c)))))) * (180 / Math.PI));
            }
            //Orthohombic
            else if (CryType == 9)
            {
                double d1 = 1 / Math.Sqrt((h1 * h1) / (a * a) + (k1 * k1) / (b * b) + (l1 * l1) / (c * c));
                double d2 = 1 / Math.Sqrt((h2 * h2) / (a * a) + (k2 * k2) / (b * b) + (l2 * l2) / (c * c));
                return (Math.Acos(Math.Max(-1, Math.Min(1, d1 * d2 * ((h1 * h2) / (a * a) + (k1 * k2) / (b * b) + (l1 * l2) / (c * c))))) * (180 / Math.PI));
            }
            else
            {
                // Any other code returns 1000, including the monoclinic code 13 that calcXRD
                // accepts.
                return 1000;
            }
        }

        //주어진 Miller Index(h,k,l)와 격자 상수에 대한 주기 계산
        public static double calcDistance(int CryType, double h, double k, double l, double a, double b, double c)
        {
            //Cubic
            if (CryType == 3)
            {
                // For an all-zero index the divisor is 0, so the result is positive infinity
                // rather than an exception.
                return (a / Math.Sqrt(h * h + k * k + l * l));
            }
            //Hexagonal
            else if (CryType == 5)
            {
                return (1 / Math.Sqrt((h * h + k * k + h * k) * (4.0 / 3.0) * (1 / (a * a)) + (l * l / (c * c))));
            }
            //Tetragonal
            else if (CryType == 6)
            {
                return (1 / Math.Sqrt((h * h + k * k) / (a * a) + (l * l / (c * c))));
            }
            //Orthohombic
            else if (CryType == 9)
            {
                return (1 / Math.Sqrt((h * h) / (a * a) + (k * k) / (b * b) + (l * l) / (c * c)));
            }
            else
            {
                // Any other code returns 1000, the same value calcAngle uses.
                return 1000;
            }
        }
    }
}
