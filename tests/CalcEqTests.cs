/*
 * Checks the static CalcEq methods against hand-worked values. calcDistance gives the plane
 * spacing, calcXRD gives 2θ, and calcAngle gives the angle between two plane normals. Each method
 * takes a leading integer type code, then Miller indices and lattice parameters. The tests also
 * cover parallel and opposite normals, and the fixed or NaN returns for codes a method does not
 * handle.
 */
using XRD_ver2;
using Xunit;

// Expected values are worked independently, from the reciprocal lattice built on Cartesian axes.
// Silicon: a = 5.431 Å; Cu Kα: λ = 1.5406 Å.
public class CalcEqTests
{
    [Fact]
    public void calcXRD_gives_two_theta_of_silicon_111()
    {
        // For cubic a, d(111) = a/√3 = 3.1356 Å. Bragg's law then gives sinθ = 1.5406/6.2712 ≈
        // 0.2457, θ ≈ 14.221°, so 2θ ≈ 28.442°.
        Assert.Equal(28.442, CalcEq.calcXRD(3, 1, 1, 1, 5.431, 5.431, 5.431, 1.5406, 90, 90, 90), 1e-3);
    }

    [Fact]
    public void calcAngle_gives_angle_between_cubic_100_and_111()
    {
        // cos φ = 1/√3 for the [100] and [111] normals, giving 54.7356°.
        Assert.Equal(54.7356, CalcEq.calcAngle(3, 1, 0, 0, 1, 1, 1, 5.431, 5.431, 5.431), 1e-4);
    }

    [Fact]
    public void calcDistance_gives_spacing_of_silicon_111()
    {
        Assert.Equal(3.1356, CalcEq.calcDistance(3, 1, 1, 1, 5.431, 5.431, 5.431), 1e-4);
    }

    [Fact]
    public void calcXRD_other_crystal_types()
    {
        Assert.Equal(60.291, CalcEq.calcXRD(5, 1, 1, 1, 3.21, 3.21, 5.21, 1.5406, 90, 90, 120), 1e-3);
        Assert.Equal(41.245, CalcEq.calcXRD(6, 1, 1, 1, 4.59, 4.59, 2.96, 1.5406, 90, 90, 90), 1e-3);
        Assert.Equal(27.603, CalcEq.calcXRD(9, 1, 1, 1, 4.76, 5.98, 6.48, 1.5406, 90, 90, 90), 1e-3);
        Assert.Equal(31.468, CalcEq.calcXRD(13, 1, 1, 1, 5.15, 5.21, 5.31, 1.5406, 90, 99.2, 90), 1e-3);
    }

    [Fact]
    public void calcAngle_other_crystal_types()
    {
        Assert.Equal(60, CalcEq.calcAngle(5, 1, 0, 0, 0, 1, 0, 3.21, 3.21, 5.21), 1e-3);
        Assert.Equal(38.958, CalcEq.calcAngle(5, 2, 1, 1, 1, 0, 2, 3.21, 3.21, 5.21), 1e-3);
        Assert.Equal(0, CalcEq.calcAngle(5, 1, 1, 0, 1, 1, 0, 3.21, 3.21, 5.21), 1e-5);
        // Indices scaled by two give 0°, and negated indices give 180°, so the result is not
        // folded into 0–90°.
        Assert.Equal(0, CalcEq.calcAngle(3, 1, 1, 1, 2, 2, 2, 5.431, 5.431, 5.431), 1e-5);
        Assert.Equal(180, CalcEq.calcAngle(3, 1, 1, 1, -1, -1, -1, 5.431, 5.431, 5.431), 1e-5);
        Assert.Equal(0, CalcEq.calcAngle(6, 1, 1, 0, 1, 1, 0, 4.59, 4.59, 2.96), 1e-5);
        Assert.Equal(45.067, CalcEq.calcAngle(6, 1, 0, 1, 0, 1, 1, 4.59, 4.59, 2.96), 1e-3);
        Assert.Equal(62.763, CalcEq.calcAngle(9, 1, 1, 0, 0, 1, 1, 4.76, 5.98, 6.48), 1e-3);
    }

    [Fact]
    public void calcDistance_other_crystal_types()
    {
        Assert.Equal(1.5339, CalcEq.calcDistance(5, 1, 1, 1, 3.21, 3.21, 5.21), 1e-4);
        Assert.Equal(2.1871, CalcEq.calcDistance(6, 1, 1, 1, 4.59, 4.59, 2.96), 1e-4);
        Assert.Equal(3.2289, CalcEq.calcDistance(9, 1, 1, 1, 4.76, 5.98, 6.48), 1e-4);
    }

    [Fact]
    public void unknown_type_and_unreachable_reflection()
    {
        // calcXRD returns 100 for code 1. Code 13 returns 1000 from calcAngle and calcDistance,
        // though calcXRD accepts it.
        Assert.Equal(100, CalcEq.calcXRD(1, 1, 1, 1, 5.431, 5.431, 5.431, 1.5406, 90, 90, 90));
        Assert.Equal(1000, CalcEq.calcAngle(13, 1, 0, 0, 1, 1, 1, 5.431, 5.431, 5.431));
        Assert.Equal(1000, CalcEq.calcDistance(13, 1, 1, 1, 5.431, 5.431, 5.431));
        // With a = 1 Å, d(111) ≈ 0.577 Å makes λ/2d ≈ 1.334, outside the arcsine domain, so the
        // result is NaN.
        Assert.True(double.IsNaN(CalcEq.calcXRD(3, 1, 1, 1, 1, 1, 1, 1.5406, 90, 90, 90)));
    }
}
