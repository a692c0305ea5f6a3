/*
 * Shows debug lines in a UI Text. Each BugLog call appends its string on a new line and redraws
 * the whole accumulated log.
 */
using UnityEngine.UI;
using System.Text;

public class Log : UnityEngine.MonoBehaviour
{
    public	static	Log Instance;
    public Text text;

    public	StringBuilder sb;
    private	void Awake ()
    {
       Instance = this;
        sb = new StringBuilder();
    }

    public void BugLog(string str)
    {
        // Returns quietly until some Log has run Awake.
        if (Instance == null)
            return;
        sb.Append("\n" + str);
        text.text = sb.ToString();

    }

}
