/*
 * Every frame it records the rigidbody's acceleration. When the g key is pressed, it measures this
 * piece's angle to the hole and the hole's angle to the dice. From those angles it builds a point
 * offset from the piece and spawns the pointofhit prefab there. SetVectorFromAngle uses the
 * distance stored by the last g press.
 */
using System;
using UnityEngine;

[Serializable]
public class ShotTrajectory : MonoBehaviour
{
    public Vector3 acceleration;

    public Vector3 lastVelocity;

    public GameObject hole;

    public float distance;

    public GameObject dice;

    public GameObject pointofhit;

    public void Start()
    {
    }

    // Update is called once per frame
    public void Update()
    {
        // The velocity change since the last frame over that frame's time.
        acceleration = (rigidbody.velocity - lastVelocity) / Time.deltaTime;
        // Saved after the difference so the next frame measures against this frame's velocity.
        lastVelocity = rigidbody.velocity;
        if (Input.GetKeyDown("g"))
        {
            distance = Vector3.Distance(transform.position, hole.transform.position);
            Vector3 direction = hole.transform.position - transform.position;
            Vector3 holetodice = hole.transform.position - dice.transform.position;
            // Vector3.Angle is unsigned (0 to 180 degrees), so the holeAngle < angle test is what
            // sets the sign of both x offsets.
            float angle = Vector3.Angle(direction, Vector3.left);
            float holeAngle = Vector3.Angle(holetodice, Vector3.left);
            print("The Angle : " + angle + ",\tDice:" + holeAngle);
            // The marker starts 1.65 units from the piece along the piece-to-hole angle, and the x
            // offset is mirrored when the dice angle is the smaller one.
            float Ox = Mathf.Sin(angle * Mathf.Deg2Rad) * 1.65f;
            float Oy = Mathf.Cos(angle * Mathf.Deg2Rad) * 1.65f;
            if (holeAngle < angle)
            {
                Ox = -Ox;
            }
            Vector3 DicePoint;
            DicePoint.y = 0.1599993f;
            DicePoint.x = transform.position.x + Ox;
            DicePoint.z = transform.position.z - Oy;
            Vector3 diceDirection = DicePoint - dice.transform.position;
            float angleDice = Vector3.Angle(diceDirection, Vector3.left);
            print(angleDice);
            // The second step moves 2.5 units along the angle from the dice to the first point,
            // with cosine on x and sine on z, the reverse of the first step.
            float Dox = Mathf.Cos(angleDice * Mathf.Deg2Rad) * 2.5f;
            float Doy = Mathf.Sin(angleDice * Mathf.Deg2Rad) * 2.5f;
            if (holeAngle < angle)
            {
                Dox = -Dox;
            }
            print(Dox + "," + Doy);
            DicePoint.x += Dox;
            DicePoint.z -= Doy;
            Instantiate(pointofhit, DicePoint, transform.rotation);
        }
    }

    /// <summary>
    /// Rotates a forward vector of length distance by Euler angles; e.g. (0, 90, 0) with distance 3
    /// gives about (3, 0, 0).
    /// </summary>
    public Vector3 SetVectorFromAngle(float x, float y, float z)
    {
        Quaternion quaternion = Quaternion.Euler(x, y, z);
        Vector3 vector = Vector3.forward * distance;
        return quaternion * vector;
    }
}
