/*
 * Replays the failure clip when clicked, but only while both hold buttons are disabled, which is
 * the state ShowFailure leaves. It keeps its own static button references, found by the same
 * object names GameManager uses.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class shibai : MonoBehaviour, IPointerClickHandler {
    private AudioSource audioSource;
    private GameManager manager;
    public static LeftChoice LeftButton;
    public static RightChoice RightButton;
    // Use this for initialization
    void Start () {
        audioSource = Camera.main.GetComponent<AudioSource>();
        this.manager = GameObject.Find("q").GetComponent<GameManager>();
        LeftButton = GameObject.Find("q1").GetComponent<LeftChoice>();
        RightButton = GameObject.Find("q3").GetComponent<RightChoice>();
    }

    // Update is called once per frame
    void Update ()
    {
    
    }

    public void OnPointerClick(PointerEventData data)
    {
        if (!LeftButton.enabled && !RightButton.enabled)
        {
            GameHelpers.PlayClip(audioSource, manager.shibai, 1);
        }
    }
}
