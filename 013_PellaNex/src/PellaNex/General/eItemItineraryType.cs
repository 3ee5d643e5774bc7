/*
 * Item kinds numbered 0 to 5, from Hotel to Flight. Each name spells a Fenrofen.BussinessEntity
 * item with underscores in place of dots.
 */
namespace PellaNex.General
{
	internal enum EItemItineraryType
	{
        Fenrofen_BussinessEntity_ItemHotel,
        Fenrofen_BussinessEntity_ItemMeeting,
        Fenrofen_BussinessEntity_ItemCarRental,
        Fenrofen_BussinessEntity_ItemTrain,
        Fenrofen_BussinessEntity_ItemCruise,
        Fenrofen_BussinessEntity_ItemFlight
    }
}
