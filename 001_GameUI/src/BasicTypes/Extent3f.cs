/*
 * An axis-aligned 3D box that starts as one point and grows to take in each added point; size
 * returns the span on each axis.
 */
namespace BasicTypes
{
    public struct Extent3f
    {
        public Point3f start;
        public Point3f end;

        public Extent3f(Point3f p)
        {
            start = p;
            end = p;
        }

        public void add(Point3f p)
        {
            // The else-if holds only because start never exceeds end on any axis, and the
            // constructor and add keep that true.
            if (p.x > end.x)
            {
                end.x = p.x;
            }
            else if ( p.x < start.x )
            {
                start.x = p.x;
            }

            if ( p.y > end.y )
            {
                end.y = p.y;
            }
            else if (p.y < start.y)
            {
                start.y = p.y;
            }

            if ( p.z > end.z)
            {
                end.z = p.z;
            }
            else if ( p.z < start.z )
            {
                start.z = p.z;
            }
        }

        public Point3f size()
        {
            Point3f delta = new Point3f(end.x-start.x, end.y-start.y, end.z-start.z );
            return delta;
        }
    }
}
