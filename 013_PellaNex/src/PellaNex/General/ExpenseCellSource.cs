namespace PellaNex.General
{
    /// <summary>
    /// What a row of the expense grid shows. Vat, Item and Subtotal are read from the row's Type
    /// (1 to 3, as in eExpenseTypes); Header is the value in the first cell of a day header row,
    /// the same 5 the colored expense column looks for.
    /// </summary>
    public enum ExpenseCellSource
    {
        Vat = 1,
        Item = 2,
        Subtotal = 3,
        Header = 5
    }
}
