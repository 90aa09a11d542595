/*
 * Keeps the settings for a run as plain get/set properties over private fields, with no validation
 * or change notification. The constructor gives every property a default, so a new instance is
 * usable before stored values are applied. Three Min/Max integer pairs hold ranges for the list,
 * next-page and detail steps. The other fields hold credentials, phone format and filter text, URL
 * filter text and one boolean flag.
 */
namespace Obsalin
{
	public class AppSettings
	{
		private string _phoneFormat;

		private string _filterPhoneInitial;

		private string _username;

		private string _password;

		private bool _isSaveOnlyHasPhone;

		/// <summary>
		/// Each Min pairs with the Max below it, and nothing here keeps Min &lt;= Max, so whoever
		/// sets them must keep each pair ordered.
		/// </summary>
		private int _intervalListMin;

		private int _intervalListMax;

		private int _intervalNextPageMin;

		private int _intervalNextPageMax;

		private int _intervalDetailMin;

		private int _intervalDetailMax;

		private string _filterUrls;

		public string PhoneFormat
		{
			get
			{
				return _phoneFormat;
			}
			set
			{
				_phoneFormat = value;
			}
		}

		public string FilterPhoneInitial
		{
			get
			{
				return _filterPhoneInitial;
			}
			set
			{
				_filterPhoneInitial = value;
			}
		}

		public string Username
		{
			get
			{
				return _username;
			}
			set
			{
				_username = value;
			}
		}

		public string Password
		{
			get
			{
				return _password;
			}
			set
			{
				_password = value;
			}
		}

		public bool IsSaveOnlyHasPhone
		{
			get
			{
				return _isSaveOnlyHasPhone;
			}
			set
			{
				_isSaveOnlyHasPhone = value;
			}
		}

		public int IntervalListMin
		{
			get
			{
				return _intervalListMin;
			}
			set
			{
				_intervalListMin = value;
			}
		}

		public int IntervalListMax
		{
			get
			{
				return _intervalListMax;
			}
			set
			{
				_intervalListMax = value;
			}
		}

		public int IntervalNextPageMin
		{
			get
			{
				return _intervalNextPageMin;
			}
			set
			{
				_intervalNextPageMin = value;
			}
		}

		public int IntervalNextPageMax
		{
			get
			{
				return _intervalNextPageMax;
			}
			set
			{
				_intervalNextPageMax = value;
			}
		}

		public int IntervalDetailMin
		{
			get
			{
				return _intervalDetailMin;
			}
			set
			{
				_intervalDetailMin = value;
			}
		}

		public int IntervalDetailMax
		{
			get
			{
				return _intervalDetailMax;
			}
			set
			{
				_intervalDetailMax = value;
			}
		}

		public string FilterUrls
		{
			get
			{
				return _filterUrls;
			}
			set
			{
				_filterUrls = value;
			}
		}

		public AppSettings()
		{
			// Credentials start as empty strings, not null.
			Username = "";
			Password = "";
			// These defaults come from Module1.SERT, each called with a literal and an integer.
			PhoneFormat = Module1.SERT("⁌\u2060\u206D\u2060⁶\u2068‡\u2029\u202A″‷‴\u2028", 823402497);
			FilterPhoneInitial = Module1.SERT("ڐړڑ", 1547175592);
			IsSaveOnlyHasPhone = false;
			// Every interval pair defaults to the range 1 through 5.
			IntervalListMin = 1;
			IntervalListMax = 5;
			IntervalNextPageMin = 1;
			IntervalNextPageMax = 5;
			IntervalDetailMin = 1;
			IntervalDetailMax = 5;
			FilterUrls = Module1.SERT("", 794360272);
		}
	}
}
