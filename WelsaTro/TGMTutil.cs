using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;

namespace WelsaTro
{
    public static class TGMTutil
    {
        /// <summary>
        /// The version of the assembly that calls this, that is the program's.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetVersion()
        {
            return Assembly.GetCallingAssembly().GetName().Version.ToString();
        }

        public static string ConvertToAlphanumeric(string text)
        {
            return new string(text.Where(char.IsLetterOrDigit).ToArray());
        }

        /// <summary>
        /// Vietnamese letters to plain ASCII: the tone and vowel marks are dropped, đ becomes d.
        /// </summary>
        public static string RemoveVNaccent(string text)
        {
            var result = new StringBuilder();
            foreach (char c in text.Normalize(NormalizationForm.FormD))
            {
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                {
                    result.Append(c == 'đ' ? 'd' : c == 'Đ' ? 'D' : c);
                }
            }
            return result.ToString().Normalize(NormalizationForm.FormC);
        }

        /// <summary>
        /// Ends a folder path with a separator.
        /// </summary>
        public static string CorrectPath(string path)
        {
            if (path.EndsWith("/") || path.EndsWith("\\"))
            {
                return path;
            }
            return path + Path.DirectorySeparatorChar;
        }
    }
}
