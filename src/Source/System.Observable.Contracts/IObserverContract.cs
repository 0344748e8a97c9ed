/*
 * States, through the ContractClass pairing, that IObserver.OnError must receive a non-null
 * exception.
 */
namespace System
{
  using Diagnostics.Contracts;

  [ContractClassFor(typeof(IObserver<>))]
  internal abstract class IObserverContract<T> : IObserver<T>
  {
    #region IObserver members

    public void OnError(Exception error)
    {
      Contract.Requires(error != null, null, "error != null");
    }
    #endregion
  }
}
