/*
 * Holds the game logic shared by the two hold buttons and the start button. AdvanceAge moves the
 * age forward on each successful hold and picks the label text, sound and background color for the
 * new age, using NumberToChinese to write the whole years as a column of Chinese numerals, one
 * character per line. ShowFailure ends a round by disabling both buttons, and the button scripts
 * call PlayClip and IsHeldInRange directly.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameHelpers {
    private const string juesui = "我\n居\n然\n已\n经\n觉\n睡\n了\n哦";
    private const string juexing = "我\n居\n然\n已\n经\n觉\n醒\n了\n哦";
    private const string wojuranzaiwanyouxi = "我\n居\n然\n在\n玩\n游\n戏";
    /// <summary>
    /// Each successful hold adds 0.5, so two holds make one year; the age is cast to int before
    /// display, so 1.0 and 1.5 both show as 1.
    /// </summary>
    public static void AdvanceAge(ref float age, Text label, AudioSource audioSource, AudioClip clip, AudioClip endingClip)
    {
        age += 0.5f;
        // Only the first step from zero lands exactly on 0.5, so that step shows the
        // wojuranzaiwanyouxi text instead of an age.
        if (age == 0.5f)
        {
            label.text = wojuranzaiwanyouxi;
            PlayClip(audioSource, clip, 1);
            Camera.main.backgroundColor = Color.gray;
            return;
        }
        string ageText = NumberToChinese((int)age);
        switch (ageText)
        {
            // NumberToChinese returns plain digits only for exactly 100 and 1000, so these cases
            // match ages 100.0 to 100.5 and 1000.0 to 1000.5 and show the juesui or juexing text
            // with EndingClip.
            case "100":
                label.text = juesui;
                PlayClip(audioSource, endingClip, 1);
                Camera.main.backgroundColor = Color.gray;
                break;
            case "1000":
                label.text = juexing;
                PlayClip(audioSource, endingClip, 1);
                Camera.main.backgroundColor = Color.gray;
                break;
            default:
                label.text = "我\n居\n然\n活\n了\n" + ageText + "岁";
                PlayClip(audioSource, clip, 1);
                Camera.main.backgroundColor = new Color(Random.value, Random.value, Random.value);
                break;
        }
    }
    public static void ShowFailure(AudioSource audioSource, AudioClip clip)
    {
        // Disabling the components stops their Update, so hold timing halts until a start click
        // enables them again.
        GameManager.LeftButton.enabled = false;
        GameManager.RightButton.enabled = false;
        PlayClip(audioSource, clip, 1);
    }
    #region 方法
    //播放声音
    public static  void PlayClip(AudioSource source, AudioClip clip,float volume)
    {
        source.clip = clip;
        source.volume = volume;
        source.Play();
    }
    //判断区间
    public  static bool IsHeldInRange(float value,float min,float max)
    {
        if (value >= min && value<=max)
        {
            return true;
        }
        else
        {
            return false;
        }
    }
    //翻译数字
    public static  string NumberToChinese(int number)
    {

        // Builds the text from the leading digit plus a place word chosen by the digit count, then
        // recurses on the remaining digits; 23 gives 二, 十, 三, each followed by a line break. Zero
        // gives an empty string, so 20 ends after 十.
        string result = string.Empty;
        string digits = number.ToString();
        string first = digits.Substring(0, 1);
        if (number==100)
        {
            return "100";
        }
        if (number ==1000)
        {
            return "1000";
        }
        switch (first)
        {
            case "1":
                result = "一\n";
                break;
            case "2":
                result = "二\n";
                break;
            case "3":
                result = "三\n";
                break;
            case "4":
                result = "四\n";
                break;
            case "5":
                result = "五\n";
                break;
            case "6":
                result = "六\n";
                break;
            case "7":
                result = "七\n";
                break;
            case "8":
                result = "八\n";
                break;
            case "9":
                result = "九\n";
                break;
            default:
                result = string.Empty;
                break;
        }
        if (digits.Length>1)
        {
            switch (digits.Length)
            {
                case 2:
                    result += "十\n";
                    break;
                case 3:
                    result += "百\n";
                    break;
                case 4:
                    result += "千\n";
                    break;
                case 5:
                    result += "万\n";
                    break;
                case 6:
                    result += "十万\n";
                    break;
                case 7:
                    result += "百万\n";
                    break;
                case 8:
                    result += "千万\n";
                    break;
                case 9:
                    result += "亿\n";
                    break;
                default:
                    result += string.Empty;
                    break;
            }
            // int.Parse drops any leading zeros in the remaining digits before recursing, so a zero
            // between digits is written here as 零. A rest of 100 or 1000 is a numeral here, not an
            // ending marker.
            int rest = int.Parse(digits.Substring(1, digits.Length - 1));
            // For 105 the rest parses to 5, one digit where two were left, so the result is 一, 百,
            // 零, 五.
            if (rest > 0 && rest.ToString().Length < digits.Length - 1)
            {
                result += "零\n";
            }
            result += rest == 100 ? "一\n百\n" : rest == 1000 ? "一\n千\n" : NumberToChinese(rest);
        }
        
        return result;


    }
    #endregion
}
