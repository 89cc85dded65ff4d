// Stand-in for the ArabicSupport library (ArabicFixer), written for this project from the Unicode Arabic joining rules and the bidirectional algorithm.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace ArabicSupport
{
    /// <summary>
    /// Prepares Arabic text for a renderer that neither joins letters nor handles right-to-left
    /// text: each letter becomes its contextual presentation form (isolated, initial, medial or
    /// final; lam followed by alef becomes one ligature), then each line is put in visual
    /// left-to-right order following the Unicode bidirectional algorithm, so Arabic runs are
    /// reversed while embedded Latin words and numbers keep their own order.
    /// </summary>
    public static class ArabicFixer
    {
        private const char Lam = '\u0644';

        /// <summary>Joining behaviour of a letter.</summary>
        private enum Joining
        {
            None,   // joins neither side (hamza)
            Right,  // joins only the letter before it (alef, dal, ra, waw...)
            Dual    // joins both sides
        }

        private struct Letter
        {
            public int Isolated; // the isolated form; final, initial and medial follow it
            public Joining Type;
        }

        private static readonly Dictionary<char, Letter> Letters = BuildLetters();

        /// <summary>Alef variants that form a ligature after lam, with the isolated ligature (final is +1).</summary>
        private static readonly Dictionary<char, int> LamAlef = new Dictionary<char, int>
        {
            { '\u0622', 0xFEF5 },
            { '\u0623', 0xFEF7 },
            { '\u0625', 0xFEF9 },
            { '\u0627', 0xFEFB },
        };

        private static Dictionary<char, Letter> BuildLetters()
        {
            Dictionary<char, Letter> letters = new Dictionary<char, Letter>();
            Action<int, int, Joining> add = (letter, isolated, type) =>
                letters[(char)letter] = new Letter { Isolated = isolated, Type = type };
            // Arabic Presentation Forms-B.
            add(0x0621, 0xFE80, Joining.None);
            add(0x0622, 0xFE81, Joining.Right);
            add(0x0623, 0xFE83, Joining.Right);
            add(0x0624, 0xFE85, Joining.Right);
            add(0x0625, 0xFE87, Joining.Right);
            add(0x0626, 0xFE89, Joining.Dual);
            add(0x0627, 0xFE8D, Joining.Right);
            add(0x0628, 0xFE8F, Joining.Dual);
            add(0x0629, 0xFE93, Joining.Right);
            int[] dualFromTeh = { 0x062A, 0x062B, 0x062C, 0x062D, 0x062E };
            for (int i = 0; i < dualFromTeh.Length; i++)
            {
                add(dualFromTeh[i], 0xFE95 + 4 * i, Joining.Dual);
            }
            int[] rightFromDal = { 0x062F, 0x0630, 0x0631, 0x0632 };
            for (int i = 0; i < rightFromDal.Length; i++)
            {
                add(rightFromDal[i], 0xFEA9 + 2 * i, Joining.Right);
            }
            int[] dualFromSeen = { 0x0633, 0x0634, 0x0635, 0x0636, 0x0637, 0x0638, 0x0639, 0x063A };
            for (int i = 0; i < dualFromSeen.Length; i++)
            {
                add(dualFromSeen[i], 0xFEB1 + 4 * i, Joining.Dual);
            }
            int[] dualFromFeh = { 0x0641, 0x0642, 0x0643, 0x0644, 0x0645, 0x0646, 0x0647 };
            for (int i = 0; i < dualFromFeh.Length; i++)
            {
                add(dualFromFeh[i], 0xFED1 + 4 * i, Joining.Dual);
            }
            add(0x0648, 0xFEED, Joining.Right);
            add(0x0649, 0xFEEF, Joining.Right); // Forms-B has no initial or medial alef maksura
            add(0x064A, 0xFEF1, Joining.Dual);
            // Letters used in Persian and Urdu words, from Arabic Presentation Forms-A.
            add(0x067E, 0xFB56, Joining.Dual);
            add(0x0686, 0xFB7A, Joining.Dual);
            add(0x0698, 0xFB8A, Joining.Right);
            add(0x06A9, 0xFB8E, Joining.Dual);
            add(0x06AF, 0xFB92, Joining.Dual);
            add(0x06CC, 0xFBFC, Joining.Dual);
            return letters;
        }

        public static string Fix(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return str;
            }
            string[] lines = str.Split('\n');
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i];
                bool carriageReturn = line.EndsWith("\r", StringComparison.Ordinal);
                if (carriageReturn)
                {
                    line = line.Substring(0, line.Length - 1);
                }
                lines[i] = Reorder(Shape(line)) + (carriageReturn ? "\r" : "");
            }
            return string.Join("\n", lines);
        }

        // ---- Shaping (logical order) ----

        private static bool IsMark(char c)
        {
            UnicodeCategory category = CharUnicodeInfo.GetUnicodeCategory(c);
            return category == UnicodeCategory.NonSpacingMark || category == UnicodeCategory.EnclosingMark;
        }

        /// <summary>Tatweel and the zero width joiner make their neighbours join without changing form.</summary>
        private static bool IsJoinCausing(char c)
        {
            return c == '\u0640' || c == '\u200D';
        }

        private static bool JoinsToFollowing(char c)
        {
            Letter letter;
            return IsJoinCausing(c) || (Letters.TryGetValue(c, out letter) && letter.Type == Joining.Dual);
        }

        private static bool JoinsToPreceding(char c)
        {
            Letter letter;
            return IsJoinCausing(c) || (Letters.TryGetValue(c, out letter) && letter.Type != Joining.None);
        }

        /// <summary>The nearest character before (step -1) or after (step 1) index that is not a mark, or -1.</summary>
        private static int Neighbour(string text, int index, int step)
        {
            for (int i = index + step; i >= 0 && i < text.Length; i += step)
            {
                if (!IsMark(text[i]))
                {
                    return i;
                }
            }
            return -1;
        }

        private static string Shape(string text)
        {
            StringBuilder shaped = new StringBuilder(text.Length);
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                Letter letter;
                if (!Letters.TryGetValue(c, out letter))
                {
                    shaped.Append(c);
                    continue;
                }
                int before = Neighbour(text, i, -1);
                int after = Neighbour(text, i, 1);
                bool joinsBefore = letter.Type != Joining.None && before >= 0 && JoinsToFollowing(text[before]);
                int ligature;
                if (c == Lam && after >= 0 && LamAlef.TryGetValue(text[after], out ligature))
                {
                    shaped.Append((char)(joinsBefore ? ligature + 1 : ligature));
                    shaped.Append(text, i + 1, after - i - 1); // marks between lam and alef
                    i = after;
                    continue;
                }
                bool joinsAfter = letter.Type == Joining.Dual && after >= 0 && JoinsToPreceding(text[after]);
                int form = joinsBefore ? (joinsAfter ? 3 : 1) : (joinsAfter ? 2 : 0);
                shaped.Append((char)(letter.Isolated + form));
            }
            return shaped.ToString();
        }

        // ---- Ordering (one line, visual left to right) ----

        private enum Bidi
        {
            L, R, EN, AN, ES, ET, CS, NSM, WS, ON
        }

        private static Bidi Classify(string cluster)
        {
            char c = cluster[0];
            if (IsMark(c))
            {
                return Bidi.NSM;
            }
            if (c >= '0' && c <= '9' || c >= '\u06F0' && c <= '\u06F9')
            {
                return Bidi.EN;
            }
            if (c >= '\u0660' && c <= '\u0669' || c == '\u066B' || c == '\u066C')
            {
                return Bidi.AN;
            }
            if (c == '+' || c == '-')
            {
                return Bidi.ES;
            }
            if ("#$%\u00B0\u00A2\u00A3\u00A5\u20AC\u066A".IndexOf(c) >= 0)
            {
                return Bidi.ET;
            }
            if (",.:/\u00A0\u060C".IndexOf(c) >= 0)
            {
                return Bidi.CS;
            }
            if (char.IsWhiteSpace(c))
            {
                return Bidi.WS;
            }
            if (c >= '\u0590' && c <= '\u08FF' || c >= '\uFB1D' && c <= '\uFDFF' || c >= '\uFE70' && c <= '\uFEFE')
            {
                return Bidi.R;
            }
            return char.IsLetterOrDigit(cluster, 0) ? Bidi.L : Bidi.ON;
        }

        /// <summary>Splits text into a base character (or surrogate pair) with the marks that follow it.</summary>
        private static List<string> Clusters(string text)
        {
            List<string> clusters = new List<string>();
            int start = 0;
            for (int i = 1; i <= text.Length; i++)
            {
                bool continues = i < text.Length
                    && (IsMark(text[i]) || char.IsLowSurrogate(text[i]) && char.IsHighSurrogate(text[i - 1]));
                if (!continues)
                {
                    clusters.Add(text.Substring(start, i - start));
                    start = i;
                }
            }
            return clusters;
        }

        private static bool IsNumber(Bidi type)
        {
            return type == Bidi.EN || type == Bidi.AN;
        }

        private static string Reorder(string text)
        {
            if (text.Length == 0)
            {
                return text;
            }
            List<string> clusters = Clusters(text);
            int n = clusters.Count;
            Bidi[] types = new Bidi[n];
            for (int i = 0; i < n; i++)
            {
                types[i] = Classify(clusters[i]);
            }
            // Paragraph direction from the first strong character (left to right if there is none).
            int paragraph = 0;
            foreach (Bidi type in types)
            {
                if (type == Bidi.L || type == Bidi.R)
                {
                    paragraph = type == Bidi.R ? 1 : 0;
                    break;
                }
            }
            Bidi outside = paragraph == 1 ? Bidi.R : Bidi.L;

            // W1-W2: orphan marks take the paragraph direction; European digits after Arabic letters are Arabic numbers.
            Bidi lastStrong = outside;
            for (int i = 0; i < n; i++)
            {
                if (types[i] == Bidi.NSM)
                {
                    types[i] = i == 0 ? outside : types[i - 1];
                }
                if (types[i] == Bidi.L || types[i] == Bidi.R)
                {
                    lastStrong = types[i];
                }
                else if (types[i] == Bidi.EN && lastStrong == Bidi.R)
                {
                    types[i] = Bidi.AN;
                }
            }
            // W4: one separator between two numbers of the same kind joins them.
            for (int i = 1; i < n - 1; i++)
            {
                if (types[i - 1] == types[i + 1]
                    && (types[i] == Bidi.ES && types[i - 1] == Bidi.EN || types[i] == Bidi.CS && IsNumber(types[i - 1])))
                {
                    types[i] = types[i - 1];
                }
            }
            // W5: currency and percent signs next to European numbers belong to them.
            for (int i = 0; i < n; i++)
            {
                if (types[i] != Bidi.ET)
                {
                    continue;
                }
                int end = i;
                while (end < n && types[end] == Bidi.ET)
                {
                    end++;
                }
                if (i > 0 && types[i - 1] == Bidi.EN || end < n && types[end] == Bidi.EN)
                {
                    for (int k = i; k < end; k++)
                    {
                        types[k] = Bidi.EN;
                    }
                }
                i = end - 1;
            }
            // W6-W7: remaining separators are neutral; European numbers in Latin context are Latin.
            lastStrong = outside;
            for (int i = 0; i < n; i++)
            {
                if (types[i] == Bidi.ES || types[i] == Bidi.ET || types[i] == Bidi.CS)
                {
                    types[i] = Bidi.ON;
                }
                else if (types[i] == Bidi.L || types[i] == Bidi.R)
                {
                    lastStrong = types[i];
                }
                else if (types[i] == Bidi.EN && lastStrong == Bidi.L)
                {
                    types[i] = Bidi.L;
                }
            }
            // N1-N2: neutrals between two sides of the same direction take it (numbers count as
            // right to left); otherwise they take the paragraph direction.
            for (int i = 0; i < n; i++)
            {
                if (types[i] != Bidi.WS && types[i] != Bidi.ON)
                {
                    continue;
                }
                int end = i;
                while (end < n && (types[end] == Bidi.WS || types[end] == Bidi.ON))
                {
                    end++;
                }
                Bidi before = i == 0 ? outside : Direction(types[i - 1]);
                Bidi after = end == n ? outside : Direction(types[end]);
                Bidi resolved = before == after ? before : outside;
                for (int k = i; k < end; k++)
                {
                    types[k] = resolved;
                }
                i = end - 1;
            }
            // I1-I2: embedding levels.
            int[] levels = new int[n];
            for (int i = 0; i < n; i++)
            {
                if (paragraph == 0)
                {
                    levels[i] = types[i] == Bidi.R ? 1 : (IsNumber(types[i]) ? 2 : 0);
                }
                else
                {
                    levels[i] = types[i] == Bidi.R ? 1 : 2;
                }
            }
            // L1: trailing white space goes back to the paragraph level.
            for (int i = n - 1; i >= 0 && char.IsWhiteSpace(clusters[i][0]); i--)
            {
                levels[i] = paragraph;
            }
            // L4 (before moving anything): mirrored characters at right-to-left levels.
            for (int i = 0; i < n; i++)
            {
                if (levels[i] % 2 == 1 && clusters[i].Length == 1)
                {
                    int mirror = "()[]{}<>\u00AB\u00BB".IndexOf(clusters[i][0]);
                    if (mirror >= 0)
                    {
                        clusters[i] = "()[]{}<>\u00AB\u00BB"[mirror ^ 1].ToString();
                    }
                }
            }
            // L2: from the highest level down to 1, reverse every run at that level or higher.
            int highest = 0;
            foreach (int level in levels)
            {
                highest = Math.Max(highest, level);
            }
            for (int level = highest; level >= 1; level--)
            {
                for (int i = 0; i < n; i++)
                {
                    if (levels[i] < level)
                    {
                        continue;
                    }
                    int end = i;
                    while (end < n && levels[end] >= level)
                    {
                        end++;
                    }
                    clusters.Reverse(i, end - i);
                    Array.Reverse(levels, i, end - i);
                    i = end - 1;
                }
            }
            return string.Concat(clusters);
        }

        private static Bidi Direction(Bidi type)
        {
            return type == Bidi.L ? Bidi.L : Bidi.R;
        }
    }
}
