/*
 * Holds a static prefix, initially null, and a private static Hashtable, both set up through the
 * static Load.
 */
using UnityEngine;
using System.Collections;

public class Localization
{
    public static string prefix = null;
    static Hashtable table;

    public static void Load (string newPrefix)
    {
    }
}
