/*
 * Serializable entry linking a Unity object and a button renderer to a level type.
 */
using System;
using UnityEngine;

[Serializable]
public class LevelListItem
{
    public UnityEngine.Object file;
    public Renderer button;
    public LevelEnum type;
};
