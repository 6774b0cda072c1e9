/*
 * Looks up display text for a key through one shared instance: GetString checks a per-region
 * override dictionary first, then the app's resource tables for the current locale, and finally
 * returns the key itself. An unset locale is treated as English when the culture is picked.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.CompilerServices;
using LORVINOR.Core;

namespace BradeNor.Resources
{
	public class LocalizationResourceManager : ILocalizationResourceManager
	{
		const string LanguageKey = "LanguageKey";
		/// <summary>
		/// Lazy builds the instance on the first read of Instance, and concurrent first reads get
		/// the same object.
		/// </summary>
		static readonly Lazy<LocalizationResourceManager> _lazy = new(() => new LocalizationResourceManager());

		/// <summary>
		/// Region overrides consulted before the resource tables; null means the lookup goes
		/// straight to the tables.
		/// </summary>
		Dictionary<string, string> _localizedKeys;

		public static LocalizationResourceManager Instance
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => _lazy.Value;
		}

		Dictionary<string, string> LocalizedKeys
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		bool _isLanguageChanged = false;

		LORVINOR.Core.CMSResources _resources;

		SupportedLocale? _currentLocale = null;

		[MethodImpl(MethodImplOptions.NoInlining)]
		LocalizationResourceManager()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void UpdateLocalizedKeys(string regionCode)
		{
		}

		readonly string _defaultLocale = SupportedLocale.en.ToString();

		public LORVINOR.Core.CMSResources Resources
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void SetCulture(SupportedLocale locale)
		{
		}

		/// <summary>
		/// With no locale set, this builds CultureInfo("en").
		/// </summary>
		CultureInfo CurrentCultureInfo
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => new CultureInfo((_currentLocale ?? SupportedLocale.en).ToString());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void TrackAnalytics(SupportedLocale locale)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void UpdateCountryCodeHeader(SupportedCountry region)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetCurrentLocaleTest(SupportedLocale? supportedLocale)
		{
		}

		/// <summary>
		/// A text of the member's region comes first, then the app's own in the current language.
		/// </summary>
		public string GetString(string key)
		{
			// A matching override wins even when the current-language resources also hold the key.
			if (_localizedKeys != null && _localizedKeys.TryGetValue(key, out var localized))
				return localized;

			// Only es selects Strings_es; any other locale, including null, uses Strings.
			var resources = _currentLocale == SupportedLocale.es ? Strings_es.ResourceManager : Strings.ResourceManager;
			// When the table has no entry, the key is returned, so a missing "Title" shows as
			// "Title".
			return resources.GetString(key, CurrentCultureInfo) ?? key;
		}
	}
}
