/*
 * Starts or restarts a round when clicked: it resets the shared age to zero, enables both hold
 * buttons, grays the camera background, shows the wojuranzaiwanyouxi text and plays the manager's
 * dianji clip.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
public class ClickStartButton : MonoBehaviour, IPointerClickHandler
{
    private Text label;
    private const string wojuranzaiwanyouxi = "我\n居\n然\n在\n玩\n游\n戏";
    private GameManager manager;
    private AudioSource audioSource;
    // Use this for initialization
    void Start () {
        label = GameObject.Find("q4").GetComponent<Text>();
        this.manager = GameObject.Find("q").GetComponent<GameManager>();
        audioSource = Camera.main.GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update ()
    {
    }

    public  void  OnPointerClick(PointerEventData data)
    {
        label.text = wojuranzaiwanyouxi;
        GameHelpers.PlayClip(audioSource, manager.dianji,1);
        Camera.main.backgroundColor = Color.gray;
        // Both buttons must be enabled here because a failed hold disables them.
        GameManager.LeftButton.enabled = true;
        GameManager.RightButton.enabled = true;
        manager.Age = 0;
    }
    
}
