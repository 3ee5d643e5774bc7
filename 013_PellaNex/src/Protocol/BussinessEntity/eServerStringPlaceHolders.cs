/*
 * Header field indexes 0 to 7. eHeaderMinIndex and eHeaderMaxIndex alias 0 and 7, and COUNT is 8.
 */
namespace Protocol.BussinessEntity
{
    public enum eServerStringPlaceHolders
    {
	    eMMT,
		eVER,
		eCODE,
		eKEY,
		eACKTOKEN,
		eDAYS,
		eCREDITS,
		eMESSAGES,
		eHeaderMaxIndex = 7,
		eHeaderMinIndex = 0,
		COUNT = 8
    }
}
