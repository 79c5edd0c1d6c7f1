/*
 * Offers one static method per locale, each taking a string-to-Sprite dictionary, in the same
 * per-locale layout as InitI18nUI.
 */
using System.Collections.Generic;
using UnityEngine;

public class InitI18nSprites : MonoBehaviour
{
    public static void es_int(Dictionary<string, Sprite> sprites_es_int)
    {
    }

    public static void es_arg(Dictionary<string, Sprite> sprites_es_arg)
    {
    }

    public static void en(Dictionary<string, Sprite> sprites_en)
    {
    }
}
