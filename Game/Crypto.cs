/*
 * A plain class, not a Unity component, that declares no members of its own.
 */
using U3DXT.iOS.Native.Foundation;

public class Crypto
{
}
