using System.Collections.Generic;
using UnityEngine;

public class GameControl : MonoBehaviour
{
    //Every tank in the scene; each Initialization adds its own tank at Start.
    public static List<Initialization> tankList = new List<Initialization>();
}
