/*
 * Maps the game's fixed render area onto the window and follows a focal point with keyboard and
 * mouse-wheel zoom. The constructor computes a zoomed-out rectangle once: the render area widened
 * on one axis to the window's aspect ratio, then enlarged by the padding setting. Each Draw first
 * reads input to change ZoomLevel. AimCamera then shrinks that rectangle by the zoom, centres it
 * on the focal point and pushes it back inside the zoomed-out bounds, and the result becomes the
 * LineBatch projection. PixelsToProjection, ProjectionToPixels and GetPan use the view stored by
 * the last Draw.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace Impulse
{
    class Camera
    {
        public Camera(float screenPixelHeight, float screenPixelWidth)
        {
            float renderAspectRatioWidth = Settings.Default.RenderAspectRatioWidth;
            float renderAspectRatioHeight = Settings.Default.RenderAspectRatioHeight;
            float padding = Settings.Default.RenderPadding;
            float diff = 0;
            float projectionHeight = 0;
            float projectionWidth = 0;

            m_screenPixelHeight = screenPixelHeight;
            m_screenPixelWidth = screenPixelWidth;

            // The axis that already matches keeps its 0-based render extent, with the other zero
            // edge coming from the field default, and the other axis grows equally on both sides.
            // Example: a 4 by 3 render area on a 1280 by 720 screen takes the else branch, diff is
            // (1.778 × 3 − 4) × 0.5 ≈ 0.667, giving left −0.667, right 4.667, top 0 and bottom 3,
            // a 16:9 rectangle.
            if (renderAspectRatioWidth / renderAspectRatioHeight > screenPixelWidth / screenPixelHeight)
            {
                // Compare the aspect ratios and fit along the biggest one
                m_zoomedOutRight = renderAspectRatioWidth;

                diff = ((screenPixelHeight / screenPixelWidth) * renderAspectRatioWidth - renderAspectRatioHeight) * 0.5f;
                m_zoomedOutTop = 0 - diff;
                m_zoomedOutBottom = renderAspectRatioHeight + diff;
            }
            else
            {
                // Compare the aspect ratios and fit along the biggest one
                m_zoomedOutBottom = renderAspectRatioHeight;

                diff = ((screenPixelWidth / screenPixelHeight) * renderAspectRatioHeight - renderAspectRatioWidth) * 0.5f;
                m_zoomedOutLeft = 0 - diff;
                m_zoomedOutRight = renderAspectRatioWidth + diff;
            }

            projectionHeight = m_zoomedOutBottom - m_zoomedOutTop;
            projectionWidth = m_zoomedOutRight - m_zoomedOutLeft;

            // Each dimension grows by (1 − padding) of its size, half per side; padding 0.9 on a
            // height of 3 moves top and bottom out by 0.15 each, and padding 1 adds nothing.
            m_zoomedOutTop -= (1 - padding) * 0.5f * projectionHeight;
            m_zoomedOutBottom += (1 - padding) * 0.5f * projectionHeight;
            m_zoomedOutLeft -= (1 - padding) * 0.5f * projectionWidth;
            m_zoomedOutRight += (1 - padding) * 0.5f * projectionWidth;
        }

        public void Draw(Vector2 centrePoint, LineBatch lb, float elapsedTimeInSeconds)
        {
            // The wheel value is cumulative, so the zoom step uses the change since the value
            // saved at the end of the previous Draw.
            ZoomMouseWheel(Mouse.GetState().ScrollWheelValue - m_previousScrollWheelValue);

            // Holding both zoom keys does neither, since each branch requires the opposite key to
            // be up.
            if (Keyboard.GetState().IsKeyDown(Settings.Default.KeyZoomIn)
                && Keyboard.GetState().IsKeyUp(Settings.Default.KeyZoomOut))
            {
                ZoomInKeypress(elapsedTimeInSeconds);
            }
            
            if (Keyboard.GetState().IsKeyDown(Settings.Default.KeyZoomOut)
                && Keyboard.GetState().IsKeyUp(Settings.Default.KeyZoomIn))
            {
                ZoomOutKeypress(elapsedTimeInSeconds);
            }

            AimCamera(centrePoint);
            // The larger Y (m_bottom) is passed as the bottom edge, so projection Y grows down the
            // screen as pixel Y does, matching PixelsToProjection.
            lb.SetProjection(Matrix.CreateOrthographicOffCenter(m_left, m_right, m_bottom, m_top, 0, 1), ZoomLevel);
            m_previousScrollWheelValue = Mouse.GetState().ScrollWheelValue;
        }

        public float ZoomLevel
        {
            // Both accessors clamp to the range from m_zoomMinimum (1) to ZoomMaximum, so the view
            // is never larger than the zoomed-out rectangle and a read honours the current
            // ZoomMaximum setting.
            get
            {
                if (m_zoomLevel < m_zoomMinimum)
                {
                    return m_zoomMinimum;
                }
                else if (m_zoomLevel > Settings.Default.ZoomMaximum)
                {
                    return Settings.Default.ZoomMaximum;
                }
                else
                {
                    return m_zoomLevel;
                }
            }
            private set
            {
                if (value < m_zoomMinimum)
                {
                    m_zoomLevel = m_zoomMinimum;
                }
                else if (value > Settings.Default.ZoomMaximum)
                {
                    m_zoomLevel = Settings.Default.ZoomMaximum;
                }
                else
                {
                    m_zoomLevel = value;
                }
            }
        }

        private void ZoomInKeypress(float realTimeElapsedSeconds)
        {
            ZoomLevel += realTimeElapsedSeconds * Settings.Default.ZoomSpeedKeyboard;
        }

        private void ZoomOutKeypress(float realTimeElapsedSeconds)
        {
            ZoomLevel -= realTimeElapsedSeconds * Settings.Default.ZoomSpeedKeyboard;
        }

        private void ZoomMouseWheel(float deltaMouseWheel)
        {
            ZoomLevel += deltaMouseWheel * Settings.Default.ZoomSpeedMouse;
        }

        private void AimCamera(Vector2 focalPoint)
        {
            float newLeft;
            float newRight;
            float newBottom;
            float newTop;

            // Zoom divides the zoomed-out size: at zoom 2 the view covers half the width and half
            // the height.
            float projectionWidth = (m_zoomedOutRight - m_zoomedOutLeft) / ZoomLevel;
            float projectionHeight = (m_zoomedOutBottom - m_zoomedOutTop) / ZoomLevel;
            
            newLeft = focalPoint.X - (projectionWidth / 2);
            newRight = focalPoint.X + (projectionWidth / 2);
            newTop = focalPoint.Y - (projectionHeight / 2);
            newBottom = focalPoint.Y + (projectionHeight / 2);

            // Because zoom is at least 1 the view fits inside the bounds, so one shift per axis is
            // enough. Example: bounds 0 to 10, view width 5 and focus at x 1 give −1.5 to 3.5,
            // which is shifted right by 1.5 to 0 to 5.
            if (newLeft < m_zoomedOutLeft)
            {
                newRight += Math.Abs(newLeft - m_zoomedOutLeft);
                newLeft += Math.Abs(newLeft - m_zoomedOutLeft);
            }
            else if (newRight > m_zoomedOutRight)
            {
                newLeft -= Math.Abs(newRight - m_zoomedOutRight);
                newRight -= Math.Abs(newRight - m_zoomedOutRight);
            }

            if (newTop < m_zoomedOutTop)
            {
                newBottom += Math.Abs(newTop - m_zoomedOutTop);
                newTop += Math.Abs(newTop - m_zoomedOutTop);
            }
            else if (newBottom > m_zoomedOutBottom)
            {
                newTop -= Math.Abs(newBottom - m_zoomedOutBottom);
                newBottom -= Math.Abs(newBottom - m_zoomedOutBottom);
            }

            m_left = newLeft;
            m_right = newRight;
            m_top = newTop;
            m_bottom = newBottom;
        }

        public Vector2 PixelsToProjection(Vector2 pixelCoords)
        {
            // Linear map from pixels to the current view: pixel x 0 gives m_left and pixel x equal
            // to the screen width gives m_right; ProjectionToPixels is its inverse.
            return new Vector2
            {
                X = (pixelCoords.X / m_screenPixelWidth) * (m_right - m_left) + m_left,
                Y = (pixelCoords.Y / m_screenPixelHeight) * (m_bottom - m_top) + m_top
            };
        }

        public Vector2 ProjectionToPixels(Vector2 projectionCoords)
        {
            return new Vector2
            {
                X = (projectionCoords.X - m_left) / (m_right - m_left) * m_screenPixelWidth,
                Y = (projectionCoords.Y - m_top) / (m_bottom - m_top) * m_screenPixelHeight
            };
        }

        public float GetPan(Vector2 displacement)
        {
            // Rescales the screen x of a position to −1 at the left edge, 0 at the centre and 1 at
            // the right edge, clamping positions outside the view to those ends.
            return MathHelper.Clamp(((2f * ProjectionToPixels(displacement).X / m_screenPixelWidth) - 1f), -1f, 1f);
        }

        float m_zoomLevel = 1.0f;
        float m_zoomMinimum = 1.0f;

        float m_zoomedOutLeft; //Zoomed all the way out
        float m_zoomedOutRight;
        float m_zoomedOutBottom;
        float m_zoomedOutTop;

        float m_left; // Current zoom
        float m_right;
        float m_bottom;
        float m_top;

        float m_screenPixelHeight;
        float m_screenPixelWidth;
        float m_previousScrollWheelValue;
    }
}
