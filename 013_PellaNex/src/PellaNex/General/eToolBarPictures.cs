/*
 * Toolbar image indexes: ten enabled images at 0 to 9, their disabled versions at 10 to 19 in the
 * same order, then Separator 20, Print 21 and DisablePrint 22.
 */
namespace PellaNex.General
{
	internal enum EToolBarPictures : int
	{
		New,
		Open,
		Save,
		Delete,
		Edit,
		Email,
		PassangerManagement,
		ImportMeeting,
		ExportExpense,
		Currency,

		DisableNew,
		DisableOpen,
		DisableSave,
		DisableDelete,
		DisableEdit,
		DisableEmail,
		DisablePassangerManagement,
		DisableImportMeeting,
		DisableExportExpense,
		DisableCurrency,

		Separator,
		Print,
		DisablePrint,
    }
}
