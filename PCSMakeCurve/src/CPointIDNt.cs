/*
 * Internal point type with X and Y, both defaulting to zero.
 */
namespace PCSMakeCurve
{
    class CPointIDNt
    {
        public double X { get; set; } = 0.0;
        public double Y { get; set; } = 0.0;
    }


}
