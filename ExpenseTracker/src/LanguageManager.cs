/*
 * Builds a fixed list of supported cultures and sets the current thread's UI or formatting culture
 * by looking one up by display name rather than code.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Threading;

namespace ExpenseTracker {
	internal class LanguageManager {
		private List<CultureInfo> cultures;
		/// <summary>
		/// The order of these codes sets the order of the Cultures array.
		/// </summary>
		private string[] languages = new string[9] { "en", "ru", "it", "de", "es", "fr", "pt", "ja", "zh-CHS" };
		public LanguageManager() {
			this.cultures = new List<CultureInfo>();
			foreach (string name in languages) {
				cultures.Add(new CultureInfo(name));
			}
		}
		public void SwitchUICulture(string name) {
			Thread.CurrentThread.CurrentUICulture = GetCulture(name);
		}
		public void SwitchCulture(string name) {
			Thread.CurrentThread.CurrentCulture = GetCulture(name);
		}
		public string DetectCulture() {
			CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
			// A specific culture such as ru-RU is replaced by its neutral parent, ru, whose
			// English name "Russian" is what GetCulture matches; with no match, English is
			// returned.
			if (culture.Parent != null)
				culture = culture.Parent;
			if (GetCulture(culture.EnglishName) == null)
				culture = new CultureInfo("en");
			return culture.EnglishName;
		}
		/// <summary>
		/// Matches the native or English display name of a supported culture, not the culture code;
		/// returns null when nothing matches.
		/// </summary>
		public CultureInfo GetCulture(string language) {
			foreach (CultureInfo culture in cultures) {
				if (culture.NativeName == language || culture.EnglishName == language) return culture;
			}
			return null;
		}
		public static LanguageManager Default {
			// Each access builds a new instance, recreating every culture object.
			get { return new LanguageManager(); }
		}
		public CultureInfo[] Cultures {
			// ToArray returns a copy, so callers cannot change the internal list.
			get { return cultures.ToArray(); }
		}
	}
}
