/*
 * Holds one group of named settings as strings inside a nested class, reached through the outer
 * model's single property. The outer constructor creates that nested object, so StandardPublic is
 * non-null after construction until something assigns null. Nothing here parses, converts or
 * range-checks the values; any code reading them must convert the strings itself and handle null
 * or empty text.
 */
using Standard.Class;

namespace Standard.Class
{
    public class StandardPublicModel
    {
        /// <summary>
        /// Settable, so callers may swap in another StandardPublicM instance or null after
        /// construction.
        /// </summary>
        public StandardPublicM StandardPublic { get; set; }

        public StandardPublicModel()
        {
            // Creating the nested object here lets callers set its properties right after
            // construction without a null check.
            StandardPublic = new StandardPublicM();

        }
        public class StandardPublicM
        {

            /// <summary>
            /// Every property is an auto-implemented string with no initializer, so each starts as
            /// null until set.
            /// </summary>
            public string Basic_Rights { get; set; }

            public string working_hours { get; set; }
            public string duration_work { get; set; }

            public string Festive { get; set; }

            public string start_time { get; set; }

            public string End_time { get; set; }

            public string start_night_time { get; set; }

            public string End_night_time { get; set; }

            public string Hours_beginning_Thursday { get; set; }

            public string Hours_Ending_Thursdayh { get; set; }

            public string Regular_overtime { get; set; }

            public string holyday_overtime { get; set; }

            public string Working_nights { get; set; }

            public string Shift_work { get; set; }

            public string Mission { get; set; }

            public string Deducted_absence { get; set; }

            public string Paid_leave_per_month { get; set; }

            public string Deducted_insurance { get; set; }

            public string Persuasive { get; set; }

            public string Maximum_Bonus { get; set; }

            public string maximum_fee { get; set; }

            public string Housing { get; set; }

            public string Grocery { get; set; }

            public string Ben { get; set; }

            public string Transportation { get; set; }

            public string Lunch { get; set; }

            public string children_right { get; set; }

            public string Maximum_imprest { get; set; }
            public string Efficiency { get; set; }

            public string Tax_Deducted { get; set; }
            public string Extraordinary_Max { get; set; }
            public string Max_loan { get; set; }
            public string MAX_absence { get; set; }

        }
    }

}
