/*
 * Runs the main menu, the settings menu and How To Play as one list of MenuItem objects, each
 * tagged with the menu it belongs to, and turns each frame's keyboard and mouse input into
 * selection moves, value changes or actions on the open menu. Settings items only change their
 * shown values until Apply writes them to Settings.Default, saves them and rebuilds the layout for
 * the new resolution. Control bindings are saved as soon as they change. The stored values are
 * shown again on every menu switch and on Cancel, so unapplied edits are dropped. Update keeps the
 * previous frame's input so that a press acts only once, and a KeyboardControl item, once used,
 * takes all keyboard input until the next freshly pressed key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Impulse
{
    /// <summary>
    /// The main menu, the settings menu and How To Play. Each MenuItem belongs to one of the three
    /// menus; Up and Down or the mouse pointer choose an item, Enter or a left click uses it, Left
    /// and Right or a right click change its value, and the menu key goes back to the main menu.
    /// </summary>
    class MenuScreen
    {
        #region Constants

        /// <summary>
        /// Menu ids, used both as an item's membership and as the menu an item opens. Items that
        /// open no menu get -1 as their invocation, and UseItem then picks their action by
        /// comparing the item itself.
        /// </summary>
        private const int MenuMain = 0;
        private const int MenuSettings = 1;
        private const int MenuControls = 2;

        /// <summary>
        /// Seconds a RapidChange item's value key is held before it repeats, and between repeats.
        /// </summary>
        private const float RapidChangeDelay = 0.4f;
        /// <summary>
        /// Example: holding Right on a volume item changes it once on the press, again 0.4 s later,
        /// then about every 0.08 s, so about nine steps in the first second at a steady frame rate.
        /// </summary>
        private const float RapidChangeInterval = 0.08f;

        #endregion

        #region Fields

        /// <summary>
        /// Receives the screen changes, Exit and ApplyGraphicsChanges requested by UseItem and
        /// ApplyChanges.
        /// </summary>
        private ImpulseGame m_game;
        private GraphicsDeviceManager m_graphics;
        private SpriteBatch m_spriteBatch;
        private SpriteFont m_fontTitle;
        private SpriteFont m_fontGeneral;
        /// <summary>
        /// When set, the Play item offers every level whatever HighestLevel holds.
        /// </summary>
        private bool m_cheatMode;

        /// <summary>
        /// Items of all three menus in creation order. That order decides the drawing order, which
        /// item the pointer hits when boxes overlap, the item OpenMenu selects first, and the order
        /// of Up and Down.
        /// </summary>
        private List<MenuItem> m_items = new List<MenuItem>();
        private int m_activeMenu = MenuMain;
        /// <summary>
        /// Null only when the open menu has no selectable item; HandleInput then stops before Enter
        /// and the value keys.
        /// </summary>
        private MenuItem m_selected;
        /// <summary>
        /// The values each item shows, so a shown value can be turned back into its position.
        /// </summary>
        private Dictionary<MenuItem, string[]> m_values = new Dictionary<MenuItem, string[]>();
        /// <summary>
        /// The setting each control item changes.
        /// </summary>
        private Dictionary<MenuItem, string> m_controlSettings = new Dictionary<MenuItem, string>();
        /// <summary>
        /// The items that only inform.
        /// </summary>
        private HashSet<MenuItem> m_unselectable = new HashSet<MenuItem>();
        /// <summary>
        /// A KeyboardControl item that takes the next key pressed as its new key.
        /// </summary>
        private MenuItem m_awaitingKey;
        /// <summary>
        /// Sorted and without repeats, in the same order as the resolution item's shown values, so
        /// a position in one is the same position in the other.
        /// </summary>
        private Point[] m_resolutions;

        /// <summary>
        /// Kept so that UseItem can recognise items by reference. CreateItems replaces every one of
        /// them, so no reference may be held across a rebuild.
        /// </summary>
        private MenuItem m_itemPlay;
        private MenuItem m_itemCredits;
        private MenuItem m_itemWebsite;
        private MenuItem m_itemQuit;
        private MenuItem m_itemResolution;
        private MenuItem m_itemFullscreen;
        private MenuItem m_itemNeon;
        private MenuItem m_itemGradient;
        private MenuItem m_itemMotionBlur;
        private MenuItem m_itemParticles;
        private MenuItem m_itemVolumeEffects;
        private MenuItem m_itemVolumeMusic;
        private MenuItem m_itemApply;
        private MenuItem m_itemCancel;

        /// <summary>
        /// Derived from the back-buffer height in CreateItems, so text grows and shrinks with the
        /// resolution.
        /// </summary>
        private float m_scaleTitle;
        private float m_scaleItem;
        /// <summary>
        /// Seconds left before a held Left or Right repeats its change on a RapidChange item.
        /// </summary>
        private float m_rapidChangeTimer;

        /// <summary>
        /// The previous frame's input, compared with the current state to find fresh presses.
        /// Starting from the state at construction stops a key already held then from counting as
        /// pressed.
        /// </summary>
        private KeyboardState m_oldKeyboardState = Keyboard.GetState();
        private MouseState m_oldMouseState = Mouse.GetState();

        #endregion

        #region Constructor

        public MenuScreen(ImpulseGame game, GraphicsDeviceManager graphics, SpriteBatch spriteBatch, LineBatch lineBatch,
            SpriteFont fontTitle, SpriteFont fontGeneral, bool cheatMode)
        {
            m_game = game;
            m_graphics = graphics;
            m_spriteBatch = spriteBatch;
            m_fontTitle = fontTitle;
            m_fontGeneral = fontGeneral;
            m_cheatMode = cheatMode;

            // CreateItems must run first, because OpenMenu selects from the items it builds and
            // shows their stored values.
            CreateItems();
            OpenMenu(MenuMain);
        }

        #endregion

        #region Public methods

        public void Update(GameTime gameTime)
        {
            // Both states are read once, so every check in this frame sees the same input.
            KeyboardState keyboard = Keyboard.GetState();
            MouseState mouse = Mouse.GetState();

            // While a key is awaited, every key goes to TakeNewKey, the menu key included, and
            // mouse input is ignored.
            if (m_awaitingKey != null)
            {
                TakeNewKey(keyboard);
            }
            else if (IsFreshlyPressed(keyboard, Settings.Default.KeyMenu))
            {
                OpenMenu(MenuMain);
            }
            else
            {
                HandleInput(gameTime, keyboard, mouse);
            }

            // Saved last, after all handling, so the next frame's fresh-press tests compare
            // against this frame.
            m_oldKeyboardState = keyboard;
            m_oldMouseState = mouse;
        }

        public void Draw()
        {
            // Uses the preferred back-buffer size, not the viewport, to match the size CreateItems
            // laid the items out for.
            float height = m_graphics.PreferredBackBufferHeight;
            float width = m_graphics.PreferredBackBufferWidth;

            if (m_activeMenu == MenuMain)
            {
                // Centred horizontally: with a back buffer 1280 wide and a title 600 wide after
                // scaling, the title starts at x = 340.
                Vector2 titleSize = m_fontTitle.MeasureString(StringTable.MenuTitle) * m_scaleTitle;
                m_spriteBatch.DrawString(m_fontTitle, StringTable.MenuTitle, new Vector2((width - titleSize.X) * 0.5f, height * 0.05f),
                    Settings.Default.MenuColourIdle, 0f, Vector2.Zero, m_scaleTitle, SpriteEffects.None, 1f);

                // The version line uses 60% of the item scale. Both strings sit on one line placed
                // by the right string's height, 2% of the height above the bottom edge, with a
                // side margin of 2% of the height.
                float versionScale = m_scaleItem * 0.6f;
                // ToString(3) keeps major, minor and build, for example 1.4.0.
                string left = string.Format(StringTable.MenuVersionFormatLeft, typeof(MenuScreen).Assembly.GetName().Version.ToString(3));
                string right = string.Format(StringTable.MenuVersionFormatRight, LevelLoader.LevelCount);
                Vector2 rightSize = m_fontGeneral.MeasureString(right) * versionScale;
                float y = height - rightSize.Y - height * 0.02f;
                m_spriteBatch.DrawString(m_fontGeneral, left, new Vector2(height * 0.02f, y), Settings.Default.MenuColourUnselectable,
                    0f, Vector2.Zero, versionScale, SpriteEffects.None, 1f);
                m_spriteBatch.DrawString(m_fontGeneral, right, new Vector2(width - rightSize.X - height * 0.02f, y), Settings.Default.MenuColourUnselectable,
                    0f, Vector2.Zero, versionScale, SpriteEffects.None, 1f);
            }

            // Every item is drawn each frame; its Draw call is given the open menu and whether it
            // is the selected item.
            foreach (MenuItem item in m_items)
            {
                item.Draw(m_spriteBatch, item == m_selected, m_activeMenu);
            }
        }

        #endregion

        #region Building the menus

        /// <summary>
        /// Lays out every item for the current back buffer size and shows the stored settings.
        /// </summary>
        private void CreateItems()
        {
            float height = m_graphics.PreferredBackBufferHeight;
            // Scales the title font so its line is 18% of the buffer height: at 720 pixels and a
            // measured height of 60, the scale is 129.6 / 60 = 2.16.
            m_scaleTitle = height * 0.18f / m_fontTitle.MeasureString(StringTable.MenuTitle).Y;
            // Item text is 5.5% of the height, measured on the title string in the general font.
            m_scaleItem = height * 0.055f / m_fontGeneral.MeasureString(StringTable.MenuTitle).Y;
            float controlsScale = m_scaleItem * 0.65f;

            // Cleared so that a rebuild from ApplyChanges leaves no old items, values or control
            // mappings beside the new ones.
            m_items.Clear();
            m_values.Clear();
            m_controlSettings.Clear();
            m_unselectable.Clear();
            // Two-valued settings list On first and Off second; ShowStoredSettings and
            // ApplyChanges both read position 0 as true.
            string on = StringTable.MenuSettingsOn;
            string off = StringTable.MenuSettingsOff;

            // Main menu
            float x = height * 0.1f;
            // Positions are fractions of the height. At 720 pixels the main menu sits at x = 72,
            // starts at y = 216 and steps 54 down per item, because y += spacing moves before each
            // item is placed.
            float y = height * 0.3f;
            float spacing = height * 0.075f;
            // Cheat mode offers every level; otherwise the levels up to HighestLevel, capped at
            // LevelCount. Math.Max below keeps at least level 1, so the list is never empty, even
            // with HighestLevel 0 or no levels.
            int playable = m_cheatMode ? LevelLoader.LevelCount : Math.Min(Settings.Default.HighestLevel, LevelLoader.LevelCount);
            // Shown values are level numbers counted from 1; UseItem turns the chosen one back
            // into a zero-based index.
            m_itemPlay = AddItem(StringTable.MenuPlay + " {0}", new Vector2(x, y), m_scaleItem, MenuMain, -1, MenuItemType.Regular, true,
                Enumerable.Range(1, Math.Max(playable, 1)).Select(i => i.ToString()).ToArray());
            // These two items open another menu through their invocation value instead of running
            // an action.
            AddItem(StringTable.MenuControls, new Vector2(x, y += spacing), m_scaleItem, MenuMain, MenuControls, MenuItemType.Regular, true);
            AddItem(StringTable.MenuSettings, new Vector2(x, y += spacing), m_scaleItem, MenuMain, MenuSettings, MenuItemType.Regular, true);
            m_itemCredits = AddItem(StringTable.MenuCredits, new Vector2(x, y += spacing), m_scaleItem, MenuMain, -1, MenuItemType.Regular, true);
            m_itemWebsite = AddItem(StringTable.MenuVisitWebsite, new Vector2(x, y += spacing), m_scaleItem, MenuMain, -1, MenuItemType.Regular, true);
            m_itemQuit = AddItem(StringTable.MenuQuit, new Vector2(x, y += spacing), m_scaleItem, MenuMain, -1, MenuItemType.Regular, true);

            // Settings menu
            y = height * 0.1f;
            // Joins the adapter's display modes with the stored resolution and the default one,
            // then removes repeats and sorts by width and then height, so the stored resolution is
            // always found. Modes 1280x720 and 1920x1080 with 1600x900 stored give [1280x720,
            // 1600x900, 1920x1080].
            m_resolutions = GraphicsAdapter.DefaultAdapter.SupportedDisplayModes.Select(m => new Point(m.Width, m.Height))
                .Concat(new[] { new Point(Settings.Default.ResolutionX, Settings.Default.ResolutionY),
                                new Point(Convert.ToInt32(Settings.Default.Properties["ResolutionX"].DefaultValue), Convert.ToInt32(Settings.Default.Properties["ResolutionY"].DefaultValue)) })
                .Distinct().OrderBy(p => p.X).ThenBy(p => p.Y).ToArray();
            // Value strings are built in m_resolutions order, which keeps the two lists in step.
            m_itemResolution = AddItem(StringTable.MenuSettingsResolution, new Vector2(x, y), m_scaleItem, MenuSettings, -1, MenuItemType.Regular, true,
                m_resolutions.Select(p => string.Format(StringTable.MenuSettingsResolutionFormat, p.X, p.Y)).ToArray());
            m_itemFullscreen = AddItem(StringTable.MenuSettingsFullscreen, new Vector2(x, y += spacing), m_scaleItem, MenuSettings, -1, MenuItemType.Regular, true, on, off);
            m_itemNeon = AddItem(StringTable.MenuSettingsNeon, new Vector2(x, y += spacing), m_scaleItem, MenuSettings, -1, MenuItemType.Regular, true, on, off);
            m_itemGradient = AddItem(StringTable.MenuSettingsGradient, new Vector2(x, y += spacing), m_scaleItem, MenuSettings, -1, MenuItemType.Regular, true, on, off);
            m_itemMotionBlur = AddItem(StringTable.MenuSettingsMotionBlur, new Vector2(x, y += spacing), m_scaleItem, MenuSettings, -1, MenuItemType.Regular, true, on, off);
            // Three choices whose positions 0 to 2 are what ParticleRendering stores.
            m_itemParticles = AddItem(StringTable.MenuSettingsParticleBeauty, new Vector2(x, y += spacing), m_scaleItem, MenuSettings, -1, MenuItemType.Regular, true,
                StringTable.MenuSettingsParticleNone, StringTable.MenuSettingsParticleStandard, StringTable.MenuSettingsParticleFull);
            // Eleven values, 0, 10, ..., 100. A volume setting stores the position, so a stored 8
            // shows as 80.
            string[] volumes = Enumerable.Range(0, 11).Select(i => (i * 10).ToString()).ToArray();
            // RapidChange lets a held Left or Right key keep stepping the volume.
            m_itemVolumeEffects = AddItem(StringTable.MenuSettingsVolumeEffects, new Vector2(x, y += spacing), m_scaleItem, MenuSettings, -1, MenuItemType.RapidChange, true, volumes);
            m_itemVolumeMusic = AddItem(StringTable.MenuSettingsVolumeMusic, new Vector2(x, y += spacing), m_scaleItem, MenuSettings, -1, MenuItemType.RapidChange, true, volumes);
            // Spacing of 1.5 leaves a gap between the settings and the Apply and Cancel actions.
            m_itemApply = AddItem(StringTable.MenuApplyChanges, new Vector2(x, y += spacing * 1.5f), m_scaleItem, MenuSettings, -1, MenuItemType.Regular, true);
            m_itemCancel = AddItem(StringTable.MenuCancelChanges, new Vector2(x, y += spacing), m_scaleItem, MenuSettings, -1, MenuItemType.Regular, true);

            // How To Play
            y = height * 0.05f;
            float line = height * 0.05f;
            // Instruction lines are added as unselectable, so neither the keys nor the pointer can
            // pick them.
            foreach (string text in new[] { StringTable.MenuControlsInstructions1, StringTable.MenuControlsInstructions2, StringTable.MenuControlsInstructions3 })
            {
                AddItem(text, new Vector2(x, y), controlsScale, MenuControls, -1, MenuItemType.Regular, false);
                y += line;
            }
            // Key items offer every Keys name, so the ToString() of a key, whether stored or taken
            // by TakeNewKey, matches one of their values.
            string[] keys = Enum.GetNames(typeof(Keys));
            AddItem(StringTable.MenuControlsKeyboard, new Vector2(x, y += line * 0.5f), controlsScale, MenuControls, -1, MenuItemType.Regular, false);
            // Each pair is a settings property name and its label. StoreControl and
            // ShowStoredSettings reach the setting through the indexer by that name.
            foreach (var control in new[] { Tuple.Create("KeyAttract", StringTable.MenuControlsAttract), Tuple.Create("KeyRepel", StringTable.MenuControlsRepel),
                Tuple.Create("KeySuicide", StringTable.MenuControlsSuicide), Tuple.Create("KeyPause", StringTable.MenuControlsPause),
                Tuple.Create("KeyZoomIn", StringTable.MenuControlsZoomIn), Tuple.Create("KeyZoomOut", StringTable.MenuControlsZoomOut),
                Tuple.Create("KeyMenu", StringTable.MenuControlsMenu) })
            {
                AddControl(control.Item1, control.Item2, new Vector2(x, y += line), controlsScale, MenuItemType.KeyboardControl, keys);
            }
            // Mouse items offer the MouseButtons names, which ChangeValue parses back into the
            // enum.
            string[] buttons = Enum.GetNames(typeof(MouseButtons));
            AddItem(StringTable.MenuControlsMouse, new Vector2(x, y += line * 1.5f), controlsScale, MenuControls, -1, MenuItemType.Regular, false);
            AddControl("MouseAttract", StringTable.MenuControlsAttract, new Vector2(x, y += line), controlsScale, MenuItemType.MouseControl, buttons);
            AddControl("MouseRepel", StringTable.MenuControlsRepel, new Vector2(x, y += line), controlsScale, MenuItemType.MouseControl, buttons);
            AddControl("MouseSuicide", StringTable.MenuControlsSuicide, new Vector2(x, y += line), controlsScale, MenuItemType.MouseControl, buttons);
            AddItem(StringTable.MenuControlsMouseZoom, new Vector2(x, y += line), controlsScale, MenuControls, -1, MenuItemType.Regular, false);
            // Skip returns to the main menu through its invocation value.
            AddItem(StringTable.MenuSkip, new Vector2(x, y += line * 1.5f), m_scaleItem * 0.8f, MenuControls, MenuMain, MenuItemType.Regular, true);

            // Runs last so that every item, including the control items just registered, shows its
            // stored value.
            ShowStoredSettings();
        }

        /// <summary>
        /// Adds an item whose text is the format's part before {0}; each value is shown as the
        /// format puts it after that part (for example "Effect Volume: {0}%" shows 50 as "50%").
        /// </summary>
        private MenuItem AddItem(string format, Vector2 position, float scale, int membership, int invocation, MenuItemType type,
            bool selectable, params string[] values)
        {
            // Splits the format at {0}. The part before it is the item's fixed text, and the rest
            // goes with each value: "Attract: {0}" with value "Space" gives the text "Attract: "
            // and the shown value "Space". A format without {0} keeps all of its text, and any
            // values it is given then show as empty strings.
            int index = format.IndexOf("{0}");
            string text = index < 0 ? format : format.Substring(0, index);
            string[] shown = values.Select(v => string.Format(format, v).Substring(text.Length)).ToArray();

            MenuItem item = new MenuItem(m_fontGeneral, text, position, scale, membership, invocation, type, selectable, shown);
            m_items.Add(item);
            // Keeps the shown strings so that GetValueIndex can map the item's current value back
            // to its position.
            m_values[item] = shown;
            if (!selectable)
            {
                m_unselectable.Add(item);
            }
            return item;
        }

        private void AddControl(string settingName, string label, Vector2 position, float scale, MenuItemType type, string[] values)
        {
            // A label without a placeholder gets one, so "Repel" becomes "Repel: {0}".
            string format = label.Contains("{0}") ? label : label + ": {0}";
            MenuItem item = AddItem(format, position, scale, MenuControls, -1, type, true, values);
            m_controlSettings[item] = settingName;
        }

        /// <summary>
        /// Sets every settings and control item to the value stored in the settings.
        /// </summary>
        private void ShowStoredSettings()
        {
            // A resolution missing from the list gives -1, which SetValueIndex clamps to the first
            // entry.
            SetValueIndex(m_itemResolution, Array.IndexOf(m_resolutions, new Point(Settings.Default.ResolutionX, Settings.Default.ResolutionY)));
            // true maps to position 0, the On value; the next three lines use the same mapping.
            SetValueIndex(m_itemFullscreen, Settings.Default.Fullscreen ? 0 : 1);
            SetValueIndex(m_itemNeon, Settings.Default.NeonEffect ? 0 : 1);
            SetValueIndex(m_itemGradient, Settings.Default.AllowTwoToneGradients ? 0 : 1);
            SetValueIndex(m_itemMotionBlur, Settings.Default.MotionBlur ? 0 : 1);
            SetValueIndex(m_itemParticles, Settings.Default.ParticleRendering);
            SetValueIndex(m_itemVolumeEffects, Settings.Default.VolumeEffects);
            SetValueIndex(m_itemVolumeMusic, Settings.Default.VolumeMusic);

            foreach (KeyValuePair<MenuItem, string> control in m_controlSettings)
            {
                // Control settings are reached by name through the indexer. ToString() of the
                // stored enum value gives the name shown among the item's values.
                control.Key.SetValueTo(Settings.Default[control.Value].ToString());
            }
        }

        private void SetValueIndex(MenuItem item, int index)
        {
            string[] values = m_values[item];
            // Clamps a position to the ends of the list, so a stored volume of 12 shows as 100 and
            // -1 shows as 0. The item must have at least one value.
            item.SetValueTo(values[MathHelper.Clamp(index, 0, values.Length - 1)]);
        }

        private int GetValueIndex(MenuItem item)
        {
            // Returns -1 when the current value is not among the item's values. If value strings
            // repeat, the first position wins.
            return Array.IndexOf(m_values[item], item.Value);
        }

        #endregion

        #region Input

        private void HandleInput(GameTime gameTime, KeyboardState keyboard, MouseState mouse)
        {
            // Up and Down are checked separately, so pressing both in one frame moves twice and
            // ends where it started.
            if (IsFreshlyPressed(keyboard, Keys.Up))
            {
                MoveSelection(-1);
            }
            if (IsFreshlyPressed(keyboard, Keys.Down))
            {
                MoveSelection(1);
            }

            // The pointer takes the selection only when it has moved, so a pointer resting on one
            // item does not undo a keyboard choice.
            MenuItem pointed = GetItemUnderPointer(mouse);
            if (pointed != null && (mouse.X != m_oldMouseState.X || mouse.Y != m_oldMouseState.Y))
            {
                m_selected = pointed;
            }

            // A click is the frame on which a button goes from released to pressed, so holding the
            // button acts only once.
            bool leftClick = mouse.LeftButton == ButtonState.Pressed && m_oldMouseState.LeftButton == ButtonState.Released;
            bool rightClick = mouse.RightButton == ButtonState.Pressed && m_oldMouseState.RightButton == ButtonState.Released;
            // A click selects the item under the pointer even without movement, so the click
            // handled below acts on that item.
            if (leftClick && pointed != null)
            {
                m_selected = pointed;
            }

            if (m_selected == null)
            {
                return;
            }

            // && binds tighter than ||, so this is Enter, or a left click on an item. Using an
            // item returns at once, so the same frame changes no value.
            if (IsFreshlyPressed(keyboard, Keys.Enter) || leftClick && pointed != null)
            {
                UseItem(m_selected);
                return;
            }

            // A fresh press changes the value once and starts the repeat delay.
            if (IsFreshlyPressed(keyboard, Keys.Left))
            {
                ChangeValue(m_selected, -1);
                m_rapidChangeTimer = RapidChangeDelay;
            }
            else if (IsFreshlyPressed(keyboard, Keys.Right) || rightClick && pointed != null)
            {
                ChangeValue(m_selected, 1);
                m_rapidChangeTimer = RapidChangeDelay;
            }
            else if (m_selected.Type == MenuItemType.RapidChange && (keyboard.IsKeyDown(Keys.Left) || keyboard.IsKeyDown(Keys.Right)))
            {
                // A held value key keeps changing a RapidChange item after a short delay.
                m_rapidChangeTimer -= (float)gameTime.ElapsedGameTime.TotalSeconds;
                // Example: at 60 frames a second the timer loses about 0.0167 s per frame, so the
                // 0.4 s set by a fresh press runs out after 24 frames. If both arrow keys are
                // held, Left wins.
                if (m_rapidChangeTimer <= 0)
                {
                    ChangeValue(m_selected, keyboard.IsKeyDown(Keys.Left) ? -1 : 1);
                    m_rapidChangeTimer = RapidChangeInterval;
                }
            }
        }

        private bool IsFreshlyPressed(KeyboardState keyboard, Keys key)
        {
            // True only on the first frame a key is down.
            return keyboard.IsKeyDown(key) && m_oldKeyboardState.IsKeyUp(key);
        }

        private MenuItem GetItemUnderPointer(MouseState mouse)
        {
            Vector3 point = new Vector3(mouse.X, mouse.Y, 0);
            // Tests the pointer at z = 0 against each item's box. Only selectable items of the
            // open menu count, and the first one in list order wins.
            return m_items.FirstOrDefault(item => IsSelectable(item) && item.BoundingBox.Contains(point) != ContainmentType.Disjoint);
        }

        private bool IsSelectable(MenuItem item)
        {
            // Informational items and items of other menus are never selectable.
            return item.MenuMembership == m_activeMenu && !m_unselectable.Contains(item);
        }

        /// <summary>
        /// Selects the next selectable item of the open menu up or down, wrapping around.
        /// </summary>
        private void MoveSelection(int step)
        {
            List<MenuItem> selectable = m_items.Where(IsSelectable).ToList();
            if (selectable.Count == 0)
            {
                return;
            }
            // A selection that is not in the open menu starts again at the first item. Otherwise
            // the step wraps: with 6 items at position 0, a step of -1 gives (0 - 1 + 6) % 6 = 5,
            // the last item.
            int index = selectable.IndexOf(m_selected);
            index = index < 0 ? 0 : (index + step + selectable.Count) % selectable.Count;
            m_selected = selectable[index];
        }

        private void ChangeValue(MenuItem item, int step)
        {
            if (step < 0)
            {
                item.PreviousItem();
            }
            else
            {
                item.NextItem();
            }

            // Mouse bindings are saved as soon as they change. Settings items wait for Apply, and
            // keyboard bindings are stored when TakeNewKey takes a new key.
            if (item.Type == MenuItemType.MouseControl)
            {
                StoreControl(item, Enum.Parse(typeof(MouseButtons), item.Value));
            }
        }

        /// <summary>
        /// Opens a menu with its first selectable item chosen; the settings and controls show the
        /// stored values.
        /// </summary>
        private void OpenMenu(int menu)
        {
            m_activeMenu = menu;
            // Switching menus ends any wait for a new key.
            m_awaitingKey = null;
            // Showing the stored settings again drops any unapplied edits made in the settings
            // menu.
            ShowStoredSettings();
            // The first selectable item of the new menu in creation order, which is Play on the
            // main menu, or null if there is none.
            m_selected = m_items.FirstOrDefault(IsSelectable);
        }

        private void UseItem(MenuItem item)
        {
            // Checked first, so an item that opens a menu does nothing else.
            if (item.MenuInvocation >= 0)
            {
                OpenMenu(item.MenuInvocation);
            }
            else if (item == m_itemPlay)
            {
                // The shown level number counts from 1, so "3" starts the level at index 2.
                m_game.ChangeScreenState(ScreenState.Level, int.Parse(item.Value) - 1);
            }
            else if (item == m_itemCredits)
            {
                m_game.ChangeScreenState(ScreenState.Credits);
            }
            else if (item == m_itemWebsite)
            {
                VisitWebsite();
            }
            else if (item == m_itemQuit)
            {
                m_game.Exit();
            }
            else if (item == m_itemApply)
            {
                ApplyChanges();
            }
            else if (item == m_itemCancel)
            {
                // Cancel puts back the stored values but keeps the settings menu open.
                ShowStoredSettings();
            }
            else if (item.Type == MenuItemType.KeyboardControl)
            {
                // From the next frame on, Update sends keyboard input to TakeNewKey instead.
                m_awaitingKey = item;
            }
            else
            {
                // Any other item, such as an On/Off setting, steps to its next value, so Enter or
                // a click cycles through its choices.
                ChangeValue(item, 1);
            }
        }

        /// <summary>
        /// The first key pressed while a KeyboardControl item waits becomes its key.
        /// </summary>
        private void TakeNewKey(KeyboardState keyboard)
        {
            // The Enter that chose the item is still down, but it was also down in the last frame,
            // so it fails the fresh test and cannot become the new key. With no fresh key, the
            // item keeps waiting.
            foreach (Keys key in keyboard.GetPressedKeys())
            {
                if (key != Keys.None && m_oldKeyboardState.IsKeyUp(key))
                {
                    // The shown name is the enum name, which matches the item's list of values.
                    m_awaitingKey.SetValueTo(key.ToString());
                    StoreControl(m_awaitingKey, key);
                    m_awaitingKey = null;
                    return;
                }
            }
        }

        private void StoreControl(MenuItem item, object value)
        {
            // The value goes in boxed as the enum type that the setting's getter unboxes, Keys or
            // MouseButtons, and Save stores it at once, outside Apply.
            Settings.Default[m_controlSettings[item]] = value;
            Settings.Default.Save();
        }

        /// <summary>
        /// Stores the settings menu's values, saves them and puts them into effect.
        /// </summary>
        private void ApplyChanges()
        {
            // The positions of the shown values decide what is stored; m_resolutions is in the
            // same order as the resolution item's values.
            Point resolution = m_resolutions[GetValueIndex(m_itemResolution)];
            Settings.Default.ResolutionX = resolution.X;
            Settings.Default.ResolutionY = resolution.Y;
            // Position 0 is On, so it becomes true.
            Settings.Default.Fullscreen = GetValueIndex(m_itemFullscreen) == 0;
            Settings.Default.NeonEffect = GetValueIndex(m_itemNeon) == 0;
            Settings.Default.AllowTwoToneGradients = GetValueIndex(m_itemGradient) == 0;
            Settings.Default.MotionBlur = GetValueIndex(m_itemMotionBlur) == 0;
            Settings.Default.ParticleRendering = GetValueIndex(m_itemParticles);
            // The position, 0 to 10, is stored, not the shown number from 0 to 100.
            Settings.Default.VolumeEffects = GetValueIndex(m_itemVolumeEffects);
            Settings.Default.VolumeMusic = GetValueIndex(m_itemVolumeMusic);
            // Saved before the game and audio calls below, so those calls come after the new
            // values are written.
            Settings.Default.Save();

            m_game.ApplyGraphicsChanges();
            AudioHelper.RefreshVolumeLevels();

            // The layout follows the new resolution; the settings menu stays open on Apply.
            CreateItems();
            // OpenMenu resets the selection and shows the values just stored; the selection then
            // moves to the rebuilt Apply item.
            OpenMenu(MenuSettings);
            m_selected = m_itemApply;
        }

        private void VisitWebsite()
        {
            try
            {
                // UseShellExecute lets the shell open the address instead of starting it as a
                // program file.
                Process.Start(new ProcessStartInfo(Settings.Default.WebsiteAddress) { UseShellExecute = true });
            }
            catch (Win32Exception)
            {
                // No browser could be started here; the game goes on.
            }
        }

        #endregion
    }
}
