/*
 * Moves and animates a 2D player instance that only its local owner controls. Update reads raw
 * axis input, picks an animation clip and stores the input. FixedUpdate turns the stored input
 * into forces and turns the graphics to face the walking direction. The collision callbacks keep
 * the grounded flag that allows a jump.
 */
using MLAPI;
using UnityEngine;

public class PlayerMovement : NetworkBehaviour
{
    // Set in editor
    public Animator anim;
    public Rigidbody2D rb;
    public GameObject Graphics;

    public float acceleration;
    public float jumpForce;
    public float maxSpeed;

    // Private Variables
    private bool grounded = false;
    private float horizontalMove = 0f;
    private float verticalMove = 0f;

    void Start() { }


    // Update is called once per frame
    void Update()
    {
        if (IsLocalPlayer)
        {
            if (Input.GetAxisRaw("Horizontal") < 0)
            {
                anim.Play("Player_walk");
            }

            // Idle plays only when horizontal velocity is exactly zero; with no input while still
            // moving, the slide checks below apply instead.
            if (Input.GetAxisRaw("Horizontal") == 0 && rb.velocity.x == 0)
            {
                anim.Play("Player_idle");
            }

            if (Input.GetAxisRaw("Horizontal") > 0)
            {
                anim.Play("Player_walk");
            }

            if (Input.GetAxisRaw("Horizontal") == 0 && rb.velocity.x < 0)
            {
                anim.Play("Player_slide");
            }

            if (Input.GetAxisRaw("Horizontal") == 0 && rb.velocity.x > 0)
            {
                anim.Play("Player_slide");
            }

            horizontalMove = Input.GetAxisRaw("Horizontal");
            verticalMove = Input.GetAxisRaw("Vertical");
        }
    }

    void FixedUpdate()
    {
        if (IsLocalPlayer)
        {
            // Force is added only while horizontal speed is within plus or minus maxSpeed, so one
            // push can overshoot the cap, but none is added beyond it.
            if (rb.velocity.x <= maxSpeed && rb.velocity.x >= -maxSpeed)
            {
                var direction = new Vector2(horizontalMove, 0f);

                rb.AddForce(direction * acceleration);
            }

            // Clearing grounded right away allows one impulse per ground contact, until
            // OnCollisionStay2D sets the flag again.
            if (grounded && Input.GetAxisRaw("Vertical") > 0)
            {
                grounded = false;
                var direction = new Vector2(0f, verticalMove);

                rb.AddForce(direction * jumpForce, ForceMode2D.Impulse);
            }

            // The 0.1 thresholds form a dead zone, so zero input keeps the last facing.
            if (horizontalMove <= -0.1)
            {
                var facingDirection = Graphics.transform.localRotation;
                facingDirection.y = 180f;

                Graphics.transform.localRotation = facingDirection;
            }

            if (horizontalMove >= 0.1)
            {
                var facingDirection = Graphics.transform.localRotation;
                facingDirection.y = 0f;

                Graphics.transform.localRotation = facingDirection;
            }
        }
    }

    void OnCollisionStay2D(Collision2D collision)
    {
        if (collision.collider.tag == "Ground")
        {
            grounded = true;
        }
    }

    /// <summary>
    /// Leaving any Ground collider clears the flag, even if another Ground collider is still
    /// touching.
    /// </summary>
    void OnCollisionExit2D(Collision2D collision)
    {
        if (collision.collider.tag == "Ground")
        {
            grounded = false;
        }
    }
}
