namespace SuperMap.Data
{
	/// <summary>
	/// The character sets text is stored in.
	/// </summary>
	public enum Charset
	{
		OEM,
		ANSI,
		Default,
		Symbol,
		xIA5,
		xIA5German,
		xIA5Swedish,
		xIA5Norwegian,
		UTF7,
		MAC,
		ISO2022JP2,
		ShiftJIS,
		Hangeul,
		Johab,
		Korean,
		Unicode,
		GB18030,
		Cyrillic,
		ChineseBIG5,
		Windows1252,
		Greek,
		Turkish,
		Vietnamese,
		Hebrew,
		Arabic,
		Baltic,
		Russian,
		Thai,
		EastEurope,
		UTF8,
	}
}
