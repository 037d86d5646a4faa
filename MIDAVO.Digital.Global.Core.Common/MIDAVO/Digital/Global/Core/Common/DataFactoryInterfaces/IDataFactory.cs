namespace MIDAVO.Digital.Global.Core.Common.DataFactoryInterfaces
{
    /// <summary>
    /// Common base of the data factories.
    /// </summary>
    public interface IDataFactory
    {
    }
}
