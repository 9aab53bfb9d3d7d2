/*
 * Converts 0–255 colour channels to Unity colours, and converts between seconds and .NET ticks
 * (10,000,000 per second).
 */
using UnityEngine;

namespace WelteLio {

	public static class Convert {

		public static Color ConvertRGB2Color(int R, int G, int B) {
			// For example, 255, 128, 0 gives (1, about 0.502, 0), and alpha is always 1.
			return new Color(R / 255f, G / 255f, B / 255f, 1);
		}

		public static long Second2Ticks(int nSecond) {
			// The int is widened to long before the multiply.
			return nSecond * System.TimeSpan.TicksPerSecond;
		}

		public static int Ticks2TotalSecond(long lTicks) {
			return (int)(lTicks / System.TimeSpan.TicksPerSecond);
		}

		public static int Ticks2Second(long lTicks) {
			// For example, 125 s gives 5.
			return Ticks2TotalSecond(lTicks) % 60;
		}
		public static int Ticks2TotalMinute(long lTicks) {
			return Ticks2TotalSecond(lTicks) / 60;
		}

		public static int Ticks2Minute(long lTicks) {
			// For example, 3725 s gives 62 total minutes, and 62 % 60 gives 2.
			return Ticks2TotalMinute(lTicks) % 60;
		}
	}
}
