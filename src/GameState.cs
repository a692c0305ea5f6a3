/// <summary>
/// The phase of play; LineCarControl and GamePlay only drive the car in PLAY.
/// </summary>
public enum GameState
{
    CARSSELECT,
    PLAY
}
