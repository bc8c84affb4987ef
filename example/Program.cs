/*
 * Prints the d-spacing and 2θ of three silicon reflections through CalcEq, then the angle between
 * the (100) and (111) planes.
 */
using System;
using XRD_ver2;

// Silicon (cubic, a = 5.431 Å) under Cu Kα (λ = 1.5406 Å)
double a = 5.431, lambda = 1.5406;
foreach (var (h, k, l) in new[] { (1, 1, 1), (2, 2, 0), (3, 1, 1) })
{
    double d = CalcEq.calcDistance(3, h, k, l, a, a, a);
    // Uses the same lattice lengths as calcDistance, plus the wavelength.
    double twoTheta = CalcEq.calcXRD(3, h, k, l, a, a, a, lambda, 90, 90, 90);
    Console.WriteLine($"({h}{k}{l}): d = {d:F4} Å, 2θ = {twoTheta:F2}°");
}
Console.WriteLine($"angle (100)/(111) = {CalcEq.calcAngle(3, 1, 0, 0, 1, 1, 1, a, a, a):F2}°");
