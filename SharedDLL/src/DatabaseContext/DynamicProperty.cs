/*
 * Holds a name and a Type that cannot change after construction. The constructor throws
 * ArgumentNullException for a null name or type, and both values are exposed only through
 * read-only properties.
 */
using System;

namespace SharedDLL.DatabaseContext
{
    public class DynamicProperty
    {
        string name;
        Type type;

        public DynamicProperty(string name, Type type)
        {
            if (name == null) throw new ArgumentNullException("name");
            if (type == null) throw new ArgumentNullException("type");
            this.name = name;
            this.type = type;
        }

        public string Name
        {
            get { return name; }
        }

        public Type Type
        {
            get { return type; }
        }
    }
}
