using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One car a prefab, its id the prefab's index; the first is unlocked.
/// </summary>
public class CarManager
{
    public static CarManager Instance;

    public List<Car> cars = new List<Car>();
    public Car currentCar;

    /// <summary>
    /// The colour shown on the current car, a preview until it is applied.
    /// </summary>
    public Color currentColor;

    public CarManager(int count)
    {
        Instance = this;
        for (int i = 0; i < count; i++)
        {
            cars.Add(new Car(i));
        }
        cars[0].Locked = false;
        currentCar = cars[0];
        currentColor = currentCar.color;
    }

    public Car GetNextCar()
    {
        currentCar = cars[(currentCar.id + 1) % cars.Count];
        return currentCar;
    }

    public Car GetPreCar()
    {
        currentCar = cars[(currentCar.id + cars.Count - 1) % cars.Count];
        return currentCar;
    }
}
