/*
 * Positions the camera around a target each frame: the follow distance grows toward MaxCamDis
 * while the bike is faster than 10 and shrinks toward MinCamDis otherwise. lookAtTarget orbits at
 * a damped yaw, and otherwise, unless dontLook is set, the camera drifts right while facing the
 * target. rotateAroundPlayer sweeps targetAngle down to 40 before handing over to lookAtTarget,
 * and endLevel raises it toward 90.
 */
using UnityEngine;

public class SmoothFollowCamera : MonoBehaviour
{

    public float speed;
    public float smooth = 0.3f;
    public Transform target;
    public Transform endTarget;
    public float stopX;
    float yVelocity = 0.0f;
    public float targetAngle = 360;

    public float height = 3.0f;

    public float distance = 5.0f;

    public bool lookAtTarget = false;

    public bool endLevel = false;

    public bool rotateAroundPlayer = false;

    public bool dontLook=false;

    void Start()
    {
        targetAngle = 40;
    }

    void Update()
    {
        if (GameManager._manager._motorCycle.bikeVelocity > 10)
        {
            // Distance changes at 2 units per second, and the clamp below also pulls any start
            // value back into range.
            if (distance < GameManager._manager.MaxCamDis) distance += Time.deltaTime * 2;

        }
        else
        {
            if (distance > GameManager._manager.MinCamDis) distance -= Time.deltaTime * 2;
        }
        distance = Mathf.Clamp(distance, GameManager._manager.MinCamDis, GameManager._manager.MaxCamDis);

        if (lookAtTarget)
        {
            float yAngle = Mathf.SmoothDampAngle(transform.eulerAngles.y, targetAngle - target.eulerAngles.y, ref yVelocity, smooth);
            Vector3 position = target.position;
            // The offset is rotated by yAngle, which is targetAngle minus the target's yaw; with
            // distance 5 and height 3 the camera sits 2 up and 5 back.
            position += Quaternion.Euler(0, yAngle, 0) * new Vector3(0, distance - height, -distance);
            transform.position = position;
            transform.LookAt(target.position);
        }
        else if(!dontLook)
        {
            transform.Translate(Vector3.right * Time.deltaTime*2);
            transform.LookAt(target.position);
        }

        if (rotateAroundPlayer)
        {
            RotateCameraAroundPlayer();
        }

        if (endLevel)
        {
            EndLevel();
        }
    }

    void RotateCameraAroundPlayer()
    {
        if (targetAngle > 40)
        {
            // targetAngle drops by speed per second; once it reaches 40 the sweep ends, the angle
            // is pinned at 40, and follow mode takes over.
            targetAngle -= Time.deltaTime * speed;
            float yAngle = Mathf.SmoothDampAngle(transform.eulerAngles.y, targetAngle - target.eulerAngles.y, ref yVelocity, smooth);
            Vector3 position = target.position;
            position += Quaternion.Euler(0, yAngle, 0) * new Vector3(0, distance - height, -distance);
            transform.position = position;
            transform.LookAt(target.position);
        }
        else
        {
            targetAngle = 40;
            rotateAroundPlayer = false;
            lookAtTarget = true;
        }
    }

    void EndLevel()
    {
        if (targetAngle < 90)
        {
            targetAngle += Time.deltaTime * speed ;
        }
    }
}
