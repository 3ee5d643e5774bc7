/*
 * Extends the shared itinerary item with a destination location, a classification text and a daily
 * rate. Its copy and equality methods first delegate to the base class for the common fields and
 * then handle these three.
 */
namespace Fenrofen.BussinessEntity
{
    public class ItemCarRental:ItemItiniraryBase
    {
        #region members
        private Location _ToLocation;
        private string _Classification;
        private double _RatePerDay;
        #endregion

        #region constructors

        /// <summary>
        /// Sets the destination to an empty Location, so Clone and Compare can call into it right
        /// away.
        /// </summary>
        public ItemCarRental():base()
        {
            this._ToLocation = new Location();
        }
        #endregion

        #region properties
        public Location PrToLocation
        {
            get
            {
                return this._ToLocation;
            }
            set
            {
                this._ToLocation = value;
            }
        }
        public string PrClassification
        {
            get
            {
                return this._Classification;
            }
            set
            {
                this._Classification=value;
            }
        }
        public double PrRatePerDay
        {
            get
            {
                return this._RatePerDay;
            }
            set
            {
                this._RatePerDay = value;
            }
        }
        #endregion

        #region methods

        /// <summary>
        /// The new ItemCarRental is filled by the base Clone and returned as that same object, so
        /// the cast is safe; the destination is then copied through Location.Clone, which requires
        /// PrToLocation to be non-null.
        /// </summary>
        public ItemCarRental Clone()
        {
            ItemCarRental ri = (ItemCarRental)base.Clone(new ItemCarRental());
            ri.PrToLocation = this.PrToLocation.Clone();
            ri.PrRatePerDay = this.PrRatePerDay;
            ri.PrClassification = this.PrClassification;

            return ri;
        }
        /// <summary>
        /// Returns false at the first mismatch, since each later test runs only while ret is still
        /// true; the rate uses exact double equality, so 10.0 and 10.0000001 differ.
        /// </summary>
        public bool Compare(ItemCarRental inEntity1, ItemCarRental inEntity2)
        {
            bool ret = base.Compare(inEntity1, inEntity2);
            if (  ret)
            {
                // Location.Compare is reached through this instance's destination, so it must be
                // non-null even though the two arguments are what get compared.
                ret &= this.PrToLocation.Compare (inEntity1.PrToLocation,inEntity2.PrToLocation);
            }
            if(ret)
            {
                ret &= inEntity1.PrRatePerDay == inEntity2.PrRatePerDay;
            }
            if (ret)
            {
                ret &= inEntity1.PrClassification == inEntity2.PrClassification;
            }
           
            return ret;

        }        
        #endregion
    }
}
