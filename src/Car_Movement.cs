/*
 * Drives a rigidbody car from the arrow keys, but only on the instance whose Alteruna avatar
 * belongs to the local player. Each frame it reads the current speed, applies forward force unless
 * capped, applies LessSpeed-scaled force and yaw torque, and then updates the Maxed cap flag from
 * the speed read at the start.
 */
using UnityEngine;

public class Car_Movement : MonoBehaviour
{
    public Rigidbody rb;
    public float Force;
    public float MaxSpeed;
    public bool Maxed;
    public float Speed;
    public float LessSpeed;
    public float TurnRate;
    Alteruna.Avatar _avatar;

    void Start()
    {
        _avatar = GetComponent<Alteruna.Avatar>();

        if (!_avatar.IsMe)
            return;
        Maxed = false;
    }

    void Update()
    {
        if (!_avatar.IsMe)
            return;

        Debug.Log("update");
        Speed = rb.linearVelocity.magnitude;
        if (Input.GetKey(KeyCode.UpArrow) && !Maxed)
        {
            // VelocityChange ignores mass, so with Force 10 and a 0.02 s frame the velocity gains
            // 0.2 per frame.
            rb.AddForce(transform.forward * Force * Time.deltaTime, ForceMode.VelocityChange);
        }
        if (Input.GetKey(KeyCode.DownArrow))
        {
            rb.AddForce(transform.forward * LessSpeed * Time.deltaTime, ForceMode.VelocityChange);
        }
        if (Input.GetKey(KeyCode.RightArrow))
        {
            rb.AddTorque(transform.up * 1 * TurnRate * Time.deltaTime, ForceMode.Acceleration);
        }
        if (Input.GetKey(KeyCode.LeftArrow))
        {
            rb.AddTorque(transform.up * -1 * TurnRate * Time.deltaTime, ForceMode.Acceleration);
        }
        // A speed of exactly MaxSpeed leaves Maxed unchanged, so the cap state holds from the
        // previous frame.
        if (Speed > MaxSpeed)
        {
            Maxed = true;
        }
        if (Speed < MaxSpeed)
        {
            Maxed = false;
        }
    }
}
