using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Impulse
{
    /// <summary>
    /// The Neon effect. BeginDraw sends the frame into a render target; Draw takes the parts of it
    /// brighter than the threshold, blurs them, and puts them over the frame on the back buffer.
    /// Only render targets, SpriteBatch passes and blend states are used, since custom effects
    /// cannot be compiled on every platform.
    /// </summary>
    class BloomComponent : DrawableGameComponent
    {
        #region Constants

        /// <summary>
        /// Taps on each side of the centre in each blur pass.
        /// </summary>
        private const int BlurTaps = 7;

        #endregion

        #region Fields

        private SpriteBatch m_spriteBatch;
        private Texture2D m_pixel;
        private RenderTarget2D m_sceneTarget;
        private RenderTarget2D m_bloomTargetA;
        private RenderTarget2D m_bloomTargetB;
        private Texture2D m_saturatedTexture;
        private Color[] m_pixels;

        /// <summary>
        /// dest - src: takes the threshold off every channel, stopping at zero.
        /// </summary>
        private static readonly BlendState s_subtract = new BlendState
        {
            ColorBlendFunction = BlendFunction.ReverseSubtract,
            ColorSourceBlend = Blend.One,
            ColorDestinationBlend = Blend.One,
            AlphaBlendFunction = BlendFunction.Add,
            AlphaSourceBlend = Blend.Zero,
            AlphaDestinationBlend = Blend.One
        };

        /// <summary>
        /// src + dest: the tint alone scales what is added.
        /// </summary>
        private static readonly BlendState s_add = new BlendState
        {
            ColorSourceBlend = Blend.One,
            ColorDestinationBlend = Blend.One,
            AlphaSourceBlend = Blend.One,
            AlphaDestinationBlend = Blend.One
        };

        /// <summary>
        /// src + dest * (1 - src): the bloom lightens the frame without blowing it out.
        /// </summary>
        private static readonly BlendState s_screen = new BlendState
        {
            ColorSourceBlend = Blend.One,
            ColorDestinationBlend = Blend.InverseSourceColor,
            AlphaSourceBlend = Blend.One,
            AlphaDestinationBlend = Blend.One
        };

        #endregion

        #region Properties

        public BloomSettings Settings { get; set; }

        #endregion

        #region Constructor

        public BloomComponent(Game game)
            : base(game)
        {
            Settings = BloomSettings.PresetSettings[0];
        }

        #endregion

        #region Public methods

        /// <summary>
        /// From here until Draw, the frame is drawn into the component's render target.
        /// </summary>
        public void BeginDraw()
        {
            EnsureTargets();
            GraphicsDevice.SetRenderTarget(m_sceneTarget);
        }

        /// <summary>
        /// Builds the glow from the frame drawn since BeginDraw and puts both on the back buffer.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            EnsureTargets();

            // 1. The parts brighter than the threshold, at half size.
            GraphicsDevice.SetRenderTarget(m_bloomTargetA);
            GraphicsDevice.Clear(Color.Black);
            DrawFullTarget(m_sceneTarget, BlendState.Opaque, Color.White, Vector2.Zero);
            float threshold = MathHelper.Clamp(Settings.BloomThreshold, 0, 1);
            m_spriteBatch.Begin(SpriteSortMode.Immediate, s_subtract);
            m_spriteBatch.Draw(m_pixel, new Rectangle(0, 0, m_bloomTargetA.Width, m_bloomTargetA.Height), new Color(threshold, threshold, threshold, 0f));
            m_spriteBatch.End();

            // 2. A separable Gaussian blur, horizontal into B and vertical back into A.
            BlurPass(m_bloomTargetA, m_bloomTargetB, Vector2.UnitX);
            BlurPass(m_bloomTargetB, m_bloomTargetA, Vector2.UnitY);

            // 3. The frame at the base intensity and saturation, the glow over it.
            GraphicsDevice.SetRenderTarget(null);
            GraphicsDevice.Clear(Color.Black);
            DrawByIntensity(Saturate(m_sceneTarget, Settings.BaseSaturation), s_add, Settings.BaseIntensity);
            DrawByIntensity(Saturate(m_bloomTargetA, Settings.BloomSaturation), s_screen, Settings.BloomIntensity);
        }

        #endregion

        #region Protected methods

        protected override void LoadContent()
        {
            m_spriteBatch = new SpriteBatch(GraphicsDevice);
            m_pixel = new Texture2D(GraphicsDevice, 1, 1);
            m_pixel.SetData(new[] { Color.White });
        }

        protected override void UnloadContent()
        {
            DisposeTargets();
        }

        #endregion

        #region Private methods

        /// <summary>
        /// (Re)creates the targets whenever the back buffer's size has changed.
        /// </summary>
        private void EnsureTargets()
        {
            PresentationParameters pp = GraphicsDevice.PresentationParameters;
            if (m_sceneTarget != null && m_sceneTarget.Width == pp.BackBufferWidth && m_sceneTarget.Height == pp.BackBufferHeight)
            {
                return;
            }

            DisposeTargets();
            m_sceneTarget = new RenderTarget2D(GraphicsDevice, pp.BackBufferWidth, pp.BackBufferHeight, false, SurfaceFormat.Color, DepthFormat.None);
            int width = Math.Max(1, pp.BackBufferWidth / 2);
            int height = Math.Max(1, pp.BackBufferHeight / 2);
            m_bloomTargetA = new RenderTarget2D(GraphicsDevice, width, height, false, SurfaceFormat.Color, DepthFormat.None);
            m_bloomTargetB = new RenderTarget2D(GraphicsDevice, width, height, false, SurfaceFormat.Color, DepthFormat.None);
        }

        private void DisposeTargets()
        {
            foreach (Texture2D texture in new Texture2D[] { m_sceneTarget, m_bloomTargetA, m_bloomTargetB, m_saturatedTexture })
            {
                if (texture != null)
                {
                    texture.Dispose();
                }
            }
            m_sceneTarget = null;
            m_bloomTargetA = null;
            m_bloomTargetB = null;
            m_saturatedTexture = null;
        }

        /// <summary>
        /// Draws the texture stretched over the whole current target, shifted by offset pixels of
        /// that target.
        /// </summary>
        private void DrawFullTarget(Texture2D texture, BlendState blend, Color tint, Vector2 offset)
        {
            Viewport viewport = GraphicsDevice.Viewport;
            m_spriteBatch.Begin(SpriteSortMode.Immediate, blend, SamplerState.LinearClamp, DepthStencilState.None, RasterizerState.CullNone);
            m_spriteBatch.Draw(texture, new Rectangle((int)Math.Round(offset.X), (int)Math.Round(offset.Y), viewport.Width, viewport.Height), tint);
            m_spriteBatch.End();
        }

        /// <summary>
        /// Adds up shifted copies of source into destination, weighted by a Gaussian curve whose
        /// spread is the blur amount.
        /// </summary>
        private void BlurPass(RenderTarget2D source, RenderTarget2D destination, Vector2 direction)
        {
            GraphicsDevice.SetRenderTarget(destination);
            GraphicsDevice.Clear(Color.Black);

            float theta = Math.Max(Settings.BlurAmount, 0.01f);
            float[] weights = new float[BlurTaps + 1];
            float total = 0;
            for (int i = 0; i <= BlurTaps; i++)
            {
                weights[i] = (float)(Math.Exp(-(i * i) / (2 * theta * theta)) / Math.Sqrt(2 * Math.PI * theta * theta));
                total += i == 0 ? weights[i] : 2 * weights[i];
            }

            for (int i = -BlurTaps; i <= BlurTaps; i++)
            {
                float weight = weights[Math.Abs(i)] / total;
                DrawFullTarget(source, s_add, new Color(weight, weight, weight, weight), direction * i);
            }
        }

        /// <summary>
        /// Draws the texture over the back buffer scaled by intensity; an intensity above one is
        /// drawn in several passes, since a tint cannot exceed one.
        /// </summary>
        private void DrawByIntensity(Texture2D texture, BlendState firstBlend, float intensity)
        {
            BlendState blend = firstBlend;
            while (intensity > 0)
            {
                float part = Math.Min(intensity, 1f);
                DrawFullTarget(texture, blend, new Color(part, part, part, part), Vector2.Zero);
                intensity -= part;
                blend = s_add;
            }
        }

        /// <summary>
        /// Moves each pixel towards its grey (below one) or away from it (above one). At exactly
        /// one the texture is returned as it is.
        /// </summary>
        private Texture2D Saturate(Texture2D texture, float saturation)
        {
            if (saturation == 1f)
            {
                return texture;
            }

            int count = texture.Width * texture.Height;
            if (m_pixels == null || m_pixels.Length != count)
            {
                m_pixels = new Color[count];
            }
            if (m_saturatedTexture == null || m_saturatedTexture.Width != texture.Width || m_saturatedTexture.Height != texture.Height)
            {
                if (m_saturatedTexture != null)
                {
                    m_saturatedTexture.Dispose();
                }
                m_saturatedTexture = new Texture2D(GraphicsDevice, texture.Width, texture.Height);
            }

            texture.GetData(m_pixels);
            for (int i = 0; i < count; i++)
            {
                Vector4 c = m_pixels[i].ToVector4();
                float grey = c.X * 0.3f + c.Y * 0.59f + c.Z * 0.11f;
                m_pixels[i] = new Color(Vector4.Clamp(new Vector4(grey + (c.X - grey) * saturation, grey + (c.Y - grey) * saturation, grey + (c.Z - grey) * saturation, c.W), Vector4.Zero, Vector4.One));
            }
            m_saturatedTexture.SetData(m_pixels);
            return m_saturatedTexture;
        }

        #endregion
    }
}
