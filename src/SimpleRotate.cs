/*
 * Spins the object at per-axis rates in degrees per second, only while a camera can see it.
 */
using UnityEngine;

public class SimpleRotate : MonoBehaviour
{
    public float speedX;
    public float speedZ;
    public float speedY;

    void OnBecameVisible()
    {
        enabled = true;
    }

    void OnBecameInvisible()
    {
        enabled = false;
    }

    void Update ()
    {
        // speedX drives the Z axis and speedZ drives the X axis.
        transform.Rotate(0, 0, Time.deltaTime * speedX);
        transform.Rotate(Time.deltaTime * speedZ, 0, 0);
        transform.Rotate(0, Time.deltaTime * speedY, 0);
    }
}
