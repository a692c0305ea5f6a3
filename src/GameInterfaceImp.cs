using UnityEngine.SceneManagement;

public class GameInterfaceImp : GameInterface
{

    #region implemented abstract members of GameInterface

    public override void AddCoins (int coins)
    {
       

        // Outside the garage the coins argument is ignored: the over panel is hidden and the run
        // resumes.
        if(SceneManager.GetActiveScene().name != "Garage")
        {
            PanelBase<OverViewPresenter>.Instance.HidePanel();
            GameMgr.Instance.CotinueGame();
        }
        else
        {
            PlayerManager.Instance.AddCoins(coins);
            MessageWindow.Instance.ShowMessage("Got " + coins + " Coins.");
            PanelBase<CarsViewPresenter>.Instance.UpdateCoins();
            PanelBase<MapViewPresenter>.Instance.UpdateCoins();
        }
      
    }

    #endregion
}
