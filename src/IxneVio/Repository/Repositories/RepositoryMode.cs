/*
 * Lists two repository modes, Full and Read; Full is the default, zero value.
 */
namespace IxneVio.Repository.Repositories
{
    public enum RepositoryMode
    {
        Full,
        Read,
    }
}
