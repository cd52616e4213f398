/*
 * Drives a non-player tank. Start sets its range, reload time, shot power, damage modifier and
 * health from the difficulty level. Each Update takes the first tank of the opposite side within
 * range from GameControl.tankList, turns the barrel toward it and asks the Shooting component to
 * fire. Firing and reloading alternate through canShoot and the reloading flag, and the Reloading
 * coroutine sets canShoot again after reloadSpeed seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AIHandler : MonoBehaviour
{
    [Header("AI")]
    public bool isAI = false;
    public AIState currentState = AIState.Idle;
    public enum AIState
    {
        Idle,
        Wandering,
        Attacking,
        Retreating,
        Dead
    }

    public GameObject targetRotation;
    public GameObject targetTank;
    public float range = 50f;
    public float reloadSpeed = 5f;
    public float power = 1.0f;
    public float damageMod = 1f;
    public int difficulty = 2;
    
    Initialization tank;
    bool canShoot;
    bool reloading = false;

    private void Start()
    {
        tank = GetComponent<Initialization>();
        // Levels 0 to 3 overwrite the Inspector values, and any other level keeps them. Level 0
        // sets only range and health, so its reload, power and damage values stay as they were.
        if (difficulty == 0)
        {
            range = 0f;
            tank.healthMax = 100;
            tank.healthCurrent = 100;
        } else if (difficulty == 1)
        {
            range = 25f;
            reloadSpeed = 10f;
            power = 0.5f;
            damageMod = 0.75f;
            tank.healthMax = 150;
            tank.healthCurrent = 150;
        } else if (difficulty == 2)
        {
            range = 50f;
            reloadSpeed = 5f;
            power = 1.0f;
            damageMod = 1f;
            tank.healthMax = 250;
            tank.healthCurrent = 250;
        } else if (difficulty == 3)
        {
            range = 100f;
            reloadSpeed = 2.5f;
            power = 2.0f;
            damageMod = 1.5f;
            tank.healthMax = 350;
            tank.healthCurrent = 350;
            tank.armor = 50;
            tank.armorBlock = 0.25f;
        }
    }

    private void Update()
    {
        // Player-controlled tanks skip all of this. Power is copied to Shooting on every frame, so
        // a later change to power takes effect on the next shot.
        if (!tank.isPlayer)
        {
            GetComponent<Shooting>().power = power;
            // The loop stops at the first opposing tank within range, and each non-matching tank
            // before it clears the target. For example, an enemy 40 units away is picked by a
            // level 2 tank (range 50) but not by a level 1 tank (range 25).
            foreach (Initialization t in GameControl.tankList)
            {
                if (tank.isFriendly == true && t.isFriendly == false && Vector3.Distance(transform.position, t.transform.position) <= range)
                {
                    targetTank = t.gameObject;
                    currentState = AIState.Attacking;
                    break;
                }
                else if (tank.isFriendly == false && t.isFriendly == true && Vector3.Distance(transform.position, t.transform.position) <= range)
                {
                    targetTank = t.gameObject;
                    currentState = AIState.Attacking;
                    break;
                }
                else
                {
                    targetTank = null;
                    currentState = AIState.Idle;
                }
            }

            if (targetTank != null)
            {
                targetRotation.transform.LookAt(targetTank.transform);
                // Turns the barrel at most 15 degrees per second toward the aim pivot's pitch and
                // yaw, with roll held at zero, so a large turn takes several frames.
                tank.barrelObject.transform.rotation = Quaternion.RotateTowards(tank.barrelObject.transform.rotation, Quaternion.Euler(targetRotation.transform.eulerAngles.x, targetRotation.transform.eulerAngles.y, 0f), 15f * Time.deltaTime);
                
                // The angle is taken between the barrel's and the aim's forward directions.
                if (canShoot && Vector3.Angle(tank.barrelObject.transform.forward, targetRotation.transform.forward) <= 0.5f)
                {
                    // Clearing canShoot hands control to the reload branch below within the same
                    // frame.
                    GetComponent<Shooting>().fireNow = true;
                    canShoot = false;
                }
            }
            // canShoot starts false, so even the first shot waits one full reload. The reloading
            // flag stops a second coroutine from starting while one is already waiting.
            if (!canShoot && !reloading)
            {
                StartCoroutine(Reloading());
                reloading = true;
            }
        }
    }

    IEnumerator Reloading()
    {
        yield return new WaitForSeconds(reloadSpeed);
        canShoot = true;
        reloading = false;
    }
}
