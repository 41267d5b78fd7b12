/*
 * Holds one static map from string keys to integer values, shared process-wide.
 */
using System.Collections.Generic;

internal class CounterRegistry
{
  /// <summary>
  /// Stays null until some code assigns a dictionary to it.
  /// </summary>
  internal static Dictionary<string, int> Counters;
}
