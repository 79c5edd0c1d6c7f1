using UnityEngine;

/// <summary>
/// Base de los singletons del juego: Instance es la unica T del juego. Si no existe, se crea un
/// objeto nuevo con T, que se mantiene entre escenas.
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
