/*
 * One half of a two-button hold game: a hold counts only if released after 2.25 to 3.75 seconds,
 * which advances the age; the right button must then be down one second later, or the round fails.
 * RightChoice mirrors it.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
public class LeftChoice : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    private float holdTime = 0;

    private GameManager manager;
    private Text label;
    private AudioSource audioSource;
    // Use this for initialization
    void Start ()
    {
        this.manager = GameObject.Find("q").GetComponent<GameManager>();
        label = GameObject.Find("q4").GetComponent<Text>();
        audioSource = Camera.main.GetComponent<AudioSource>();
    }
	
	// Update is called once per frame
	void Update ()
    {
        // Counts time since the last press; it also runs while the button is up, but each press
        // resets it.
        holdTime += Time.deltaTime;
    }

    public void OnPointerDown(PointerEventData Data)
    {
        holdTime = 0;
        GameManager.LeftPressed = true;
    }

    public  void  OnPointerUp(PointerEventData Data)
    {
        GameManager.LeftPressed = false;
       bool inRange = GameHelpers.IsHeldInRange(holdTime, 2.25f, 3.75f);
        if (inRange)
        {
            GameHelpers.AdvanceAge(ref manager.Age, label, audioSource, manager.NormalClip, manager.EndingClip);
            // Invoke finds the method by name, so renaming CheckRightPressed silently stops this
            // check.
            this.Invoke("CheckRightPressed", 1f);
        }
        else
        {
            GameHelpers.ShowFailure(audioSource, manager.shibai);
        }
        
    }
    private void CheckRightPressed()
    {
        if (!GameManager.RightPressed)
        {
          
            GameHelpers.ShowFailure(audioSource, manager.shibai);
        }
    }

}
