/*
 * Wraps one nested StandardM of string-only values, created in the constructor so Standard is
 * non-null on any new StandardModel. Every value is text, so any numeric or time meaning has to be
 * parsed by the code that reads them, and nothing here checks their format.
 */
namespace Setting.Class
{
    public class StandardModel
    {
        /// <summary>
        /// The setter is public, so Standard can still be replaced with null after construction.
        /// </summary>
        public StandardM Standard { get; set; }

        public StandardModel()
        {
            Standard = new StandardM();
        }
        /// <summary>
        /// This is a nested type, so outside code refers to it as StandardModel.StandardM.
        /// </summary>
        public class StandardM
        {
            public string Basic_Rights { get; set; }
            public string working_hours { get; set; }
            public string duration_work { get; set; }
            public string Festive { get; set; }
            /// <summary>
            /// start_time and End_time are independent strings. Their order is not checked, so an
            /// end earlier than the start is accepted.
            /// </summary>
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
            /// <summary>
            /// UserName and TellUser sit in the same object as the other values and are unchecked
            /// strings like the rest.
            /// </summary>
            public string UserName { get; set; }
            public string TellUser { get; set; }

        }

    }
}
