// Stand-in for the attributes of Il2CppInterop.Common that the generator puts on wrappers. They only
// mark; nothing reads them here.
using System;

namespace Il2CppInterop.Common.Attributes
{
	public sealed class ObfuscatedNameAttribute : Attribute
	{
		public ObfuscatedNameAttribute(string obfuscatedName)
		{
		}
	}

	public sealed class CallerCountAttribute : Attribute
	{
		public CallerCountAttribute(int count)
		{
		}
	}

	public sealed class CachedScanResultsAttribute : Attribute
	{
		public int RefRangeStart, RefRangeEnd, XrefRangeStart, XrefRangeEnd;

		public long MetadataInitTokenRva, MetadataInitFlagRva;
	}
}
