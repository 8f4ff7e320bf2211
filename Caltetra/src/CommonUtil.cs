/*
 * Formats second counts as clock text and derives hex MD5 keys from the UTF-8 bytes of URLs.
 */
using System;
using System.Text;
using System.Security.Cryptography;

public class CommonUtil
{
	public static string FormatDuration(int seconds)
	{
		// Seconds become ticks of 100 ns, so 3725 formats as 01:02:05 and 125 as 02:05.
		DateTime time = new DateTime(seconds * 10000000L, DateTimeKind.Utc);
		return time.ToString(time.Hour > 0 ? "HH:mm:ss" : "mm:ss");
	}

	public static string KeyFromUrl(string url)
	{
		MD5 md5 = new MD5CryptoServiceProvider();
		byte[] hash = md5.ComputeHash(new UTF8Encoding().GetBytes(url));
		return BytesToHexString(hash);
	}

	public static string BytesToHexString(byte[] bytes)
	{
		StringBuilder builder = new StringBuilder(bytes.Length * 2);
		foreach (byte b in bytes)
		{
			builder.AppendFormat("{0:x2}", b);
		}
		return builder.ToString();
	}
}
