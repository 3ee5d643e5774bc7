/*
 * Request whose constructor points both the base URL and the request string at the currency data
 * file, so BaseRequest's section builders and send methods use that address.
 */
namespace Protocol.BussinessEntity
{
    public class CurrencyRequest : BaseRequest
    {
        private const string _ServeltURLServerSideCr = "http://cdn.service.example/content/currencies/currency.dat?";

        public CurrencyRequest()
        {
            PrServeltURL = PrServeltURLServerSideCr;
            PrRequestString = PrServeltURL;
        }

        public static string PrServeltURLServerSideCr { get { return _ServeltURLServerSideCr; } }
    }
}
