// Stand-in for the VoxelBusters native-plugin kit: VoxelBusters.Utility (the inspector
// attribute EnumMaskField and the GetPrintableString string helper).

using System;

namespace VoxelBusters.Utility
{
	[AttributeUsage(AttributeTargets.Field)]
	public class EnumMaskFieldAttribute : Attribute
	{
		public EnumMaskFieldAttribute(Type typeEnum)
		{
		}
	}

	public static class StringExtensions
	{
		public static string GetPrintableString(this string strValue)
		{
			return strValue ?? "null";
		}
	}
}
