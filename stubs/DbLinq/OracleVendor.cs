// Stand-in for DbLinq's Oracle vendor: Oracle's ":name" parameters.
using DbLinq.Vendor;

namespace DbLinq.Oracle
{
    public class OracleVendor : IVendor
    {
        public string GetParameterName(string name)
        {
            return ":" + name;
        }
    }
}
