/*
 * Adds a destination, ship name, classification code and pier to the shared itinerary item. Its
 * Clone and Compare reuse the base class for the common fields and then cover these four.
 */
namespace Fenrofen.BussinessEntity
{
    public class ItemCruise : ItemItiniraryBase
    {
        #region members
        private Location _ToLocation;
        private string _ShipName;
        private string _ClassificationCode;
        private string _Pier;
        #endregion
        #region constructors

        /// <summary>
        /// Starts with an empty destination Location rather than null.
        /// </summary>
        public ItemCruise()
            : base()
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
        public string PrShipName
        {
            get
            {
                return this._ShipName;
            }
            set
            {
                this._ShipName = value;
            }
        }
        /// <summary>
        /// The public name PrClassification reads and writes _ClassificationCode, matching the
        /// property name used by ItemCarRental.
        /// </summary>
        public string PrClassification
        {
            get
            {
                return this._ClassificationCode;
            }
            set
            {
                this._ClassificationCode = value;
            }
        }
        public string PrPier
        {
            get
            {
                return this._Pier;
            }
            set
            {
                this._Pier = value;
            }
        }
        #endregion
        #region methods

        /// <summary>
        /// The new ItemCruise given to the base Clone is filled and returned as the same object;
        /// the destination is copied through Location.Clone, which needs PrToLocation to be
        /// non-null, while the strings are copied by reference.
        /// </summary>
        public ItemCruise Clone()
        {
            ItemCruise ri = (ItemCruise)base.Clone(new ItemCruise());
            ri.PrToLocation = this.PrToLocation.Clone();            
            ri.PrShipName = this.PrShipName;
            ri.PrClassification = this.PrClassification;
            ri.PrPier = this.PrPier;

            return ri;
        }

        /// <summary>
        /// Strings are compared with ==, which compares contents, so a null ship name equals only
        /// another null and not an empty string; the first mismatch leaves ret false and skips the
        /// remaining tests.
        /// </summary>
        public bool Compare(ItemCruise inEntity1, ItemCruise inEntity2)
        {
            bool ret = base.Compare(inEntity1, inEntity2);
            if (ret)
            {
                ret &= this.PrToLocation.Compare(inEntity1.PrToLocation, inEntity2.PrToLocation);
            }
            if (ret)
            {
                ret &= inEntity1.PrShipName == inEntity2.PrShipName;
            }
            if (ret)
            {
                ret &= inEntity1.PrClassification == inEntity2.PrClassification;
            }

            if (ret)
            {
                ret &= inEntity1.PrPier == inEntity2.PrPier;
            }
            return ret;

        }

        #endregion

    }
}
