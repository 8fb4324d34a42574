/*
 * A plain record of a hit on a polygon of a named object. It holds the point x, y, z and three
 * vectors n, u and v, each as three doubles.
 */
namespace QuaviVel
{
    public class Intersection
    {
        public string objectName;
        public int polygonIndex;
        public double x;
        public double y;
        public double z;
        public double nx;
        public double ny;
        public double nz;
        public double ux;
        public double uy;
        public double uz;
        public double vx;
        public double vy;
        public double vz;

        public Intersection()
        {
            objectName = "";
        }
    }
}
