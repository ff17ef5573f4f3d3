/*
 * Plain point with X and Y coordinates, both starting at zero.
 */
namespace PCSMakeCurve
{
    public class CPointCurve
    {
        public double X { get; set; } = 0.0;
        public double Y { get; set; } = 0.0;
    }
}
