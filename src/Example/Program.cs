// The example: a source fails to its observers still subscribed; then what the Code Contracts tools
// (not here) read of the built assembly: each interface's contract class and its conditions.
extern alias Observable;

namespace Example
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Reflection;
  using System.Reflection.Emit;
  using Lib = Observable::System;

  internal sealed class Source : Lib.IObservable<int>
  {
    /// <summary>
    /// Observers are held in subscription order, and Fail tells them in that order.
    /// </summary>
    private readonly List<Lib.IObserver<int>> observers = new List<Lib.IObserver<int>>();

    public IDisposable Subscribe(Lib.IObserver<int> observer)
    {
      observers.Add(observer);
      // Remove drops only the first equal entry, so an observer subscribed twice needs two
      // disposals, and a repeated disposal finds nothing to remove.
      return new Subscription(() => observers.Remove(observer));
    }

    public void Fail(Exception error)
    {
      // ToArray takes a snapshot, so an observer that disposes its subscription inside OnError
      // does not change the list while it is being enumerated.
      foreach (var observer in observers.ToArray()) observer.OnError(error);
    }
  }

  internal sealed class Subscription(Action unsubscribe) : IDisposable
  {
    public void Dispose() => unsubscribe();
  }

  internal sealed class Printer(string name) : Lib.IObserver<int>
  {
    public void OnError(Exception error) => Console.WriteLine($"{name} was told: {error.Message}");
  }

  internal static class Program
  {
    private static void Main()
    {
      var source = new Source();
      // This subscription stays alive until Main returns, so only this printer hears the failure;
      // the next one is unsubscribed before Fail runs.
      using var kept = source.Subscribe(new Printer("kept"));
      source.Subscribe(new Printer("disposed")).Dispose();
      source.Fail(new InvalidOperationException("the source failed"));

      foreach (var contracted in new[] { typeof(Lib.IObservable<>), typeof(Lib.IObserver<>) })
      {
        var contractClass = Named(contracted, "ContractClassAttribute");
        // This is true only when the contract class's own attribute points back at the same open
        // generic interface.
        var namedBack = Named(contractClass, "ContractClassForAttribute") == contracted;
        Console.WriteLine($"{contracted.Name}: contract class {contractClass.Name}, named back: {namedBack}");
        foreach (var method in contractClass.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
        {
          var il = method.GetMethodBody().GetILAsByteArray();
          // The scan tries every byte offset, and a match needs ten bytes: the ldstr opcode, its
          // four-byte string token (little-endian, so byte i + 4 is the table byte), the call
          // opcode and its four-byte method token.
          for (var i = 0; i + 10 <= il.Length; i++)
          {
            // ldstr <string token 0x70......> directly followed by call <method>
            if (il[i] != OpCodes.Ldstr.Value || il[i + 4] != 0x70 || il[i + 5] != OpCodes.Call.Value) continue;
            var marker = method.Module.ResolveMethod(BitConverter.ToInt32(il, i + 6));
            // Calls to methods of any type not named Contract are skipped.
            if (marker.DeclaringType.Name != "Contract") continue;
            // Prints the contract method, the Contract member it calls, and the string loaded just
            // before that call, which is the call's last argument.
            Console.WriteLine($"  {method.Name} {marker.Name} {method.Module.ResolveString(BitConverter.ToInt32(il, i + 1))}");
          }
        }
      }
    }

    /// <summary>
    /// Single throws unless exactly one attribute has this simple name, and the first constructor
    /// argument is taken as the named type.
    /// </summary>
    private static Type Named(Type type, string attribute) =>
      (Type)type.GetCustomAttributesData().Single(a => a.AttributeType.Name == attribute).ConstructorArguments[0].Value;
  }
}
