/*
 * Names where data can come from; Server is the default value.
 */
namespace MIDAVO.Digital.Mobile.Core.Enums
{
    public enum DataSources
    {
        Server,
        LocalStorage,
        Runtime,
        Dummy,
        LocalFile
    }
}
