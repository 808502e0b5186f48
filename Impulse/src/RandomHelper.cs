using System;
using Microsoft.Xna.Framework;

namespace Impulse
{
	/// <summary>
	/// Static class containing some useful random number generation helpers. Uses the same Random
	/// object for all generation, so only one instance is required.
	/// </summary>
	static class RandomHelper
	{
		// The generator used for all generation functions
		private static Random m_random = new Random();

		/// <summary>
		/// Gets a random float value between 0 and 1
		/// </summary>
		/// <returns>Float value between 0 and 1</returns>
		public static float GetNextFloat()
		{
			return (float)m_random.NextDouble();
		}

		/// <summary>
		/// Gets a random boolean value, with equal odds of being true or false
		/// </summary>
		/// <returns>True or false, with equal probability</returns>
		public static bool GetNextBool()
		{
			return m_random.Next(2) == 0;
		}

		/// <summary>
		/// Gets a random unit vector, with random direction
		/// </summary>
		/// <returns>Random unit vector</returns>
		public static Vector2 GetNextUnitVector()
		{
			// Each component lies in -0.5 to 0.5, so the result points in any direction before
			// normalising; a zero vector in both components has no direction to normalise.
			return Vector2.Normalize(new Vector2(GetNextFloat() - 0.5f, GetNextFloat() - 0.5f));
		}

		/// <summary>
		/// Gets a random vector with a random direction, and a magnitude between 0 and 1
		/// 0 and 1
		/// </summary>
		/// <returns>Random vector</returns>
		public static Vector2 GetNextZeroToUnitVector()
		{
			// The length is the random factor itself, from 0 up to but not including 1.
			return GetNextUnitVector() * GetNextFloat();
		}

		/// <summary>
		/// Modifies a value by adjusting it by a random percentage (defined by multiplier) either
		/// up or down.
		/// </summary>
		/// <param name="value">The value to be modified</param>
		/// <param name="maxMultiplier">The maximum percentage that the value will be modified different up or down</param>
		/// <param name="minMultiplier">The minimum percentage that the value will be modified differenct up or down</param>
		/// <returns>The modified and adjusted result of the multiplier</returns>
		public static float ModifyByMultiplier(float value, float maxMultiplier, float minMultiplier)
		{
			float result = 0.0f;

			// Requires 0 <= minMultiplier <= maxMultiplier and maxMultiplier > 0; otherwise throws
			// ArgumentException.
			if ((maxMultiplier <= 0.0f) || (minMultiplier < 0.0f) || (minMultiplier > maxMultiplier))
			{
				throw new ArgumentException();
			}

			// Uniform in [minMultiplier, maxMultiplier); for example min 0.1 and max 0.3 give 0.1
			// to just under 0.3.
			float effectiveMultiplier = (float)m_random.NextDouble() * (maxMultiplier - minMultiplier) + minMultiplier;
			
			// Go up or down?
			if (GetNextBool())
			{
				// Value 10 with multiplier 0.2 gives 8 here or 12 below, each with equal chance.
				result = value - (value * effectiveMultiplier);
			}
			else
			{
				result = value + (value * effectiveMultiplier);
			}

			return result;
		}

		/// <summary>
		/// Modifies a value by adjusting it by a random percentage (defined by multiplier) either
		/// up or down
		/// </summary>
		/// <param name="value">The value to be modified</param>
		/// <param name="multiplier">The maximum percentage that the value will be modified by either up or down</param>
		/// <returns>The modified and adjusted result of the multiplier</returns>
		public static float ModifyByMultiplier(float value, float multiplier)
		{
			return ModifyByMultiplier(value, multiplier, 0.0f);
		}

		/// <summary>
		/// Modifies the given colour by adjusting it by the a random percentage (defined by multiplier) either
		/// up or down
		/// </summary>
		/// <param name="colour">The colour to modify</param>
		/// <param name="multiplier">The maximum percentage that the value will be modified by either up or down</param>
		/// <returns>The modified and adjusted result of the multiplier</returns>
		public static Color ModifyByMultiplier(Color colour, float multiplier)
		{
			// Each channel is changed on its own and clamped to 0..255 before the byte conversion,
			// which would otherwise throw above 255; for example R 250 raised by 10% gives 275,
			// clamped to 255. Alpha is left unchanged.
			colour.R = Convert.ToByte(MathHelper.Clamp(ModifyByMultiplier(colour.R, multiplier), 0, 255));
			colour.G = Convert.ToByte(MathHelper.Clamp(ModifyByMultiplier(colour.G, multiplier), 0, 255));
			colour.B = Convert.ToByte(MathHelper.Clamp(ModifyByMultiplier(colour.B, multiplier), 0, 255));
			return colour;
		}
	}
}
