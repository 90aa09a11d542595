// Stand-in for Z.ExtensionMethods: the string extensions that the plug-in calls, in the global namespace as its callers use them.
using System;
using System.Security.Cryptography;
using System.Text;

public static class ZExtensionMethods
{
	public static string GetBetween(this string @this, string before, string after)
	{
		int start = @this.IndexOf(before, StringComparison.Ordinal);
		int end = start < 0 ? -1 : @this.IndexOf(after, start + before.Length, StringComparison.Ordinal);
		return end < 0 ? "" : @this.Substring(start + before.Length, end - start - before.Length);
	}

	public static string[] Split(this string @this, string separator, StringSplitOptions options)
	{
		return @this.Split(new[] { separator }, options);
	}

	public static string EncryptRSA(this string @this, string key)
	{
		using (var rsa = KeyContainer(key))
			return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(@this), true));
	}

	public static string DecryptRSA(this string @this, string key)
	{
		using (var rsa = KeyContainer(key))
			return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(@this), true));
	}

	private static RSACryptoServiceProvider KeyContainer(string key)
	{
		return new RSACryptoServiceProvider(new CspParameters { KeyContainerName = key });
	}
}
