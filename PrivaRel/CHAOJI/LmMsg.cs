/*
 * Declares an empty class with no fields, properties or methods.
 */
namespace PrivaRel.CHAOJI
{
    public class LmMsg
    {
    }
}
