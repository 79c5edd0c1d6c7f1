using UnityEngine;

/// <summary>
/// The background music: its object carries the AudioSource whose volume setVol sets.
/// </summary>
public class Musica : Singleton<Musica>
{
    protected Musica () {}

    public void setVol(float volumen)
    {
        GetComponent<AudioSource>().volume = volumen;
    }
}
