/*
 * BoundingBox holds three float arrays of eight floats each, allocated through Module1. Utilities
 * offers static helpers: a hit test for a point near a 2D segment, a 3D distance, and a check that
 * a string is non-empty. PictureDescriptor is a plain record with two empty names and float
 * extents.
 */
using System;

namespace QuaviVel
{
    public class BoundingBox
    {
        public unsafe float* px;
        public unsafe float* py;
        public unsafe float* pz;

        /// <summary>
        /// Each pointer gets 32 bytes, room for eight floats, one per box corner.
        /// </summary>
        public unsafe BoundingBox()
        {
            px = (float*)Module1.@new(32U);
            py = (float*)Module1.@new(32U);
            pz = (float*)Module1.@new(32U);
        }
    }

    public class Utilities
    {
        /// <summary>
        /// Returns true when the point lies inside the segment's bounding rectangle and within 4
        /// units of its line. Example: for the segment (0,0) to (10,10) and the point (5,7), the
        /// unit normal is about (0.707, -0.707), the distance is about -1.41, and the result is
        /// true.
        /// </summary>
        public static bool CheckSegment2D(int xm, int ym, int x1, int y1, int x2, int y2)
        {
            int minY = y1;
            int maxY = y2;
            if (y1 > y2)
            {
                minY = y2;
                maxY = y1;
            }
            int minX = x1;
            int maxX = x2;
            if (x1 > x2)
            {
                minX = x2;
                maxX = x1;
            }
            if (xm >= minX && xm <= maxX && ym >= minY && ym <= maxY)
            {
                float normalX = y2 - y1;
                float normalY = x1 - x2;
                double dx = normalX;
                double dy = normalY;
                float length = (float)System.Math.Sqrt(dx * dx + dy * dy);
                // A segment whose two ends are the same point has length 0 and always gives false.
                if (length > 0.00001)
                {
                    normalX = (float)((double)normalX / (double)length);
                    normalY = (float)((double)normalY / (double)length);
                    float distance = (float)((float)(-((double)x1 * (double)normalX) - (double)y1 * (double)normalY) + ((double)ym * (double)normalY + (double)xm * (double)normalX));
                    if (System.Math.Abs(distance) <= 4)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public static float GetDistance(float x1, float y1, float z1, float x2, float y2, float z2)
        {
            double dx = (double)x2 - (double)x1;
            double dy = (double)y2 - (double)y1;
            double dz = (double)z2 - (double)z1;
            // The sum of squares is narrowed to float before the square root.
            return (float)System.Math.Sqrt((double)(float)(dy * dy + dx * dx + dz * dz));
        }

        /// <summary>
        /// False for null or an empty string; any other string, even whitespace, gives true.
        /// </summary>
        public static bool AssertString(string str)
        {
            if (str == null)
            {
                return false;
            }
            return str.Length >= 1;
        }
    }

    public class PictureDescriptor
    {
        public string filename;
        public string nodeName;
        public float x1;
        public float z1;
        public float x2;
        public float z2;
        public float len;
        public float height;

        public PictureDescriptor()
        {
            filename = "";
            nodeName = "";
        }
    }
}
