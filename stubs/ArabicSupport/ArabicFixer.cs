// Replacement for the ArabicSupport plugin (ArabicFixer), for a text renderer that draws left to
// right and knows no Arabic shaping: each letter takes its isolated, initial, medial or final
// presentation form from its neighbours, lam followed by alef becomes one ligature, and the line
// is put in visual order (reversed, with runs of Latin letters and digits kept in reading order).
using System.Collections.Generic;
using System.Text;

namespace ArabicSupport
{
	public static class ArabicFixer
	{
		/// <summary>Letter to its first presentation form and how many forms it has.</summary>
		static readonly Dictionary<char, int[]> letters = new Dictionary<char, int[]>();

		/// <summary>Alef variants after lam, to their isolated lam-alef ligature.</summary>
		static readonly Dictionary<char, char> lamAlef = new Dictionary<char, char>
		{
			{ '\u0622', '\uFEF5' }, { '\u0623', '\uFEF7' }, { '\u0625', '\uFEF9' }, { '\u0627', '\uFEFB' }
		};

		const char Lam = '\u0644', Tatweel = '\u0640';

		static ArabicFixer()
		{
			// U+0621..U+063A, then U+0641..U+064A, with 1 form (hamza joins nothing), 2 (isolated and
			// final: joins only the letter before) or 4 (isolated, final, initial, medial). Their forms
			// follow one another in Arabic Presentation Forms-B from U+FE80, in the same order.
			const string counts = "122224242444442222444444444444444224";
			int form = 0xFE80;
			for (int i = 0; i < counts.Length; i++)
			{
				char letter = (char)(i < 26 ? 0x0621 + i : 0x0641 + i - 26);
				int n = counts[i] - '0';
				letters[letter] = new[] { form, n };
				form += n;
			}
		}

		public static string Fix(string str)
		{
			return Fix(str, true, true);
		}

		public static string Fix(string str, bool showTashkeel, bool useHinduNumbers)
		{
			if (string.IsNullOrEmpty(str)) return str;
			string[] lines = str.Split('\n');
			for (int i = 0; i < lines.Length; i++) lines[i] = Visual(Shape(lines[i], showTashkeel, useHinduNumbers));
			return string.Join("\n", lines);
		}

		static bool Haraka(char c) { return (c >= '\u064B' && c <= '\u0652') || c == '\u0670'; }
		static bool JoinsBefore(char c) { return c == Tatweel || (letters.ContainsKey(c) && letters[c][1] > 1); }
		static bool JoinsAfter(char c) { return c == Tatweel || (letters.ContainsKey(c) && letters[c][1] == 4); }

		static string Shape(string text, bool showTashkeel, bool useHinduNumbers)
		{
			List<char> chars = new List<char>();
			foreach (char c in text)
			{
				if (Haraka(c) && !showTashkeel) continue;
				chars.Add(useHinduNumbers && c >= '0' && c <= '9' ? (char)('\u0660' + c - '0') : c);
			}
			StringBuilder shaped = new StringBuilder();
			for (int i = 0; i < chars.Count; i++)
			{
				char c = chars[i];
				if (!letters.ContainsKey(c)) { shaped.Append(c); continue; }
				int before = Neighbour(chars, i, -1), after = Neighbour(chars, i, 1);
				bool joinBefore = before >= 0 && JoinsAfter(chars[before]) && JoinsBefore(c);
				if (c == Lam && after >= 0 && lamAlef.ContainsKey(chars[after]))
				{
					shaped.Append((char)(lamAlef[chars[after]] + (joinBefore ? 1 : 0)));
					for (int h = i + 1; h < after; h++) shaped.Append(chars[h]);
					i = after;
					continue;
				}
				bool joinAfter = after >= 0 && JoinsAfter(c) && JoinsBefore(chars[after]);
				int offset = joinBefore ? (joinAfter ? 3 : 1) : (joinAfter ? 2 : 0);
				shaped.Append((char)(letters[c][0] + offset));
			}
			return shaped.ToString();
		}

		/// <summary>The nearest letter before (step -1) or after (step 1), past any harakat; -1 if none.</summary>
		static int Neighbour(List<char> chars, int i, int step)
		{
			for (int j = i + step; j >= 0 && j < chars.Count; j += step)
				if (!Haraka(chars[j])) return j;
			return -1;
		}

		static bool LeftToRight(char c)
		{
			return (c < '\u0590' && char.IsLetterOrDigit(c)) || (c >= '\u0660' && c <= '\u0669');
		}

		/// <summary>Reverses the line, keeping harakat after their letter and Latin or digit runs in order.</summary>
		static string Visual(string text)
		{
			List<string> pieces = new List<string>();
			for (int i = 0; i < text.Length; i++)
			{
				char c = text[i];
				bool joins = pieces.Count > 0 && (Haraka(c) || (LeftToRight(c) && LeftToRight(text[i - 1])));
				if (joins) pieces[pieces.Count - 1] += c;
				else pieces.Add(c.ToString());
			}
			pieces.Reverse();
			return string.Concat(pieces);
		}
	}
}
