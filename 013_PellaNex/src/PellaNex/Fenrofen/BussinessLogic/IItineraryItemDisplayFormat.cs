/*
 * Contract for turning an itinerary item into start and end display rows as object arrays.
 */
using Fenrofen.BussinessEntity;

namespace PellaNex.Fenrofen.BussinessLogic
{
    public interface IItineraryItemDisplayFormat
    {
        object[] GetItineraryStartItemDisplayFormat(ItemItiniraryBase inItemToDisplay);
        object[] GetItineraryEndItemDisplayFormat(ItemItiniraryBase inItemToDisplay);
    }
}
