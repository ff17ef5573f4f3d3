/*
 * Internal holder for a minimum, maximum and step, each defaulting to -1.
 */
namespace PCSMakeCurve
{
    class CValueLimit
    {
        public double ValueMin { get; set; } = -1;
        public double ValueMax { get; set; } = -1;
        public double Step { get; set; } = -1;
    }
}
