/*
 * Drives a rigidbody car from the arrow keys with no network ownership check. It follows the same
 * per-frame steps as the multiplayer car: read the speed, apply force and torque, then set the
 * Maxed flag.
 */
using UnityEngine;

public class Car_Movement_Solo : MonoBehaviour
{
    public Rigidbody rb;
    public float Force;
    public float MaxSpeed;
    public bool Maxed;
    public float Speed;
    public float LessSpeed;
    public float TurnRate;

    void Start()
    {
        Maxed = false;
    }

    void Update()
    {
        Debug.Log("update");
        Speed = rb.linearVelocity.magnitude;
        if (Input.GetKey(KeyCode.UpArrow))
        {
            // Acceleration stops only once Maxed is set below, so speed can pass MaxSpeed within a
            // frame before the cap applies.
            if (Maxed == false)
            {
                rb.AddForce(transform.forward * Force * Time.deltaTime, ForceMode.VelocityChange);
            }
        }
        if (Input.GetKey(KeyCode.DownArrow))
        {
            rb.AddForce(transform.forward * LessSpeed * Time.deltaTime, ForceMode.VelocityChange);
        }
        if (Input.GetKey(KeyCode.RightArrow))
        {
            // Positive TurnRate turns the car right about its up axis, and the left key applies
            // the same torque negated.
            rb.AddTorque(transform.up * 1 * TurnRate * Time.deltaTime, ForceMode.Acceleration);
        }
        if (Input.GetKey(KeyCode.LeftArrow))
        {
            rb.AddTorque(transform.up * -1 * TurnRate * Time.deltaTime, ForceMode.Acceleration);
        }
        // The flags compare the speed read before this frame's forces, so they lag one frame
        // behind.
        if (Speed > MaxSpeed)
        {
            Maxed = true;
        }
        // A speed of exactly MaxSpeed keeps the previous flag.
        if (Speed < MaxSpeed)
        {
            Maxed = false;
        }
    }
}
