using UnityEngine;

public class Initialization : MonoBehaviour
{
    [Header("Tank")]
    public bool isPlayer = false;
    public bool isFriendly = false;
    public float healthMax = 100;
    public float healthCurrent = 100;
    public float armor = 0;
    public float armorBlock = 0;
    public GameObject barrelObject;

    private void Start()
    {
        GameControl.tankList.Add(this);
    }
}
