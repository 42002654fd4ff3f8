using System.Linq;
using System.Reflection;

namespace bralaVik.web
{
    /// <summary>
    /// Which alphabet the texts of an object (an address, an order) are written in, to choose the
    /// language for dok.TranslateToEnglish. Each test looks at the object's public text properties.
    /// </summary>
    public static class ScriptInObject
    {
        /// <summary>
        /// Any Cyrillic letter (U+0400 to U+04FF).
        /// </summary>
        public static bool ContainsCyrillicInObject(this object obj)
        {
            return Any(obj, c => c >= '\u0400' && c <= '\u04FF');
        }

        /// <summary>
        /// A letter only the Ukrainian alphabet has: є, і, ї, ґ.
        /// </summary>
        public static bool ContainsUkrainianCyrillicInObject(this object obj)
        {
            return Any(obj, c => "єіїґЄІЇҐ".IndexOf(c) >= 0);
        }

        /// <summary>
        /// A letter the Russian alphabet has and the Ukrainian and Bulgarian ones lack: ё, ы, э.
        /// </summary>
        public static bool ContainsRussianCyrillicInObject(this object obj)
        {
            return Any(obj, c => "ёыэЁЫЭ".IndexOf(c) >= 0);
        }

        /// <summary>
        /// Bulgarian writes ъ as a vowel; Ukrainian has no ъ, and a text with ё, ы or э is
        /// Russian (the caller asks about Russian first).
        /// </summary>
        public static bool ContainsBulgarianCyrillicInObject(this object obj)
        {
            return Any(obj, c => c == 'ъ' || c == 'Ъ');
        }

        /// <summary>
        /// Any Greek letter (U+0370 to U+03FF, and the accented ones from U+1F00 to U+1FFF).
        /// </summary>
        public static bool ContainsGreekInObject(this object obj)
        {
            return Any(obj, c => (c >= '\u0370' && c <= '\u03FF') || (c >= '\u1F00' && c <= '\u1FFF'));
        }

        private static bool Any(object obj, System.Func<char, bool> letter)
        {
            if (obj == null) return false;
            var s = obj as string;
            if (s != null) return s.Any(letter);
            return obj.GetType()
                .GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.PropertyType == typeof(string) && p.CanRead && p.GetIndexParameters().Length == 0)
                .Select(p => (string)p.GetValue(obj))
                .Any(v => v != null && v.Any(letter));
        }
    }
}
