/*
 * Holds the fixed web addresses the application opens or downloads from, kept as static readonly
 * fields so the values are read at run time instead of being copied into calling code.
 */
namespace PellaNex
{
    public class URL
    {
        public static readonly string urlMenuManual = "http://www.fenrofen.example/links/WMDC_PC_300_Public-Menu_Manual";
        public static readonly string urlTWCWeather = "http://www.weather.com/weather/local/";
        /// <summary>
        /// Starts with a question mark, so it is a query string added after whatever follows
        /// urlTWCWeather.
        /// </summary>
        public static readonly string urlTWCWeatherPostfix = "?par=fenrofen&site=worldmate&promo=0";
        public static readonly string urlPurchase = "http://www.fenrofen.example/links/WMDC_PC_300_Public-Purchase";
        public static readonly string urlMoreInfo = "http://www.fenrofen.example/links/WMDC_PC_300_Public-More_Info";
        public static readonly string urlAutoUpgrade = "http://wm0.fenrofen.example/desktop/AutoUpgrade.xml";
        public static readonly string urlSendUsFeedback = "http://www.fenrofen.example/links/WMDC_PC_300_Public-Feedback";
        public static readonly string urlMoreExportFormats = "http://www.fenrofen.example/links/WMDC_PC_300_Public-ExpenseReportsFormats";
        public static readonly string urlRenew = "http://www.fenrofen.example/links/WMDC_PC_300_Public-Renew";
    }
}
