/*
 * Handles coin rewards sent through GameInterface. Outside the garage scene it closes the over
 * panel and resumes the run without adding coins. In the garage it credits the coins and refreshes
 * both coin displays.
 */
using UnityEngine.SceneManagement;

public class GameInterfaceImp : GameInterface
{

    #region implemented abstract members of GameInterface

    public override void AddCoins (int coins)
    {
       

        if(SceneManager.GetActiveScene().name != GameMgr.Instance.garageName)
        {
            OverViewPresenter.Instance.HidePanel();
            GameMgr.Instance.CotinueGame();
        }
        else
        {
            PlayerManager.Instance.AddCoins(coins);
            MessageWindow.Instance.ShowMessage("Got " + coins + " Coins.");
            CarsViewPresenter.Instance.UpdateCoins();
            MapViewPresenter.Instance.UpdateCoins();
        }
      
    }

    #endregion
}
