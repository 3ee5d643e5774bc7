/*
 * Data-logic error codes numbered 0 to 14, with OK at 0. The numbers are implicit, so inserting a
 * member renumbers every member after it.
 */
namespace PellaNex.General
{
	public enum eDataLogicExceptionErrorMessages 
	{
		OK,
		Weathers_Array_List_empty,
		City_Control_Index_Exceeded_bounderies,
		Weather_City_Code_Not_Found,
		Today_Not_Found_In_DB,
		ForeCast_Control_Index_Exceeded_bounderies,
		City_Code_Never_NULL,
		Country_Table_Error,
		CITY_CODES_NOT_IN_LIMITS,
		SAM_ANSWER_NEVER_NULL,
		SAM_FREE_TEXT_CITY_COULDNOT_FIND_CITY,
		DEGREES_MUST_CONVERT_TO_C_OR_F_ONLY,
		COULD_NOT_UPDATE_DB,
		COMPUTER_NOT_CONNECTED_TO_NETWORK,
		CLOCK_CONTROLS_INDEX_EXCEEDED_ARRAY

	}
}
