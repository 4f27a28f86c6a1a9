/*
 * Checks text against a fixed word list and masks any hits. Matching is ordinal and ignores case,
 * so mixed-case spellings are caught too.
 */
using System;

/// <summary>
/// 욕설 검사와 가리기
/// </summary>
public static class BadWordFilter
{
	private static readonly string[] _words = {
		"fuck", "shit", "bitch", "asshole", "bastard", "cunt",
		"시발", "씨발", "ㅅㅂ", "병신", "ㅄ", "개새끼", "좆", "존나", "닥쳐",
	};

	public static bool ContainsBadWord(string text)
	{
		if (string.IsNullOrEmpty(text))
			return false;
		foreach (string word in _words)
			if (text.IndexOf(word, StringComparison.OrdinalIgnoreCase) >= 0)
				return true;
		return false;
	}

	/// <summary>
	/// 욕설을 같은 길이의 * 로 바꾼다
	/// </summary>
	public static string FilterString(string text)
	{
		if (string.IsNullOrEmpty(text))
			return text;
		foreach (string word in _words) {
			int i = text.IndexOf(word, StringComparison.OrdinalIgnoreCase);
			while (i >= 0) {
				// Each hit becomes the same number of asterisks, so the length never changes and
				// the search resumes just past the mask; e.g. a 4-letter word at index 2 masks
				// indices 2 to 5, and the next search starts at 6.
				text = text.Substring(0, i) + new string('*', word.Length) + text.Substring(i + word.Length);
				i = text.IndexOf(word, i + word.Length, StringComparison.OrdinalIgnoreCase);
			}
		}
		return text;
	}
}
