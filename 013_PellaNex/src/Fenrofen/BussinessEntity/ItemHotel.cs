/*
 * Extends the itinerary item with a classification code and a daily rate. Clone lets the base fill
 * a fresh ItemHotel and copies both values; Compare requires the base comparison and then both
 * values to match.
 */
namespace Fenrofen.BussinessEntity
{
    public class ItemHotel : ItemItiniraryBase
    {
        private string _ClassificationCode;

        private double _RatePerDay;

        public ItemHotel()
        {
        }

        public string PrClassification
        {
            set
            {
                _ClassificationCode = value;
            }
            get
            {
                return _ClassificationCode;
            }
        }

        public double PrRatePerDay
        {
            set
            {
                _RatePerDay = value;
            }
            get
            {
                return _RatePerDay;
            }
        }

        public ItemHotel Clone()
        {
            ItemHotel lClonedItem = (ItemHotel)this.Clone(new ItemHotel());
            lClonedItem.PrClassification = this.PrClassification;
            lClonedItem.PrRatePerDay = this.PrRatePerDay;

            return lClonedItem;
        }

        /// <summary>
        /// Each check runs only while lResult is still true, so &amp;= acts as a plain assignment
        /// and the first mismatch skips the rest; the rate uses exact double equality, so 99.9 and
        /// 99.90001 differ.
        /// </summary>
        public bool Compare(ItemHotel inEntity1, ItemHotel inEntity2)
        {
            bool lResult = base.Compare(inEntity1, inEntity2);

            if (lResult == true)
            {
                lResult &= (inEntity1.PrClassification == inEntity2.PrClassification);
            }

            if (lResult == true)
            {
                lResult &= (inEntity1.PrRatePerDay == inEntity2.PrRatePerDay);
            }

            return lResult;
        }
    }
}
