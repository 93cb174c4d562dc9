// Stand-in for Crypt.AraCrypt (an outside library): a symmetric transform that keeps the length, and hex conversion.
using System;
using System.Text;

namespace Crypt
{
	public class AraCrypt
	{
		// The same call encrypts and decrypts: each char is XORed with the key's chars in turn, kept within 0-255.
		public string BinaryTransform(string key, string text)
		{
			if (string.IsNullOrEmpty(key) || text == null)
				return text;
			var sb = new StringBuilder(text.Length);
			for (int i = 0; i < text.Length; i++)
				sb.Append((char)((text[i] ^ key[i % key.Length]) & 0xFF));
			return sb.ToString();
		}

		// Each char becomes two upper-case hex digits.
		public string BinToHex(string text)
		{
			var sb = new StringBuilder(text.Length * 2);
			foreach (char c in text)
				sb.Append((c & 0xFF).ToString("X2"));
			return sb.ToString();
		}

		// Two hex digits (either case) per char; odd length or a non-hex digit throws, as the callers expect of a value that can't be decoded.
		public string HexToBin(string hex)
		{
			if (hex.Length % 2 != 0)
				throw new FormatException("Hex text must have an even length.");
			var sb = new StringBuilder(hex.Length / 2);
			for (int i = 0; i < hex.Length; i += 2)
				sb.Append((char)(Uri.FromHex(hex[i]) * 16 + Uri.FromHex(hex[i + 1])));
			return sb.ToString();
		}
	}
}
