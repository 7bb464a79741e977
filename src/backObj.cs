/*
 * Drifting background decorations. When init is called with a background set number, each object
 * picks a random spin, an optional start spot at the top, and a random material from that set,
 * then sizes itself to the texture. Update then moves it down by a fixed step each unpaused frame
 * and destroys it below the screen. OnTriggerStay moves it sideways when it overlaps another copy,
 * and destroys it after six such moves.
 */
using System;
using UnityEngine;

[Serializable]
public class backObj : MonoBehaviour
{
    /// <summary>
    /// Materials set in the Inspector, chosen by the random type drawn in init; types 30 to 33
    /// reuse img25, img27, img28 and img29.
    /// </summary>
    public Material img1;

    public Material img2;

    public Material img3;

    public Material img4;

    public Material img5;

    public Material img6;

    public Material img7;

    public Material img8;

    public Material img9;

    public Material img10;

    public Material img11;

    public Material img12;

    public Material img13;

    public Material img14;

    public Material img15;

    public Material img16;

    public Material img17;

    public Material img18;

    public Material img19;

    public Material img20;

    public Material img21;

    public Material img22;

    public Material img23;

    public Material img24;

    public Material img25;

    public Material img26;

    public Material img27;

    public Material img28;

    public Material img29;

    /// <summary>
    /// World units moved down per unpaused frame, so the speed depends on the frame rate.
    /// </summary>
    private float speed;

    private int type;

    /// <summary>
    /// Counts sideways moves made in OnTriggerStay; it is never reset.
    /// </summary>
    private int numCollisions;

    public backObj()
    {
        speed = 1f;
    }

    /// <summary>
    /// Must run before the object is shown, since it chooses the material and the size; bgT picks
    /// which range of types is drawn.
    /// </summary>
    public virtual void init(int bgT)
    {
        // Turns the object so its local X and Z axes lie in the screen plane; after that a random
        // spin about the world Z axis varies each copy.
        transform.Rotate(new Vector3(90f, 180f, 0f));
        transform.Rotate(new Vector3(0f, 0f, UnityEngine.Random.Range(0f, 360f)), Space.World);
        // An object left at the origin is treated as unplaced and moved to a random x at y 900,
        // above the bottom limit Update uses.
        if (transform.position.y == 0f && transform.position.x == 0f)
        {
            Vector3 position = transform.position;
            position.x = UnityEngine.Random.Range(
                -315f,
                315f
            );
            position.y = 900;
            transform.position = position;
        }
        transform.position = new Vector3(transform.position.x, transform.position.y, 0.9f);
        // The integer Random.Range leaves out its maximum: bgT 1 gives 25 to 32, bgT 2 gives 1 to
        // 14, and bgT 3 gives 16 to 23. Any other bgT keeps the previous type, which is 0 on a
        // first call, and then no material is assigned.
        if (bgT == 1)
        {
            type = UnityEngine.Random.Range(
                25,
                33
            );
        }
        else if (bgT == 2)
        {
            type = UnityEngine.Random.Range(
                1,
                15
            );
        }
        else if (bgT == 3)
        {
            type = UnityEngine.Random.Range(
                16,
                24
            );
        }
        // For bgT 1, types 30 to 32 reuse materials, so img25, img27 and img28 each have a 2 in 8
        // chance, while img26 and img29 have 1 in 8.
        if (type == 1)
        {
            ((Component)(object)this).renderer.material = img1;
        }
        else if (type == 2)
        {
            ((Component)(object)this).renderer.material = img2;
        }
        else if (type == 3)
        {
            ((Component)(object)this).renderer.material = img3;
        }
        else if (type == 4)
        {
            ((Component)(object)this).renderer.material = img4;
        }
        else if (type == 5)
        {
            ((Component)(object)this).renderer.material = img5;
        }
        else if (type == 6)
        {
            ((Component)(object)this).renderer.material = img6;
        }
        else if (type == 7)
        {
            ((Component)(object)this).renderer.material = img7;
        }
        else if (type == 8)
        {
            ((Component)(object)this).renderer.material = img8;
        }
        else if (type == 9)
        {
            ((Component)(object)this).renderer.material = img9;
        }
        else if (type == 10)
        {
            ((Component)(object)this).renderer.material = img10;
        }
        else if (type == 11)
        {
            ((Component)(object)this).renderer.material = img11;
        }
        else if (type == 12)
        {
            ((Component)(object)this).renderer.material = img12;
        }
        else if (type == 13)
        {
            ((Component)(object)this).renderer.material = img13;
        }
        else if (type == 14)
        {
            ((Component)(object)this).renderer.material = img14;
        }
        else if (type == 15)
        {
            ((Component)(object)this).renderer.material = img15;
        }
        else if (type == 16)
        {
            ((Component)(object)this).renderer.material = img16;
        }
        else if (type == 17)
        {
            ((Component)(object)this).renderer.material = img17;
        }
        else if (type == 18)
        {
            ((Component)(object)this).renderer.material = img18;
        }
        else if (type == 19)
        {
            ((Component)(object)this).renderer.material = img19;
        }
        else if (type == 20)
        {
            ((Component)(object)this).renderer.material = img20;
        }
        else if (type == 21)
        {
            ((Component)(object)this).renderer.material = img21;
        }
        else if (type == 22)
        {
            ((Component)(object)this).renderer.material = img22;
        }
        else if (type == 23)
        {
            ((Component)(object)this).renderer.material = img23;
        }
        else if (type == 24)
        {
            ((Component)(object)this).renderer.material = img24;
        }
        else if (type == 25)
        {
            ((Component)(object)this).renderer.material = img25;
        }
        else if (type == 26)
        {
            ((Component)(object)this).renderer.material = img26;
        }
        else if (type == 27)
        {
            ((Component)(object)this).renderer.material = img27;
        }
        else if (type == 28)
        {
            ((Component)(object)this).renderer.material = img28;
        }
        else if (type == 29)
        {
            ((Component)(object)this).renderer.material = img29;
        }
        else if (type == 30)
        {
            ((Component)(object)this).renderer.material = img25;
        }
        else if (type == 31)
        {
            ((Component)(object)this).renderer.material = img27;
        }
        else if (type == 32)
        {
            ((Component)(object)this).renderer.material = img28;
        }
        else if (type == 33)
        {
            ((Component)(object)this).renderer.material = img29;
        }
        // Copies the texture's pixel width and height into the X and Z scale, so one pixel becomes
        // one world unit; the Y scale is kept.
        transform.localScale = new Vector3(renderer.material.mainTexture.width, transform.localScale.y, renderer.material.mainTexture.height);
    }

    public virtual void Update()
    {
        // A shared pause flag freezes movement and removal.
        if (background.gPaused == 1)
        {
            return;
        }
        // Starting at y 900 with speed 1, the object takes 1500 frames to pass -600.
        if (transform.position.y > -600)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y - speed, transform.position.z);
            return;
        }
        // Destroys the GameObject and also this component.
        UnityEngine.Object.Destroy(gameObject);
        UnityEngine.Object.Destroy(this);
    }

    public virtual void OnTriggerStay(Collider myTrigger)
    {
        // Reacts only to other backObj copies, which Unity names with the "(Clone)" suffix when it
        // creates them.
        if (myTrigger.gameObject.name != "backObj(Clone)")
        {
            return;
        }
        // After six sideways moves (numCollisions 0 through 5), the next overlap destroys the
        // object.
        if (numCollisions > 5)
        {
            UnityEngine.Object.Destroy(gameObject);
            UnityEngine.Object.Destroy(this);
            return;
        }
        // Picks a new random x while keeping y and z; the trigger fires again if the new spot
        // still overlaps.
        Vector3 position = transform.position;
        position.x = UnityEngine.Random.Range(
            -315f,
            315f
        );
        transform.position = position;
        numCollisions++;
    }
}
