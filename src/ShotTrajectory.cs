using System;
using Boo.Lang.Runtime;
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
        lastVelocity = rigidbody.velocity;
        float num = Mathf.Sqrt(acceleration.x * acceleration.x + acceleration.z * acceleration.z);
        // Pressing G places a pointofhit marker at a point computed beside this object from the
        // angles of the hole as seen from the piece and from the dice.
        if (Input.GetKeyDown("g"))
        {
            distance = Vector3.Distance(transform.position, hole.transform.position);
            Vector3 from = hole.transform.position - transform.position;
            Vector3 vector = hole.transform.position - dice.transform.position;
            float num2 = Vector3.Angle(from, Vector3.left);
            float num3 = Vector3.Angle(vector, Vector3.left);
            print(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("The Angle : ", num2), ",\tDice:"), num3));
            // 0.01745329 converts degrees to radians. The marker starts 1.65 units from the piece
            // along the piece-to-hole angle, and the x offset is mirrored when the dice angle is
            // the smaller one.
            float num4 = Mathf.Sin(num2 * 0.01745329f) * 1.65f;
            float num5 = Mathf.Cos(num2 * 0.01745329f) * 1.65f;
            if (num3 < num2)
            {
                num4 = 0f - num4;
            }
            Vector3 vector2 = default(Vector3);
            vector2.y = 0.1599993f;
            vector2.x = transform.position.x + num4;
            vector2.z = transform.position.z - num5;
            Vector3 from2 = vector2 - dice.transform.position;
            float num6 = Vector3.Angle(from2, Vector3.left);
            print(num6);
            // A second offset of 2.5 units follows the angle of the dice to the first point, with
            // the same mirroring.
            float num7 = Mathf.Cos(num6 * 0.01745329f) * 2.5f;
            float num8 = Mathf.Sin(num6 * 0.01745329f) * 2.5f;
            if (num3 < num2)
            {
                num7 = 0f - num7;
            }
            print(RuntimeServices.op_Addition(RuntimeServices.op_Addition(num7, ","), num8));
            vector2.x += num7;
            vector2.z -= num8;
            GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(pointofhit, vector2, transform.rotation);
            float num9 = Vector3.Distance(dice.transform.position, transform.position);
        }
    }

    /// <summary>
    /// Rotates a forward vector of length distance by the given Euler angles. distance is only set
    /// after G is pressed.
    /// </summary>
    public Vector3 SetVectorFromAngle(float x, float y, float z)
    {
        Quaternion quaternion = Quaternion.Euler(x, y, z);
        Vector3 vector = Vector3.forward * distance;
        return quaternion * vector;
    }
}
