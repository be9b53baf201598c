/*
 * Contract for types that read and write their state through a StorageContainer.
 */
namespace DALMEZA.Storage
{
    public interface IPersistable
    {
        void ReadFromStorage(StorageContainer container);
        void WriteToStorage(StorageContainer container);
    }
}
