/*
 * Moves its object under a mouse drag with coasting and a horizontal snap to slots of slotSizeX,
 * as the chapter carousel does, but without any selection panel. Speed is measured from the mouse
 * delta on both axes, yet only X snaps. When the lock expires, speedX is zeroed and posiX eases to
 * its slot, while Y keeps coasting until its speed decays. dragOnX and dragOnY decide which axes
 * actually move, and both positions are clamped to their bounds.
 */
using UnityEngine;
using UnityEngine.UI;

public class dragAchivs : MonoBehaviour
{
    public bool dragOnX = true;
    public bool dragOnY = true;
    public float minX = -1000;
    public float maxX = 1000;
    public float minY = -1000;
    public float maxY = 1000;
    public float slotSizeX = 500;
    public float slotSizeY = 500;
    [Range(0.01f, 1f)]
    public float smoothness = 0.2f;

    float slotX = 1;
    float slotY = 1;
    float lockTimerSt = 0.1f;

    public float speedX;
    public float speedY;
    public float lastMouseX;
    public float lastMouseY;

    float lockTimer;
    float pressedTimer;
    float sx;
    float sy;
    float posiX;
    float posiY;
    float pressed;
    int ii;
    float aa;
    float bb;
    float cc;
    float dd;

    void Start()
    {
        // Starting from the object's own position keeps the first frame from jumping it to the
        // origin.
        posiX = sx = transform.localPosition.x;
        posiY = sy = transform.localPosition.y;
        progAll._instance.cursorTimer = 0;
    }

    /// <summary>
    /// Sent by the engine each time the object is enabled: drops any press left from before.
    /// </summary>
    void OnEnable()
    {
        pressed = 1;
    }
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            pressed = 2;
        }
        if (Input.GetMouseButtonUp(0))
        {
            pressed = 1;
        }
        if (pressed == 2)
        {
            pressedTimer += 1 * Time.deltaTime;
            if (pressedTimer > 0.1f)
            {
                speedX = Input.mousePosition.x - lastMouseX;
                speedY = Input.mousePosition.y - lastMouseY;
            }
            lastMouseX = Input.mousePosition.x;
            lastMouseY = Input.mousePosition.y;
        }
        else
        {
            speedX *= Mathf.Pow(0.95f, 60 * Time.deltaTime);
            speedY *= Mathf.Pow(0.95f, 60 * Time.deltaTime);
            pressedTimer = 0;
        }
        // Only X snaps, but a held button or a speed above 5 on either axis still delays the snap.
        slotX = Mathf.Round(posiX / slotSizeX);
        if (Mathf.Abs(speedX) > 5 || Mathf.Abs(speedY) > 5 || pressed == 2)
        {
            lockTimer = lockTimerSt;
        }
        if (lockTimer > 0)
        {
            lockTimer -= 1 * Time.deltaTime;
        }
        else
        {
            speedX = 0;
            posiX += (((slotX * slotSizeX) - posiX) * smoothness);
        }
        // A disabled axis still tracks speed, but its position changes only through clamping.
        if (dragOnX)
        {
            posiX += speedX;
        }
        if (dragOnY)
        {
            posiY += speedY;
        }
        if (posiX < minX)
        {
            posiX = minX;
            speedX = 0;
        }
        if (posiX > maxX)
        {
            posiX = maxX;
            speedX = 0;
        }
        if (posiY < minY)
        {
            posiY = minY;
            speedY = 0;
        }
        if (posiY > maxY)
        {
            posiY = maxY;
            speedY = 0;
        }
        transform.localPosition = new Vector2(posiX, posiY);
    }

    /// <summary>
    /// nb 1 shifts posiX 105 units toward negative values with speed -7; the snap then picks the
    /// nearest slot.
    /// </summary>
    public void nextSlot(int nb)
    {
        speedX = 7 * nb * -1;
        posiX += (105 * nb * -1);
    }

    public void reset()
    {
        pressed = 1;
    }
}
