/*
 * The same read and write contract, but against StorageContainer1 instead.
 */
namespace DALMEZA.Storage
{
    public interface IPersistable1
    {
        void ReadFromStorage(StorageContainer1 container);
        void WriteToStorage(StorageContainer1 container);
    }
}
