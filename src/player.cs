/*
 * Moves a 2D character from input: Update reads the axes, sets run and jump animator flags and
 * starts Space jumps, FixedUpdate applies dirx as horizontal speed, and LateUpdate mirrors the
 * scale toward dirx. A jump clears onFloor and touching a Tanah-tagged object sets it again. Each
 * senjata-tagged trigger adds one to the score shown in textscore.
 */
using UnityEngine;
using UnityEngine.UI;

public class player : MonoBehaviour
{
    private Rigidbody2D rb;
    private float moveinput;
    private float moveinputY;
    public float speed;
    public float jumpforce;
    public float JumpHeight;
    private bool facingRight = true;
    private bool onFloor = true;
    public bool InAir;
    private float dirx;
    private Vector3 localScale;
    private float moveSpeed;
    public Text textscore;
    private int score;
 
    
    private Animator anim;
    void Start()
    {
        anim = GetComponent<Animator>();
        rb = GetComponent<Rigidbody2D>();
        localScale = transform.localScale;
        // moveSpeed is fixed here, so dirx is -5, 0 or 5 from the raw axis.
        moveSpeed = 5.0f;
    }
    void Update()
    {

        dirx = Input.GetAxisRaw("Horizontal") * moveSpeed;

        moveinput = Input.GetAxis("Horizontal");
        moveinputY = Input.GetAxis("Vertical");

        rb.velocity = new Vector2(moveinput * speed, rb.velocity.y);
        rb.velocity = new Vector2(moveinputY * speed, rb.velocity.y);

        if (moveinput < 0)
        {
            transform.eulerAngles = new Vector3(0, 180, 0);
            anim.SetBool("isRunning", true);
            
        }
        else if (moveinput > 0)
        {
            transform.eulerAngles = new Vector3(0, 0, 0);
            anim.SetBool("isRunning", true);

        }
        else if (moveinput == 0)
        {
            anim.SetBool("isRunning", false);
        }

        // Jumping needs onFloor, so one jump is allowed until a Tanah collision resets it.
        if (Input.GetKeyDown(KeyCode.Space) && onFloor == true)
        {

            rb.velocity = new Vector2(0, jumpforce);
            onFloor = false;


        }

        if (moveinputY < 0)
        {
            transform.eulerAngles = new Vector3(0, 180, 0);
            anim.SetBool("isJumping", true);

        }
        else if (moveinputY > 0)
        {
            transform.eulerAngles = new Vector3(0, 0, 0);
            anim.SetBool("isJumping", true);

        }
        else if (moveinputY == 0)
        {
            // With no vertical input, the jump animation follows whether the player is airborne.
            anim.SetBool("isJumping", !onFloor);
        }
        
    }
    void FixedUpdate()
    {
        // Runs on the physics step and replaces x velocity with dirx, keeping vertical velocity
        // such as a jump.
        rb.velocity = new Vector2(dirx, rb.velocity.y);
    }

    void LateUpdate()
    {
        if (dirx > 0)
        {
            facingRight = true;
        }

        else if (dirx < 0)
        {
            facingRight = false;
        }

        // On a mismatch only the cached x is negated and the method returns, so the flip reaches
        // the transform next frame.
        if (((facingRight) && (localScale.x < 0)) || ((!facingRight) && (localScale.x > 0)))
        {
            localScale.x *= -1;
            return;
        }
        transform.localScale = localScale;


    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        if(collision.gameObject.tag == "Tanah")
        {
            onFloor = true;
            anim.SetBool("isJumping", false);
        }
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
            if (collision.gameObject.tag == "senjata")
            {
                score++;
                textscore.text = score.ToString();
            }
        
    }
}
