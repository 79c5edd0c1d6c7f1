using UnityEngine;

/// <summary>
/// Base of the game's singletons: Instance is the one T of the game. When there is none, a new
/// object carrying T is created, and it is kept across scenes.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T instancia;

    public static T Instance
    {
        get
        {
            if (instancia == null)
            {
                instancia = FindObjectOfType<T>();
                if (instancia == null)
                {
                    GameObject objeto = new GameObject("(singleton) " + typeof(T).ToString());
                    DontDestroyOnLoad(objeto);
                    instancia = objeto.AddComponent<T>();
                }
            }
            return instancia;
        }
    }
}
