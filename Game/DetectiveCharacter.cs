/*
 * Serializable enum with two values, SNOOPY at 0 and SPIKE at 1.
 */
using System;

using UnityEngine;

[Serializable]
public enum DetectiveCharacter
{
    SNOOPY,
    SPIKE
}
