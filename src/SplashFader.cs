/*
 * Fades this object's text in from transparent white over about one second, then out over about
 * another second, and then loads the Game scene.
 */
using UnityEngine;
using UnityEngine.UI;
public class SplashFader : MonoBehaviour {
    private Text text;
     float fadeInAlpha = 0;
     bool fadingOut = false;
    private float fadeOutAlpha = 1;
    private  bool fadingIn = true;
    // Use this for initialization
    void Start () {
        text = GetComponent<Text>();
    }
  
    // Update is called once per frame
    void Update () {
        if (fadingIn)
        {
           fadeInAlpha += Time.deltaTime;
            text.color = new Color(1, 1, 1, fadeInAlpha);
            if (fadeInAlpha>=1)
            {
                fadingIn = false;
                fadingOut = true;
            }
        }
        // This is not an else branch, so the frame that ends the fade in also starts the fade out.
        if (fadingOut)
        {
            fadeOutAlpha -= Time.deltaTime;
            text.color = new Color(1, 1, 1, fadeOutAlpha);
            if (fadeOutAlpha<=0)
            {
                Application.LoadLevel("Game");
            }
        }
	}
}
