/*
 * Drives one animated panel. The three Open methods fire the Open trigger only while the static
 * isOpen flag is false, then tint the background and show one child of Content by index.
 * CloseWindow clears the flag and fires Close. The remaining public methods open links or run a
 * position tween on one of three objects. Start must run first, since the trigger calls use the
 * animator it caches.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class InterfaceHandler : MonoBehaviour
{
    private Animator animator;
    /// <summary>
    /// Static, so all instances share it; it keeps a second Open trigger from firing while the
    /// panel is shown, so switching sections only changes tint and content.
    /// </summary>
    public static bool isOpen;

    public UISprite Background;
    public Transform Content;

    public GameObject Di;
    public GameObject Rem;
    public GameObject Ta;

    public Color DizainoBackground;
    public Color ReklamosBackground;
    public Color KonsultavimoBackground;

    private const string BravofenURL = "http://studio.example/";
    private const string BravofenFbURL = "https://www.facebook.com/examplestudio";

	// Use this for initialization
	void Start ()
    {
        animator = GetComponent<Animator>();
	}
	
    public void CloseWindow()
    {
        isOpen = false;
        animator.SetTrigger("Close");
    }
    
    public void OpenDizainas()
    {
        // When already open, skip the trigger and only swap color and content.
        if (!isOpen)
        {
            animator.SetTrigger("Open");
            isOpen = true;
        }

        Background.color = DizainoBackground;
        // Index 0 is the first child of Content in hierarchy order.
        EnableContent(0);
    }

    public void OpenReklama()
    {
        if (!isOpen)
        {
            animator.SetTrigger("Open");
            isOpen = true;
        }

        Background.color = ReklamosBackground;
        EnableContent(1);
    }

    public void OpenKonsultavimas()
    {
        if (!isOpen)
        {
            animator.SetTrigger("Open");
            isOpen = true;
        }

        Background.color = KonsultavimoBackground;
        EnableContent(2);
    }

    public void OpenWebsite()
    {
        Application.OpenURL(BravofenURL);
    }

    public void OpenMail()
    {
        string email = "info@studio.example";
        Application.OpenURL("mailto:" + email);
    }

    public void OpenFacebook()
    {
        Application.OpenURL(BravofenFbURL);
    }

    
    private void EnableContent(int index)
    {
        // Hide every child first so exactly one stays active afterwards.
        foreach(Transform child in Content)
        {
            child.gameObject.SetActive(false);
        }

        // GetChild throws if index is not below Content.childCount.
        Content.GetChild(index).gameObject.SetActive(true);
    }

    private void EnableContent(string name)
    {
        foreach(Transform child in Content)
        {
            child.gameObject.SetActive(false);
        }

        Content.FindChild(name).gameObject.SetActive(true);
    }

    public void PlayTweenDi(float time)
    {
        TweenPosition TP = Di.GetComponent<TweenPosition>();
        StartCoroutine(PlayTween(TP, time));
    }
    public void PlayTweenRem(float time)
    {
        TweenPosition TP = Rem.GetComponent<TweenPosition>();
        StartCoroutine(PlayTween(TP, time));
    }

    public void PlayTweenTa(float time)
    {
        TweenPosition TP = Ta.GetComponent<TweenPosition>();
        StartCoroutine(PlayTween(TP, time));
    }

    /// <summary>
    /// Keeps the tween enabled for time seconds, then disables it and eases the transform back to
    /// TP.from.
    /// </summary>
    private IEnumerator PlayTween(TweenPosition TP, float time)
    {
        TP.enabled = true;
        yield return new WaitForSeconds(time);
        TP.enabled = false;

        Vector3 start = TP.transform.localPosition;
        float tt = 0;

        while (tt < 1)
        {
            TP.transform.localPosition = Vector3.Lerp(start, TP.from, tt);
            // Rate 2 makes the return last about half a second: at 60 fps tt grows about 0.033 per
            // frame and passes 1 after roughly 30 frames.
            tt += Time.deltaTime * 2;
            yield return null;
        }

        // The loop exits before tt lands exactly on 1, so this snaps to the exact end point.
        TP.transform.localPosition = TP.from;
    }
}
