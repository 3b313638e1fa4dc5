/*
 * Drives the player body: FixedUpdate moves it sideways from the accelerometer, caps x velocity
 * and keeps x within [-4, 4], while Update chooses normal or inverted gravity handling from the
 * static ChangeGravity flag. Collisions with "platforms" set canJump, which jumps consume, and
 * touch jumps also wait for the JumpRate cooldown. Trigger tags switch the rigidbody between a
 * frozen, trigger-only launch state ("S") and normal solid movement ("R"). The player also updates
 * the shared counters on Body and Body__2 and keeps Body.pts within 0 to 4.
 */
using System;
using UnityEngine;

[Serializable]
public class player : MonoBehaviour
{
    public float Force_jump = 10f;
    public float Force_move = 10f;
    public float maxSpeed = 10f;
    public float maxSpeed2 = -10f;
    public float maxVel = 10f;
    public float height = 4f;
    public AudioClip challengeSound;
    public bool canJump;
    public bool tilt = true;
    public float moveSpeed = 30f;
    public float sForce = 300f;
    public Transform TimeController;
    public float JumpRate = 0.2f;
    /// <summary>
    /// Static, so it is shared by every player instance; Start resets it to false.
    /// </summary>
    [NonSerialized]
    public static bool ChangeGravity;

    public virtual void Start()
    {
        canJump = false;
        ChangeGravity = false;
        UnityEngine.Time.timeScale = 0.995f;
    }

    public virtual void FixedUpdate()
    {
        if (tilt == true)
        {
            Vector3 dir = Vector3.zero;
            dir.x = Input.acceleration.x;

            // Only x is set, so this limits |x| to 1; with x 0.5, deltaTime 0.02 and moveSpeed 30,
            // the step is 0.3 units.
            if (dir.sqrMagnitude > 1)
                dir.Normalize();

            dir *= Time.deltaTime;

            transform.Translate(dir * moveSpeed);
        }

        MovementRestricting();
        transform.position = new Vector3(Mathf.Clamp(transform.position.x, -4.0f, 4.0f), transform.position.y, transform.position.z);
    }

    public virtual void Update()
    {
        if (ChangeGravity == false)
            playerMovement();
        else
            playerMovement2();

        // Clamps Body.pts after any changes: a value of 0 or less also resets combo, and 5 or more
        // becomes 4, so 3 plus the 4 from an "S" trigger gives 7, which is cut to 4.
        if (Body.pts <= 0)
        {
            Body.combo = 0;
            Body.pts = 0;
        }
        if (Body.pts >= 5)
            Body.pts = 4;

        // The cooldown is decremented after the movement check, so a touch jump resets it to 0.2
        // seconds and it starts counting down in the same frame.
        JumpRate -= Time.deltaTime;
    }

    public virtual void playerMovement()
    {
        // make player point downwards in gravity
        Physics.gravity = new Vector3(0, -20, 0);

        // make player jump upwards
        if (Input.touchCount > 0 && canJump == true && JumpRate <= 0
            )
        {
            rigidbody.AddForce(Vector3.up * Force_jump);
            canJump = false;
            JumpRate = 0.2f;
        }
        // The key jump ignores JumpRate; with height 4 and deltaTime 0.016 it adds 0.064 to y
        // velocity.
        if (Input.GetKeyDown("x") && canJump == true)
        {
            rigidbody.velocity = rigidbody.velocity + new Vector3(0, height, 0) * Time.deltaTime;
            canJump = false;
        }

        // Sliding movement
        if (Input.GetKey("j"))
            transform.Translate(new Vector3(-1, 0, 0) * Time.deltaTime * Force_move);

        if (Input.GetKey("l"))
            transform.Translate(new Vector3(1, 0, 0) * Time.deltaTime * Force_move);
    }

    /// <summary>
    /// Mirror of playerMovement: gravity is flipped to +20 and both jumps push downward.
    /// </summary>
    public virtual void playerMovement2()
    {
        // make player point upwards in gravity
        Physics.gravity = new Vector3(0, 20, 0);

        // make player jump downwards
        if (Input.touchCount > 0 && canJump == true && JumpRate <= 0)
        {
            rigidbody.AddForce(Vector3.up * Force_jump * -1);
            canJump = false;
            JumpRate = 0.2f;
        }
        if (Input.GetKeyDown("x") && canJump == true)
        {
            rigidbody.velocity = rigidbody.velocity + new Vector3(0, height, 0) * Time.deltaTime * -1;
            canJump = false;
        }

        if (Input.GetKey("j"))
            transform.Translate(new Vector3(-1, 0, 0) * Time.deltaTime * Force_move);

        if (Input.GetKey("l"))
            transform.Translate(new Vector3(1, 0, 0) * Time.deltaTime * Force_move);
    }

    public virtual void MovementRestricting()
    {
        // Negated comparisons also catch NaN; with maxSpeed 10 and maxSpeed2 -10, an x velocity of
        // 12 becomes 10 and -15 becomes -10.
        if (!(rigidbody.velocity.x < maxSpeed))
        {
            Vector3 velocity = rigidbody.velocity;
            velocity.x = maxSpeed;
            rigidbody.velocity = velocity;
        }

        if (!(rigidbody.velocity.x > maxSpeed2))
        {
            Vector3 velocity = rigidbody.velocity;
            velocity.x = maxSpeed2;
            rigidbody.velocity = velocity;
        }
    }

    public virtual void OnCollisionEnter(Collision hit)
    {
        if (hit.gameObject.tag == "platforms")
            Body.pts--;
    }
    public virtual void OnCollisionStay(Collision hit)
    {
        if (hit.gameObject.tag == "platforms")
            canJump = true;
    }

    /// <summary>
    /// Clears canJump on leaving any collider, whatever its tag.
    /// </summary>
    public virtual void OnCollisionExit(Collision hit)
    {
        canJump = false;
    }

    public virtual void OnTriggerEnter(Collider hit)
    {
        if (hit.gameObject.tag == "S")
        {
            UnityEngine.Object.Destroy(hit.gameObject);
            // Assigning rather than OR-ing drops any earlier constraints, including the rotation
            // freezes, leaving only position x frozen for the upward push.
            rigidbody.constraints = RigidbodyConstraints.FreezePositionX;
            rigidbody.AddForce(Vector3.up * sForce);
            collider.isTrigger = true;
            tilt = false;
            Body.score++;
            Body__2.score++;
            Body.pts += 4;
            Body.combo++;
        }
        if (hit.gameObject.tag == "R")
        {
            UnityEngine.Object.Destroy(hit.gameObject);
            // Restores the normal constraint set: Z position and all rotations are frozen, and X
            // and Y are free again.
            rigidbody.constraints = RigidbodyConstraints.None;
            rigidbody.constraints |= RigidbodyConstraints.FreezePositionZ;
            rigidbody.constraints |= RigidbodyConstraints.FreezeRotationX;
            rigidbody.constraints |= RigidbodyConstraints.FreezeRotationY;
            rigidbody.constraints |= RigidbodyConstraints.FreezeRotationZ;
            collider.isTrigger = false;
            tilt = true;
        }
        if (hit.gameObject.tag == "start")
        {
            UnityEngine.Object.Destroy(hit.gameObject);
            // The TimeController prefab is spawned at the world origin with the player's rotation.
            UnityEngine.Object.Instantiate(TimeController, Vector3.zero, transform.rotation);
        }
        if (hit.gameObject.tag == "READY")
        {
            Body__2.READY = true;
            UnityEngine.Object.Destroy(hit.gameObject);
            audio.PlayOneShot(challengeSound);
        }
    }
}
