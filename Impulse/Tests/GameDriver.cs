using System;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Impulse.Tests
{
    /// <summary>
    /// Runs the real ImpulseGame one frame at a time and presses keys into MonoGame's own keyboard
    /// state, the list its window events fill. Every test starts from the default settings.
    /// </summary>
    internal sealed class GameDriver : IDisposable
    {
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public ImpulseGame Game { get; private set; }

        public GameDriver(bool cheatMode = false, bool neon = false, bool motionBlur = true)
        {
            Settings.Default.Reset();
            Settings.Default.NeonEffect = neon;
            Settings.Default.MotionBlur = motionBlur;
            Settings.Default.ParticleRendering = 0;
            // The program makes one game per process; here each test makes its own, so the songs
            // of the game before, disposed with it, are dropped.
            Get<List<SongVolume>>(typeof(AudioHelper), "m_songs").Clear();
            Game = new ImpulseGame(cheatMode);
            Game.RunOneFrame();
        }

        public ScreenState State
        {
            get { return Get<ScreenState>(Game, "m_screenState"); }
        }

        public LevelScreen Level
        {
            get { return Get<LevelScreen>(Game, "m_levelScreen"); }
        }

        public MenuScreen Menu
        {
            get { return Get<MenuScreen>(Game, "m_menuScreen"); }
        }

        public void Step(int frames = 1)
        {
            for (int i = 0; i < frames; i++)
            {
                Game.RunOneFrame();
            }
        }

        /// <summary>
        /// Holds the keys down for one frame, then lets them go for one.
        /// </summary>
        public void Press(params Keys[] keys)
        {
            List<Keys> down = Get<List<Keys>>(typeof(Keyboard), "_keys");
            down.AddRange(keys);
            Step();
            foreach (Keys key in keys)
            {
                down.Remove(key);
            }
            Step();
        }

        /// <summary>
        /// Starts a level the way the menu does and presses a key to leave its intro screen.
        /// </summary>
        public LevelScreen StartLevel(int index)
        {
            Game.ChangeScreenState(ScreenState.Level, index);
            Press(Keys.F12);
            return Level;
        }

        /// <summary>
        /// Draws one frame through the game and reads the back buffer before it is presented.
        /// </summary>
        public Color[] DrawFrame()
        {
            typeof(ImpulseGame).GetMethod("Draw", Any).Invoke(Game, new object[] { new GameTime(TimeSpan.FromSeconds(1), TimeSpan.FromSeconds(1 / 60.0)) });
            PresentationParameters pp = Game.GraphicsDevice.PresentationParameters;
            Color[] pixels = new Color[pp.BackBufferWidth * pp.BackBufferHeight];
            Game.GraphicsDevice.GetBackBufferData(pixels);
            return pixels;
        }

        public static T Get<T>(object target, string name)
        {
            Type type = target as Type ?? target.GetType();
            return (T)type.GetField(name, Any).GetValue(target is Type ? null : target);
        }

        public void Dispose()
        {
            Game.Dispose();
        }
    }
}
