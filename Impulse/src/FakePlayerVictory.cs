using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Impulse
{
    //a dead frame of the player, which moves toward the victory zone if applicable
    class FakePlayerVictory : Actor
    {
        //the exit zone to move toward
        private ExitZone m_exitZone;
        //the fade factor of the whole object
        private float m_alpha = 1.0f;

        #region Constructor methods

        /// <summary>
        /// Without an exit zone the frame only fades in place.
        /// </summary>
        public FakePlayerVictory(LevelScreen levelScreen, Vector2 displacement) : base(levelScreen, displacement, Settings.Default.PlayerBoundingRadius)
        {
            m_actorType = ActorType.FakePlayerVictory;
        }

        public FakePlayerVictory(LevelScreen levelScreen, Vector2 displacement, ExitZone exitZone)
            : base(levelScreen, displacement, Settings.Default.PlayerBoundingRadius)
        {
            m_actorType = ActorType.FakePlayerVictory;
            m_exitZone = exitZone;
        }

        #endregion

        #region Draw methods

        //draws the dead player
        public override void Draw(LineBatch lineBatch)
        {
            //grab a version of the player geometry
            VectorPolygon circle = VectorPolygon.CreateCircle(m_displacement, Settings.Default.PlayerBoundingRadius, Settings.Default.CircleSmallSegments);
            
            //draw our (transformed) vector representation of the actor
            lineBatch.DrawPolygon(circle, Settings.Default.FakePlayerVictoryColour * m_alpha);
        }
        #endregion

        #region Update methods

        //updates the dead player
        public override void Update(GameTime gameTime)
        {
            //fade out
            m_alpha -= Settings.Default.FakePlayerVictoryCoolSpeed * (float)gameTime.ElapsedGameTime.TotalSeconds;

            if (m_exitZone != null)
            {
                //move to the exit zone
                float dist = Vector2.Distance(m_displacement, m_exitZone.Displacement);
                // Step is proportional to distance squared, so it closes in fast when far and
                // slows sharply near the exit; a large frame time can overshoot.
                m_displacement -= (m_displacement - m_exitZone.Displacement) * dist * (float)gameTime.ElapsedGameTime.TotalSeconds * Settings.Default.FakePlayerExitZoneSpeed;
            }

            //spawn some particles?
            if (Settings.Default.FakePlayerVictoryParticlesPerSecond * (float)gameTime.ElapsedGameTime.TotalSeconds > RandomHelper.GetNextFloat())
            {
                //initial position of particle is equal to a random unit vector times agent radius, plus the target's position
                Vector2 position = RandomHelper.GetNextUnitVector() * m_boundingRadius + m_displacement;
                //random vector scaled to a constant speed
                Vector2 velocity = RandomHelper.GetNextZeroToUnitVector() * Settings.Default.FakePlayerVictoryParticlesMaxSpeed;
                //add the particle to our collection
                m_levelScreen.AddActor(new Particle(m_levelScreen, position, velocity, Settings.Default.FakePlayerVictoryParticlesColour*m_alpha));
            }

            //is it time to die?
            if (m_alpha <= 0)
            {
                Destroy();
            }
        }
        #endregion
    }
}
