// Stand-in for Asan.ADDING of the library that reads the previous version's database (no registry
// serves it): the kind of a journal (Rozname) record.
namespace Asan
{
    /// <summary>
    /// No numeric value of these kinds appears anywhere in the program: the members the callers use
    /// are declared in order of first use, with the default values.
    /// </summary>
    public enum ADDING
    {
        RESIVEPAYMENT
    }
}
