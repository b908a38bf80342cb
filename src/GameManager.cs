/*
 * Holds the state the other scripts share: the age, the audio clips, a static pressed flag for
 * each button, and static references to both buttons that Start looks up by object name.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {
    public static bool LeftPressed = false;
    public static bool RightPressed = false;
    public float Age = 0;
    public AudioClip NormalClip;
    public AudioClip EndingClip;
    public AudioClip dianji;
    public AudioClip shibai;
    public static LeftChoice LeftButton;
    public static RightChoice RightButton;
    // Use this for initialization
    void Start () {
        LeftButton = GameObject.Find("q1").GetComponent<LeftChoice>();
        RightButton = GameObject.Find("q3").GetComponent<RightChoice>();

    }
	
}
