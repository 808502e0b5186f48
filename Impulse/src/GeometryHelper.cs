/*
 * Supplies the game's 2D geometry: segment intersection, nearest points, distances, random points,
 * angle conversion and steering. Walls, fences and exit pads are treated as segments obtained
 * through ActorHelper.GetLine, and other actors as circles of their BoundingRadius around
 * Displacement. The path queries filter the actor list by ActorType and combine
 * GetIntersectionPoint, which reports no crossing as the zero vector, with GetNearestPointOnLine
 * for radius checks. Angles and facings are in turns from 0 to 1, with 0 pointing toward negative
 * Y and 0.25 toward positive X.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;

namespace Impulse
{
    static class GeometryHelper
    {
        /// <summary>
        /// The render area spans 0 to RenderAspectRatioWidth by 0 to RenderAspectRatioHeight before
        /// Camera widens and pads it, and these clamp a coordinate into that span.
        /// </summary>
        public static float ClampXToScreen(float x)
        {
            return MathHelper.Clamp(x, 0f, Settings.Default.RenderAspectRatioWidth);
        }

        public static float ClampYToScreen(float y)
        {
            return MathHelper.Clamp(y, 0, Settings.Default.RenderAspectRatioHeight);
        }

        /// <summary>
        /// Subtracting both radii gives the gap between edges, negative when the circles overlap:
        /// centres 10 apart with radii 3 and 4 give 3.
        /// </summary>
        public static float GetDistance(Actor a, Actor b, bool considerBoundingRadii)
        {
            float distance = Vector2.Distance(a.Displacement, b.Displacement);

            if (considerBoundingRadii)
            {
                distance -= a.BoundingRadius;
                distance -= b.BoundingRadius;
            }

            return distance;
        }

        /// <summary>
        /// Finds the nearest fence, wall or exit pad that a body of the given radius would reach
        /// moving along travelPath, and how far it can travel first; the outputs stay null and
        /// float.MaxValue when none qualifies.
        /// </summary>
        public static void GetEarliestFenceOrWallAlongPath(List<Actor> actors, Line travelPath, float boundingRadius, out Actor earliestActor, out float earliestDistance)
        {
            earliestActor = null;
            earliestDistance = float.MaxValue;
            Vector2 startingPoint = travelPath.VectorA;

            // The crossing point is taken against a copy of the path stretched to
            // RenderAspectRatioWidth units from its start, so a hit caught only by the radius test
            // near the path end still finds where the extended path meets the wall.
            Line travelPathLongerBecauseInfinitelyLong = new Line(startingPoint,
                (Vector2.Normalize(travelPath.VectorB - startingPoint) * Settings.Default.RenderAspectRatioWidth) + startingPoint);

            foreach (Actor actor in actors)
            {
                if (actor.ActorType == ActorType.Fence || actor.ActorType == ActorType.Wall || actor.ActorType == ActorType.ExitPad)
                {
                    Line lineOfActor = ActorHelper.GetLine(actor);

                    // Test normal line intersection, and line-with-bounding-radius-width intersection
                    if (IsIntersection(travelPath, lineOfActor)
                        || GetShortestDistance(lineOfActor, travelPath.VectorB) < boundingRadius)
                    {
                        // Infinite collider 

                        Vector2 collisionPoint = GetIntersectionPoint(lineOfActor, travelPathLongerBecauseInfinitelyLong);

                        float distanceToCollisionPoint = Vector2.Distance(collisionPoint, startingPoint);

                        // Bounding radius adjustment (pythagoras)
                        if (boundingRadius > 0)
                        {
                            // The distance is cut back by the hypotenuse of the radius and the gap
                            // between the crossing point and the wall point nearest the start.
                            // Example: radius 3 and gap 4 give 5, so a crossing 20 away yields 15,
                            // which is then raised to at least PhysicsWorthwhileDistance.
                            double a = boundingRadius;
                            double b = Vector2.Distance(collisionPoint, GetNearestPointOnLine(lineOfActor, startingPoint));
                            double c = Math.Sqrt((Math.Pow(a, 2)) + (Math.Pow(b, 2)));

                            distanceToCollisionPoint -= (float)c;

                            distanceToCollisionPoint = MathHelper.Clamp(distanceToCollisionPoint, Settings.Default.PhysicsWorthwhileDistance, float.MaxValue);
                        }

                        // Only a strictly smaller distance wins, so on a tie the first actor in
                        // the list is kept.
                        if (distanceToCollisionPoint < earliestDistance)
                        {
                            earliestActor = actor;
                            earliestDistance = distanceToCollisionPoint;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Solves for the fraction along each segment at which the lines cross; a crossing exists
        /// only if both fractions lie in 0 to 1. Parallel segments give a zero denominator, whose
        /// infinite or NaN fractions fail those tests, so they also return the zero vector.
        /// </summary>
        public static Vector2 GetIntersectionPoint(Line firstLine, Line secondLine)
        {
            /*
             * The following code implements an algorithm to find the intersection
             * of two lines, given their Vector2 coordinates. Code for the algorithm
             * is via an unknown website.
             */

            double firstLineFraction = ((secondLine.VectorB.X - secondLine.VectorA.X) * (firstLine.VectorA.Y - secondLine.VectorA.Y) -
                (secondLine.VectorB.Y - secondLine.VectorA.Y) * (firstLine.VectorA.X - secondLine.VectorA.X)) / 
                ((secondLine.VectorB.Y - secondLine.VectorA.Y) * (firstLine.VectorB.X - firstLine.VectorA.X) - 
                (secondLine.VectorB.X - secondLine.VectorA.X) * (firstLine.VectorB.Y - firstLine.VectorA.Y));

            double secondLineFraction = ((firstLine.VectorB.X - firstLine.VectorA.X) * (firstLine.VectorA.Y - secondLine.VectorA.Y) -
                (firstLine.VectorB.Y - firstLine.VectorA.Y) * (firstLine.VectorA.X - secondLine.VectorA.X)) /
                ((secondLine.VectorB.Y - secondLine.VectorA.Y) * (firstLine.VectorB.X - firstLine.VectorA.X) -
                (secondLine.VectorB.X - secondLine.VectorA.X) * (firstLine.VectorB.Y - firstLine.VectorA.Y));

            // Example: (0,0)-(2,2) and (0,2)-(2,0) give both fractions 0.5, so the point is (1,1).
            if (firstLineFraction >= 0 && firstLineFraction <= 1 && secondLineFraction >= 0 && secondLineFraction <= 1)
            {
                // Intersection Found for lines as lines (segments actually)
                double iX = firstLine.VectorA.X + firstLineFraction * (firstLine.VectorB.X - firstLine.VectorA.X);
                double iY = firstLine.VectorA.Y + firstLineFraction * (firstLine.VectorB.Y - firstLine.VectorA.Y);

                return new Vector2((float)iX, (float)iY);
            }

            // No intersection found for actual line segments
            return new Vector2(0, 0);
        }

        public static Vector2 GetNearestPointOnLine(Line line, Vector2 point)
        {
            /*
             * The following code implements an algorithm to find the nearest
             * point on a line to some given point. Code for the algorithm is
             * via http://en.wikipedia.org/wiki/Distance_from_a_point_to_a_line
             * which in turn cites http://www.gamasutra.com/view/feature/131424/pointline_distance.php?print=1
             * as a source, although I used my own code as the source code backed
             * onto the website had strange graphical glitches.
            */

            Vector2 lineNormal = line.VectorB - line.VectorA;
            lineNormal.Normalize();


            // d is the signed length of the point's projection along the unit direction held in
            // lineNormal, measured from VectorA, and it is clamped to the segment: for
            // (0,0)-(4,0), point (1,3) gives (1,0) and point (-2,1) gives VectorA.
            float d = Vector2.Dot(point, lineNormal) - Vector2.Dot(line.VectorA, lineNormal);

            Vector2 nearestPoint;

            if (d < 0)
            {
                nearestPoint = line.VectorA;
            }
            else if (d > Vector2.Distance(line.VectorA, line.VectorB))
            {
                nearestPoint = line.VectorB;
            }
            else
            {
                nearestPoint = line.VectorA + (d * lineNormal);
            }

            return nearestPoint;
        }

        public static Vector2 GetRandomPointOnLine(Line line)
        {
            // Moves from VectorA toward VectorB by the segment length times the fraction from
            // RandomHelper.GetNextFloat.
            return line.VectorA + (Vector2.Normalize(line.VectorB - line.VectorA) * Vector2.Distance(line.VectorA, line.VectorB) * RandomHelper.GetNextFloat());
        }

        public static Vector2 GetRandomPointOnActorEdge(Actor actor)
        {
            // Offsets the centre by a unit vector scaled to the radius, so the point lies on the
            // actor's bounding circle.
            return actor.Displacement + RandomHelper.GetNextUnitVector() * actor.BoundingRadius;
        }
       
        public static float GetShortestDistance(Line line, Vector2 point)
        {
            return Vector2.Distance(GetNearestPointOnLine(line, point), point);
        }

        public static Vector2 GetUnitVectorFromAngle(float angle)
        {
            // The angle is in turns: x is sin(2πa) and y is −cos(2πa), so 0 gives (0, −1) and 0.25
            // gives (1, 0), the convention TurnToFace uses.
            return Vector2.Normalize(new Vector2((float)(Math.Sin(angle * MathHelper.TwoPi)), (float)(Math.Cos((angle * MathHelper.TwoPi) + MathHelper.Pi))));
        }

        public static bool IsAnyFenceOrWallAlongPath(List<Actor> actors, Line travelPath, float boundingRadius)
        {
            bool intersection = false;

            for (int i = 0; !intersection && i < actors.Count; i++)
            {
                Actor actor = actors[i];

                if (actor.ActorType == ActorType.Fence || actor.ActorType == ActorType.Wall || actor.ActorType == ActorType.ExitPad)
                {
                    Line lineOfActor = ActorHelper.GetLine(actor);

                    // With a radius, circles at the path's two ends are also tested against the
                    // wall segment; radius 0 leaves only the segment crossing test, as
                    // IsLineOfSight uses. The loop stops at the first hit.
                    if (IsIntersection(travelPath, lineOfActor)
                        || (boundingRadius > 0 && IsIntersection(travelPath.VectorA, boundingRadius, lineOfActor))
                        || (boundingRadius > 0 && IsIntersection(travelPath.VectorB, boundingRadius, lineOfActor)))
                    {
                        intersection = true;
                    }
                }
            }

            return intersection;
        }

        /// <summary>
        /// Relies on GetIntersectionPoint returning the zero vector when the segments do not cross.
        /// </summary>
        public static bool IsIntersection(Line firstLine, Line secondLine)
        {
            /*
             * The following code implements an algorithm to find the intersection
             * of two lines, given their Vector2 coordinates. Code for the algorithm
             * is via an external website.
             */

            return (GetIntersectionPoint(firstLine, secondLine).Length() != 0);
        }

        public static bool IsIntersection(Vector2 point, float boundingRadius, Line line)
        {
            bool intersection = false;
            // A radius of 0 or less never intersects; otherwise just touching the segment counts.
            if (boundingRadius > 0)
            {
                intersection = boundingRadius >= GetShortestDistance(line, point);
            }

            return intersection;
        }

        public static bool IsIntersection(Actor actor, Line line)
        {
            return IsIntersection(actor.Displacement, actor.BoundingRadius, line);
        }

        public static bool IsIntersection(Actor actor1, Actor actor2)
        {
            bool intersection = false;

            // If both radii are 0 the result is false even for actors at the same spot; otherwise
            // circles that just touch count as intersecting.
            if (actor1.BoundingRadius > 0 || actor2.BoundingRadius > 0)
            {
                intersection = (actor1.BoundingRadius + actor2.BoundingRadius >= Vector2.Distance(actor1.Displacement, actor2.Displacement));
            }

            return intersection;
        }

        /// <summary>
        /// Unlike the other overloads this has no radius guard, so an actor with radius 0 still
        /// matches a point exactly at its Displacement.
        /// </summary>
        public static bool IsIntersection(Actor actor, Vector2 point)
        {
            return actor.BoundingRadius >= Vector2.Distance(actor.Displacement, point);
        }

        public static bool IsLineOfSight(List<Actor> possibleObstacles, Vector2 point1, Vector2 point2)
        {
            Line line = new Line(point1, point2);
            return (!GeometryHelper.IsAnyFenceOrWallAlongPath(possibleObstacles, line, 0f));
        }

        public static bool IsLineOfSight(List<Actor> possibleObstacles, Actor actor1, Actor actor2)
        {
            return IsLineOfSight(possibleObstacles, actor1.Displacement, actor2.Displacement);
        }

        public static bool IsStuckInWall(NewtonianActor actor, List<Actor> walls)
        {
            bool stuckInWall = false;

            for (int i = 0; i < walls.Count && !stuckInWall; i++)
            {
                Actor wall = walls[i];
                // Only walls and exit pads count here; fences are skipped, unlike in the path
                // queries above.
                if (wall.ActorType == ActorType.ExitPad || wall.ActorType == ActorType.Wall)
                {
                    Line lineOfWall = ActorHelper.GetLine(wall);
                    if (IsIntersection(actor, lineOfWall))
                    {
                        stuckInWall = true;
                    }
                }
            }

            return stuckInWall;
        }

        public static float TurnToFace(Vector2 observerPos, float observerFacing, Vector2 targetPos)
        {
            float distanceClockwise, distanceCounterClockwise;
            float desiredTorque = 0;

            float deltaX = targetPos.X - observerPos.X;
            float deltaY = targetPos.Y - observerPos.Y;
            // atan2 gives −0.5 to 0.5 turns with 0 along positive X; adding 1.25 and taking the
            // remainder gives 0 to 1 with 0 toward negative Y, matching GetUnitVectorFromAngle.
            float desiredFacing = (float)(((Math.Atan2(deltaY, deltaX) / (Math.PI * 2)) + 1.25) % 1);

            // Each direction is measured as 0 to 1 turn, adding one full turn when the plain
            // difference would be negative.
            if (desiredFacing - observerFacing >= 0)
            {
                distanceClockwise = desiredFacing - observerFacing;
            }
            else
            {
                distanceClockwise = (desiredFacing + 1f) - observerFacing;
            }

            if (observerFacing - desiredFacing > 0)
            {
                distanceCounterClockwise = observerFacing - desiredFacing;
            }
            else
            {
                distanceCounterClockwise = (observerFacing + 1f) - desiredFacing;
            }

            // Returns the shorter turn, negated when counterclockwise is shorter. Example: facing
            // 0.9 and desired 0.1 give clockwise 0.2 and counterclockwise 0.8, so 0.2; equal
            // facings give 0.
            desiredTorque = Math.Min(distanceClockwise, distanceCounterClockwise);

            if (distanceCounterClockwise < distanceClockwise)
            {
                desiredTorque *= -1;
            }

            return desiredTorque;
        }
    }
}
