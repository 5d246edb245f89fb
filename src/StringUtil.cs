/*
 * Converts byte arrays to and from Base64 text with the standard .NET Convert methods.
 */
using System;
using System.Collections.Generic;

public class StringUtil
{
	private static List<string> stringFilterHelper = new List<string>(32);

    public static string EncodeTo64(byte[] toEncode)
    {
        return System.Convert.ToBase64String(toEncode);
    }

    public static byte[] DecodeFrom64ToByteArray(string encodedData)
    {
        // A null string returns null instead of throwing, but malformed Base64 still throws
        // FormatException.
        if (encodedData != null)
            return System.Convert.FromBase64String(encodedData);
        else
            return null;
    }
}
