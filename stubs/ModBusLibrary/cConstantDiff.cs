// Stand-in for the maker's ModBus library (Calravia.ModBusLibrary): the residual-current (differential)
// trip table of a breaker, as the catalogue loader fills it and the trip-curve library reads it.
using System;
using System.Collections.Generic;

namespace Calravia.ModBusLibrary
{
    public class cConstantDiff
    {
        public Double T { get; set; }
        public List<cConstantDiff_Points> PointsNoTrip { get; set; } = new List<cConstantDiff_Points>();
        public List<cConstantDiff_Points> PointsTrip { get; set; } = new List<cConstantDiff_Points>();
    }

    public class cConstantDiff_Points
    {
        public List<cConstantDiff_Point> Points { get; set; } = new List<cConstantDiff_Point>();
    }

    public class cConstantDiff_Point
    {
        public Double X { get; set; }
        public Double Y { get; set; }
    }
}
