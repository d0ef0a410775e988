/*
 * Static 2D geometry helpers for path smoothing: angles, proximity and bounds tests, orientation,
 * line intersection, fitting a circular arc into the corner between two path legs, and clipping a
 * segment's endpoints to a rectangle. The arc functions share one model. vec1 runs from the origin
 * to the corner and vec2 is the direction of the next leg from that corner. getCircleDist builds
 * the circle tangent to both legs at a given distance from the corner, using
 * line2lineIntersection. getCircle and getArcDataByRadius bisect over that distance to hit a
 * target radius. fitPositionsInRect clips through fitPointInRect and intersectLines.
 */
using UnityEngine;

namespace PathFinding
{
    public static class GeomUtils
    {
        /// <summary>
        /// Returns the unsigned angle at C between CA and CB, in radians within [0, π]. Acos yields
        /// NaN when rounding pushes the dot product past ±1, or when a zero-length vector
        /// normalizes to zero; NaN is mapped to 0.
        /// </summary>
        public static float getAngle(Vector2 A, Vector2 B, Vector2 C)
        {
            A -= C;
            B -= C;
            float f1 = Vector2.Dot(A.normalized, B.normalized);
            float angle = Mathf.Acos(f1);
            return float.IsNaN(angle) ? 0.0f : angle;
        }

        /// <summary>
        /// Compares the squared distance with radius squared, so no square root is needed; points
        /// exactly radius apart do not count as close.
        /// </summary>
        public static bool closeTo(Vector3 A, Vector3 B, float radius)
        {
            return (A - B).SqrMagnitude2D() < radius * radius;
        }

        /// <summary>
        /// The 2D y component is placed in the 3D z slot, matching the convention that the ground
        /// plane is x/z.
        /// </summary>
        public static bool closeTo(Vector2 A, Vector2 B, float radius)
        {
            return closeTo(new Vector3(A.x, 0, A.y), new Vector3(B.x, 0, B.y), radius);
        }

        /// <summary>
        /// Half-open bounds: 0 is inside and width or height itself is outside.
        /// </summary>
        public static bool inside(Vector2 vec, int width, int height)
        {
            return vec.x >= 0 && vec.x < width && vec.y >= 0 && vec.y < height;
        }

        /// <summary>
        /// Only x and z are tested; the height y is ignored.
        /// </summary>
        public static bool inside(Vector3 vec, int width, int height)
        {
            return inside(new Vector2(vec.x, vec.z), width, height);
        }

        /// <summary>
        /// Twice the signed area of triangle p1,p2,p3: positive when p3 lies counterclockwise
        /// (left) of p1→p2, negative when clockwise, and zero when collinear. For
        /// (0,0),(1,0),(0,1): 1·1 − 0·0 = 1.
        /// </summary>
        public static float ccw(Vector2 p1, Vector2 p2, Vector2 p3)
        {
            return (p2.x - p1.x) * (p3.y - p1.y) - (p2.y - p1.y) * (p3.x - p1.x);
        }

        private struct linearFunc
        {
            private float A;
            private float B;

            public linearFunc(float A, float B)
            {
                this.A = A;
                this.B = B;
            }

            public linearFunc moveByVector(Vector2 vec)
            {
                return new linearFunc(A, B + vec.y - A * vec.x);
            }
        }

        private static Vector2 crossPoint(linearFunc f1, linearFunc f2)
        {
            return new Vector2();
        }

        /// <summary>
        /// Scaling each vector by the other's length gives |v1||v2|(v1/|v1| + v2/|v2|), which
        /// points along the angle bisector but is not normalized. For example, (2,0),(0,3) gives
        /// 2·(0,3) + 3·(2,0) = (6,6).
        /// </summary>
        public static Vector2 bisector(Vector2 v1, Vector2 v2)
        {
            Vector2 direction = v1.magnitude * v2 + v2.magnitude * v1;
            return direction;
        }

        public struct Circle
        {
            public Vector2 center;
            public float radius;

            public Circle(Vector2 center, float radius)
            {
                this.center = center;
                this.radius = radius;
            }
        }

        public struct ArcData
        {
            public Circle circle;
            public float crossPointDistance;
            public Vector2 arcBegining;
            public Vector2 arcEnd;

            public ArcData(Circle circle, float crossPointDistance, Vector2 arcBegining, Vector2 arcEnd)
            {
                this.circle = circle;
                this.crossPointDistance = crossPointDistance;
                this.arcBegining = arcBegining;
                this.arcEnd = arcEnd;
            }
        }

        /// <summary>
        /// An exact comparison with zero, so vectors that are only nearly parallel count as
        /// non-parallel; a zero vector counts as parallel to anything.
        /// </summary>
        public static bool checkVectorParallel(Vector2 vec1, Vector2 vec2)
        {
            return checkLineParallel(new Vector2(0, 0), vec1, new Vector2(0, 0), vec2);
        }

        public static bool checkLineParallel(Vector2 P1, Vector2 P2, Vector2 P3, Vector2 P4)
        {
            var denominator = (P1.x - P2.x) * (P3.y - P4.y) - (P1.y - P2.y) * (P3.x - P4.x);
            return denominator == 0;
        }

        /// <summary>
        /// Intersects the infinite lines P1P2 and P3P4 using the determinant form. With parallel
        /// lines the denominator is zero and float division gives infinite or NaN components;
        /// checkLineParallel tests exactly this denominator.
        /// </summary>
        public static Vector2 line2lineIntersection(Vector2 P1, Vector2 P2, Vector2 P3, Vector2 P4)
        {
            var denominator = (P1.x - P2.x) * (P3.y - P4.y) - (P1.y - P2.y) * (P3.x - P4.x);
            var numerator1 = (P1.x * P2.y - P1.y * P2.x)*(P3.x - P4.x) - (P1.x - P2.x)*(P3.x * P4.y - P3.y * P4.x);
            var numerator2 = (P1.x * P2.y - P1.y * P2.x)*(P3.y - P4.y) - (P1.y - P2.y)*(P3.x * P4.y - P3.y * P4.x);
            return new Vector2(numerator1 / denominator, numerator2 / denominator);
        }

        /// <summary>
        /// Places the tangent points dist before the corner on the first leg (v1·(r−dist)) and dist
        /// after it on the second (vec1 + v2·dist). The perpendiculars through them meet at the
        /// centre of the circle tangent to both legs. Example: vec1=(10,0), vec2=(0,10), dist=2
        /// gives tangent points (8,0) and (10,2), lines x=8 and y=2, centre (8,2) and radius 2.
        /// </summary>
        public static Circle getCircleDist(Vector2 vec1, Vector2 vec2, float dist)
        {
            Vector2 v1 = vec1.normalized;
            Vector2 v2 = vec2.normalized;
            float r = vec1.magnitude;

            Vector2 crossPointLine1 = v1 * (r - dist);
            Vector2 crossPointLine2 = vec1 + v2 * dist;

            // Rotating each leg by 90° gives the normal along which the centre lies.
            Vector2 crossPointLine1Dir = new Vector2(-vec1.y, vec1.x);
            Vector2 crossPointLine2Dir = new Vector2(-vec2.y, vec2.x);

            Vector2 crossPoint = line2lineIntersection(crossPointLine1,
                                                               crossPointLine1 + crossPointLine1Dir,
                                                               crossPointLine2,
                                                               crossPointLine2 + crossPointLine2Dir);

            Vector2 circleCenterRelativeToLine1 = crossPoint - crossPointLine1;
            // The radius is measured to the first tangent point only; by construction it matches
            // the distance to the second.
            float newRadius = circleCenterRelativeToLine1.magnitude;

            Circle newCircle = new Circle(crossPoint, newRadius);
            return newCircle;
        }

        /// <summary>
        /// Bisects the tangent distance over [0, shorter leg length], assuming a longer distance
        /// gives a larger radius. When even the longest distance falls short of minRadius, it
        /// returns the origin with radius -42 and does no search.
        /// </summary>
        public static Circle getCircle(Vector2 vec1, Vector2 vec2, float minRadius)
        {
            float left = 0, right = Mathf.Min(vec1.magnitude, vec2.magnitude);
            Circle circle = getCircleDist(vec1, vec2, right);

            if (minRadius > circle.radius)
            {
                return new Circle(new Vector2(0, 0), -42);
            }

            int safenest = 0;
            // The loop stops once the radius is within 0.1 of minRadius, so the result can be
            // slightly below it. For a right-angle corner (radius = dist), minRadius=3 and legs of
            // 10, mid goes 5, 2.5, 3.75, 3.125, 2.8125, 2.96875 and stops at a radius of about
            // 2.97.
            while (Mathf.Abs(circle.radius - minRadius) > 0.1f)
            {
                safenest++;
                float mid = (right - left) / 2f + left;
                circle = getCircleDist(vec1, vec2, mid);
                {
                    if (circle.radius >= minRadius)
                    {
                        right = mid;
                    }
                    else
                    {
                        left = mid;
                    }
                }
            }
            return circle;
        }

        /// <summary>
        /// Runs the same bisection as getCircle, but also returns the tangent distance found and
        /// the two tangent points where the arc leaves the first leg and joins the second. If
        /// minRadius is unreachable, it returns the full-length circle with crossPointDistance -42
        /// and zero tangent points.
        /// </summary>
        public static ArcData getArcDataByRadius(Vector2 vec1, Vector2 vec2, float minRadius)
        {
            float left = 0, right = Mathf.Min(vec1.magnitude, vec2.magnitude);

            Vector2 v1 = vec1.normalized;
            Vector2 v2 = vec2.normalized;

            Circle circle = getCircleDist(vec1, vec2, right);

            if (minRadius > circle.radius)
            {
                return new ArcData(circle, -42, new Vector2(), new Vector2());
            }

            // Starting at right keeps the tangent points consistent with the initial circle when
            // it is already within 0.1 and the loop never runs.
            float mid = right;
            while (Mathf.Abs(circle.radius - minRadius) > 0.1f)
            {
                mid = (right - left) / 2f + left;
                circle = getCircleDist(vec1, vec2, mid);

                if (circle.radius >= minRadius)
                {
                    right = mid;
                }
                else
                {
                    left = mid;
                }
            }
            // Same tangent-point formulas as getCircleDist, evaluated at the final mid.
            Vector2 arcBegining = v1 * (vec1.magnitude - mid);
            Vector2 arcEnd = vec1 + v2 * mid;
            return new ArcData(circle, mid, arcBegining, arcEnd);
        }

        /// <summary>
        /// Takes a fixed tangent distance d with no search; d larger than either leg puts a tangent
        /// point beyond that leg.
        /// </summary>
        public static ArcData getArcDataByD(Vector2 vec1, Vector2 vec2, float d)
        {
            Vector2 v1 = vec1.normalized;
            Vector2 v2 = vec2.normalized;

            Vector2 arcBegining = v1 * (vec1.magnitude - d);
            Vector2 arcEnd = vec1 + v2 * d;
            return new ArcData(getCircleDist(vec1, vec2, d), d, arcBegining, arcEnd);
        }

        /// <summary>
        /// Uses the same determinant intersection as line2lineIntersection, but when the lines are
        /// parallel within Mathf.Approximately it returns line1Start instead of dividing by a
        /// near-zero value.
        /// </summary>
        static Vector2 intersectLines(Vector2 line1Start, Vector2 line1End, Vector2 line2Start, Vector2 line2End)
        {
            if (Mathf.Approximately((line1Start.x - line1End.x) * (line2Start.y - line2End.y) - (line1Start.y - line1End.y) * (line2Start.x - line2End.x), 0.0f))
            {
                return line1Start;
            }

            return new Vector2(
                ((line1Start.x * line1End.y - line1Start.y * line1End.x) * (line2Start.x - line2End.x) - (line1Start.x - line1End.x) * (line2Start.x * line2End.y - line2Start.y * line2End.x))
                    / ((line1Start.x - line1End.x) * (line2Start.y - line2End.y) - (line1Start.y - line1End.y) * (line2Start.x - line2End.x)),
                ((line1Start.x * line1End.y - line1Start.y * line1End.x) * (line2Start.y - line2End.y) - (line1Start.y - line1End.y) * (line2Start.x * line2End.y - line2Start.y * line2End.x))
                    / ((line1Start.x - line1End.x) * (line2Start.y - line2End.y) - (line1Start.y - line1End.y) * (line2Start.x - line2End.x))
            );
        }

        /// <summary>
        /// rect00 is the minimum corner and rect11 the maximum; rect01 is (min x, max y) and rect10
        /// is (max x, min y). An out-of-range x moves startPos along the line toward endPos onto
        /// the vertical side x=min or x=max.
        /// </summary>
        static void fitPointInRect(ref Vector2 startPos, Vector2 endPos, Vector2 rect00, Vector2 rect11, Vector2 rect01, Vector2 rect10)
        {
            if (startPos.x < rect00.x)
            {
                startPos = intersectLines(rect00, rect01, startPos, endPos);
            }
            else if (startPos.x > rect11.x)
            {
                startPos = intersectLines(rect10, rect11, startPos, endPos);
            }
            // The y test runs on the point already corrected for x, because that point can still
            // lie above or below the rectangle, which needs a second move onto a horizontal side.
            if (startPos.y < rect00.y)
            {
                startPos = intersectLines(rect00, rect10, startPos, endPos);
            }
            else if (startPos.y > rect11.y)
            {
                startPos = intersectLines(rect01, rect11, startPos, endPos);
            }
        }

        /// <summary>
        /// Builds the two remaining corners, then clips each endpoint along the segment toward the
        /// other.
        /// </summary>
        public static void fitPositionsInRect(ref Vector2 startPos, ref Vector2 endPos, Vector2 rect00, Vector2 rect11)
        {
            Vector2 rect01 = new Vector2(rect00.x, rect11.y);
            Vector2 rect10 = new Vector2(rect11.x, rect00.y);

            fitPointInRect(ref startPos, endPos, rect00, rect11, rect01, rect10);
            // The end is clipped toward the already clipped start, so the second call uses the
            // updated direction.
            fitPointInRect(ref endPos, startPos, rect00, rect11, rect01, rect10);
        }
    }
}
