/*
 * Keeps lookup tables of translated strings and sprites per language code (en, es-int, es-arg),
 * built on Awake through init, and answers lookups for the language stored in
 * DataSingleton.idioma. setIdioma changes that language and raises CAMBIO_IDIOMA so listeners such
 * as I18nSprite reload their content.
 */
using System.Collections.Generic;
using UnityEngine;

public class I18n : Singleton<I18n> 
{
    /// <summary>
    /// The outer key is the language code and the inner key the text key; the three per-language
    /// tables are the values.
    /// </summary>
    private Dictionary<string, Dictionary<string,string>> strings;
    private Dictionary<string, string> strings_en;
    private Dictionary<string, string> strings_es_int;
    private Dictionary<string, string> strings_es_arg;

    private Dictionary<string, Dictionary<string, Sprite>> sprites;
    private Dictionary<string, Sprite> sprites_en;
    private Dictionary<string, Sprite> sprites_es_int;
    private Dictionary<string, Sprite> sprites_es_arg;

    protected I18n () {}

    /// <summary>
    /// The code is stored without any check and before the event fires, so listeners already read
    /// the new language.
    /// </summary>
    public void setIdioma(string idiomaSeleccionado)
    {
        DataSingleton.Instance.idioma = idiomaSeleccionado;
        EventManager.Instance.TriggerEvent(EventManager.Events.CAMBIO_IDIOMA);
    }

    /// <summary>
    /// The Dictionary indexer is used, so an unknown language code or key throws
    /// KeyNotFoundException instead of returning null.
    /// </summary>
    public string getString(string stringKey)
    {
        return strings[DataSingleton.Instance.idioma][stringKey];
    }

    /// <summary>
    /// Each language table is filled by the same four initializers in the same order.
    /// </summary>
    private void initStrings()
    {
        strings_en = new Dictionary<string, string>();
        InitI18nPlanetas.en(strings_en);
        InitI18nEscenarios.en(strings_en);
        InitI18nUI.en(strings_en);
        InitI18nCinematicas.en(strings_en);

        strings_es_int = new Dictionary<string, string>();
        InitI18nPlanetas.es_int(strings_es_int);
        InitI18nEscenarios.es_int(strings_es_int);
        InitI18nUI.es_int(strings_es_int);
        InitI18nCinematicas.es_int(strings_es_int);

        strings_es_arg = new Dictionary<string, string>();
        InitI18nPlanetas.es_arg(strings_es_arg);
        InitI18nEscenarios.es_arg(strings_es_arg);
        InitI18nUI.es_arg(strings_es_arg);
        InitI18nCinematicas.es_arg(strings_es_arg);

        strings = new Dictionary<string, Dictionary<string, string>>();
        strings.Add("en", strings_en);
        strings.Add("es-int", strings_es_int);
        strings.Add("es-arg", strings_es_arg);
    }

    public Sprite getSprite(string spriteKey)
    {
        return sprites[DataSingleton.Instance.idioma][spriteKey];
    }

    private void initSprites()
    {
        sprites_en = new Dictionary<string, Sprite>();
        InitI18nSprites.en(sprites_en);

        sprites_es_int = new Dictionary<string, Sprite>();
        InitI18nSprites.es_int(sprites_es_int);

        sprites_es_arg = new Dictionary<string, Sprite>();
        InitI18nSprites.es_arg(sprites_es_arg);

        sprites = new Dictionary<string, Dictionary<string, Sprite>>();
        sprites.Add("en", sprites_en);
        sprites.Add("es-int", sprites_es_int);
        sprites.Add("es-arg", sprites_es_arg);
    }

    // Use this for initialization
    private void Awake()
    {
        init();
    }
    
    /// <summary>
    /// Public so the tables can be rebuilt; each call replaces every dictionary with new ones.
    /// </summary>
    public void init()
    {
        initStrings();
        initSprites();
    }
}
