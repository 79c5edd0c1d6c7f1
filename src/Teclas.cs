/*
 * Closes a key-help panel by relocking the first-person cursor and deactivating its own object.
 */
using UnityEngine;

public class Teclas : MonoBehaviour
{
    public GameObject fpc;

    public void cerrar()
    {
        fpc.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.m_cursorIsLocked = true;
        gameObject.SetActive(false);
    }
}
