/*
 * Moves an actor by its velocity each frame and then applies gravity, drag and a speed cap. A
 * sweep first collects the wall, fence and exit-pad actors whose lines lie near enough to matter.
 * The movement step then does one of four things along the frame's path: it crashes the actor,
 * destroys it on a fence, reflects it off a wall or exit pad and replays the leftover time, or
 * moves it the whole way. If the actor then sits inside a wall, its position goes back to where
 * the frame started. The collision list is rebuilt on every Update, so the sweep must run before
 * the movement step that reads it.
 */
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Impulse
{
    abstract class NewtonianActor : Actor
    {
        /// <summary>
        /// Measured in units per second, since every use multiplies it by elapsed seconds.
        /// </summary>
        protected Vector2 m_velocity = Vector2.Zero;
        public Vector2 Velocity
        {
            get { return m_velocity; }
            set { m_velocity = value; }
        }

        /// <summary>
        /// At or below this speed the actor bounces off walls; above it, any fence or wall on its
        /// path destroys it. Both constructors overwrite this default.
        /// </summary>
        protected float m_crashSpeed = float.MaxValue;
        public float CrashSpeed
        {
            get { return m_crashSpeed; }
            set { m_crashSpeed = value; }
        }

        /// <summary>
        /// Filled by CollisionQuickSweep and read by MoveBounceCrashZap and the stuck-in-wall test
        /// later in the same Update.
        /// </summary>
        protected List<Actor> m_potentialCollisions = new List<Actor>();

        public NewtonianActor(LevelScreen levelScreen, Vector2 displacement, Vector2 velocity, float crashSpeed, float boundingRadius, float facing)
            : base(levelScreen, displacement, boundingRadius)
        {
            m_velocity = velocity;
            m_crashSpeed = crashSpeed;
        }

        public NewtonianActor(LevelScreen levelScreen, Vector2 displacement, Vector2 velocity, float crashSpeed, float boundingRadius)
            : base(levelScreen, displacement, boundingRadius)
        {
            m_velocity = velocity;
            m_crashSpeed = crashSpeed;
        }

        /// <summary>
        /// Order matters: sweep, move, undo a stuck move, then change velocity. Gravity and drag
        /// therefore act on the next frame's movement.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            if (!m_destroyed)
            {
                // Kept so that a move ending inside a wall can be undone.
                Vector2 lastDisplacement = m_displacement;
                CollisionQuickSweep(m_levelScreen.Actors);
                MoveBounceCrashZap(1, gameTime);
                // Checks m_destroyed again because the movement step may have destroyed the actor.
                if (!m_destroyed && GeometryHelper.IsStuckInWall(this, m_potentialCollisions))
                {
                    m_displacement = lastDisplacement;
                }
            }

            if (!m_destroyed)
            {
                m_velocity += m_levelScreen.LevelProperties.GravityVector * (float)gameTime.ElapsedGameTime.TotalSeconds;

                // Drag is a fraction lost per second, raised to the frame time so it does not
                // depend on frame rate. With a coefficient of 0.5 and a 0.5 s frame, velocity is
                // scaled by about 0.707, and two such frames give 0.5.
                m_velocity *= (float)Math.Pow(1 - m_levelScreen.LevelProperties.DragCoefficient, gameTime.ElapsedGameTime.TotalSeconds);

                // Now truncate velocity, if it exceeds the terminal velocity.
                if (m_velocity.Length() > m_levelScreen.LevelProperties.TerminalVelocity)
                {
                    // Scales to exactly the terminal length and keeps the direction: (30,40) has
                    // length 50, and with a terminal of 10 it becomes (6,8).
                    m_velocity = m_velocity * m_levelScreen.LevelProperties.TerminalVelocity / m_velocity.Length();
                }
            }
        }

        /// <summary>
        /// The margin is the velocity's per-second length plus the radius, which is wider than one
        /// frame's travel. With speed 20 and radius 5, any line within 25 units is kept.
        /// </summary>
        private void CollisionQuickSweep(List<Actor> allActors)
        {
            m_potentialCollisions = new List<Actor>();
            foreach (Actor a in allActors)
            {
                if (a.ActorType == ActorType.Wall || a.ActorType == ActorType.Fence || a.ActorType == ActorType.ExitPad)
                {
                    Line line = ActorHelper.GetLine(a);
                    if (Vector2.Distance(m_displacement, GeometryHelper.GetNearestPointOnLine(line, m_displacement)) < m_velocity.Length() + m_boundingRadius)
                    {
                        m_potentialCollisions.Add(a);
                    }
                }
            }
        }

        /// <summary>
        /// relativeTimeLeft is the share of this frame still to simulate, from 0 to 1. Bounces call
        /// this method again with the smaller remainder.
        /// </summary>
        private void MoveBounceCrashZap(float relativeTimeLeft, GameTime gameTime)
        {
            if (relativeTimeLeft > 1 || relativeTimeLeft < 0)
            {
                throw new ArgumentOutOfRangeException();
            }

            // The path runs from the current position to where the velocity would carry the actor
            // in the remaining share of the frame.
            Line path = new Line(m_displacement,
                                 m_displacement + m_velocity * relativeTimeLeft * (float)gameTime.ElapsedGameTime.TotalSeconds);

            float pathLength = Vector2.Distance(path.VectorA, path.VectorB);
            // A path shorter than the threshold leaves the position unchanged for this call.
            if (pathLength > Settings.Default.PhysicsWorthwhileDistance)
            {
                // The crash branch applies only when the actor is faster than its crash speed and
                // the level's terminal velocity also exceeds that crash speed. Otherwise the
                // bounce logic below runs.
                if (m_velocity.Length() > m_crashSpeed && m_levelScreen.LevelProperties.TerminalVelocity > m_crashSpeed)
                {
                    // Any fence or wall on the path destroys the actor without moving it.
                    if (m_potentialCollisions.Count > 0 && GeometryHelper.IsAnyFenceOrWallAlongPath(m_potentialCollisions, path, m_boundingRadius))
                    {
                        // A player is destroyed with an explosion; any other actor is simply
                        // destroyed.
                        if (ActorType == ActorType.Player)
                        {
                            ((Player)this).DestroyExplosively();
                        }
                        else
                        {
                            Destroy();
                        }
                    }
                    else
                    {
                        // Nothing lies in the way, so the actor takes the whole path.
                        m_displacement = path.VectorB;
                    }
                }
                else
                {
                    Actor earliestPotentialCollision;
                    float earliestDistance;

                    // Leaves the out actor null when nothing on the list crosses the path.
                    GeometryHelper.GetEarliestFenceOrWallAlongPath(m_potentialCollisions, path, m_boundingRadius, out earliestPotentialCollision, out earliestDistance);
                    // A fence destroys the actor at any speed, and the fence is made to crackle.
                    if (earliestPotentialCollision != null && earliestPotentialCollision.ActorType == ActorType.Fence)
                    {
                        if (ActorType == ActorType.Player)
                        {
                            ((Player)this).DestroyExplosively();
                        }
                        else
                        {
                            Destroy();
                        }
                        ((Fence)earliestPotentialCollision).ForceCrackle();
                    }
                    else if (earliestPotentialCollision != null)
                    {
                        if (earliestPotentialCollision.ActorType == ActorType.Wall || earliestPotentialCollision.ActorType == ActorType.ExitPad)
                        {
                            Line collisionLine = ActorHelper.GetLine(earliestPotentialCollision);
                            // Unit direction along the struck line.
                            Vector2 collisionNorm = Vector2.Normalize(collisionLine.VectorB - collisionLine.VectorA);
                            // Crossing (x,y,0) with (0,0,-1) gives (-y,x,0), a perpendicular: a
                            // line along (1,0) gets the normal (0,1). Reflect gives the same
                            // result with either side's normal.
                            Vector3 rotated = Vector3.Cross(new Vector3(collisionNorm, 0), new Vector3(0, 0, -1));
                            Vector2 realNorm = new Vector2(rotated.X, rotated.Y);

                            // Moves the actor up to the contact distance along its current
                            // heading.
                            m_displacement += Vector2.Normalize(m_velocity) * earliestDistance;
                            // Mirrors velocity about the wall and scales it by the level's
                            // elasticity, so a value below 1 loses speed on each bounce.
                            m_velocity = Vector2.Reflect(m_velocity, realNorm) * m_levelScreen.LevelProperties.BounceElasticity;
                            // Pushes the actor slightly away along its new heading, so the
                            // recursive call does not meet the same wall at zero distance.
                            m_displacement += Vector2.Normalize(m_velocity) * Settings.Default.PhysicsWallNudge;

                            // The remaining fraction of the path, taken from the time still left.
                            // If the contact comes at 3 of 10 units, 0.7 of that time is replayed
                            // recursively with the new velocity.
                            relativeTimeLeft *= (pathLength - earliestDistance) / pathLength;

                            // Below this threshold the leftover time is dropped and recursion
                            // ends.
                            if (relativeTimeLeft > Settings.Default.PhysicsWorthwhileBounceRecursion)
                            {
                                MoveBounceCrashZap(relativeTimeLeft, gameTime);
                            }
                        }
                        else
                        {
                            // The earliest hit is neither wall nor exit pad, so the actor takes
                            // the whole path.
                            m_displacement = path.VectorB;
                        }
                    }
                    else
                    {
                        m_displacement = path.VectorB;
                    }
                }
            }
        }
    }
}
