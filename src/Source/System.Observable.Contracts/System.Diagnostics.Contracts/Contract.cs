/*
 * Provides the Contract calls that the contract classes use, but checks nothing: each condition is
 * ignored, and each value-returning method yields a default, its argument, or false.
 */
namespace System.Diagnostics.Contracts
{
  using Collections.Generic;

  internal sealed class Contract
  {
    public static void Requires (bool condition, string userSuppliedString, string sourceText)
    {
    }

    public static void Ensures(bool condition, string userSuppliedString, string sourceText)
    {
    }

    public static void Invariant(bool condition, string userSuppliedString, string sourceText)
    {
    }

    public static T Result<T>()
    {
        T result, t;
        t = default(T);
        result = t;
        return result;
    }

    public static T ValueAtReturn<T>(out T value)
    {
      // Overwrites the caller's variable with default before returning it.
      value = default(T);
      T result = value;
      return result;
    }

    public static T OldValue<T>(T value)
    {
      T result = value;
      return result;
    }

    public static bool ForAll<T>(IEnumerable<T> collection, Predicate<T> predicate)
    {
      // Returns false for any collection and predicate without calling the predicate.
      bool flag = false;
      return flag;
    }
  }
}
