/*
 * XORs each character of e with key n, returning the result only to callers from this same
 * assembly and null otherwise.
 */
using System.Reflection;
using System.Text;

internal class Module1
{
    public static string SERT(string e, int n)
    {
		if (Assembly.GetExecutingAssembly().FullName == Assembly.GetCallingAssembly().FullName)
		{
			StringBuilder stringBuilder = new StringBuilder();
			for (int i = 0; i < e.Length; i++)
			{
				stringBuilder.Append((char)(e[i] ^ n));
			}
			return stringBuilder.ToString();
		}
		return null;
    }
}
