// Stand-in for the maker's RaltaLia.AcqInterfaces library, which cannot be had.
// src/ only asks Activator.GetObject for a proxy of this type and calls none of its members.
namespace RaltaLia.AcqInterfaces
{
    /// <summary>
    /// Remoting interface of the acquisition server's factory.
    /// </summary>
    public interface IFactory
    {
    }
}
