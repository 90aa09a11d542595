/*
 * Holds one LaosypComUserData in a property named data, with its backing field hidden from
 * debugger views.
 */
using System.Diagnostics;

namespace Obsalin
{
	public class LaosypComUser
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private LaosypComUserData _data;

		public LaosypComUserData data
		{
			get
			{
				return _data;
			}
			set
			{
				_data = value;
			}
		}
	}
}
