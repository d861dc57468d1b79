/// <summary>
/// Turns one named piece of a broken-apart figure into flying debris when it starts. Start maps the
/// object's name to a part number and gives the larger parts a Rigidbody2D and a collider sized for
/// that part. It then sorts the piece into a launch type by where it sits relative to the main
/// camera and the floor line. From the type and part it draws two random values, r and r2, and sets
/// the starting velocity to their negatives. Eyes get their circle collider later, through Comp.
/// </summary>
[System.Serializable]
public class DeathScript : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Horizontal launch value; velocity.x becomes its negative, so a positive r sends the piece
    /// left.
    /// </summary>
    private float r;
    /// <summary>
    /// Vertical launch value; it is negated into velocity.y, so the mostly negative ranges drawn
    /// below throw pieces upward.
    /// </summary>
    private float r2;
    /// <summary>
    /// Stays 0 for a piece on screen above the floor; 1 at or below y -5; 2 more than 8 units left
    /// of the camera; 3 more than 8 units right of it.
    /// </summary>
    private int type;
    /// <summary>
    /// Set from 1 to 14 by the object's name; any other name leaves it 0, and that piece then takes
    /// the part-0 paths below.
    /// </summary>
    private int part;
    public virtual void Start()
    {
        // Names must match exactly, case and spaces included; at most one check can match, so the
        // order of these tests does not matter.
        if (this.name == "Left Eye")
        {
            this.part = 1;
        }
        if (this.name == "Right Eye")
        {
            this.part = 2;
        }
        if (this.name == "Body")
        {
            this.part = 3;
        }
        if (this.name == "Left Upper Arm")
        {
            this.part = 4;
        }
        if (this.name == "Right Upper Arm")
        {
            this.part = 5;
        }
        if (this.name == "Left Upper Leg")
        {
            this.part = 6;
        }
        if (this.name == "Right Upper Leg")
        {
            this.part = 7;
        }
        if (this.name == "Left Pupil")
        {
            this.part = 8;
        }
        if (this.name == "Right Pupil")
        {
            this.part = 9;
        }
        if (this.name == "Mouth")
        {
            this.part = 10;
        }
        if (this.name == "Left Lower Arm")
        {
            this.part = 11;
        }
        if (this.name == "Right Lower Arm")
        {
            this.part = 12;
        }
        if (this.name == "Left Lower Leg")
        {
            this.part = 13;
        }
        if (this.name == "Right Lower Leg")
        {
            this.part = 14;
        }
        // Parts 0 to 7 (an unmatched name, the eyes, the body and the upper limbs) get a physics
        // body. Pupils, mouth and lower limbs (8 to 14) do not, which is why they leave Start
        // before any velocity is set.
        if (this.part < 8)
        {
            // The three settings below fetch the body again with GetComponent each time, which
            // finds this newly added Rigidbody2D.
            this.gameObject.AddComponent(typeof(UnityEngine.Rigidbody2D));
            ((UnityEngine.Rigidbody2D)this.GetComponent(typeof(UnityEngine.Rigidbody2D))).mass = 0.2f;
            ((UnityEngine.Rigidbody2D)this.GetComponent(typeof(UnityEngine.Rigidbody2D))).angularDrag = 0.05f;
            ((UnityEngine.Rigidbody2D)this.GetComponent(typeof(UnityEngine.Rigidbody2D))).gravityScale = 2f;
        }
        // An unmatched name expects the object to already carry a CircleCollider2D, which is
        // recentred with radius 0.36. Any BoxCollider2D on it is destroyed so that only the circle
        // collides.
        if (this.part == 0)
        {
            ((UnityEngine.CircleCollider2D)this.GetComponent(typeof(UnityEngine.CircleCollider2D))).center = new UnityEngine.Vector2(0f, 0f);
            ((UnityEngine.CircleCollider2D)this.GetComponent(typeof(UnityEngine.CircleCollider2D))).radius = 0.36f;
            UnityEngine.Object.Destroy(this.GetComponent(typeof(UnityEngine.BoxCollider2D)));
        }
        // The body gets a 0.5 by 0.4 box, lowered by 0.03.
        if (this.part == 3)
        {
            this.gameObject.AddComponent(typeof(UnityEngine.BoxCollider2D));
            ((UnityEngine.BoxCollider2D)this.GetComponent(typeof(UnityEngine.BoxCollider2D))).size = new UnityEngine.Vector2(0.5f, 0.4f);
            ((UnityEngine.BoxCollider2D)this.GetComponent(typeof(UnityEngine.BoxCollider2D))).center = new UnityEngine.Vector2(0f, -0.03f);
        }
        // Upper arms get a narrow, tall box, 0.18 by 0.45, whose centre is moved 0.12 down.
        if (this.part == 4 || this.part == 5)
        {
            this.gameObject.AddComponent(typeof(UnityEngine.BoxCollider2D));
            ((UnityEngine.BoxCollider2D)this.GetComponent(typeof(UnityEngine.BoxCollider2D))).size = new UnityEngine.Vector2(0.18f, 0.45f);
            ((UnityEngine.BoxCollider2D)this.GetComponent(typeof(UnityEngine.BoxCollider2D))).center = new UnityEngine.Vector2(0f, -0.12f);
        }
        // Upper legs get a 0.25 by 0.35 box, lowered by 0.08.
        if (this.part == 6 || this.part == 7)
        {
            this.gameObject.AddComponent(typeof(UnityEngine.BoxCollider2D));
            ((UnityEngine.BoxCollider2D)this.GetComponent(typeof(UnityEngine.BoxCollider2D))).size = new UnityEngine.Vector2(0.25f, 0.35f);
            ((UnityEngine.BoxCollider2D)this.GetComponent(typeof(UnityEngine.BoxCollider2D))).center = new UnityEngine.Vector2(0f, -0.08f);
        }
        // The position checks run in order and the y test comes last, so it wins. For example, x
        // at camera x + 10 and y at -6 first gives type 3, then type 1.
        if (this.transform.position.x > UnityEngine.Camera.main.gameObject.transform.position.x + 8f)
        {
            this.type = 3;
        }
        if (this.transform.position.x < UnityEngine.Camera.main.gameObject.transform.position.x - 8f)
        {
            this.type = 2;
        }
        if (this.transform.position.y <= -5f)
        {
            this.type = 1;
        }
        if (this.part == 1 || this.part == 2)
        {
            // Eyes get their collider only when Comp runs, ten times this frame's deltaTime after
            // Start.
            this.Invoke("Comp", UnityEngine.Time.deltaTime * 10f);
        }
        // For a piece on screen, r is within ±4 on an 80% roll (a Range(0,1) draw above 0.2),
        // otherwise within ±8. r2 is -8 to -2 on an 80% roll, otherwise a steeper band. Parts 8 to
        // 14 draw nothing here, but they return before the velocity step anyway.
        if (this.type == 0)
        {
            // The unmatched part 0 uses a narrower steep band for r2, -10 to -8, than the -12 to
            // -8 band used by parts 1 to 7.
            if (this.part == 0)
            {
                if (UnityEngine.Random.Range(0f, 1f) > 0.2f)
                {
                    this.r = UnityEngine.Random.Range(-4f, 4f);
                }
                else
                {
                    this.r = UnityEngine.Random.Range(-8f, 8f);
                }
                if (UnityEngine.Random.Range(0f, 1f) > 0.2f)
                {
                    this.r2 = UnityEngine.Random.Range(-8f, -2f);
                }
                else
                {
                    this.r2 = UnityEngine.Random.Range(-10f, -8f);
                }
            }
            if (this.part == 1)
            {
                if (UnityEngine.Random.Range(0f, 1f) > 0.2f)
                {
                    this.r = UnityEngine.Random.Range(-4f, 4f);
                }
                else
                {
                    this.r = UnityEngine.Random.Range(-8f, 8f);
                }
                if (UnityEngine.Random.Range(0f, 1f) > 0.2f)
                {
                    this.r2 = UnityEngine.Random.Range(-8f, -2f);
                }
                else
                {
                    this.r2 = UnityEngine.Random.Range(-12f, -8f);
                }
            }
            if (this.part == 2)
            {
                if (UnityEngine.Random.Range(0f, 1f) > 0.2f)
                {
                    this.r = UnityEngine.Random.Range(-4f, 4f);
                }
                else
                {
                    this.r = UnityEngine.Random.Range(-8f, 8f);
                }
                if (UnityEngine.Random.Range(0f, 1f) > 0.2f)
                {
                    this.r2 = UnityEngine.Random.Range(-8f, -2f);
                }
                else
                {
                    this.r2 = UnityEngine.Random.Range(-12f, -8f);
                }
            }
            if (this.part == 3)
            {
                if (UnityEngine.Random.Range(0f, 1f) > 0.2f)
                {
                    this.r = UnityEngine.Random.Range(-4f, 4f);
                }
                else
                {
                    this.r = UnityEngine.Random.Range(-8f, 8f);
                }
                if (UnityEngine.Random.Range(0f, 1f) > 0.2f)
                {
                    this.r2 = UnityEngine.Random.Range(-8f, -2f);
                }
                else
                {
                    this.r2 = UnityEngine.Random.Range(-12f, -8f);
                }
            }
            if (this.part == 4)
            {
                if (UnityEngine.Random.Range(0f, 1f) > 0.2f)
                {
                    this.r = UnityEngine.Random.Range(-4f, 4f);
                }
                else
                {
                    this.r = UnityEngine.Random.Range(-8f, 8f);
                }
                if (UnityEngine.Random.Range(0f, 1f) > 0.2f)
                {
                    this.r2 = UnityEngine.Random.Range(-8f, -2f);
                }
                else
                {
                    this.r2 = UnityEngine.Random.Range(-12f, -8f);
                }
            }
            if (this.part == 5)
            {
                if (UnityEngine.Random.Range(0f, 1f) > 0.2f)
                {
                    this.r = UnityEngine.Random.Range(-4f, 4f);
                }
                else
                {
                    this.r = UnityEngine.Random.Range(-8f, 8f);
                }
                if (UnityEngine.Random.Range(0f, 1f) > 0.2f)
                {
                    this.r2 = UnityEngine.Random.Range(-8f, -2f);
                }
                else
                {
                    this.r2 = UnityEngine.Random.Range(-12f, -8f);
                }
            }
            if (this.part == 6)
            {
                if (UnityEngine.Random.Range(0f, 1f) > 0.2f)
                {
                    this.r = UnityEngine.Random.Range(-4f, 4f);
                }
                else
                {
                    this.r = UnityEngine.Random.Range(-8f, 8f);
                }
                if (UnityEngine.Random.Range(0f, 1f) > 0.2f)
                {
                    this.r2 = UnityEngine.Random.Range(-8f, -2f);
                }
                else
                {
                    this.r2 = UnityEngine.Random.Range(-12f, -8f);
                }
            }
            if (this.part == 7)
            {
                if (UnityEngine.Random.Range(0f, 1f) > 0.2f)
                {
                    this.r = UnityEngine.Random.Range(-4f, 4f);
                }
                else
                {
                    this.r = UnityEngine.Random.Range(-8f, 8f);
                }
                if (UnityEngine.Random.Range(0f, 1f) > 0.2f)
                {
                    this.r2 = UnityEngine.Random.Range(-8f, -2f);
                }
                else
                {
                    this.r2 = UnityEngine.Random.Range(-12f, -8f);
                }
            }
        }
        // A piece at or below the floor line gets a strong upward throw: an r2 of -17 to -12 gives
        // velocity.y between 12 and 17, with only a small sideways spread.
        if (this.type == 1)
        {
            if (UnityEngine.Random.Range(0f, 1f) > 0.2f)
            {
                this.r = UnityEngine.Random.Range(-3f, 3f);
            }
            else
            {
                this.r = UnityEngine.Random.Range(-5f, 5f);
            }
            // Unlike the other steep-band choices, this one is an even 50/50 split.
            if (UnityEngine.Random.Range(0f, 1f) > 0.5f)
            {
                this.r2 = UnityEngine.Random.Range(-15f, -12f);
            }
            else
            {
                this.r2 = UnityEngine.Random.Range(-17f, -15f);
            }
            // The unmatched part and the body overwrite the values just drawn. They get a narrower
            // sideways range and an even steeper r2 of -18 to -16, so they rise almost straight
            // up.
            if (this.part == 0 || this.part == 3)
            {
                if (UnityEngine.Random.Range(0f, 1f) > 0.2f)
                {
                    this.r = UnityEngine.Random.Range(-2f, 2f);
                }
                else
                {
                    this.r = UnityEngine.Random.Range(-4f, 4f);
                }
                if (UnityEngine.Random.Range(0f, 1f) > 0.5f)
                {
                    this.r2 = UnityEngine.Random.Range(-17f, -16f);
                }
                else
                {
                    this.r2 = UnityEngine.Random.Range(-18f, -17f);
                }
            }
        }
        // Pieces left of the view get r between -16 and -6, which after negation is a rightward
        // velocity of 6 to 16, toward the camera's x. r2 spans -12 to 2, so most pieces rise and a
        // few drop.
        if (this.type == 2)
        {
            if (UnityEngine.Random.Range(0f, 1f) > 0.2f)
            {
                this.r = UnityEngine.Random.Range(-6f, -12f);
            }
            else
            {
                this.r = UnityEngine.Random.Range(-12f, -16f);
            }
            if (UnityEngine.Random.Range(0f, 1f) > 0.2f)
            {
                this.r2 = UnityEngine.Random.Range(-8f, 0f);
            }
            else
            {
                this.r2 = UnityEngine.Random.Range(-12f, 2f);
            }
        }
        // Mirrors type 2: an r of 2 to 12 becomes a leftward velocity of 2 to 12.
        if (this.type == 3)
        {
            if (UnityEngine.Random.Range(0f, 1f) > 0.2f)
            {
                this.r = UnityEngine.Random.Range(2f, 8f);
            }
            else
            {
                this.r = UnityEngine.Random.Range(8f, 12f);
            }
            if (UnityEngine.Random.Range(0f, 1f) > 0.2f)
            {
                this.r2 = UnityEngine.Random.Range(-8f, 0f);
            }
            else
            {
                this.r2 = UnityEngine.Random.Range(-12f, 2f);
            }
        }
        // Parts 8 and above got no Rigidbody2D in this method, so they stop here before the
        // velocity is touched.
        if (this.part >= 8)
        {
            return;
        }
        // On a 93% roll the velocity is (-r, -r2); otherwise both components are scaled by 1.5.
        // For example, r = 3 and r2 = -5 give (-3, 5), or (-4.5, 7.5) on the rarer roll.
        if (UnityEngine.Random.Range(0f, 1f) > 0.07f)
        {
            // velocity is a struct returned by copy, so each changed component has to be written
            // back to the body.
            UnityEngine.Vector2 velocity = this.rigidbody2D.velocity;
            velocity.x = -this.r;
            this.rigidbody2D.velocity = velocity;
            UnityEngine.Vector2 velocity2 = this.rigidbody2D.velocity;
            velocity2.y = -this.r2;
            this.rigidbody2D.velocity = velocity2;
        }
        else
        {
            UnityEngine.Vector2 velocity3 = this.rigidbody2D.velocity;
            velocity3.x = -this.r * 1.5f;
            this.rigidbody2D.velocity = velocity3;
            UnityEngine.Vector2 velocity4 = this.rigidbody2D.velocity;
            velocity4.y = -this.r2 * 1.5f;
            this.rigidbody2D.velocity = velocity4;
        }
    }
    /// <summary>
    /// Adds a default-sized CircleCollider2D to an eye after the delay set in Start. It is reached
    /// by name through Invoke, so renaming it breaks that call.
    /// </summary>
    public virtual void Comp()
    {
        this.gameObject.AddComponent(typeof(UnityEngine.CircleCollider2D));
    }
    public virtual void Main()
    {
    }
}
