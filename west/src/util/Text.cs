/*
 * String helper that capitalizes a word.
 */
using System;

namespace west.util
{
	public class Text
	{
		private Text() 
		{
		}

    /// <summary>
    /// Upper-cases the first character and lower-cases the rest, so hELLO becomes Hello; an empty
    /// string throws at the index and null throws on ToString.
    /// </summary>
    public static string Capitalize(string word)
    {
      string transformed = word.ToString();
      transformed = Char.ToUpper(transformed[0]) + transformed.Substring(1, transformed.Length - 1).ToLower();
      return transformed;
    }
  }
}
