/*
 * A CompanyBase subtype for hotels that adds no members of its own.
 */
namespace Fenrofen.BussinessEntity
{
    public class HotelCompany : CompanyBase
    {
        #region constructors
        public HotelCompany()
        {

        }
        #endregion
    }
}
