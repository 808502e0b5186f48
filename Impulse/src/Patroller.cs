/*
 * Moves an actor at constant speed along a list of patrol points and kills what it touches. Update
 * first advances the position, carrying leftover travel across points, and then tests the new
 * position against the player and particles. If the first and last points are equal the route
 * loops; otherwise it ping-pongs. A hit sets a flag that makes the next Draw crackle regardless of
 * chance. Draw derives a velocity toward the current target only to pass it to the motion-blur
 * draw.
 */
using System;
using Microsoft.Xna.Framework;
using System.Linq;
using Microsoft.Xna.Framework.Graphics;

namespace Impulse
{
    class Patroller : Actor
    {
        #region Fields

        private Vector2[] m_patrolPoints;
        /// <summary>
        /// This is the index of the point being moved toward. It starts at 1 because the
        /// constructor places the actor on point 0.
        /// </summary>
        private int m_currentPatrolPoint = 1;
        private bool m_reversing;
        /// <summary>
        /// A looping route wraps the index back to 1 instead of reversing.
        /// </summary>
        private bool m_loops;
        // Units/s
        private float m_speed;
        /// <summary>
        /// Set by a collision in Update and cleared by the next Draw, which then crackles
        /// regardless of chance or frame rate.
        /// </summary>
        private bool m_forceActivate = false;

        #endregion

        #region Ctor

        public Patroller(LevelScreen levelScreen, Vector2[] patrolPoints, float speed)
            : base(levelScreen, patrolPoints[0], Settings.Default.PatrollerBoundingRadius)
        {
            m_actorType = ActorType.Patroller;
            m_patrolPoints = patrolPoints;
            m_speed = speed;

            // Work out if first and last points are the same
            m_loops = m_patrolPoints[0] == m_patrolPoints[m_patrolPoints.Length - 1];
        }

        #endregion

        #region Methods

        public override void Draw(LineBatch lineBatch)
        {
            VectorPolygon graphic = VectorPolygon.CreateCircle(m_displacement, Settings.Default.PatrollerBoundingRadius, 6);

            Color colour = Settings.Default.PatrollerColourDull;

            float crackleProbability = Settings.Default.FenceActiveMinProbability;

            if (!m_levelScreen.Player.Destroyed)
            {
                crackleProbability = MathHelper.Clamp(Settings.Default.CracklePlayerMaxRange - Vector2.Distance(m_displacement, m_levelScreen.Player.Displacement),
                    Settings.Default.FenceActiveMinProbability, Settings.Default.FenceActiveMaxProbability);
            }

            // If close to player, animate patroller
            if (m_forceActivate || (!m_levelScreen.RunningSlowly && RandomHelper.GetNextFloat() < crackleProbability))
            {
                colour = Settings.Default.PatrollerColourActive;
                
                // Unlike the chance above, which uses centre distance, this measures the gap
                // between the two circles' edges: centre distance minus both radii.
                bool playerClose = Vector2.Distance(m_levelScreen.Player.Displacement, m_displacement) - m_levelScreen.Player.BoundingRadius - m_boundingRadius < Settings.Default.CracklePlayerMaxRange;
                
                // Perhaps perform crackle
                if (playerClose && !m_levelScreen.Player.Destroyed)
                {
                    // Directly to player
                    Vector2 startPos = graphic.Points[Convert.ToInt32(RandomHelper.GetNextFloat() * Convert.ToSingle(graphic.Points.Length - 1))];
                    Vector2 endPos = GeometryHelper.GetRandomPointOnActorEdge(m_levelScreen.Player);

                    ActorHelper.DrawLightningCrackle(lineBatch, startPos, endPos, colour, Settings.Default.CrackleWidthRatioAir, true, false);
                }
                else
                {
                    // To none
                    int crackleQuantity = Convert.ToInt32(RandomHelper.GetNextFloat() * Settings.Default.PatrollerCrackleCount) + 1;

                    // The +1 above guarantees at least one arc. Each arc runs from a random vertex
                    // toward a random point around the centre, scaled by
                    // PatrollerCrackleAirLength.
                    for (int i = 0; i < crackleQuantity; i++)
                    {
                        // Scaling by Length - 1 and rounding keeps the vertex index inside the
                        // array, as long as the random float stays between 0 and 1.
                        Vector2 startPos = graphic.Points[Convert.ToInt32(RandomHelper.GetNextFloat() * Convert.ToSingle(graphic.Points.Length - 1))];
                        Vector2 endPos = m_displacement + RandomHelper.GetNextZeroToUnitVector() * Settings.Default.PatrollerCrackleAirLength;

                        ActorHelper.DrawLightningCrackle(lineBatch, startPos, endPos, colour, Settings.Default.CrackleWidthRatioAir, true, false);
                    }
                }

                m_forceActivate = false;
            }

            // Find velocity
            Vector2 velocity;
            // A single-point patroller never moves, so it gets zero velocity.
            if (m_patrolPoints.Length > 1)
            {
                velocity = Vector2.Normalize(m_patrolPoints[m_currentPatrolPoint] - m_displacement) * m_speed;
            }
            else
            {
                velocity = Vector2.Zero;
            }

            lineBatch.DrawPolygonPerhapsWithMotionBlur(graphic, colour, m_displacement, velocity);
        }

        /// <summary>
        /// Checks for intersecting particles and player (i.e. being boomed).
        /// </summary>
        private void CheckForCollisions()
        {
            // Only the player and particles are tested. A touching player is destroyed with an
            // explosion, a touching particle is simply removed, and either case forces a crackle
            // on the next Draw.
            foreach (Actor a in m_levelScreen.Actors)
            {
                if (a.ActorType == ActorType.Player || a.ActorType == ActorType.Particle)
                {
                    if (GeometryHelper.IsIntersection(this, a))
                    {
                        if (a.ActorType == ActorType.Player)
                        {
                            ((Player)a).DestroyExplosively();
                        }
                        else
                        {
                            a.Destroy();
                        }

                        m_forceActivate = true;
                    }
                }
            }
        }

        private void MoveAlongPatrolPoints(GameTime gameTime)
        {
            if (m_patrolPoints.Length > 1)
            {
                // Get displacement from travelling at patrol speed over elapsed time.
                float movement = (float)gameTime.ElapsedGameTime.TotalSeconds * m_speed;

                Vector2 directionVector;
                float distance;

                // If the displacement would move the sprite beyond a patrol point
                // this algorithm will place it at the patrol point then apply the
                // remainder of the displacement, in a new direction if needed.
                while (movement > 0.0f)
                {
                    directionVector = m_patrolPoints[m_currentPatrolPoint] - m_displacement;
                    distance = Vector2.Distance(m_patrolPoints[m_currentPatrolPoint], m_displacement);

                    // Worked case: at (8,0), heading to (10,0) with 4 units to travel, the actor
                    // snaps to (10,0). It keeps 2 units and spends them toward the next point on
                    // the next pass.
                    if (distance > movement)
                    {
                        m_displacement += Vector2.Normalize(directionVector) * movement;
                        movement = 0;
                    }
                    else
                    {
                        m_displacement = m_patrolPoints[m_currentPatrolPoint];
                        movement -= distance;

                        //Edit points to follow
                        if (!m_reversing)
                        {
                            m_currentPatrolPoint++;
                        }
                        else
                        {
                            m_currentPatrolPoint--;
                        }

                        // With points 0, 1, 2 going forward, reaching 2 makes the index 3, so it
                        // becomes 1 and the direction flips. Going back past 0 gives -1, which
                        // becomes 1 and flips forward again.
                        if (m_currentPatrolPoint > m_patrolPoints.Length - 1 || m_currentPatrolPoint < 0)
                        {
                            if (m_loops)
                            {
                                // Point 0 equals the last point, so the actor already stands on it
                                // and heads on to point 1.
                                m_currentPatrolPoint = 1;
                            }
                            else
                            {
                                if (!m_reversing)
                                {
                                    m_currentPatrolPoint -= 2;
                                }
                                else
                                {
                                    m_currentPatrolPoint += 2;
                                }
                                m_reversing = !m_reversing;
                            }
                        }
                    }
                }
            }
        }

        public override void Update(GameTime gameTime)
        {
            MoveAlongPatrolPoints(gameTime);
            CheckForCollisions();
        }

        #endregion
    }
}
