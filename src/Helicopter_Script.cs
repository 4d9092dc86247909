/*
 * Flies the player's helicopter from device tilt and keeps it within a set distance of a center
 * point. Update reads sideways tilt, sets rotor speed and yaw input, and tracks touches by finger
 * id. FixedUpdate reads forward tilt relative to the tilt captured in Start, sets velocity,
 * altitude, constraints and the camera, then applies rotor force and torque. The static
 * moveForward and moveBackward flags choose the flight direction each step. ForwardBlock and
 * BackwardBlock limit the out-of-range handling to one direction until the craft is back inside
 * the boundary.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Helicopter_Script : MonoBehaviour
{
    public GameObject main_Rotor_GameObject;
    public GameObject tail_Rotor_GameObject;
    public float max_Rotor_Force;
    public float rotor_Velocity;
    private float rotor_Rotation;
    public float max_tail_Rotor_Force;
    [NonSerialized]
    public static float max_Rotor_Velocity = 7200f;
    public float max_Tail_Rotor_Velocity = 2200f;
    private float tail_Rotor_Velocity;
    private float tail_Rotor_Rotation;
    public float forward_Rotor_Torque_Multiplier = 0.5f;
    public float sideways_Rotor_Torque_Multiplier = 0.5f;
    [NonSerialized]
    public static bool main_Rotor_Active = true;
    [NonSerialized]
    public static bool tail_Rotor_Active = true;
    public Camera mCamera;
    private Transform mTransform;
    private SmoothFollow cameraScript;
    /// <summary>
    /// Tilt recorded in Start, so the way the device is held at launch counts as neutral.
    /// </summary>
    private float AccelerometerStartValue;
    public float SliderInput;
    public Transform CenterPosition;
    /// <summary>
    /// Boundary radius; checks compare squared distance against 600 * 600 = 360000 to avoid a
    /// square root.
    /// </summary>
    private int range = 600;
    public Transform BlockingFence;
    private bool ForwardBlock;
    private bool BackwardBlock;
    private ArrayList trackers;
    private Hashtable trackerLookup;
    [NonSerialized]
    public static bool moveForward;
    [NonSerialized]
    public static bool moveBackward;
    private float VerticalTorqueMultiplier;
    private float HorizontalTorqueMultiplier = 0.6f;
    private float Vertical_Input;
    private float Horizontal_Input;
    private float MinimumHeight = 20f;
    private float MaximumHeight = 60f;
    private float AccelerometerHorizontal;

    public Helicopter_Script()
    {
        max_Rotor_Force = 22241.107f;
        max_tail_Rotor_Force = 15000f;
        max_Tail_Rotor_Velocity = 2200f;
        forward_Rotor_Torque_Multiplier = 0.5f;
        sideways_Rotor_Torque_Multiplier = 0.5f;
        range = 600;
        trackers = new System.Collections.ArrayList();
        trackerLookup = new System.Collections.Hashtable();
        HorizontalTorqueMultiplier = 0.6f;
        MinimumHeight = 20f;
        MaximumHeight = 60f;
    }

    public virtual void Awake()
    {
        // Deactivates every helicopter whose object name differs from
        // AppLevelData.PlayerHelicopter, so only the chosen one runs.
        if (AppLevelData.PlayerHelicopter != this.gameObject.name) this.gameObject.SetActive(false);
        mTransform = transform;
    }

    public virtual void Start()
    {
        // Replaces the constructor's 0.6, so yaw from tilt starts at full strength.
        HorizontalTorqueMultiplier = 7.5f;
        cameraScript = (SmoothFollow)mCamera.GetComponent("SmoothFollow");
        AccelerometerStartValue = Input.acceleration.y;
    }

    public virtual void FixedUpdate()
    {
        //Gyro - START
        if (Input.acceleration.y != 0)
        {
            SliderInput = Input.acceleration.y;
            // Example: start value -0.5 and current -0.3 give SliderInput 0.2. A reading of
            // exactly 0 skips this, and the last value is kept.
            SliderInput = SliderInput - AccelerometerStartValue;
        }
        //Gyro - END

        Vector3 DistanceVector = CenterPosition.position - mTransform.position;
        VerticalTorqueMultiplier = 0;
        if (moveForward)
        {
            // Only fires if the backward side has not already claimed the boundary. Crossing it starts
            // one 4 second level restart, and each step out there adds heavy drag and shows the fence.
            if (DistanceVector.sqrMagnitude > range * range && !BackwardBlock)
            {
                if (!ForwardBlock)
                    WaitThenExecute.wait(4f, o =>
                    {
                        ResetVariable.Instance.LoadLevel(SceneHandler.levelname, false);
                    });
                ForwardBlock = true;
                GetComponent<Rigidbody>().drag = 50;
                BlockingFence.GetComponent<Renderer>().enabled = true;
            }
            else
            {
                // Clears the opposite flag only once the craft is strictly inside the radius.
                if (DistanceVector.sqrMagnitude < range * range)
                    BackwardBlock = false;
                ForwardBlock = false;
                GetComponent<Rigidbody>().drag = 0;
                BlockingFence.GetComponent<Renderer>().enabled = false;
            }
            Vertical_Input = 1;
            // Velocity is overwritten each step, so the craft flies at a constant 40 units along
            // its nose whatever forces act on it.
            GetComponent<Rigidbody>().velocity = mTransform.TransformDirection(Vector3.forward * 40);
            // Altitude changes between 20 and 60, both bounds excluded, and from outside them only
            // back towards them, so a climb or dive that crosses a bound can be undone.
            if ((mTransform.position.y > MinimumHeight || SliderInput > 0) && (mTransform.position.y < MaximumHeight || SliderInput < 0))
            {
                if (SliderInput < 0 || SliderInput > 0)
                {
                    VerticalTorqueMultiplier = Mathf.Sign(SliderInput) * (-0.5f);
                    // Moves the craft directly rather than through physics, because Y is frozen
                    // while moving. Example: SliderInput 0.3 targets 2.3 units up, and the craft
                    // covers the fraction Time.deltaTime of that each step.
                    mTransform.position = Vector3.Lerp(mTransform.position, mTransform.position + Vector3.up * (Mathf.Abs(SliderInput) + 2) * Mathf.Sign(SliderInput), Time.deltaTime);
                }
                if (AccelerometerHorizontal > 0.010f || AccelerometerHorizontal < -0.010f)
                {
                    HorizontalTorqueMultiplier = 7.5f;
                }
                else
                {
                    HorizontalTorqueMultiplier = 0;
                }
            }
        }
        else if (moveBackward)
        {
            if (DistanceVector.sqrMagnitude > range * range && !ForwardBlock)
            {
                if (!BackwardBlock)
                    WaitThenExecute.wait(4f, o =>
                    {
                        ResetVariable.Instance.LoadLevel(SceneHandler.levelname, false);
                    });
                BackwardBlock = true;
                GetComponent<Rigidbody>().drag = 50;
            }
            else
            {
                if (DistanceVector.sqrMagnitude < range * range)
                    ForwardBlock = false;
                BackwardBlock = false;
                GetComponent<Rigidbody>().drag = 0;
                BlockingFence.GetComponent<Renderer>().enabled = false;
            }
            Vertical_Input = 1;
            VerticalTorqueMultiplier = -SliderInput;
            GetComponent<Rigidbody>().velocity = mTransform.TransformDirection(Vector3.forward * -20);
            if ((mTransform.position.y > MinimumHeight || SliderInput > 0) && (mTransform.position.y < MaximumHeight || SliderInput < 0))
            {
                if (SliderInput < 0 || SliderInput > 0)
                    mTransform.position = Vector3.Lerp(mTransform.position, mTransform.position + Vector3.up * (Mathf.Abs(SliderInput) + 2) * Mathf.Sign(SliderInput), Time.deltaTime);
            }
        }
        else if (!moveBackward && !moveForward)
        {
            VerticalTorqueMultiplier = 0;
        }

        // Keeps the fence facing the same way as the camera.
        BlockingFence.transform.rotation = mCamera.transform.rotation;

        if (moveForward || moveBackward)
        {
            GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionY;
        }
        else
        {
            // With no direction, every position axis is frozen, so the craft can rotate but not
            // drift.
            GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition;
        }

        if (Vertical_Input >= 0.010f || Vertical_Input <= -0.010f)
        {
            // A lerp factor of Time.deltaTime * 10000 is clamped to 1, so the camera jumps
            // straight to the offset position. Vertical_Input stays 1 once any direction has been
            // flown.
            mCamera.transform.position = Vector3.Lerp(mCamera.transform.position, mCamera.transform.position + Vector3.up * -Input.GetAxis("Vertical") * 0.6f, Time.deltaTime * 10000);
        }

        // Example: SliderInput 0.3 gives a follow height of 16.
        cameraScript.height = 10 + SliderInput * 20;
        Debug.Log("cameraScript.height"+cameraScript.height+" "+SliderInput+" "+AccelerometerHorizontal+" "+HorizontalTorqueMultiplier);
        if ((AccelerometerHorizontal >= 0.01f || AccelerometerHorizontal <= -0.01f) && AccelerometerHorizontal <= 10f)
        {
            // Turns the camera's yaw by the tilt, scaled by the current multiplier plus 0.05, and
            // zeroes its roll.
            mCamera.transform.rotation = Quaternion.Slerp(mCamera.transform.rotation, Quaternion.Euler(mCamera.transform.rotation.eulerAngles.x, mCamera.transform.rotation.eulerAngles.y + (HorizontalTorqueMultiplier + 0.05f) * Time.deltaTime * AccelerometerHorizontal, 0), Time.deltaTime * 5);
        }

        Vector3 torque = default(Vector3);
        // X drives pitch from forward tilt, Y is the constant lift axis and Z drives roll from
        // sideways tilt. Each part is later scaled by max_Rotor_Force * rotor_Velocity; the Y part
        // at 0.002 is about 44.5.
        Vector3 ControlForce = new Vector3(Vertical_Input * forward_Rotor_Torque_Multiplier * VerticalTorqueMultiplier, 1, AccelerometerHorizontal * HorizontalTorqueMultiplier * sideways_Rotor_Torque_Multiplier);


        if (main_Rotor_Active == true)
        {
            torque = torque + (ControlForce * max_Rotor_Force * rotor_Velocity);

            RaycastHit hit = default(RaycastHit);
            // If the ray hits nothing, hit keeps its default distance of 0, so the lift below is
            // applied then as well.
            Physics.Raycast(mTransform.position - Vector3.up, -Vector3.up, out hit);
            if (hit.distance <= 100.0f)
            {
                GetComponent<Rigidbody>().AddRelativeForce(Vector3.up * max_Rotor_Force * rotor_Velocity);
            }
            // Past 80 degrees of tilt, the craft is eased slowly back to level while its heading
            // is kept.
            if (Vector3.Angle(Vector3.up, mTransform.up) >= 80.0f)
            {
                mTransform.rotation = Quaternion.Slerp(mTransform.rotation, Quaternion.Euler(0, mTransform.rotation.eulerAngles.y, 0), Time.deltaTime * 0.1f);
            }
        }

        if (tail_Rotor_Active == true)
            torque = torque - Vector3.up * max_tail_Rotor_Force * tail_Rotor_Velocity;

        GetComponent<Rigidbody>().AddRelativeTorque(torque);

        // Spins the visible rotors a fixed 20 degrees per physics step.
        main_Rotor_GameObject.transform.Rotate(new Vector3(0, 20, 0));
        if (tail_Rotor_GameObject)
            tail_Rotor_GameObject.transform.Rotate(new Vector3(20, 0, 0));

    }

    public virtual void Update()
    {
        AccelerometerHorizontal = Input.acceleration.x;
        if (main_Rotor_Active == true)
        {
            main_Rotor_GameObject.transform.rotation = mTransform.rotation * Quaternion.Euler(0, rotor_Rotation, 0);
        }
        rotor_Rotation += max_Rotor_Velocity * rotor_Velocity * Time.deltaTime;
        tail_Rotor_Rotation += max_Tail_Rotor_Velocity * rotor_Velocity * Time.deltaTime;

        float hover_Precise_Speed = GetComponent<Rigidbody>().mass * Mathf.Abs(Physics.gravity.y) / max_Rotor_Force;
        // Uses the rotor_Velocity left by the previous frame: 22241.107 * 0.002 / 15000 is about
        // 0.00297.
        float tail_Rotor_Velocity_Helper = max_Rotor_Force * rotor_Velocity / max_tail_Rotor_Force;

        //PC control Lifting and Landing
        if (Input.GetAxis("Vertical2") != 0)
            rotor_Velocity += Input.GetAxis("Vertical2") * Time.deltaTime;
        else
            rotor_Velocity = Mathf.Lerp(rotor_Velocity, 0.00002f, Time.deltaTime * Time.deltaTime * 5);

        //mobile control application
        rotor_Velocity = 0.002f;

        // Strong tilt either way raises rotor_Velocity, only above a height of 1000.
        if(mTransform.position.y > 1000 && (AccelerometerHorizontal > 0.8f || AccelerometerHorizontal < -0.8f))
        {
            rotor_Velocity = 0.010f;
            Debug.Log("In condition");
        }

        // Example: tilt 0.2 with multiplier 7.5 gives about 0.003 - 1.5 = -1.497, which turns into
        // yaw torque in FixedUpdate.
        tail_Rotor_Velocity = tail_Rotor_Velocity_Helper - AccelerometerHorizontal * HorizontalTorqueMultiplier;

        // Keeps rotor_Velocity within 0 to 1.
        if (rotor_Velocity > 1.0f)
            rotor_Velocity = 1.0f;
        else
            if (rotor_Velocity < 0)
            rotor_Velocity = 0;

        int i = Input.touchCount;
        foreach (TouchTracker tracker in trackers)
        {
            tracker.Clean();
        }

        foreach(Touch touch in Input.touches)
        {
            // Hashtable returns null both for unknown finger ids and for ids cleared by
            // EndTracking, so both start a new tracker.
            TouchTracker tracker = (TouchTracker)trackerLookup[touch.fingerId];
            if (tracker != null)
            {
                tracker.Update(touch);
            }
            else
            {
                tracker = BeginTracking(touch);
            }
            if(touch.phase == TouchPhase.Ended)
            {
                EndTracking(tracker);
            }
        }

        // Trackers to end are gathered first, because removing from trackers while enumerating it
        // would invalidate the enumerator and throw.
        ArrayList cleaned = new ArrayList();
        foreach(TouchTracker tracker in trackers)
        {
            // Trackers with isDirty false after this frame's touches are ended.
            if (!tracker.isDirty)
            {
                cleaned.Add(tracker);
            }	
        }

        foreach(TouchTracker tracker in cleaned)
        {
            Debug.Log("cleaned not null>>>>" + tracker.fingerId);
            EndTracking(tracker);
        }

    }

    public virtual TouchTracker BeginTracking(Touch touch)
    {
        // The tracker is registered in both the list and the finger-id lookup, and EndTracking
        // must undo both.
        TouchTracker tracker = new TouchTracker(touch, mTransform);
        trackers.Add(tracker);
        trackerLookup[touch.fingerId] = tracker;
        return tracker;
    }

    public virtual void EndTracking(TouchTracker tracker)
    {
        tracker.End();
        trackers.Remove(tracker);
        // Sets the entry to null rather than removing the key; the null check in Update treats it
        // as absent.
        trackerLookup[tracker.fingerId] = null;
    }
}
