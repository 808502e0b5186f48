//------------------------------------------------------------------------------
// The game's settings, in the form Visual Studio generates for a Settings.settings file.
// User-scoped settings are what the player changes in the menu or by playing; Save() stores them
// in the user's configuration file. The rest are application-scoped tuning values.
//------------------------------------------------------------------------------

namespace Impulse {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// The one instance, wrapped by ApplicationSettingsBase.Synchronized so that its members
        /// can be used from more than one thread; every read and write goes through it by way of
        /// Default.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        /// <summary>
        /// MonoGame's Color has no type converter (XNA's had one), so one is registered before any
        /// colour default is read.
        /// </summary>
        static Settings() {
            // TypeDescriptor.AddAttributes attaches the converter to the Color type for every
            // later TypeDescriptor lookup, which is how the "R, G, B, A" texts below become Color
            // values.
            global::System.ComponentModel.TypeDescriptor.AddAttributes(typeof(global::Microsoft.Xna.Framework.Color),
                new global::System.ComponentModel.TypeConverterAttribute(typeof(ColourConverter)));
        }
        
        /// <summary>
        /// Returns the same shared instance every time. MenuScreen writes user values through it
        /// and calls Save on it.
        /// </summary>
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// Application-scoped, so there is no setter. The getter casts the indexer's object back to
        /// string, and with no configured value it returns the text "-safe" unchanged.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-safe")]
        public string ArgumentSafeMode {
            get {
                return ((string)(this["ArgumentSafeMode"]));
            }
        }
        
        /// <summary>
        /// Read-only like the other application-scoped strings; with no configured value it gives
        /// "-cheat".
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-cheat")]
        public string ArgumentCheat {
            get {
                return ((string)(this["ArgumentCheat"]));
            }
        }
        
        /// <summary>
        /// MenuScreen pairs this with ResolutionY as a Point matched against display-mode width and
        /// height. The attribute text "1280" is also read through
        /// Properties["ResolutionX"].DefaultValue and converted with Convert.ToInt32, so the
        /// default pair is always in the resolution list.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1280")]
        public int ResolutionX {
            get {
                return ((int)(this["ResolutionX"]));
            }
            set {
                // Stores a boxed int. The getter's (int) unboxing needs exactly that type, so only
                // int values may be written here or through the indexer.
                this["ResolutionX"] = value;
            }
        }
        
        /// <summary>
        /// The second half of the stored resolution. ApplyChanges writes both halves from one
        /// chosen Point, and ShowStoredSettings looks up (ResolutionX, ResolutionY) in a list that
        /// always holds it, because CreateItems adds it.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("720")]
        public int ResolutionY {
            get {
                return ((int)(this["ResolutionY"]));
            }
            set {
                this["ResolutionY"] = value;
            }
        }
        
        /// <summary>
        /// The menu shows true as its first value, On, and false as its second, so
        /// ShowStoredSettings maps true to position 0 and ApplyChanges stores position 0 as true.
        /// The text "False" parses to false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Fullscreen {
            get {
                return ((bool)(this["Fullscreen"]));
            }
            set {
                this["Fullscreen"] = value;
            }
        }
        
        /// <summary>
        /// Uses the same On/Off mapping as Fullscreen; the text "True" parses to true, so without a
        /// stored value the menu shows On.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool NeonEffect {
            get {
                return ((bool)(this["NeonEffect"]));
            }
            set {
                this["NeonEffect"] = value;
            }
        }
        
        /// <summary>
        /// Another On/Off item in the settings menu: position 0 is saved as true, position 1 as
        /// false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool AllowTwoToneGradients {
            get {
                return ((bool)(this["AllowTwoToneGradients"]));
            }
            set {
                this["AllowTwoToneGradients"] = value;
            }
        }
        
        /// <summary>
        /// Stored through the settings menu's On/Off item like the three before it; the default is
        /// true.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool MotionBlur {
            get {
                return ((bool)(this["MotionBlur"]));
            }
            set {
                this["MotionBlur"] = value;
            }
        }
        
        /// <summary>
        /// An index into the menu's three particle choices, 0 to 2. Out-of-range values are clamped
        /// when shown, so 5 shows the third choice, and Apply then stores 2.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int ParticleRendering {
            get {
                return ((int)(this["ParticleRendering"]));
            }
            set {
                this["ParticleRendering"] = value;
            }
        }
        
        /// <summary>
        /// An index from 0 to 10 into the menu's volume list, shown as index times 10, so the
        /// default 8 appears as "80". ApplyChanges stores the index, not the shown number.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8")]
        public int VolumeEffects {
            get {
                return ((int)(this["VolumeEffects"]));
            }
            set {
                this["VolumeEffects"] = value;
            }
        }
        
        /// <summary>
        /// Same 0 to 10 scale as VolumeEffects; the default 6 shows as "60", and
        /// AudioHelper.RefreshVolumeLevels is called after Apply has saved it.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("6")]
        public int VolumeMusic {
            get {
                return ((int)(this["VolumeMusic"]));
            }
            set {
                this["VolumeMusic"] = value;
            }
        }
        
        /// <summary>
        /// The text "Space" is parsed as the Keys member of that name. The How To Play item is
        /// registered under the name "KeyAttract", and TakeNewKey writes a boxed Keys value here by
        /// that name and saves at once.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Space")]
        public global::Microsoft.Xna.Framework.Input.Keys KeyAttract {
            get {
                return ((global::Microsoft.Xna.Framework.Input.Keys)(this["KeyAttract"]));
            }
            set {
                this["KeyAttract"] = value;
            }
        }
        
        /// <summary>
        /// Default "LeftControl". ShowStoredSettings shows stored.ToString(), which gives the
        /// member name, one of the Enum.GetNames(typeof(Keys)) values the item offers.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("LeftControl")]
        public global::Microsoft.Xna.Framework.Input.Keys KeyRepel {
            get {
                return ((global::Microsoft.Xna.Framework.Input.Keys)(this["KeyRepel"]));
            }
            set {
                this["KeyRepel"] = value;
            }
        }
        
        /// <summary>
        /// Default "K", a single-letter Keys member name; rebinding writes a Keys value through the
        /// indexer with this property's name.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("K")]
        public global::Microsoft.Xna.Framework.Input.Keys KeySuicide {
            get {
                return ((global::Microsoft.Xna.Framework.Input.Keys)(this["KeySuicide"]));
            }
            set {
                this["KeySuicide"] = value;
            }
        }
        
        /// <summary>
        /// Default "P"; like the other key bindings it is saved the moment a new key is taken,
        /// without Apply.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("P")]
        public global::Microsoft.Xna.Framework.Input.Keys KeyPause {
            get {
                return ((global::Microsoft.Xna.Framework.Input.Keys)(this["KeyPause"]));
            }
            set {
                this["KeyPause"] = value;
            }
        }
        
        /// <summary>
        /// Default "Z"; the getter unboxes a Keys, so whatever is written by name must be of that
        /// type.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Z")]
        public global::Microsoft.Xna.Framework.Input.Keys KeyZoomIn {
            get {
                return ((global::Microsoft.Xna.Framework.Input.Keys)(this["KeyZoomIn"]));
            }
            set {
                this["KeyZoomIn"] = value;
            }
        }
        
        /// <summary>
        /// Default "X"; listed on How To Play between KeyZoomIn and KeyMenu.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("X")]
        public global::Microsoft.Xna.Framework.Input.Keys KeyZoomOut {
            get {
                return ((global::Microsoft.Xna.Framework.Input.Keys)(this["KeyZoomOut"]));
            }
            set {
                this["KeyZoomOut"] = value;
            }
        }
        
        /// <summary>
        /// MenuScreen.Update checks this key every frame to return to the main menu, except while a
        /// KeyboardControl item waits for a key, so this binding can itself be changed from the
        /// menu.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Escape")]
        public global::Microsoft.Xna.Framework.Input.Keys KeyMenu {
            get {
                return ((global::Microsoft.Xna.Framework.Input.Keys)(this["KeyMenu"]));
            }
            set {
                this["KeyMenu"] = value;
            }
        }
        
        /// <summary>
        /// Values come from Enum.Parse(typeof(MouseButtons), ...) in ChangeValue, which returns a
        /// boxed MouseButtons, the exact type this getter unboxes. Each Left or Right change is
        /// saved at once.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Left")]
        public global::Impulse.MouseButtons MouseAttract {
            get {
                return ((global::Impulse.MouseButtons)(this["MouseAttract"]));
            }
            set {
                this["MouseAttract"] = value;
            }
        }
        
        /// <summary>
        /// Default "Right", parsed into the MouseButtons member of that name.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Right")]
        public global::Impulse.MouseButtons MouseRepel {
            get {
                return ((global::Impulse.MouseButtons)(this["MouseRepel"]));
            }
            set {
                this["MouseRepel"] = value;
            }
        }
        
        /// <summary>
        /// Default "Middle"; it steps through the MouseButtons names like the other mouse bindings.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Middle")]
        public global::Impulse.MouseButtons MouseSuicide {
            get {
                return ((global::Impulse.MouseButtons)(this["MouseSuicide"]));
            }
            set {
                this["MouseSuicide"] = value;
            }
        }
        
        /// <summary>
        /// Caps the Play item's choices: with cheat mode off the menu offers 1 to min(HighestLevel,
        /// LevelCount), and always at least 1. A value of 3 with ten levels offers "1", "2" and
        /// "3".
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int HighestLevel {
            get {
                return ((int)(this["HighestLevel"]));
            }
            set {
                this["HighestLevel"] = value;
            }
        }
        
        /// <summary>
        /// Passed unchanged to Process.Start with UseShellExecute set; a Win32Exception from that
        /// call is caught in MenuScreen.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://www.example.com/")]
        public string WebsiteAddress {
            get {
                return ((string)(this["WebsiteAddress"]));
            }
        }
        
        /// <summary>
        /// Colour texts are "R, G, B, A" bytes read by ColourConverter: "0, 0, 0, 255" gives 0 for
        /// R, G and B and 255 for A.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0, 0, 255")]
        public global::Microsoft.Xna.Framework.Color BackgroundColour {
            get {
                return ((global::Microsoft.Xna.Framework.Color)(this["BackgroundColour"]));
            }
        }
        
        /// <summary>
        /// An application-scoped float with no setter. The text "0.01" becomes 0.01f, and the
        /// (float) cast unboxes the stored object, which must be exactly a float.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.01")]
        public float BounceElasticityMinimum {
            get {
                return ((float)(this["BounceElasticityMinimum"]));
            }
        }
        
        /// <summary>
        /// An int read by unboxing; its default of 48 is the largest of the three Circle segment
        /// counts.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("48")]
        public int CircleLargeSegments {
            get {
                return ((int)(this["CircleLargeSegments"]));
            }
        }
        
        /// <summary>
        /// Default 16, between CircleSmallSegments (12) and CircleLargeSegments (48).
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("16")]
        public int CirclePlayerSegments {
            get {
                return ((int)(this["CirclePlayerSegments"]));
            }
        }
        
        /// <summary>
        /// Default 12, the smallest of the three Circle segment counts.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("12")]
        public int CircleSmallSegments {
            get {
                return ((int)(this["CircleSmallSegments"]));
            }
        }
        
        /// <summary>
        /// Float, default 1; read-only because it is application-scoped.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public float CracklePlayerMaxRange {
            get {
                return ((float)(this["CracklePlayerMaxRange"]));
            }
        }
        
        /// <summary>
        /// Default "0.3" parsed to 0.3f.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.3")]
        public float CracklePlayerProbability {
            get {
                return ((float)(this["CracklePlayerProbability"]));
            }
        }
        
        /// <summary>
        /// Default 0.15f, read with the same unboxing cast as the other float settings.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.15")]
        public float CrackleSegmentPerArcLength {
            get {
                return ((float)(this["CrackleSegmentPerArcLength"]));
            }
        }
        
        /// <summary>
        /// Default 0.03f; its companion CrackleWidthRatioAir defaults to 0.1f.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.03")]
        public float CrackleWidthRatioActor {
            get {
                return ((float)(this["CrackleWidthRatioActor"]));
            }
        }
        
        /// <summary>
        /// Default 0.1f, larger than CrackleWidthRatioActor's 0.03f.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.1")]
        public float CrackleWidthRatioAir {
            get {
                return ((float)(this["CrackleWidthRatioAir"]));
            }
        }
        
        /// <summary>
        /// Default 0.5; MenuColourChangeCycleTimeMinutes, the menu counterpart, defaults to 0.25.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.5")]
        public float CreditsColourChangeCycleTimeMinutes {
            get {
                return ((float)(this["CreditsColourChangeCycleTimeMinutes"]));
            }
        }
        
        /// <summary>
        /// Parsed by ColourConverter: "200, 200, 255, 255" gives R 200, G 200, B 255, A 255.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("200, 200, 255, 255")]
        public global::Microsoft.Xna.Framework.Color CreditsColourCredits {
            get {
                return ((global::Microsoft.Xna.Framework.Color)(this["CreditsColourCredits"]));
            }
        }
        
        /// <summary>
        /// Float, default 60; it has no setter, so it can change only through configuration.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("60")]
        public float CreditsScrollSpeed {
            get {
                return ((float)(this["CreditsScrollSpeed"]));
            }
        }
        
        /// <summary>
        /// "255, 255, 0, 255" becomes R 255, G 255, B 0, A 255.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("255, 255, 0, 255")]
        public global::Microsoft.Xna.Framework.Color CursorColourHigh {
            get {
                return ((global::Microsoft.Xna.Framework.Color)(this["CursorColourHigh"]));
            }
        }
        
        /// <summary>
        /// "0, 128, 255, 255" parses to R 0, G 128, B 255, A 255, the same text as
        /// ExitZoneBorderColour.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 128, 255, 255")]
        public global::Microsoft.Xna.Framework.Color CursorColourLow {
            get {
                return ((global::Microsoft.Xna.Framework.Color)(this["CursorColourLow"]));
            }
        }
        
        /// <summary>
        /// Every channel is 255; each read unboxes a fresh copy of the Color struct.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("255, 255, 255, 255")]
        public global::Microsoft.Xna.Framework.Color CursorColourMid {
            get {
                return ((global::Microsoft.Xna.Framework.Color)(this["CursorColourMid"]));
            }
        }
        
        /// <summary>
        /// "255, 0, 0, 255", the same text as TurretColourPowered and TurretLaserColourAim; each
        /// property still reads its own entry.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("255, 0, 0, 255")]
        public global::Microsoft.Xna.Framework.Color CursorColourSuicide {
            get {
                return ((global::Microsoft.Xna.Framework.Color)(this["CursorColourSuicide"]));
            }
        }
        
        /// <summary>
        /// Float, default 0.5f.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.5")]
        public float CursorSize {
            get {
                return ((float)(this["CursorSize"]));
            }
        }
        
        /// <summary>
        /// Default 0.5, well above BounceElasticityMinimum's 0.01.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.5")]
        public float DefaultLevelBounceElasticity {
            get {
                return ((float)(this["DefaultLevelBounceElasticity"]));
            }
        }
        
        /// <summary>
        /// Float, default 0.5f.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.5")]
        public float DefaultLevelGravityDirection {
            get {
                return ((float)(this["DefaultLevelGravityDirection"]));
            }
        }
        
        /// <summary>
        /// The text "0" gives 0f, the only zero among the DefaultLevel floats.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public float DefaultLevelGravityStrength {
            get {
                return ((float)(this["DefaultLevelGravityStrength"]));
            }
        }
        
        /// <summary>
        /// Default 3, as with DefaultLevelThrusterStrength.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public float DefaultLevelHullImpactRating {
            get {
                return ((float)(this["DefaultLevelHullImpactRating"]));
            }
        }
        
        /// <summary>
        /// The getter unboxes a Vector2, so the stored object must be exactly that struct type; the
        /// default text is "1, 1".
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1, 1")]
        public global::Microsoft.Xna.Framework.Vector2 DefaultLevelSpawn {
            get {
                return ((global::Microsoft.Xna.Framework.Vector2)(this["DefaultLevelSpawn"]));
            }
        }
        
        /// <summary>
        /// Float, default 5.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public float DefaultLevelTerminalVelocity {
            get {
                return ((float)(this["DefaultLevelTerminalVelocity"]));
            }
        }
        
        /// <summary>
        /// Default 3f; with no setter, only configuration can change it.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public float DefaultLevelThrusterStrength {
            get {
                return ((float)(this["DefaultLevelThrusterStrength"]));
            }
        }
        
        /// <summary>
        /// A string returned as stored; the default is "Levels".
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Levels")]
        public string DirectoryLevels {
            get {
                return ((string)(this["DirectoryLevels"]));
            }
        }
        
        /// <summary>
        /// Default "levels.txt", returned unchanged by the string cast.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("levels.txt")]
        public string FileLevels {
            get {
                return ((string)(this["FileLevels"]));
            }
        }
        
        /// <summary>
        /// Float, default 0.8f.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.8")]
        public float EnginePitchConstant {
            get {
                return ((float)(this["EnginePitchConstant"]));
            }
        }
        
        /// <summary>
        /// Default 1.5f.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1.5")]
        public float ExitPadAltitudeTolerance {
            get {
                return ((float)(this["ExitPadAltitudeTolerance"]));
            }
        }
        
        /// <summary>
        /// "0, 255, 128, 255" gives R 0, G 255, B 128, A 255; ExitPadPulseColour has the same text.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 255, 128, 255")]
        public global::Microsoft.Xna.Framework.Color ExitPadColour {
            get {
                return ((global::Microsoft.Xna.Framework.Color)(this["ExitPadColour"]));
            }
        }
        
        /// <summary>
        /// Float, default 1.2f.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1.2")]
        public float ExitPadMaxLandingSpeed {
            get {
                return ((float)(this["ExitPadMaxLandingSpeed"]));
            }
        }
        
        /// <summary>
        /// Same colour text as ExitPadColour, but read from its own key, so each can be configured
        /// apart.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 255, 128, 255")]
        public global::Microsoft.Xna.Framework.Color ExitPadPulseColour {
            get {
                return ((global::Microsoft.Xna.Framework.Color)(this["ExitPadPulseColour"]));
            }
        }
        
        /// <summary>
        /// Default 1, parsed to 1f.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public float ExitPadPulseHertz {
            get {
                return ((float)(this["ExitPadPulseHertz"]));
            }
        }
        
        /// <summary>
        /// Default 0.4, above ExitPadPulseRangeMin's 0.05.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.4")]
        public float ExitPadPulseRangeMax {
            get {
                return ((float)(this["ExitPadPulseRangeMax"]));
            }
        }
        
        /// <summary>
        /// Default 0.05f, the smaller of the two ExitPadPulseRange values.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.05")]
        public float ExitPadPulseRangeMin {
            get {
                return ((float)(this["ExitPadPulseRangeMin"]));
            }
        }
        
        /// <summary>
        /// Parsed to R 0, G 128, B 255, A 255, the same as ExitZonePulseColour's default.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 128, 255, 255")]
        public global::Microsoft.Xna.Framework.Color ExitZoneBorderColour {
            get {
                return ((global::Microsoft.Xna.Framework.Color)(this["ExitZoneBorderColour"]));
            }
        }
        
        /// <summary>
        /// Default "0, 128, 255, 255"; ColourConverter parses four channels, so all are set
        /// explicitly.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 128, 255, 255")]
        public global::Microsoft.Xna.Framework.Color ExitZonePulseColour {
            get {
                return ((global::Microsoft.Xna.Framework.Color)(this["ExitZonePulseColour"]));
            }
        }
        
        /// <summary>
        /// Float, default 2.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public float ExitZonePulseCountPerRadius {
            get {
                return ((float)(this["ExitZonePulseCountPerRadius"]));
            }
        }
        
        /// <summary>
        /// Default 0.5, half of ExitPadPulseHertz's default of 1.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.5")]
        public float ExitZonePulseHertz {
            get {
                return ((float)(this["ExitZonePulseHertz"]));
            }
        }
        
        /// <summary>
        /// Default 1, twenty times ExitZonePulseRadiusMin's 0.05.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public float ExitZonePulseRadiusMax {
            get {
                return ((float)(this["ExitZonePulseRadiusMax"]));
            }
        }
        
        /// <summary>
        /// Default 0.05f.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.05")]
        public float ExitZonePulseRadiusMin {
            get {
                return ((float)(this["ExitZonePulseRadiusMin"]));
            }
        }
        
        /// <summary>
        /// Default 0.2, the same as the other ColourVariance settings.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.2")]
        public float ExplosionParticlesColourVariance {
            get {
                return ((float)(this["ExplosionParticlesColourVariance"]));
            }
        }
        
        /// <summary>
        /// An int, default 40; the (int) cast needs a boxed int.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("40")]
        public int ExplosionParticlesQuantity {
            get {
                return ((int)(this["ExplosionParticlesQuantity"]));
            }
        }
        
        /// <summary>
        /// Float, default 0.5f.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.5")]
        public float ExplosionParticlesRandomVelocity {
            get {
                return ((float)(this["ExplosionParticlesRandomVelocity"]));
            }
        }
        
        /// <summary>
        /// Default 2, four times ExplosionParticlesRandomVelocity's 0.5.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public float ExplosionParticlesVelocity {
            get {
                return ((float)(this["ExplosionParticlesVelocity"]));
            }
        }
        
        /// <summary>
        /// Float, default 2f.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public float FakePlayerExitZoneSpeed {
            get {
                return ((float)(this["FakePlayerExitZoneSpeed"]));
            }
        }
        
        /// <summary>
        /// All four channels 255, the same as FakePlayerVictoryParticlesColour.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("255, 255, 255, 255")]
        public global::Microsoft.Xna.Framework.Color FakePlayerVictoryColour {
            get {
                return ((global::Microsoft.Xna.Framework.Color)(this["FakePlayerVictoryColour"]));
            }
        }
        
        /// <summary>
        /// Default 0.5f; ParticleCoolSpeed defaults to 1.5.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.5")]
        public float FakePlayerVictoryCoolSpeed {
            get {
                return ((float)(this["FakePlayerVictoryCoolSpeed"]));
            }
        }
        
        /// <summary>
        /// "255, 255, 255, 255", parsed channel by channel by ColourConverter.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("255, 255, 255, 255")]
        public global::Microsoft.Xna.Framework.Color FakePlayerVictoryParticlesColour {
            get {
                return ((global::Microsoft.Xna.Framework.Color)(this["FakePlayerVictoryParticlesColour"]));
            }
        }
        
        /// <summary>
        /// Float, default 1.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public float FakePlayerVictoryParticlesMaxSpeed {
            get {
                return ((float)(this["FakePlayerVictoryParticlesMaxSpeed"]));
            }
        }
        
        /// <summary>
        /// Default 30, held as a float rather than an int.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30")]
        public float FakePlayerVictoryParticlesPerSecond {
            get {
                return ((float)(this["FakePlayerVictoryParticlesPerSecond"]));
            }
        }
        
        /// <summary>
        /// Default 0.8f, the upper of the two FenceActive probabilities.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.8")]
        public float FenceActiveMaxProbability {
            get {
                return ((float)(this["FenceActiveMaxProbability"]));
            }
        }
        
        /// <summary>
        /// Default 0.02f, below FenceActiveMaxProbability's 0.8.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.02")]
        public float FenceActiveMinProbability {
            get {
                return ((float)(this["FenceActiveMinProbability"]));
            }
        }
        
        /// <summary>
        /// "128, 200, 255, 255" gives R 128, G 200, B 255, A 255.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("128, 200, 255, 255")]
        public global::Microsoft.Xna.Framework.Color FenceColourActive {
            get {
                return ((global::Microsoft.Xna.Framework.Color)(this["FenceColourActive"]));
            }
        }
        
        /// <summary>
        /// Parsed to R 64, G 64, B 160, A 255.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("64, 64, 160, 255")]
        public global::Microsoft.Xna.Framework.Color FenceColourDull {
            get {
                return ((global::Microsoft.Xna.Framework.Color)(this["FenceColourDull"]));
            }
        }
        
        /// <summary>
        /// A one-character string, default "#", returned as a string and not a char.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("#")]
        public string FileLevelComment {
            get {
                return ((string)(this["FileLevelComment"]));
            }
        }
        
        /// <summary>
        /// Default "=", a string returned unchanged.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("=")]
        public string FileLevelDelimiterEquals {
            get {
                return ((string)(this["FileLevelDelimiterEquals"]));
            }
        }
        
        /// <summary>
        /// Default ",", kept as a string like the other FileLevel texts.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(",")]
        public string FileLevelDelimiterComma {
            get {
                return ((string)(this["FileLevelDelimiterComma"]));
            }
        }
        
        /// <summary>
        /// Default "LevelName", the property name without its FileLevel prefix; the next FileLevel
        /// keys follow the same pattern.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("LevelName")]
        public string FileLevelLevelName {
            get {
                return ((string)(this["FileLevelLevelName"]));
            }
        }
        
        /// <summary>
        /// Default "LevelAuthor".
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("LevelAuthor")]
        public string FileLevelLevelAuthor {
            get {
                return ((string)(this["FileLevelLevelAuthor"]));
            }
        }
        
        /// <summary>
        /// Default "IsTimeLimit"; comparing it with FileLevelTimeLimit's "TimeLimit", one text ends
        /// the other.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("IsTimeLimit")]
        public string FileLevelIsTimeLimit {
            get {
                return ((string)(this["FileLevelIsTimeLimit"]));
            }
        }
        
        /// <summary>
        /// Default "TimeLimit".
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("TimeLimit")]
        public string FileLevelTimeLimit {
            get {
                return ((string)(this["FileLevelTimeLimit"]));
            }
        }
        
        /// <summary>
        /// Default "IsFuelLimit".
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("IsFuelLimit")]
        public string FileLevelIsFuelLimit {
            get {
                return ((string)(this["FileLevelIsFuelLimit"]));
            }
        }
        
        /// <summary>
        /// Default "FuelLimit".
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("FuelLimit")]
        public string FileLevelFuelLimit {
            get {
                return ((string)(this["FileLevelFuelLimit"]));
            }
        }
        
        /// <summary>
        /// Default "ThrusterStrength"; DefaultLevelThrusterStrength holds the float default 3
        /// separately.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ThrusterStrength")]
        public string FileLevelThrusterStrength {
            get {
                return ((string)(this["FileLevelThrusterStrength"]));
            }
        }
        
        /// <summary>
        /// Default "HullImpactRating".
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("HullImpactRating")]
        public string FileLevelHullImpactRating {
            get {
                return ((string)(this["FileLevelHullImpactRating"]));
            }
        }
        
        /// <summary>
        /// Default "BounceElasticity".
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("BounceElasticity")]
        public string FileLevelBounceElasticity {
            get {
                return ((string)(this["FileLevelBounceElasticity"]));
            }
        }
        
        /// <summary>
        /// Default "GravityStrength".
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("GravityStrength")]
        public string FileLevelGravityStrength {
            get {
                return ((string)(this["FileLevelGravityStrength"]));
            }
        }
        
        /// <summary>
        /// Default "GravityDirection".
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("GravityDirection")]
        public string FileLevelGravityDirection {
            get {
                return ((string)(this["FileLevelGravityDirection"]));
            }
        }
        
        /// <summary>
        /// Default "TerminalVelocity".
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("TerminalVelocity")]
        public string FileLevelTerminalVelocity {
            get {
                return ((string)(this["FileLevelTerminalVelocity"]));
            }
        }
        
        /// <summary>
        /// Default "DragCoefficient"; this list has no DefaultLevel float of the same name.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DragCoefficient")]
        public string FileLevelDragCoefficient {
            get {
                return ((string)(this["FileLevelDragCoefficient"]));
            }
        }
        
        /// <summary>
        /// Default "Wall".
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Wall")]
        public string FileLevelWall {
            get {
                return ((string)(this["FileLevelWall"]));
            }
        }
        
        /// <summary>
        /// Default "Fence".
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Fence")]
        public string FileLevelFence {
            get {
                return ((string)(this["FileLevelFence"]));
            }
        }
        
        /// <summary>
        /// Default "Mine".
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Mine")]
        public string FileLevelMine {
            get {
                return ((string)(this["FileLevelMine"]));
            }
        }
        
        /// <summary>
        /// Default "Patroller".
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Patroller")]
        public string FileLevelPatroller {
            get {
                return ((string)(this["FileLevelPatroller"]));
            }
        }
        
        /// <summary>
        /// Default "Seeker".
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Seeker")]
        public string FileLevelSeeker {
            get {
                return ((string)(this["FileLevelSeeker"]));
            }
        }
        
        /// <summary>
        /// Default "LaserTurret", with the words in the opposite order to the property name.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("LaserTurret")]
        public string FileLevelTurretLaser {
            get {
                return ((string)(this["FileLevelTurretLaser"]));
            }
        }
        
        /// <summary>
        /// Default "MissileTurret", ordered like FileLevelTurretLaser's text.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("MissileTurret")]
        public string FileLevelTurretMissile {
            get {
                return ((string)(this["FileLevelTurretMissile"]));
            }
        }
        
        /// <summary>
        /// Default "ExitPad".
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ExitPad")]
        public string FileLevelExitPad {
            get {
                return ((string)(this["FileLevelExitPad"]));
            }
        }
        
        /// <summary>
        /// Default "ExitZone".
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ExitZone")]
        public string FileLevelExitZone {
            get {
                return ((string)(this["FileLevelExitZone"]));
            }
        }
        
        /// <summary>
        /// Default "Spawn".
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Spawn")]
        public string FileLevelSpawn {
            get {
                return ((string)(this["FileLevelSpawn"]));
            }
        }
        
        /// <summary>
        /// A char; the one-character text "?" becomes that character, and the (char) cast unboxes
        /// it.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("?")]
        public char FontDefaultCharacter {
            get {
                return ((char)(this["FontDefaultCharacter"]));
            }
        }
        
        /// <summary>
        /// Float, default 0.04f.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.04")]
        public float FontLevelScale {
            get {
                return ((float)(this["FontLevelScale"]));
            }
        }
        
        /// <summary>
        /// Every channel 255.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("255, 255, 255, 255")]
        public global::Microsoft.Xna.Framework.Color LevelTextColour {
            get {
                return ((global::Microsoft.Xna.Framework.Color)(this["LevelTextColour"]));
            }
        }
        
        /// <summary>
        /// "128, 128, 128, 255" gives 128 for R, G and B, with full alpha.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("128, 128, 128, 255")]
        public global::Microsoft.Xna.Framework.Color LevelTextColourDull {
            get {
                return ((global::Microsoft.Xna.Framework.Color)(this["LevelTextColourDull"]));
            }
        }
        
        /// <summary>
        /// Parsed to R 255, G 64, B 64, A 255.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("255, 64, 64, 255")]
        public global::Microsoft.Xna.Framework.Color LevelTextColourWarn {
            get {
                return ((global::Microsoft.Xna.Framework.Color)(this["LevelTextColourWarn"]));
            }
        }
        
        /// <summary>
        /// Default 0.25, half of CreditsColourChangeCycleTimeMinutes's 0.5.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.25")]
        public float MenuColourChangeCycleTimeMinutes {
            get {
                return ((float)(this["MenuColourChangeCycleTimeMinutes"]));
            }
        }
        
        /// <summary>
        /// MenuScreen draws the title in this colour; the default gives 160 for R, G and B and 255
        /// for A.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("160, 160, 160, 255")]
        public global::Microsoft.Xna.Framework.Color MenuColourIdle {
            get {
                return ((global::Microsoft.Xna.Framework.Color)(this["MenuColourIdle"]));
            }
        }
        
        /// <summary>
        /// MenuScreen draws the version line in this colour; "90, 90, 90, 255" parses to 90 for R,
        /// G and B.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("90, 90, 90, 255")]
        public global::Microsoft.Xna.Framework.Color MenuColourUnselectable {
            get {
                return ((global::Microsoft.Xna.Framework.Color)(this["MenuColourUnselectable"]));
            }
        }
        
        /// <summary>
        /// Default 0.2, equal to MineDrawRadius.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.2")]
        public float MineBoundingRadius {
            get {
                return ((float)(this["MineBoundingRadius"]));
            }
        }
        
        /// <summary>
        /// "255, 0, 0, 255"; the Dull variant halves R to 128.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("255, 0, 0, 255")]
        public global::Microsoft.Xna.Framework.Color MineColourActive {
            get {
                return ((global::Microsoft.Xna.Framework.Color)(this["MineColourActive"]));
            }
        }
        
        /// <summary>
        /// Parsed to R 128, G 0, B 0, A 255.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("128, 0, 0, 255")]
        public global::Microsoft.Xna.Framework.Color MineColourDull {
            get {
                return ((global::Microsoft.Xna.Framework.Color)(this["MineColourDull"]));
            }
        }
        
        /// <summary>
        /// "255, 128, 0, 255", the same text as TurretColourActive.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("255, 128, 0, 255")]
        public global::Microsoft.Xna.Framework.Color MineDestroyColour {
            get {
                return ((global::Microsoft.Xna.Framework.Color)(this["MineDestroyColour"]));
            }
        }
        
        /// <summary>
        /// Default 2, ten times MineBoundingRadius.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public float MineDetectPlayerRadius {
            get {
                return ((float)(this["MineDetectPlayerRadius"]));
            }
        }
        
        /// <summary>
        /// Default 0.2f.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.2")]
        public float MineDrawRadius {
            get {
                return ((float)(this["MineDrawRadius"]));
            }
        }
        
        /// <summary>
        /// An int, default 4.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        public int MineLineStarPoints {
            get {
                return ((int)(this["MineLineStarPoints"]));
            }
        }
        
        /// <summary>
        /// Parsed to R 255, G 64, B 0, A 255.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("255, 64, 0, 255")]
        public global::Microsoft.Xna.Framework.Color MinePulseColour {
            get {
                return ((global::Microsoft.Xna.Framework.Color)(this["MinePulseColour"]));
            }
        }
        
        /// <summary>
        /// Default 1, like ExitPadPulseHertz.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public float MinePulseHertz {
            get {
                return ((float)(this["MinePulseHertz"]));
            }
        }
        
        /// <summary>
        /// Default 0.5f.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.5")]
        public float MinePulseRadius {
            get {
                return ((float)(this["MinePulseRadius"]));
            }
        }
        
        /// <summary>
        /// Default 0.05f.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.05")]
        public float MineRumbleDistance {
            get {
                return ((float)(this["MineRumbleDistance"]));
            }
        }
        
        /// <summary>
        /// Default 0.1, half of MineBoundingRadius.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.1")]
        public float MissileBoundingRadius {
            get {
                return ((float)(this["MissileBoundingRadius"]));
            }
        }
        
        /// <summary>
        /// "255, 160, 0, 255" gives R 255, G 160, B 0, A 255.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("255, 160, 0, 255")]
        public global::Microsoft.Xna.Framework.Color MissileColour {
            get {
                return ((global::Microsoft.Xna.Framework.Color)(this["MissileColour"]));
            }
        }
        
        /// <summary>
        /// Default 100, ten thousand times MultipleScalarSmall's 0.01.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public float MultipleScalarBig {
            get {
                return ((float)(this["MultipleScalarBig"]));
            }
        }
        
        /// <summary>
        /// Default 0.01f.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.01")]
        public float MultipleScalarSmall {
            get {
                return ((float)(this["MultipleScalarSmall"]));
            }
        }
        
        /// <summary>
        /// Default 0.25; the in-level counterpart NeonBloomThresholdLevel defaults to 0.1.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.25")]
        public float NeonBloomThresholdMenu {
            get {
                return ((float)(this["NeonBloomThresholdMenu"]));
            }
        }
        
        /// <summary>
        /// Default 4, one more than NeonBlurAmountLevel's 3.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        public float NeonBlurAmountMenu {
            get {
                return ((float)(this["NeonBlurAmountMenu"]));
            }
        }
        
        /// <summary>
        /// Default 1.25f; NeonBloomIntensityLevel defaults to 2.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1.25")]
        public float NeonBloomIntensityMenu {
            get {
                return ((float)(this["NeonBloomIntensityMenu"]));
            }
        }
        
        /// <summary>
        /// Default 1.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public float NeonBaseIntensityMenu {
            get {
                return ((float)(this["NeonBaseIntensityMenu"]));
            }
        }
        
        /// <summary>
        /// Default 1; the in-level counterpart defaults to 1.5.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public float NeonBloomSaturationMenu {
            get {
                return ((float)(this["NeonBloomSaturationMenu"]));
            }
        }
        
        /// <summary>
        /// Default 1, as for NeonBaseSaturationLevel.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public float NeonBaseSaturationMenu {
            get {
                return ((float)(this["NeonBaseSaturationMenu"]));
            }
        }
        
        /// <summary>
        /// Default 0.1f.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.1")]
        public float NeonBloomThresholdLevel {
            get {
                return ((float)(this["NeonBloomThresholdLevel"]));
            }
        }
        
        /// <summary>
        /// Default 3.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public float NeonBlurAmountLevel {
            get {
                return ((float)(this["NeonBlurAmountLevel"]));
            }
        }
        
        /// <summary>
        /// Default 2, the largest of the NeonBloomIntensity values.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public float NeonBloomIntensityLevel {
            get {
                return ((float)(this["NeonBloomIntensityLevel"]));
            }
        }
        
        /// <summary>
        /// Default 1.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public float NeonBaseIntensityLevel {
            get {
                return ((float)(this["NeonBaseIntensityLevel"]));
            }
        }
        
        /// <summary>
        /// Default 1.5f.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1.5")]
        public float NeonBloomSaturationLevel {
            get {
                return ((float)(this["NeonBloomSaturationLevel"]));
            }
        }
        
        /// <summary>
        /// Default 1.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public float NeonBaseSaturationLevel {
            get {
                return ((float)(this["NeonBaseSaturationLevel"]));
            }
        }
        
        /// <summary>
        /// Float, default 0.1f.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.1")]
        public float NeonBloomIntensityLevelMultiplierResolutionFix {
            get {
                return ((float)(this["NeonBloomIntensityLevelMultiplierResolutionFix"]));
            }
        }
        
        /// <summary>
        /// Default 0.01, the smallest of the BoundingRadius settings.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.01")]
        public float ParticleBoundingRadius {
            get {
                return ((float)(this["ParticleBoundingRadius"]));
            }
        }
        
        /// <summary>
        /// Default 1.5, three times FakePlayerVictoryCoolSpeed.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1.5")]
        public float ParticleCoolSpeed {
            get {
                return ((float)(this["ParticleCoolSpeed"]));
            }
        }
        
        /// <summary>
        /// Default 0.05f.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.05")]
        public float ParticleTrailLength {
            get {
                return ((float)(this["ParticleTrailLength"]));
            }
        }
        
        /// <summary>
        /// Default 1.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public float ParticleTrailTailTransparency {
            get {
                return ((float)(this["ParticleTrailTailTransparency"]));
            }
        }
        
        /// <summary>
        /// Default 0.1f.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.1")]
        public float ParticleTrimIncrementTime {
            get {
                return ((float)(this["ParticleTrimIncrementTime"]));
            }
        }
        
        /// <summary>
        /// Default 0.25f.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.25")]
        public float ParticleTrimRatio {
            get {
                return ((float)(this["ParticleTrimRatio"]));
            }
        }
        
        /// <summary>
        /// Default 3, thirty times ParticleTrimIncrementTime's 0.1.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public float ParticleTrimStartDelayTime {
            get {
                return ((float)(this["ParticleTrimStartDelayTime"]));
            }
        }
        
        /// <summary>
        /// Default 0.25, equal to TurretBoundingRadius.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.25")]
        public float PatrollerBoundingRadius {
            get {
                return ((float)(this["PatrollerBoundingRadius"]));
            }
        }
        
        /// <summary>
        /// "255, 255, 128, 255" gives R 255, G 255, B 128, A 255.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("255, 255, 128, 255")]
        public global::Microsoft.Xna.Framework.Color PatrollerColourActive {
            get {
                return ((global::Microsoft.Xna.Framework.Color)(this["PatrollerColourActive"]));
            }
        }
        
        /// <summary>
        /// Parsed to R 160, G 160, B 0, A 255.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("160, 160, 0, 255")]
        public global::Microsoft.Xna.Framework.Color PatrollerColourDull {
            get {
                return ((global::Microsoft.Xna.Framework.Color)(this["PatrollerColourDull"]));
            }
        }
        
        /// <summary>
        /// Default 0.5f.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.5")]
        public float PatrollerCrackleAirLength {
            get {
                return ((float)(this["PatrollerCrackleAirLength"]));
            }
        }
        
        /// <summary>
        /// An int, default 3, like SeekerLaserIdleCount.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int PatrollerCrackleCount {
            get {
                return ((int)(this["PatrollerCrackleCount"]));
            }
        }
        
        /// <summary>
        /// Float, default 1.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public float PauseScreenItemSpacingVertical {
            get {
                return ((float)(this["PauseScreenItemSpacingVertical"]));
            }
        }
        
        /// <summary>
        /// Default 0.001f, ten times PhysicsWorthwhileDistance's 0.0001.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.001")]
        public float PhysicsWallNudge {
            get {
                return ((float)(this["PhysicsWallNudge"]));
            }
        }
        
        /// <summary>
        /// Default 0.05f.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.05")]
        public float PhysicsWorthwhileBounceRecursion {
            get {
                return ((float)(this["PhysicsWorthwhileBounceRecursion"]));
            }
        }
        
        /// <summary>
        /// Default 0.0001, the smallest default among these settings.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.0001")]
        public float PhysicsWorthwhileDistance {
            get {
                return ((float)(this["PhysicsWorthwhileDistance"]));
            }
        }
        
        /// <summary>
        /// Default 0.15, between MissileBoundingRadius's 0.1 and MineBoundingRadius's 0.2.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.15")]
        public float PlayerBoundingRadius {
            get {
                return ((float)(this["PlayerBoundingRadius"]));
            }
        }
        
        /// <summary>
        /// "0, 255, 255, 255" gives R 0, G 255, B 255, A 255; PlayerDestroyColour shares this text.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 255, 255, 255")]
        public global::Microsoft.Xna.Framework.Color PlayerColour {
            get {
                return ((global::Microsoft.Xna.Framework.Color)(this["PlayerColour"]));
            }
        }
        
        /// <summary>
        /// The same default as PlayerColour, read from its own key.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 255, 255, 255")]
        public global::Microsoft.Xna.Framework.Color PlayerDestroyColour {
            get {
                return ((global::Microsoft.Xna.Framework.Color)(this["PlayerDestroyColour"]));
            }
        }
        
        /// <summary>
        /// Default 16; paired with RenderAspectRatioHeight's 9, the two give a ratio of 16 / 9 ≈
        /// 1.78.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("16")]
        public float RenderAspectRatioWidth {
            get {
                return ((float)(this["RenderAspectRatioWidth"]));
            }
        }
        
        /// <summary>
        /// Default 9, held as a float, so dividing by it is floating-point division.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("9")]
        public float RenderAspectRatioHeight {
            get {
                return ((float)(this["RenderAspectRatioHeight"]));
            }
        }
        
        /// <summary>
        /// Float, default 1.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public float RenderPadding {
            get {
                return ((float)(this["RenderPadding"]));
            }
        }
        
        /// <summary>
        /// Default 0.2f.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.2")]
        public float SeekerBoundingRadius {
            get {
                return ((float)(this["SeekerBoundingRadius"]));
            }
        }
        
        /// <summary>
        /// "255, 0, 128, 255", also the default for both SeekerLaser colours.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("255, 0, 128, 255")]
        public global::Microsoft.Xna.Framework.Color SeekerColourActive {
            get {
                return ((global::Microsoft.Xna.Framework.Color)(this["SeekerColourActive"]));
            }
        }
        
        /// <summary>
        /// Parsed to R 128, G 0, B 64, A 255, half of SeekerColourActive in each colour channel.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("128, 0, 64, 255")]
        public global::Microsoft.Xna.Framework.Color SeekerColourDull {
            get {
                return ((global::Microsoft.Xna.Framework.Color)(this["SeekerColourDull"]));
            }
        }
        
        /// <summary>
        /// Default 1.5f.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1.5")]
        public float SeekerCooldownTime {
            get {
                return ((float)(this["SeekerCooldownTime"]));
            }
        }
        
        /// <summary>
        /// Default 3, five times SeekerLaserIdleLength's 0.6.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public float SeekerLaserActiveLength {
            get {
                return ((float)(this["SeekerLaserActiveLength"]));
            }
        }
        
        /// <summary>
        /// Same text as SeekerColourActive.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("255, 0, 128, 255")]
        public global::Microsoft.Xna.Framework.Color SeekerLaserColourOneTone {
            get {
                return ((global::Microsoft.Xna.Framework.Color)(this["SeekerLaserColourOneTone"]));
            }
        }
        
        /// <summary>
        /// Also "255, 0, 128, 255"; AllowTwoToneGradients is a separate user setting.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("255, 0, 128, 255")]
        public global::Microsoft.Xna.Framework.Color SeekerLaserColourTwoToneStart {
            get {
                return ((global::Microsoft.Xna.Framework.Color)(this["SeekerLaserColourTwoToneStart"]));
            }
        }
        
        /// <summary>
        /// An int, default 3.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int SeekerLaserIdleCount {
            get {
                return ((int)(this["SeekerLaserIdleCount"]));
            }
        }
        
        /// <summary>
        /// Default 0.5f.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.5")]
        public float SeekerLaserIdleFrequency {
            get {
                return ((float)(this["SeekerLaserIdleFrequency"]));
            }
        }
        
        /// <summary>
        /// Default 0.6f.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.6")]
        public float SeekerLaserIdleLength {
            get {
                return ((float)(this["SeekerLaserIdleLength"]));
            }
        }
        
        /// <summary>
        /// An int, default 10.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int ShuffleLoopBreak {
            get {
                return ((int)(this["ShuffleLoopBreak"]));
            }
        }
        
        /// <summary>
        /// Default 1, the highest of the Sound volumes.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public float SoundExplodeVolume {
            get {
                return ((float)(this["SoundExplodeVolume"]));
            }
        }
        
        /// <summary>
        /// "0" parses to 0f, as for every Sound pitch default.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public float SoundExplodePitch {
            get {
                return ((float)(this["SoundExplodePitch"]));
            }
        }
        
        /// <summary>
        /// Default 0.8f.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.8")]
        public float SoundLaserVolume {
            get {
                return ((float)(this["SoundLaserVolume"]));
            }
        }
        
        /// <summary>
        /// Default 0f.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public float SoundLaserPitch {
            get {
                return ((float)(this["SoundLaserPitch"]));
            }
        }
        
        /// <summary>
        /// Default 0.6f.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.6")]
        public float SoundMineVolume {
            get {
                return ((float)(this["SoundMineVolume"]));
            }
        }
        
        /// <summary>
        /// Default 0.5, the lowest of the Sound volumes.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.5")]
        public float SoundMissileEngineVolume {
            get {
                return ((float)(this["SoundMissileEngineVolume"]));
            }
        }
        
        /// <summary>
        /// Default 0.6f.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.6")]
        public float SoundPlayerEngineVolume {
            get {
                return ((float)(this["SoundPlayerEngineVolume"]));
            }
        }
        
        /// <summary>
        /// Default 0.7, equal to the other Seeker and Turret on/off volumes.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.7")]
        public float SoundSeekerOnVolume {
            get {
                return ((float)(this["SoundSeekerOnVolume"]));
            }
        }
        
        /// <summary>
        /// Default 0f.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public float SoundSeekerOnPitch {
            get {
                return ((float)(this["SoundSeekerOnPitch"]));
            }
        }
        
        /// <summary>
        /// Default 0.7f.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.7")]
        public float SoundSeekerOffVolume {
            get {
                return ((float)(this["SoundSeekerOffVolume"]));
            }
        }
        
        /// <summary>
        /// Default 0f.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public float SoundSeekerOffPitch {
            get {
                return ((float)(this["SoundSeekerOffPitch"]));
            }
        }
        
        /// <summary>
        /// Default 0.7f.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.7")]
        public float SoundTurretOnVolume {
            get {
                return ((float)(this["SoundTurretOnVolume"]));
            }
        }
        
        /// <summary>
        /// Default 0f.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public float SoundTurretOnPitch {
            get {
                return ((float)(this["SoundTurretOnPitch"]));
            }
        }
        
        /// <summary>
        /// Default 0.7f.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.7")]
        public float SoundTurretOffVolume {
            get {
                return ((float)(this["SoundTurretOffVolume"]));
            }
        }
        
        /// <summary>
        /// Default 0f.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public float SoundTurretOffPitch {
            get {
                return ((float)(this["SoundTurretOffPitch"]));
            }
        }
        
        /// <summary>
        /// Default 1, like SoundExplodeVolume.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public float SoundVictoryVolume {
            get {
                return ((float)(this["SoundVictoryVolume"]));
            }
        }
        
        /// <summary>
        /// Default 0f.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public float SoundVictoryPitch {
            get {
                return ((float)(this["SoundVictoryPitch"]));
            }
        }
        
        /// <summary>
        /// Default 0.6, twice the Min value of 0.3.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.6")]
        public float ThrustParticlesBaseSpeedMultiplierMax {
            get {
                return ((float)(this["ThrustParticlesBaseSpeedMultiplierMax"]));
            }
        }
        
        /// <summary>
        /// Default 0.3f.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.3")]
        public float ThrustParticlesBaseSpeedMultiplierMin {
            get {
                return ((float)(this["ThrustParticlesBaseSpeedMultiplierMin"]));
            }
        }
        
        /// <summary>
        /// Default 0.2f.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.2")]
        public float ThrustParticlesColourVariance {
            get {
                return ((float)(this["ThrustParticlesColourVariance"]));
            }
        }
        
        /// <summary>
        /// Default 0.1f.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.1")]
        public float ThrustParticlesDriftSpeed {
            get {
                return ((float)(this["ThrustParticlesDriftSpeed"]));
            }
        }
        
        /// <summary>
        /// Default 60, equal to CreditsScrollSpeed's value.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("60")]
        public float ThrustParticlesHertz {
            get {
                return ((float)(this["ThrustParticlesHertz"]));
            }
        }
        
        /// <summary>
        /// Default 0.25f.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.25")]
        public float TurretBoundingRadius {
            get {
                return ((float)(this["TurretBoundingRadius"]));
            }
        }
        
        /// <summary>
        /// Parsed to R 255, G 128, B 0, A 255.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("255, 128, 0, 255")]
        public global::Microsoft.Xna.Framework.Color TurretColourActive {
            get {
                return ((global::Microsoft.Xna.Framework.Color)(this["TurretColourActive"]));
            }
        }
        
        /// <summary>
        /// "128, 64, 0, 255", half of TurretColourActive in R and G.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("128, 64, 0, 255")]
        public global::Microsoft.Xna.Framework.Color TurretColourIdle {
            get {
                return ((global::Microsoft.Xna.Framework.Color)(this["TurretColourIdle"]));
            }
        }
        
        /// <summary>
        /// "255, 0, 0, 255", the same as CursorColourSuicide.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("255, 0, 0, 255")]
        public global::Microsoft.Xna.Framework.Color TurretColourPowered {
            get {
                return ((global::Microsoft.Xna.Framework.Color)(this["TurretColourPowered"]));
            }
        }
        
        /// <summary>
        /// Also "255, 0, 0, 255".
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("255, 0, 0, 255")]
        public global::Microsoft.Xna.Framework.Color TurretLaserColourAim {
            get {
                return ((global::Microsoft.Xna.Framework.Color)(this["TurretLaserColourAim"]));
            }
        }
        
        /// <summary>
        /// Every channel 255.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("255, 255, 255, 255")]
        public global::Microsoft.Xna.Framework.Color TurretLaserColourShoot {
            get {
                return ((global::Microsoft.Xna.Framework.Color)(this["TurretLaserColourShoot"]));
            }
        }
        
        /// <summary>
        /// Default 0.2f.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.2")]
        public float TurretLaserParticlesColourVariance {
            get {
                return ((float)(this["TurretLaserParticlesColourVariance"]));
            }
        }
        
        /// <summary>
        /// An int, default 15.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("15")]
        public int TurretLaserParticlesQuantity {
            get {
                return ((int)(this["TurretLaserParticlesQuantity"]));
            }
        }
        
        /// <summary>
        /// Default 0.05, half of TurretMissileParticlesScatter's 0.1.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.05")]
        public float TurretLaserParticlesScatter {
            get {
                return ((float)(this["TurretLaserParticlesScatter"]));
            }
        }
        
        /// <summary>
        /// Default 1.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public float TurretLaserParticlesVelocity {
            get {
                return ((float)(this["TurretLaserParticlesVelocity"]));
            }
        }
        
        /// <summary>
        /// "255, 200, 0, 255" gives R 255, G 200, B 0, A 255.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("255, 200, 0, 255")]
        public global::Microsoft.Xna.Framework.Color TurretMissileParticlesColour {
            get {
                return ((global::Microsoft.Xna.Framework.Color)(this["TurretMissileParticlesColour"]));
            }
        }
        
        /// <summary>
        /// Default 0.2f.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.2")]
        public float TurretMissileParticlesColourVariance {
            get {
                return ((float)(this["TurretMissileParticlesColourVariance"]));
            }
        }
        
        /// <summary>
        /// An int, default 10.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int TurretMissileParticlesQuantity {
            get {
                return ((int)(this["TurretMissileParticlesQuantity"]));
            }
        }
        
        /// <summary>
        /// Default 0.1f.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.1")]
        public float TurretMissileParticlesScatter {
            get {
                return ((float)(this["TurretMissileParticlesScatter"]));
            }
        }
        
        /// <summary>
        /// Default 1.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public float TurretMissileParticlesVelocity {
            get {
                return ((float)(this["TurretMissileParticlesVelocity"]));
            }
        }
        
        /// <summary>
        /// Default 1; application-scoped, unlike the user's VolumeMusic index.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public float VolumeMusicConstant {
            get {
                return ((float)(this["VolumeMusicConstant"]));
            }
        }
        
        /// <summary>
        /// Parsed to 200 for R, G and B, with A 255.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("200, 200, 200, 255")]
        public global::Microsoft.Xna.Framework.Color WallColour {
            get {
                return ((global::Microsoft.Xna.Framework.Color)(this["WallColour"]));
            }
        }
        
        /// <summary>
        /// Default 4f.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        public float ZoomMaximum {
            get {
                return ((float)(this["ZoomMaximum"]));
            }
        }
        
        /// <summary>
        /// Default 1, a thousand times ZoomSpeedMouse's 0.001.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public float ZoomSpeedKeyboard {
            get {
                return ((float)(this["ZoomSpeedKeyboard"]));
            }
        }
        
        /// <summary>
        /// Default 0.001f, the last of the read-only tuning values.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.001")]
        public float ZoomSpeedMouse {
            get {
                return ((float)(this["ZoomSpeedMouse"]));
            }
        }
    }
    
    /// <summary>
    /// Converts a colour to and from its "R, G, B, A" text, the form the colour settings are stored in.
    /// </summary>
    internal class ColourConverter : global::System.ComponentModel.TypeConverter {
        
        /// <summary>
        /// Only string input is handled here; other source types are left to the base converter.
        /// </summary>
        public override bool CanConvertFrom(global::System.ComponentModel.ITypeDescriptorContext context, global::System.Type sourceType) {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }
        
        /// <summary>
        /// Only string output is added here; the base answers for every other target type.
        /// </summary>
        public override bool CanConvertTo(global::System.ComponentModel.ITypeDescriptorContext context, global::System.Type destinationType) {
            return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
        }
        
        public override object ConvertFrom(global::System.ComponentModel.ITypeDescriptorContext context, global::System.Globalization.CultureInfo culture, object value) {
            // Input that is not a string goes to the base class, which throws
            // NotSupportedException for types it cannot convert.
            string text = value as string;
            if (text == null) {
                return base.ConvertFrom(context, culture, value);
            }
            // Splits on commas and parses up to four parts as bytes. Missing parts keep 0 for R, G
            // and B and 255 for alpha, and parts after the fourth are ignored, so "128, 200, 255"
            // gives (128, 200, 255, 255).
            string[] parts = text.Split(',');
            byte[] channels = { 0, 0, 0, 255 };
            for (int i = 0; i < parts.Length && i < 4; i++) {
                // Trim allows spaces after the commas. byte.Parse throws FormatException on a
                // non-number or an empty part, so "" fails, and OverflowException above 255. The
                // invariant culture makes the parse the same on every machine.
                channels[i] = byte.Parse(parts[i].Trim(), global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return new global::Microsoft.Xna.Framework.Color(channels[0], channels[1], channels[2], channels[3]);
        }
        
        public override object ConvertTo(global::System.ComponentModel.ITypeDescriptorContext context, global::System.Globalization.CultureInfo culture, object value, global::System.Type destinationType) {
            // Handles only Color to string; any other request goes to the base.
            if (destinationType == typeof(string) && value is global::Microsoft.Xna.Framework.Color) {
                global::Microsoft.Xna.Framework.Color colour = (global::Microsoft.Xna.Framework.Color)value;
                // Writes the same comma-and-space form that ConvertFrom reads, so (64, 64, 160,
                // 255) becomes "64, 64, 160, 255" and parses back to the same colour.
                return string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "{0}, {1}, {2}, {3}", colour.R, colour.G, colour.B, colour.A);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
