/*
 * Drives one playing piece: it picks the target hole for the current turn and draws a Vectrosity
 * line from the dice through an aim point behind the piece. It also bounces the piece off the
 * board's side triggers and puts it back when it leaves the play area. line_path_function reads
 * turn and maxplayers from the dice's EasyTouchDice on each call, so Start must find the holes and
 * dice before the first call. Touching a piece hands the drawit flag to it among the Pieces-tagged
 * objects, and Update draws or hides the line from that flag. A timer pushes the piece aside when
 * it stays in contact with a launched dice.
 */
using System;
using UnityEngine;

[Serializable]
public class collision_script : MonoBehaviour
{
    public Vector3 speed;

    public float timer;

    private GameObject dice;

    public Material dotted_line;

    public GameObject hole1;

    public GameObject hole2;

    public GameObject hole3;

    public GameObject hole4;

    public int theHole;

    public GameObject hole;

    public int turn;

    public int maxplayers;

    public GameObject myPrefab;

    public Vector3 direction;

    public bool drawit;

    public Vectrosity.VectorLine myLine;

    public Vector3[] linePoints = new Vector3[3];

    public Vector3 directionx;

    public Texture2D frontTex;

    /// <summary>
    /// Compares two holes for the current turn and keeps the nearer one: turn 1 compares hole1 and
    /// hole2, turn 2 compares hole2 and hole3 with four players or hole3 and hole4 otherwise, turn
    /// 3 compares hole3 and hole4, and turn 4 compares hole4 and hole1. On turn 1 the trailing else
    /// branches decide the result, overriding the first assignment. Ties, and any other turn value
    /// (both distances stay 0), leave hole and theHole as they were.
    /// </summary>
    public void line_path_function()
    {
        EasyTouchDice easyTouchDice = (EasyTouchDice)dice.GetComponent(typeof(EasyTouchDice));
        turn = easyTouchDice.turn;
        maxplayers = easyTouchDice.maxplayers;
        float diff1 = 0f;
        float diff2 = 0f;
        if (turn == 1)
        {
            diff1 = Vector3.Distance(transform.position, hole1.transform.position);
            diff2 = Vector3.Distance(transform.position, hole2.transform.position);
        }
        if (turn == 2 && maxplayers == 4)
        {
            diff1 = Vector3.Distance(transform.position, hole2.transform.position);
            diff2 = Vector3.Distance(transform.position, hole3.transform.position);
        }
        else if (turn == 2)
        {
            diff1 = Vector3.Distance(transform.position, hole3.transform.position);
            diff2 = Vector3.Distance(transform.position, hole4.transform.position);
        }
        if (turn == 3)
        {
            diff1 = Vector3.Distance(transform.position, hole3.transform.position);
            diff2 = Vector3.Distance(transform.position, hole4.transform.position);
        }
        if (turn == 4)
        {
            diff1 = Vector3.Distance(transform.position, hole4.transform.position);
            diff2 = Vector3.Distance(transform.position, hole1.transform.position);
        }
        if (diff1 < diff2)
        {
            if (turn == 1)
            {
                hole = hole1;
                theHole = 1;
            }
            if (turn == 2)
            {
                if (maxplayers == 4)
                {
                    hole = hole2;
                    theHole = 2;
                }
                else
                {
                    hole = hole3;
                    theHole = 3;
                }
            }
            else if (turn == 3)
            {
                hole = hole3;
                theHole = 3;
            }
            else if (turn == 4)
            {
                hole = hole4;
                theHole = 4;
            }
            else
            {
                hole = hole1;
                theHole = 1;
            }
        }
        else if (diff1 > diff2)
        {
            if (turn == 1)
            {
                hole = hole1;
                theHole = 1;
            }
            if (turn == 2)
            {
                if (maxplayers == 4)
                {
                    hole = hole3;
                    theHole = 3;
                }
                else
                {
                    hole = hole4;
                    theHole = 4;
                }
            }
            else if (turn == 3)
            {
                hole = hole4;
                theHole = 4;
            }
            else if (turn == 4)
            {
                hole = hole1;
                theHole = 1;
            }
            else
            {
                hole = hole2;
                theHole = 2;
            }
        }
        // direction ends up as the point 4.25 units behind the piece, on the side away from the
        // hole, and directionx as a 50-unit vector from the dice toward that point. Example: piece
        // at the origin, hole at (10,0,0) and dice at (-10,0,0) give direction (-4.25,0,0),
        // directionx (50,0,0) and a line end at (45.75,0,0).
        direction = hole.transform.position - transform.position;
        direction = gameObject.transform.position - direction.normalized * 4.25f;
        directionx = direction - dice.transform.position;
        directionx = directionx.normalized * 50f;
    }

    public void On_TouchStart(Gesture gesture)
    {
        // Clears drawit on every Pieces-tagged object before setting it here, so afterwards only
        // this piece draws its line.
        GameObject[] pieces = GameObject.FindGameObjectsWithTag("Pieces");
        foreach (GameObject piece in pieces)
        {
            collision_script pieceScript = (collision_script)piece.GetComponent(typeof(collision_script));
            pieceScript.drawit = false;
        }
        drawit = true;
    }

    public void Start()
    {
        hole1 = GameObject.Find("Hole 1");
        hole2 = GameObject.Find("Hole 2");
        hole3 = GameObject.Find("Hole 3");
        hole4 = GameObject.Find("Hole 4");
        dice = GameObject.FindGameObjectWithTag("dice");
        // Needs the holes and dice found above; it fills direction and directionx, which seed the
        // line's end points.
        line_path_function();
        // Replaces the three-point array of the field's initializer with the two line ends the
        // Update loop rewrites.
        linePoints = new Vector3[2]
        {
            direction + directionx,
            dice.transform.position
        };
        myLine = new Vectrosity.VectorLine("MyLine", linePoints, Color.blue, null, 5f);
    }

    public void destroyLine()
    {
        Vectrosity.VectorLine.Destroy(ref myLine);
    }

    public void Update()
    {
        // The line is rebuilt each frame from the current dice and piece positions. When the piece
        // is not selected, the line is drawn at width 0 rather than destroyed, so myLine stays
        // usable.
        if (drawit)
        {
            line_path_function();
            myLine.points3[0] = dice.transform.position;
            myLine.points3[1] = direction + directionx;
            myLine.lineWidth = 5f;
            myLine.Draw3D();
        }
        else
        {
            myLine.lineWidth = 0f;
            myLine.Draw3D();
        }
        // Leaving x in -45..45 or z in -50..40 puts the piece at a fixed point 20 units up, with
        // velocity zeroed and all rigidbody constraints cleared.
        if (gameObject.transform.position.x > 45f || gameObject.transform.position.x < -45f)
        {
            gameObject.transform.position = new Vector3(0.5493117f, 20f, 0.2241106f);
            gameObject.rigidbody.velocity = Vector3.zero;
            gameObject.rigidbody.constraints = RigidbodyConstraints.None;
        }
        if (gameObject.transform.position.z > 40f || gameObject.transform.position.z < -50f)
        {
            gameObject.transform.position = new Vector3(0.5493117f, 20f, 0.2241106f);
            gameObject.rigidbody.velocity = Vector3.zero;
            gameObject.rigidbody.constraints = RigidbodyConstraints.None;
        }
    }

    public void OnTriggerEnter(Collider collision)
    {
        if (collision.gameObject.tag == "board")
        {
            audio.Play();
            // Each reflected axis comes back at half speed while the other axis keeps full speed;
            // e.g. velocity (8,0,3) entering Side1 becomes (-4,0,3).
            speed = gameObject.rigidbody.velocity * 0.5f;
            if (collision.gameObject.name == "Side1" || collision.gameObject.name == "Side3")
            {
                Vector3 velocity = gameObject.rigidbody.velocity;
                velocity.x = -speed.x;
                gameObject.rigidbody.velocity = velocity;
            }
            if (collision.gameObject.name == "Side2" || collision.gameObject.name == "Side4")
            {
                Vector3 velocity = gameObject.rigidbody.velocity;
                velocity.z = -speed.z;
                gameObject.rigidbody.velocity = velocity;
            }
        }
    }

    public void OnTriggerStay(Collider collision)
    {
        if (collision.gameObject.tag != "board")
        {
            return;
        }
        // Side1 and Side3 act as the +x and -x walls, Side2 and Side4 as the +z and -z walls. Only
        // a piece still moving into a wall is reflected at half speed and nudged 0.01 units back
        // inside, so one already moving away is not flipped again.
        if (collision.gameObject.name == "Side1")
        {
            if (gameObject.rigidbody.velocity.x <= 0f)
            {
                return;
            }
            Vector3 velocity = gameObject.rigidbody.velocity;
            velocity.x = -velocity.x * 0.5f;
            gameObject.rigidbody.velocity = velocity;
            Vector3 position = gameObject.transform.position;
            position.x -= 0.01f;
            gameObject.transform.position = position;
        }
        else if (collision.gameObject.name == "Side2")
        {
            if (gameObject.rigidbody.velocity.z <= 0f)
            {
                return;
            }
            Vector3 velocity = gameObject.rigidbody.velocity;
            velocity.z = -velocity.z * 0.5f;
            gameObject.rigidbody.velocity = velocity;
            Vector3 position = gameObject.transform.position;
            position.z -= 0.01f;
            gameObject.transform.position = position;
        }
        else if (collision.gameObject.name == "Side3")
        {
            if (gameObject.rigidbody.velocity.x >= 0f)
            {
                return;
            }
            Vector3 velocity = gameObject.rigidbody.velocity;
            velocity.x = -velocity.x * 0.5f;
            gameObject.rigidbody.velocity = velocity;
            Vector3 position = gameObject.transform.position;
            position.x += 0.01f;
            gameObject.transform.position = position;
        }
        else if (collision.gameObject.name == "Side4" && gameObject.rigidbody.velocity.z < 0f)
        {
            Vector3 velocity = gameObject.rigidbody.velocity;
            velocity.z = -velocity.z * 0.5f;
            gameObject.rigidbody.velocity = velocity;
            Vector3 position = gameObject.transform.position;
            position.z += 0.01f;
            gameObject.transform.position = position;
        }
    }

    public void OnCollisionStay(Collision collision)
    {
        if (collision.gameObject.tag == "dice")
        {
            // timer counts continuous contact with the dice and is reset in OnCollisionExit. After
            // more than one second against a launched dice, the piece is shifted 0.4 units along x
            // on every further frame of contact.
            timer += Time.deltaTime;
            EasyTouchDice easyTouchDice = (EasyTouchDice)collision.gameObject.GetComponent(typeof(EasyTouchDice));
            if (easyTouchDice.launched && timer > 1f)
            {
                Vector3 position = gameObject.transform.position;
                position.x += 0.4f;
                gameObject.transform.position = position;
                print("staaaaaaaaaaaaaaaaaaaaaaaaaaay");
            }
        }
    }

    public void OnCollisionEnter(Collision collision)
    {
        // Plays the same AudioSource as the trigger bounce, for contacts with the dice, the board
        // or another piece.
        if (collision.gameObject.tag == "dice" || collision.gameObject.tag == "board" || collision.gameObject.tag == "Pieces")
        {
            audio.Play();
        }
    }

    public void OnCollisionExit(Collision collision)
    {
        if (collision.gameObject.tag == "dice")
        {
            timer = 0f;
        }
    }
}
