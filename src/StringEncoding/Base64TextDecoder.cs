/*
 * Decodes Base64 text, then reads the bytes as UTF-16 little-endian characters.
 */
using System;
using System.Text;

namespace StringEncoding
{
	internal class Base64TextDecoder
	{
		internal static string Decode(string base64)
		{
			// Malformed Base64 throws FormatException.
			byte[] bytes = Convert.FromBase64String(base64);

			return Encoding.Unicode.GetString(bytes, 0, bytes.Length); // Convierte byte a string
		}
	}
}
