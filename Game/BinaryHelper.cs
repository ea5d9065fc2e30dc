/*
 * Declares an empty class with no fields or methods.
 */
using System.Security.Cryptography;
using System.Xml.Serialization;

public class BinaryHelper
{
}
