/*
 * Extends the itinerary item with a destination Location plus train number, classification and
 * pier strings. The constructor creates an empty destination so Clone and Compare can dereference
 * it. Clone deep-copies that Location, and Compare checks the base fields, the destination and
 * then the three strings, stopping at the first mismatch.
 */
namespace Fenrofen.BussinessEntity
{
    public class ItemTrain : ItemItiniraryBase
    {
        private Location _ToLocation;

        private string _TrainNumber;

        private string _Classification;

        private string _Pier;

        public ItemTrain()
        {
            _ToLocation = new Location();
        }

        public string PrTrainNumber
        {
            set
            {
                _TrainNumber = value;
            }
            get
            {
                return _TrainNumber;
            }
        }

        public string PrClassification
        {
            set
            {
                _Classification = value;
            }
            get
            {
                return _Classification;
            }
        }

        public string PrPier
        {
            set
            {
                _Pier = value;
            }
            get
            {
                return _Pier;
            }
        }

        /// <summary>
        /// Null is accepted here, but it makes Clone and Compare throw NullReferenceException.
        /// </summary>
        public Location PrToLocation
        {
            set
            {
                _ToLocation = value;
            }
            get
            {
                return _ToLocation;
            }
        }

        public ItemTrain Clone()
        {
            ItemTrain lClonedItem = (ItemTrain)this.Clone(new ItemTrain());

            // Copied through Location.Clone rather than shared, so editing the copy's destination
            // leaves this train unchanged.
            lClonedItem.PrToLocation = this.PrToLocation.Clone();

            lClonedItem.PrTrainNumber = this.PrTrainNumber;

            lClonedItem.PrClassification = this.PrClassification;

            lClonedItem.PrPier = this.PrPier;

            return lClonedItem;
        }

        public bool Compare(ItemTrain inEntity1, ItemTrain inEntity2)
        {
            bool lResult = base.Compare(inEntity1, inEntity2);

            if (lResult == true)
            {
                // Location.Compare only reads its two arguments, so calling it on this train's
                // location still compares the two given trains; both destinations must be
                // non-null.
                lResult &= this.PrToLocation.Compare(inEntity1.PrToLocation, inEntity2.PrToLocation);
            }

            if (lResult == true)
            {
                lResult &= (inEntity1.PrTrainNumber == inEntity2.PrTrainNumber);
            }

            if (lResult == true)
            {
                lResult &= (inEntity1.PrClassification == inEntity2.PrClassification);
            }

            if (lResult == true)
            {
                lResult &= (inEntity1.PrPier == inEntity2.PrPier);
            }

            return lResult;

        }
    }
}
