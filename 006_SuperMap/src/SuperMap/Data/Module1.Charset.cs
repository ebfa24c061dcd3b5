/*
 * Converts a managed SuperMap.Data.Charset value into the matching
 * NativeLayouts.OGDCCharset.Charset value with a switch that has one case per listed member, and
 * throws for any other value; System.ComponentModel supplies that exception type. Because each
 * case matches by member, the result does not depend on the two enumerations sharing underlying
 * numbers.
 */
using System.ComponentModel;

namespace SuperMap.Data
{
	internal sealed partial class Module1 : global::Module1
	{
		/// <summary>
		/// Holds no state and caches nothing, so the same input always gives the same native value
		/// and calls need no particular order.
		/// </summary>
		internal static NativeLayouts.OGDCCharset.Charset ToOgdcCharset(SuperMap.Data.Charset charset)
		{
			// Some native names differ in spelling from the managed ones (ANSI becomes Ansi, MAC
			// becomes Mac, ChineseBIG5 becomes ChineseBig5), so a new case must pair the members
			// by hand rather than by copying the name.
			switch (charset)
			{
				case SuperMap.Data.Charset.OEM:
				{
					return NativeLayouts.OGDCCharset.Charset.OEM;
				}
				case SuperMap.Data.Charset.ANSI:
				{
					return NativeLayouts.OGDCCharset.Charset.Ansi;
				}
				case SuperMap.Data.Charset.Default:
				{
					return NativeLayouts.OGDCCharset.Charset.Default;
				}
				case SuperMap.Data.Charset.Symbol:
				{
					return NativeLayouts.OGDCCharset.Charset.Symbol;
				}
				// The managed IA5 family carries an x prefix that the native names drop; for
				// example xIA5German maps to IA5German.
				case SuperMap.Data.Charset.xIA5:
				{
					return NativeLayouts.OGDCCharset.Charset.IA5;
				}
				case SuperMap.Data.Charset.xIA5German:
				{
					return NativeLayouts.OGDCCharset.Charset.IA5German;
				}
				case SuperMap.Data.Charset.xIA5Swedish:
				{
					return NativeLayouts.OGDCCharset.Charset.IA5Swedish;
				}
				case SuperMap.Data.Charset.xIA5Norwegian:
				{
					return NativeLayouts.OGDCCharset.Charset.IA5Norwegian;
				}
				case SuperMap.Data.Charset.UTF7:
				{
					return NativeLayouts.OGDCCharset.Charset.UTF7;
				}
				case SuperMap.Data.Charset.MAC:
				{
					return NativeLayouts.OGDCCharset.Charset.Mac;
				}
				case SuperMap.Data.Charset.ISO2022JP2:
				{
					return NativeLayouts.OGDCCharset.Charset.ISO2022JP2;
				}
				case SuperMap.Data.Charset.ShiftJIS:
				{
					return NativeLayouts.OGDCCharset.Charset.ShiftJIS;
				}
				case SuperMap.Data.Charset.Hangeul:
				{
					return NativeLayouts.OGDCCharset.Charset.Hangeul;
				}
				case SuperMap.Data.Charset.Johab:
				{
					return NativeLayouts.OGDCCharset.Charset.Johab;
				}
				case SuperMap.Data.Charset.Korean:
				{
					return NativeLayouts.OGDCCharset.Charset.Korean;
				}
				case SuperMap.Data.Charset.Unicode:
				{
					return NativeLayouts.OGDCCharset.Charset.Unicode;
				}
				case SuperMap.Data.Charset.GB18030:
				{
					return NativeLayouts.OGDCCharset.Charset.GB18030;
				}
				case SuperMap.Data.Charset.Cyrillic:
				{
					return NativeLayouts.OGDCCharset.Charset.Cyrillic;
				}
				case SuperMap.Data.Charset.ChineseBIG5:
				{
					return NativeLayouts.OGDCCharset.Charset.ChineseBig5;
				}
				case SuperMap.Data.Charset.Windows1252:
				{
					return NativeLayouts.OGDCCharset.Charset.Windows1252;
				}
				case SuperMap.Data.Charset.Greek:
				{
					return NativeLayouts.OGDCCharset.Charset.Greek;
				}
				case SuperMap.Data.Charset.Turkish:
				{
					return NativeLayouts.OGDCCharset.Charset.Turkish;
				}
				case SuperMap.Data.Charset.Vietnamese:
				{
					return NativeLayouts.OGDCCharset.Charset.Vietnamese;
				}
				case SuperMap.Data.Charset.Hebrew:
				{
					return NativeLayouts.OGDCCharset.Charset.Hebrew;
				}
				case SuperMap.Data.Charset.Arabic:
				{
					return NativeLayouts.OGDCCharset.Charset.Arabic;
				}
				case SuperMap.Data.Charset.Baltic:
				{
					return NativeLayouts.OGDCCharset.Charset.Baltic;
				}
				case SuperMap.Data.Charset.Russian:
				{
					return NativeLayouts.OGDCCharset.Charset.Russian;
				}
				case SuperMap.Data.Charset.Thai:
				{
					return NativeLayouts.OGDCCharset.Charset.Thai;
				}
				case SuperMap.Data.Charset.EastEurope:
				{
					return NativeLayouts.OGDCCharset.Charset.EastEurope;
				}
				// A managed member added without a case here is not translated and falls through
				// to the exception below.
				case SuperMap.Data.Charset.UTF8:
				{
					return NativeLayouts.OGDCCharset.Charset.UTF8;
				}
			}
			// Reached only when no case matches, such as an integer cast to Charset; for example
			// (Charset)999 yields an exception naming the parameter "charset", the raw value 999
			// and the Charset type.
			throw new InvalidEnumArgumentException("charset", (int)charset, typeof(SuperMap.Data.Charset));
		}
	}
}
