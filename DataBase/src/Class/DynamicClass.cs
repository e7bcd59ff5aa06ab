/*
 * Gives derived classes a ToString that lists their public instance properties, read through
 * reflection.
 */
using System.Linq;
using System.Linq.Expressions;
using System.Text;

namespace DataBase.Class
{
    public abstract class DynamicClass
    {
        /// <summary>
        /// Builds "{Name=value, ...}" in the order reflection returns the properties, so A=1 and
        /// B="x" give "{A=1, B=x}". A null value appends nothing after the equals sign.
        /// </summary>
        public override string ToString()
        {
            System.Reflection.PropertyInfo[] properties = this.GetType().GetProperties(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
            StringBuilder sb = new StringBuilder();
            sb.Append("{");
            for (int i = 0; i < properties.Length; i++)
            {
                if (i > 0) sb.Append(", ");
                sb.Append(properties[i].Name);
                sb.Append("=");
                sb.Append(properties[i].GetValue(this, null));
            }
            sb.Append("}");
            return sb.ToString();
        }
    }
}
