// Stand-in for DbLinq's vendor interface: what the stand-in's DataContext asks of a database dialect.
namespace DbLinq.Vendor
{
    public interface IVendor
    {
        /// <summary>
        /// The name under which a parameter stands in the SQL text.
        /// </summary>
        string GetParameterName(string name);
    }
}
