/*
 * Updates the in-race HUD: current speed as text and as a needle angle, the top-speed readout and
 * its badge, and the score. Other code pushes each value through these methods, and ShowPanel and
 * HidePanel toggle the whole HUD.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameInfoViewPresenter : PanelBase<GameInfoViewPresenter>
{
    public Text txtCurrentSpeed;
    public Text txtHighSpeed;
    public Text txtScore;
    public Text txtPassScore;
    public Text txtCurrentGear;
    public Text txtDis;
    public Text txtTime;
    public Image imgTime;
    public Image imgTimeBg;
    public Image imgSpeed;
    public Image imgIndic;
    public Image imgHighSpeed;

    // 显示或是隐藏最大的速度
    public void ShowOrHideHighSpeed(bool b)
    {
        if (b)
        {
            if (!imgHighSpeed.gameObject.activeSelf)
            {
                imgHighSpeed.gameObject.SetActive(true);
            }
            return;
        }
        if (imgHighSpeed.gameObject.activeSelf)
        {
            imgHighSpeed.gameObject.SetActive(false);
        }
    }

    public void UpdateHighSpeed(float f)
    {
        // The float is rounded to one decimal, e.g. 123.46 shows as 123.5; Math.Round rounds exact
        // midpoints to the even digit.
        txtHighSpeed.text = System.Math.Round(f, 1).ToString();
    }

    public void UpdateScore(int score)
    {
        txtScore.text = score.ToString();

        // Turning the object off and on again makes its components get OnDisable and OnEnable on
        // every score change.
        txtPassScore.gameObject.SetActive(false);
        txtPassScore.gameObject.SetActive(true);
    }

    public void UpdateCurrentSpeed(float speed)
    {
        // The "00" format rounds to a whole number and pads to two digits, e.g. 7 shows as 07 and
        // 123 as 123.
        txtCurrentSpeed.text = speed.ToString("00");
        // 150是定义最大的速度，10和165是对应着仪表盘上的极限角度。
        float z = Mathf.Lerp(165f, 10f, speed / 150f);
        // 指针的更新
        imgIndic.transform.localEulerAngles = new Vector3(0, 0, z);
    }

    public void HidePanel()
    {
        UIGameObject.SetActive(false);
    }

    public void ShowPanel()
    {
        UIGameObject.SetActive(true);
    }

}
