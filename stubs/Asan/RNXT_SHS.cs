// Stand-in for Asan.RNXT_SHS of the library that reads the previous version's database (no registry
// serves it): one record of the previous version's database, as the program's code uses it.

namespace Asan
{
    public class RNXT_SHS
    {
    }
}
