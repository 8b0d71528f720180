using System.Collections.Generic;
using System.Globalization;

namespace Access.Track
{
    /// <summary>
    /// What the detail screens share: the premium help topics switched on, input error texts, typed numbers.
    /// </summary>
    public static class UserUtils
    {
        public const string RequiredResource = "Campo obrigatório.";
        public const string RestrictedCharsResource = "Os caracteres # e $ não são permitidos.";
        public const string NotImageResource = "O ficheiro escolhido não é uma imagem.";

        /// <summary>The help topics switched on (e.g. "ShowPremiumHelpUserDetails").</summary>
        public static List<string> SttOn;

        static UserUtils() { SttPopOn(); }

        /// <summary>Reads SttOn again from the setting HelpTopicsOn (comma-separated).</summary>
        public static void SttPopOn()
        {
            SttOn = new List<string>(Properties.Settings.Default.HelpTopicsOn.Split(','));
        }

        /// <summary>The whole number typed, else null.</summary>
        public static int? toInt(string text)
        {
            int value;
            return int.TryParse(text, out value) ? value : (int?)null;
        }

        /// <summary>The number typed with the decimal separator given, else null.</summary>
        public static double? toDouble(string text, string separator)
        {
            double value;
            return double.TryParse(text, NumberStyles.Float, new NumberFormatInfo { NumberDecimalSeparator = separator }, out value) ? value : (double?)null;
        }
    }
}
