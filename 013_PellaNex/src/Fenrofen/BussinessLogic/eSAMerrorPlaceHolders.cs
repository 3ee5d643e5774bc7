/*
 * Named constants: ERROR is 2 and ERROR_MESSAGE is 7.
 */
namespace Fenrofen.BussinessLogic
{
    public enum eSAMerrorPlaceHolders
    {
        ERROR = 2,
        ERROR_MESSAGE = 7
    }
}
