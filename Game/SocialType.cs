/*
 * Serializable social network selector, running from NONE at 0 to ALL at 5.
 */
using System;

using Facebook;
using UnityEngine;

[Serializable]
public enum SocialType
{
    NONE,
    FACEBOOK,
    TWITTER,
    GAMECENTER,
    GOOGLEPLUS,
    ALL
}
