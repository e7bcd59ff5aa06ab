/*
 * Deep-copies an object by serializing it with DataContractSerializer for the declared type T into
 * memory, rewinding the stream and reading back a new instance.
 */
using System.IO;
using System.Runtime.Serialization;

namespace DataBase.Class
{
    public static class ClassCloner
    {
        public static T Clone<T>(this T source)
        {
            var serializer = new DataContractSerializer(typeof(T));

            using (var ms = new MemoryStream())
            {
                serializer.WriteObject(ms, source);
                ms.Seek(0, SeekOrigin.Begin);

                return (T)serializer.ReadObject(ms);
            }
        }
    }
}
