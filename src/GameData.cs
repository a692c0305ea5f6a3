using UnityEngine;

/// <summary>
/// Upgrade prices (the cost of levels 1 to 3) and the cars' base data, one entry a car prefab.
/// </summary>
public static class GameData
{
    public static int[] maxspeed = { 200, 400, 600 };
    public static int[] brake = { 150, 300, 450 };
    public static int[] fuel = { 150, 300, 450 };
    public static int[] acc = { 200, 400, 600 };

    public static string[] names = { "Sedan", "Sport", "Moto" };
    public static int[] prices = { 0, 3000, 5000 };
    public static int[] speeds = { 120, 140, 130 };
    public static int[] brakes = { 8, 10, 9 };
    public static int[] fuels = { 4, 5, 4 };
    public static int[] accs = { 4, 5, 6 };
    public static Color[] colors = { new Color(1, 1, 1, 1), new Color(1, 0.8f, 0, 1), new Color(0.2f, 0.2f, 0.2f, 1) };
}
