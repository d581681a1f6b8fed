using UnityEngine;

public class CameraShake : MonoBehaviour
{
    public Transform camTransform;

    // How long the object should shake for.
    public static float shake = 0;

    // Amplitude of the shake. A larger value shakes the camera harder.
    public float shakeAmount = 10f;
    public float decreaseFactor = 100f;

    Vector3 originalPos;

void Awake()
    {
        if (camTransform == null)
        {
            camTransform = GetComponent(typeof(Transform)) as Transform;
        }
    }

    void OnEnable()
    {
        originalPos = camTransform.localPosition;
    }

    void Update()
    {
        if (shake > 0)
        {
            camTransform.localPosition = originalPos + Random.insideUnitSphere * shakeAmount;
            // Decays at decreaseFactor per second. With 100, a shake of 2 lasts about 0.02 s, one
            // or two frames at 60 fps.
            shake -= Time.deltaTime * decreaseFactor;
            if (shake <= 0)
            {
                camTransform.localPosition = originalPos;
            }
        }
    }
}
