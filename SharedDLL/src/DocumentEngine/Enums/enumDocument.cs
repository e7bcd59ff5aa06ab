namespace SharedDLL.fld_ControlClass.Enums
{
    /// <summary>
    /// State of a document. A pro-forma in state 3 no longer counts toward the customer's credit (the
    /// customer credit view leaves out pro-formas whose PishFactor_Status is 3).
    /// </summary>
    public enum enumDocument
    {
        PishFactor_Confirm = 3
    }
}
