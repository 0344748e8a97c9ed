/*
 * Tests the library's observer interfaces with xunit. One test drives a source that stores its
 * single observer and forgets it on disposal. A theory checks that each interface and its contract
 * class name each other. Attributes are read as data by their simple name, so the tests never need
 * the attribute types themselves.
 */
extern alias Observable;

namespace Tests
{
  using System;
  using System.Linq;
  using Xunit;
  using Lib = Observable::System;

  public sealed class ObservableTests
  {
    private sealed class Source : Lib.IObservable<int>, IDisposable
    {
      public Lib.IObserver<int> Observer;

      public IDisposable Subscribe(Lib.IObserver<int> observer)
      {
        Observer = observer;
        // The source serves as its own subscription, so disposing it clears the stored observer.
        return this;
      }

      public void Dispose() => Observer = null;
    }

    private sealed class Observer : Lib.IObserver<int>
    {
      public Exception Error;

      public void OnError(Exception error) => Error = error;
    }

    [Fact]
    public void SubscribedObserverIsToldOfTheSourcesError()
    {
      var source = new Source();
      var observer = new Observer();
      var error = new InvalidOperationException();

      Lib.IObservable<int> observable = source;
      using (var subscription = observable.Subscribe(observer))
      {
        Assert.NotNull(subscription);
        // The error is raised inside the using block while the source still holds the observer,
        // because after disposal Observer is null.
        source.Observer.OnError(error);
      }

      Assert.Same(error, observer.Error);
    }

    [Theory]
    [InlineData(typeof(Lib.IObservable<>))]
    [InlineData(typeof(Lib.IObserver<>))]
    public void InterfaceAndItsContractClassNameEachOther(Type contracted)
    {
      var contractClass = Named(contracted, "ContractClassAttribute");
      Assert.Same(contracted, Named(contractClass, "ContractClassForAttribute"));
    }

    private static Type Named(Type type, string attribute) =>
      (Type)type.GetCustomAttributesData().Single(a => a.AttributeType.Name == attribute).ConstructorArguments[0].Value;
  }
}
