/*
 * Wraps one entry of GameData's per-car tables, chosen by id, together with the player's progress
 * from PlayerPrefs under keys prefixed by the car's name. Nothing is cached, so each read of a
 * level or a stat goes back to the saved value.
 */
using PreviewLabs;
using UnityEngine;

/// <summary>
/// One car of the garage. Its lock and upgrade levels are saved under its name; each level adds a
/// step to the base stat: speed 20, brake 3, fuel 1, acceleration 1.
/// </summary>
public class Car
{
    public int id;
    public string name;
    public int price;
    public Color color;

    public Car(int id)
    {
        this.id = id;
        // The name is the key prefix, so two cars with one name would share their saved progress.
        name = GameData.names[id];
        price = GameData.prices[id];
        // The colour falls back to GameData's colour for this id until one is saved.
        color = PlayerPrefs.GetColor(name, GameData.colors[id]);
    }

    public bool Locked
    {
        get
        {
            // A missing key counts as locked, so only cars unlocked in code or by purchase read
            // false.
            return PlayerPrefs.GetInt(name + "Locked", 1) == 1;
        }
        set
        {
            PlayerPrefs.SetInt(name + "Locked", value ? 1 : 0);
        }
    }

    public int SpeedLevel
    {
        get
        {
            return PlayerPrefs.GetInt(name + "SpeedLevel", 0);
        }
        set
        {
            PlayerPrefs.SetInt(name + "SpeedLevel", value);
        }
    }

    public int BrakeLevel
    {
        get
        {
            return PlayerPrefs.GetInt(name + "BrakeLevel", 0);
        }
        set
        {
            PlayerPrefs.SetInt(name + "BrakeLevel", value);
        }
    }

    public int FuelLevel
    {
        get
        {
            return PlayerPrefs.GetInt(name + "FuelLevel", 0);
        }
        set
        {
            PlayerPrefs.SetInt(name + "FuelLevel", value);
        }
    }

    public int AccLevel
    {
        get
        {
            return PlayerPrefs.GetInt(name + "AccLevel", 0);
        }
        set
        {
            PlayerPrefs.SetInt(name + "AccLevel", value);
        }
    }

    public int MaxSpeed
    {
        get
        {
            // For example, Sport (base 140) at SpeedLevel 2 gives 140 + 2 * 20 = 180.
            return GameData.speeds[id] + SpeedLevel * 20;
        }
    }

    public int Brake
    {
        get
        {
            return GameData.brakes[id] + BrakeLevel * 3;
        }
    }

    public int Fuel
    {
        get
        {
            return GameData.fuels[id] + FuelLevel;
        }
    }

    public int Acc
    {
        get
        {
            return GameData.accs[id] + AccLevel;
        }
    }

    public int NextSpeedCoins
    {
        get
        {
            return NextCoins(GameData.maxspeed, SpeedLevel);
        }
    }

    public int NextBrakeCoins
    {
        get
        {
            return NextCoins(GameData.brake, BrakeLevel);
        }
    }

    public int NextFuelCoins
    {
        get
        {
            return NextCoins(GameData.fuel, FuelLevel);
        }
    }

    public int NextAccCoins
    {
        get
        {
            return NextCoins(GameData.acc, AccLevel);
        }
    }

    /// <summary>
    /// The price of the next level, 0 once the last is reached.
    /// </summary>
    static int NextCoins(int[] prices, int level)
    {
        // With three prices, levels 0 to 2 return 200, 400 and 600 for speed, and level 3 or
        // higher returns 0. The setters don't stop a level from going past the table.
        if (level < prices.Length)
        {
            return prices[level];
        }
        return 0;
    }
}
