namespace IxneVio.Repository.Data.Factory.Interfaces
{
    /// <summary>
    /// Builds a new T on each Construct call.
    /// </summary>
    public interface IFactory<T>
    {
        T Construct();
    }

    /// <summary>
    /// Builds a new T from the helper given.
    /// </summary>
    public interface IFactory<T, THelper>
    {
        T Construct(THelper helper);
    }
}
