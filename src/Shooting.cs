using UnityEngine;

public class Shooting : MonoBehaviour
{
    [Header("Shooting")]
    public float power = 1.0f;
    public bool fireNow = false;

    //Fires one shot each time fireNow is set.
    private void Update()
    {
        if (fireNow)
        {
            fireNow = false;
            Debug.Log(name + " fires a shot with power " + power);
        }
    }
}
