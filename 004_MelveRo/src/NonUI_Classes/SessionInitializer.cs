/*
 * Declares an empty class with only a parameterless constructor.
 */
namespace MelveRo.NonUI_Classes;
public class SessionInitializer
{
    public SessionInitializer()
    { }
}
