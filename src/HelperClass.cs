using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static class HelperClass
{
    /// <summary>
    /// Thai is written without spaces between words, and Text breaks lines only at spaces, so a
    /// zero-width space goes before each Thai consonant or leading vowel that follows another Thai
    /// character that is not a leading vowel. Other text is left as it is.
    /// </summary>
    public static void AdjustThaiLanguageForAllTextComponents()
    {
        foreach (Text textComponent in Object.FindObjectsOfType<Text>())
        {
            string text = textComponent.text;
            StringBuilder adjusted = new StringBuilder(text.Length);
            for (int i = 0; i < text.Length; i++)
            {
                if (i > 0 && IsThai(text[i - 1]) && !IsLeadingVowel(text[i - 1]) && (IsConsonant(text[i]) || IsLeadingVowel(text[i])))
                {
                    adjusted.Append('\u200B');
                }
                adjusted.Append(text[i]);
            }
            textComponent.text = adjusted.ToString();
        }
    }

    static bool IsThai(char c) => c >= '\u0E00' && c <= '\u0E7F';

    static bool IsConsonant(char c) => c >= '\u0E01' && c <= '\u0E2E';

    static bool IsLeadingVowel(char c) => c >= '\u0E40' && c <= '\u0E44';
}
