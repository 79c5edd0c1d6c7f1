/*
 * Plays a tutorial video held as a MovieTexture on the RawImage, with sound from the AudioSource
 * on the same object. The coroutine lowers the Musica volume, hides the Control child, waits for
 * the video's duration, then restores both. parar ends playback early with the same restore steps.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TutorialesVideo : MonoBehaviour
{
    private MovieTexture tutorial;
    private AudioSource audioSource;

    // Start is called before the first frame update
    void Start()
    {
        tutorial = (MovieTexture)transform.GetComponent<RawImage>().texture;
        audioSource = transform.GetComponent<AudioSource>();
    }

    public void playTutorial()
    {
        // Starting the coroutine by name is what lets parar stop it with StopCoroutine and the
        // same string.
        StartCoroutine ("playCoroutine");
    }

    IEnumerator playCoroutine()
    {
        Musica.Instance.setVol(0.03f);
        tutorial.Play();
        audioSource.Play();
        this.transform.Find("Control").gameObject.SetActive(false);
        // Waiting uses scaled time, so the restore steps run when the clip's length has passed.
        yield return new WaitForSeconds(tutorial.duration);
        tutorial.Stop();
        audioSource.Stop();
        Musica.Instance.setVol(0.3f);
        this.transform.Find("Control").gameObject.SetActive(true);
    }

    public void parar()
    {
        // The playback's own coroutine ends here too, so it cannot stop a later one.
        StopCoroutine("playCoroutine");
        tutorial.Stop();
        audioSource.Stop();
        Musica.Instance.setVol(0.3f);
        transform.Find("Control").gameObject.SetActive(true);
    }

}
