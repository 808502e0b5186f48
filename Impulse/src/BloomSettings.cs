/*
 * Holds one named, fixed set of bloom shader parameters and offers two presets built from the
 * application settings. The PresetSettings array is filled once, when the type is first
 * initialized, with "Menu" at index 0 and "Level" at index 1. Later changes to Settings.Default do
 * not reach it.
 */
namespace Impulse
{
	//Accepts parameters for a bloom shader
    public class BloomSettings
    {
		/// <summary>
		/// All fields are readonly and set only by the constructor, so a different look needs a new
		/// instance.
		/// </summary>
		public readonly string Name;
        public readonly float BloomThreshold;
        public readonly float BlurAmount;
        public readonly float BloomIntensity;
        public readonly float BaseIntensity;
        public readonly float BloomSaturation;
        public readonly float BaseSaturation;
        
		//Constructor for a collection of Bloom Shader parameters
        public BloomSettings(string name, float bloomThreshold, float blurAmount, 
                             float bloomIntensity, float baseIntensity, 
                             float bloomSaturation, float baseSaturation)
        {
			// Arguments are stored exactly as given, with no range checks or clamping.
			Name = name;
            BloomThreshold = bloomThreshold;
            BlurAmount = blurAmount;
            BloomIntensity = bloomIntensity;
            BaseIntensity = baseIntensity;
            BloomSaturation = bloomSaturation;
            BaseSaturation = baseSaturation;
        }
        
        //Gets a collections of pre-defined parameter sets
        public static BloomSettings[] PresetSettings = {
			new BloomSettings("Menu", Settings.Default.NeonBloomThresholdMenu, Settings.Default.NeonBlurAmountMenu, 
                              Settings.Default.NeonBloomIntensityMenu, Settings.Default.NeonBaseIntensityMenu, 
                              Settings.Default.NeonBloomSaturationMenu, Settings.Default.NeonBaseSaturationMenu),
            new BloomSettings("Level", Settings.Default.NeonBloomThresholdLevel, Settings.Default.NeonBlurAmountLevel, 
                              Settings.Default.NeonBloomIntensityLevel, Settings.Default.NeonBaseIntensityLevel, 
                              Settings.Default.NeonBloomSaturationLevel, Settings.Default.NeonBaseSaturationLevel)
        };
    }
}
