namespace System
{
  using Diagnostics.Contracts;

  /// <summary>
  ///     Notifies an <see cref="IObserver{T}">IObserver</see> of data according to a
  ///     protocol.
  /// </summary>
  /// <typeparam name="T">
  ///     The type of events notified to the <see cref="IObserver{T}">IObserver</see>
  /// </typeparam>
  [ContractClass(typeof(IObservableContract<>))]
  public interface IObservable<T>
  {
    #region interface members

    /// <summary>
    ///     Implement this method and return a <see cref="IDisposable"/> that can be used to
    ///     prematurely stop notification to the given <paramref name="observer">observer</paramref>.
    /// </summary>
    /// <returns>
    ///     An <see cref="IDisposable">IDisposable</see> is returned that can be used to prematurely
    ///     stop receiving notifications.
    /// </returns>
    /// <param name="observer">
    ///     This is the <see cref="IObserver{T}">observer to be notified</see> of events
    ///     according to the protocol.
    /// </param>
    IDisposable Subscribe(IObserver<T> observer);

    #endregion
  }
}
