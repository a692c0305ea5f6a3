/*
 * The constructor registers this object as Instance, adds three unlocked maps built from 0, 1 and
 * 2, and selects the first one as the current map.
 */
using System.Collections.Generic;

public class MapManager
{
    public static MapManager Instance;


    public Map currentMap;

    public List<Map> mapList = new List<Map>();


   

    public MapManager()
    {
        Instance = this;

        Map map = new Map(0);
        map.Locked = false;
        mapList.Add(map);
        map = new Map(1);
        map.Locked = false;
        mapList.Add(map);
        map = new Map(2);
        map.Locked = false;
        mapList.Add(map);

        currentMap = mapList[0];
    }

  
}
