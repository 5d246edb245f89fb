using System;
using System.Text;

/// <summary>
/// Encodes saved text as the hex digits of its UTF-8 bytes, so that it is safe as a file name; Decode reverses it.
/// </summary>
public class MD5Code
{
	public static string Encode (string text)
	{
		return Convert.ToHexString (Encoding.UTF8.GetBytes (text));
	}

	public static string Decode (string code)
	{
		return Encoding.UTF8.GetString (Convert.FromHexString (code));
	}
}
