/*
 * Mirrors LeftChoice for the other button: releasing after 2.25 to 3.75 seconds advances the
 * shared age, and one second later the left button must be down, else the round fails.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
public class RightChoice : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    private float holdTime = 0;

    private GameManager manager;
    private Text label;
    private AudioSource audioSource;
    // Use this for initialization

    void Start()
    {
        this.manager = GameObject.Find("q").GetComponent<GameManager>();
        label = GameObject.Find("q4").GetComponent<Text>();
        audioSource = Camera.main.GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        holdTime += Time.deltaTime;
    }

    public void OnPointerDown(PointerEventData Data)
    {
        // Resetting the timer here makes holdTime at release equal to this press's duration.
        holdTime = 0;
        GameManager.RightPressed = true;
    }

    public void OnPointerUp(PointerEventData Data)
    {
        GameManager.RightPressed = false;
        bool inRange = GameHelpers.IsHeldInRange(holdTime, 2.25f, 3.75f);
        if (inRange)
        {
            GameHelpers.AdvanceAge(ref manager.Age, label, audioSource, manager.NormalClip, manager.EndingClip);
            // The string must match the method below; the check sees only the left flag as it is
            // at that moment.
            this.Invoke("CheckLeftPressed", 1f);
        }
        else
        {
            GameHelpers.ShowFailure(audioSource, manager.shibai);
        }

    }
    private void CheckLeftPressed()
    {
        if (!GameManager.LeftPressed)
        {
           
            GameHelpers.ShowFailure(audioSource, manager.shibai);
        }
    }
}
