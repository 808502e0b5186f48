using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Impulse
{
    /// <summary>
    /// A selectable text item in a menu.
    /// </summary>
    class MenuItem
    {
        #region Private data

        //the text body
        private string m_text = string.Empty;
        //the physical position of the item
        private BoundingBox m_bb = new BoundingBox();
        //the menu font
        private SpriteFont m_font;
        //font scale
        private float m_scale;
        //values for the item to cycle through
        private string[] m_values;
        //the current value
        private int m_currentValue;
        //the  menu to which the item belongs (which keyboard level)
        private int m_menuMembership = -1;
        //the menu to which the item leads (where the next keypress goes)
        private int m_menuInvocation = -1;
        //set to false to prevent the menu from selecting this item
        private bool m_selectable = true;
        //menu item type
        private MenuItemType m_type;

        #endregion

        #region Accessors

        public string Text
        {
            // Returns a copy so callers never hold the item's own string instance.
            get { return String.Copy(m_text); }
        }

        public BoundingBox BoundingBox
        {
            // Hands out a new box so callers cannot move the item's hitbox.
            get { return new BoundingBox(m_bb.Min, m_bb.Max); }
        }

        public Vector2 Position
        {
            // The draw position is the top-left corner of the hitbox, so the hitbox must be
            // rebuilt from Min whenever the text width changes.
            get { return new Vector2(m_bb.Min.X, m_bb.Min.Y); }
        }

        public int MenuMembership
        {
            get { return m_menuMembership; }
        }

        public int MenuInvocation
        {
            get { return m_menuInvocation; }
        }

        //current value from Values collection
        public string Value
        {
            get
            {
                if (m_values.Length > 0)
                {
                    // m_currentValue is kept in 0..Length-1 by NextItem, PreviousItem and
                    // SetValueTo, so this index is in range whenever values exist; with no values
                    // the text is drawn with an empty suffix.
                    return m_values[m_currentValue];
                }
                return String.Empty;
            }
        }

        public bool HasValues
        {
            get { return m_values.Length > 0; }
        }

        public MenuItemType Type
        {
            get { return m_type; }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// The values array comes from params, so calling with no values gives an empty array,
        /// never null, and the item draws as plain text.
        /// </summary>
        public MenuItem(SpriteFont font, string text, Vector2 position, float scale,
            int menuMembership, int menuInvocation, MenuItemType menuItemType, params string[] values)
        {
            m_font = font;
            m_text = text;
            m_scale = scale;

            m_menuMembership = menuMembership;
            m_menuInvocation = menuInvocation;

            m_values = values;

            m_type = menuItemType;

            //generate a physical hitbox for this item
            m_bb = DrawStringToBoundingBox(position, font, text + this.Value, scale);
        }

        /// <summary>
        /// Same as the other constructor, but lets the caller mark the item unselectable, which
        /// freezes its value and draws it in the unselectable colour.
        /// </summary>
        public MenuItem(SpriteFont font, string text, Vector2 position, float scale,
            int menuMembership, int menuInvocation, MenuItemType menuItemType, bool selectable, params string[] values)
        {
            m_font = font;
            m_text = text;
            m_scale = scale;

            m_menuMembership = menuMembership;
            m_menuInvocation = menuInvocation;

            m_values = values;

            m_type = menuItemType;

            //generate a physical hitbox for this item
            m_bb = DrawStringToBoundingBox(position, font, text + this.Value, scale);
            // Set after the hitbox is built, which is fine because the box does not depend on
            // selectability.
            m_selectable = selectable;
        }

        //just draws the button with respect to current selection and menu level
        public void Draw(SpriteBatch sb, bool isSelected, int activeMenu)
        {
            //if the item is in the current menu e.g. if an item in the Set menu (level 1) is being drawn and the current menu is the Level set menu (also menu 1) then draw the item
            if (activeMenu == m_menuMembership)
            {
                Color fontColor;
                if (m_selectable)
                {
                    fontColor = Settings.Default.MenuColourIdle;
                    if (isSelected && m_selectable)
                    {
                        // Hue sweeps 0..360 once per configured cycle of wall-clock minutes; for
                        // example with a 2-minute cycle, at 3.5 minutes past midnight it is (3.5 %
                        // 2) / 2 * 360 = 270.
                        float hue = ((float)DateTime.Now.TimeOfDay.TotalMinutes % Settings.Default.MenuColourChangeCycleTimeMinutes) / Settings.Default.MenuColourChangeCycleTimeMinutes * 360;
                        fontColor = ActorHelper.ColorFromHSV(hue, 1f, 0.67f);
                    }
                }
                else
                {
                    fontColor = Settings.Default.MenuColourUnselectable;
                }
                // The value is drawn lower-case but measured in its stored case, so the hitbox can
                // differ slightly from the drawn width.
                sb.DrawString(m_font, m_text + Value.ToLower(), Position, fontColor, 0, new Vector2(0f, 0f), m_scale, SpriteEffects.None, 1f);
            }
        }

        //changes the value to the next item in the values array
        public void NextItem()
        {
            if (m_selectable && m_values.Length > 0)
            {
                m_currentValue++;
                // Wraps from the last value back to the first, so repeated presses cycle
                // endlessly.
                if (m_currentValue > m_values.Length - 1)
                {
                    m_currentValue = 0;
                }

                //regenerate the bounding box
                m_bb = DrawStringToBoundingBox(new Vector2(m_bb.Min.X, m_bb.Min.Y), m_font, m_text + this.Value, m_scale);
            }
        }

        //(see NextItem method)
        public void PreviousItem()
        {
            if (m_selectable && m_values.Length > 0)
            {
                m_currentValue--;
                if (m_currentValue < 0)
                {
                    // Wraps from the first value to the last.
                    m_currentValue = m_values.Length - 1;
                }

                m_bb = DrawStringToBoundingBox(new Vector2(m_bb.Min.X, m_bb.Min.Y), m_font, m_text + this.Value, m_scale);
            }
        }

        /// <summary>
        /// Does not rebuild the hitbox, so it keeps the width of the previous value until the next
        /// change.
        /// </summary>
        public void ResetValue()
        {
            m_currentValue = 0;
        }

        public void SetValueTo(string newValue)
        {
            // Match is exact and case-sensitive; an unknown value leaves the current value as it
            // was.
            int index = Array.FindIndex<string>(m_values, s => s.Equals(newValue));
            if (index != -1)
            {
                m_currentValue = index;
            }

            m_bb = DrawStringToBoundingBox(new Vector2(m_bb.Min.X, m_bb.Min.Y), m_font, m_text + this.Value, m_scale);
        }

        #endregion

        #region Private methods

        //returns the physical bounding box (sans z axis) of a string drawn with specified font, position, and scale
        private BoundingBox DrawStringToBoundingBox(Vector2 position, SpriteFont font, string text, float scale)
        {
            float left = position.X;
            float top = position.Y;
            float right;
            float bottom;

            Vector2 strSize = font.MeasureString(text) * scale;
            right = left + strSize.X;
            bottom = top + strSize.Y;

            // Z spans negative to positive infinity so a 3D point or ray test against this box
            // depends only on X and Y.
            return new BoundingBox(new Vector3(left, top, Single.NegativeInfinity), new Vector3(right, bottom, Single.PositiveInfinity));
        }
        #endregion
    }
}
