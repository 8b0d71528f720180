using System;
using System.Text;

namespace StringEncoding
{
	internal class Base64TextDecoder
	{
		internal static string Decode(string e)
		{
			// Throws FormatException on invalid Base64; null input throws ArgumentNullException.
			byte[] s = Convert.FromBase64String(e);

			// Bytes are read as little-endian UTF-16; empty input gives empty string.
			return Encoding.Unicode.GetString(s, 0, s.Length); // Convierte byte a string
		}
	}
}
