/*
 * Holds one parameter, chosen by a type code, with a single value, min/max values, a step, a range
 * and a reference name.
 */
using System;

namespace PCSMakeCurve
{
    public class CParameter_HP : ICloneable
    {
        // ritorna un clone
        public object Clone()
        {
            // The copy is shallow, but every member is a value type or an immutable string, so
            // editing the clone leaves the original unchanged.
            return this.MemberwiseClone();
        }

        public enum ENTypeParameter
        {
            typIN,
            typIR,
            typIM,
            typII,
            typTR,
            typTM,
            typN,
            typIG,
            typTG,
            typIDN,
            typTDN,
            typI3
        }
        public ENTypeParameter TypeParameter { get; set; } = ENTypeParameter.typIN;

        public int SingleValue { get; set; } = -1;
        public double ValueMin { get; set; } = -1;
        public double ValueMax { get; set; } = -1;
        public double Step { get; set; } = -1;
        public double RangeMin { get; set; } = -1;
        public double RangeMax { get; set; } = -1;
        public string ParamRif { get; set; } = "";

    }
}
