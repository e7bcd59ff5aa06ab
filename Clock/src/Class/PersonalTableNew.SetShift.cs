/*
 * Maps four nullable shift times, two in and two out, to SQL Time columns of the PersonalTableNew
 * entity for LINQ to SQL, each backed by the private field named in its Storage argument.
 */
using System;
using System.Data.Linq.Mapping;

namespace Clock.Class
{
    public partial class PersonalTableNew
    {
        /// <summary>
        /// Because Storage names the field, LINQ to SQL reads and writes _SETSHIFT_IN1 directly
        /// rather than through this property, and a null value maps to a database NULL.
        /// </summary>
        [Column(Storage = "_SETSHIFT_IN1", DbType = "Time")]
        public TimeSpan? SETSHIFT_IN1
        {
            get
            {
                return this._SETSHIFT_IN1;
            }
            set
            {
                // The lifted != treats two nulls as equal, so the field is written only on a real
                // change, and no change event is raised.
                if ((this._SETSHIFT_IN1 != value))
                {
                    this._SETSHIFT_IN1 = value;
                }
            }
        }

        [Column(Storage = "_SETSHIFT_IN2", DbType = "Time")]
        public TimeSpan? SETSHIFT_IN2
        {
            get
            {
                return this._SETSHIFT_IN2;
            }
            set
            {
                if ((this._SETSHIFT_IN2 != value))
                {
                    this._SETSHIFT_IN2 = value;
                }
            }
        }

        [Column(Storage = "_SETSHIFT_OUT1", DbType = "Time")]
        public TimeSpan? SETSHIFT_OUT1
        {
            get
            {
                return this._SETSHIFT_OUT1;
            }
            set
            {
                if ((this._SETSHIFT_OUT1 != value))
                {
                    this._SETSHIFT_OUT1 = value;
                }
            }
        }

        [Column(Storage = "_SETSHIFT_OUT2", DbType = "Time")]
        public TimeSpan? SETSHIFT_OUT2
        {
            get
            {
                return this._SETSHIFT_OUT2;
            }
            set
            {
                if ((this._SETSHIFT_OUT2 != value))
                {
                    this._SETSHIFT_OUT2 = value;
                }
            }
        }
    }
}
