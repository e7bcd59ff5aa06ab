namespace Design.DefinitionsWindows.fld_Bongah
{
    /// <summary>
    /// Refer ids of the agency (bongah) slips. 38 is the outgoing half of a transfer (the screen
    /// comment "ReferId = 38 بارهای خروجی", and the main window opens the transfer with 38), 39 its
    /// incoming half (the transfer's fish numbers are counted on 39 and a 39 header is the linked
    /// one of a 38). 34 is the incoming-goods receipt and 35 the outgoing clearance, the two other
    /// refers the bongah slip screen (ucHavaleBongah) saves; the incoming and outgoing load names
    /// are given to them in that order.
    /// </summary>
    public enum ReferId
    {
        BarhayeVorodi = 34,
        BarhayeSadereBedoneAsnad = 35,
        HavaleHorof = 38,
        HavaleVarede = 39
    }
}
