/*
 * Contract for fetching one item of type T by its name.
 */
namespace LanvoDor.Common.Library.Public.Repository
{
    public interface ICatalogRepository<T>
    {
        T GetByName(string nameToGet);
    }
}
