/*
 * Steers this object along the waypoints array, turning smoothly toward the current waypoint and
 * moving forward each frame. Once every waypoint is reached, it marks the dice launched, calls
 * again, and disables the dice's own waypointz component.
 */
using System;
using UnityEngine;

[Serializable]
public class waypointz : MonoBehaviour
{
    public int currentWP;

    public GameObject[] waypoints;

    public GameObject dice;

    public int speed = 5;

    public int rotationSpeed = 2;

    public double accuracy = 5.0;

    public void Update()
    {
        if (waypoints.Length == 0)
        {
            return;
        }
        // A waypoint counts as reached within accuracy units; after advancing, the object steers
        // toward the next waypoint in the same frame.
        if (Vector3.Distance(waypoints[currentWP].transform.position, transform.position) < accuracy)
        {
            currentWP++;
            if (currentWP >= waypoints.Length)
            {
                end();
                return;
            }
        }
        Vector3 direction = waypoints[currentWP].transform.position - transform.position;
        transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime);
        transform.Translate(0f, 0f, Time.deltaTime * speed);
    }

    public void end()
    {
        EasyTouchDice easyTouchDice = (EasyTouchDice)dice.GetComponent(typeof(EasyTouchDice));
        easyTouchDice.launched = true;
        easyTouchDice.again();
        waypointz diceWaypoints = (waypointz)dice.GetComponent(typeof(waypointz));
        diceWaypoints.enabled = false;
    }
}
