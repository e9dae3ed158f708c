/*
 * Holds a single serializable geographic coordinate usable as an IShape.
 */
using System;
using SylaLor.Entities.Constant;

namespace SylaLor.Core.Helper
{
    [Serializable]
    public class Points : IShape
    {
        public Points()
        {

        }
        /// <summary>
        /// Takes longitude first, then latitude.
        /// </summary>
        public Points(double longitude, double latitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Longitude { get; set; }
        public double Latitude { get; set; }
    }
}
