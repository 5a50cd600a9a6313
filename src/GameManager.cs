/*
 * Holds one shared, lazily created object whose public fields carry game state; callers read and
 * write these fields through Instance, so every caller sees the same values.
 */
using UnityEngine;

public class GameManager
{
    //make instance of class gamemanager
    private static GameManager instance;
    /// <summary>
    /// Being private, this constructor leaves Instance as the only way to get an object.
    /// </summary>
    private GameManager()
    {
    }

    public static GameManager Instance
    {
        get
        {
            // we create it once
            if (instance == null)
            {
                instance = new GameManager();
            }

            // we return the existing instance
            return instance;
        }
    }

    public Vector3 is_old_position;
    public bool bgFlag;
    public bool nxtsceneflag;
    public string drop;
    public int countDrop;
    public bool moveShower;
    public int dirt;
    public int countBowls;
    public bool bodyDuck1;
    public bool bodyDuck2;
    public bool bodyDuck3;
    public bool bodyDuck4;
    public bool bodyDuck5;
    public bool bodyDuck6;
    public int chk;
    public int particlecount;
    /// <summary>
    /// Only these four fields get explicit starting values; all the others begin at false, 0 or
    /// null.
    /// </summary>
    public bool showerdown = true;
    public string duck = "duck 1";
    public int countDuck = 1;
    public bool nxtSceFlg = true;

}
