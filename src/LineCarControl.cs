using UnityEngine;

/// <summary>
/// On each car prefab: drives the car from InputSystem's held inputs while the game state is PLAY.
/// Speeds are per second: throttle adds Acc, brake takes Brake, within 0 and MaxSpeed.
/// </summary>
public class LineCarControl : MonoBehaviour
{
    public float MaxSpeed;
    public float Brake;
    public float Acc;
    public float Fuel;
    public float CurrentSpeed;
    public float sideSpeed = 5;
    public float bodyRotationX;
    public float bodyRotationY;
    public float bodyRotationZ;
    public int m_GearNum;
    public bool isMoto;
    public bool useFull;

    public Transform Body;
    public Transform cameraFollow1;
    public Transform cameraFollow2;
    public Transform cameraFollow3;
    public Transform cameraContnier;
    public Camera backCamera;
    public GameObject flame;
    public GameObject fontLight;
    public GameObject rearLight;
    public Rigidbody rigi;
    public Collider collider;
    public AudioSource fullAudioSource;
    public LineCarAudio lineCarAudio;

    void Update()
    {
        if (GameMgr.Instance.GameState != GameState.PLAY)
        {
            return;
        }
        InputSystem input = InputSystem.Instance;
        float speed = CurrentSpeed;
        if (input.accel)
        {
            speed += Acc * Time.deltaTime;
        }
        if (input.brake)
        {
            speed -= Brake * Time.deltaTime;
        }
        CurrentSpeed = Mathf.Clamp(speed, 0, MaxSpeed);
        m_GearNum = (int)(CurrentSpeed / 40);

        Vector3 position = transform.position;
        Vector3 tilt = Vector3.zero;
        if (input.left)
        {
            position.x -= sideSpeed * Time.deltaTime;
            tilt = new Vector3(bodyRotationX, -bodyRotationY, bodyRotationZ);
        }
        if (input.right)
        {
            position.x += sideSpeed * Time.deltaTime;
            tilt = new Vector3(bodyRotationX, bodyRotationY, -bodyRotationZ);
        }
        position.z += CurrentSpeed * Time.deltaTime;
        transform.position = position;
        Body.localEulerAngles = tilt;
    }

    /// <summary>
    /// The first contact with a traffic car ends the run; the freeze that follows sets over.
    /// </summary>
    void OnCollisionEnter(Collision collision)
    {
        if (!GameMgr.Instance.over && PoolW.Instance.cars.Contains(collision.gameObject))
        {
            GameMgr.Instance.CarCollisionOver(collision.gameObject);
        }
    }
}
