/*
 * Wraps a nested model holding storage and bank name strings, created in the constructor so the
 * property starts non-null.
 */
namespace Validation
{
    public class PersuasiveViewModel
    {
        public PersuasiveModel Persuasive { get; set; }

        public PersuasiveViewModel()
        {
            Persuasive = new PersuasiveModel();
        }

        public class PersuasiveModel
        {
            public string StorageName { get; set; }
            public string BankName { get; set; }
        }
    }
}
