namespace System
{
  using Diagnostics.Contracts;

  /// <summary>
  ///     Supports push-based notifications from an <see cref="IObservable{T}">IObservable</see>.
  /// </summary>
  /// <typeparam name="T">
  ///     The type of events notified to the <see cref="IObserver{T}">IObserver</see>
  /// </typeparam>
  [ContractClass(typeof(IObserverContract<>))]
  public interface IObserver<T>
  {
    #region interface members

    /// <summary>
    ///     Notifies the observer that the provider has run into an error.
    /// </summary>
    /// <param name="error">
    ///     The exception that got hit if the <see cref="IObservable{T}">IObservable</see> ran into one.
    /// </param>
    void OnError(Exception error);

    #endregion
  }
}
