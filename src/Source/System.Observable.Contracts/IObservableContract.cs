/*
 * Pairs with IObservable through its ContractClass attribute to state Subscribe's conditions: a
 * non-null observer goes in and a non-null disposal handle comes out.
 */
namespace System
{
  using Diagnostics.Contracts;

  [ContractClassFor(typeof(IObservable<>))]
  internal abstract class IObservableContract<T> : IObservable<T>
  {
    #region IObservable members

    public IDisposable Subscribe(IObserver<T> observer)
    {
      Contract.Requires(observer != null, null, "observer != null");
      Contract.Ensures(Contract.Result<IDisposable>() != null, null, "Contract.Result<IDisposable>() != null");

      return default(IDisposable);
    }

    #endregion
  }
}
