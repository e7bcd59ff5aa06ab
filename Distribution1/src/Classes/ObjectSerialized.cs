/*
 * Wraps a single string Result value and has no other members.
 */
namespace Distribution1.Classes
{



    public class ObjectSerialized {

        public string Result { get; set; }
    }
}
