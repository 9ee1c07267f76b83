/*
 * Generic helper for lists.
 */
using System.Collections.Generic;

namespace west.util
{
  public class Collections
  {
    /// <summary>
    /// Keeps the first occurrence of each value in its original order, using a dictionary as a set;
    /// a null element throws because dictionary keys cannot be null.
    /// </summary>
    public static List<T> removeDuplicates<T>(List<T> inputList)
    {
      Dictionary<T, int> uniqueStore = new Dictionary<T, int>();
      List<T> finalList = new List<T>();

      foreach (T currValue in inputList)
      {
        if (!uniqueStore.ContainsKey(currValue))
        {
          uniqueStore.Add(currValue, 0);
          finalList.Add(currValue);
        }
      }
      return finalList;
    }
  }
}
