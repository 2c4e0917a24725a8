using UnityEngine;

/// <summary>
/// Each frame copies the chosen position axes from main_obj and, optionally, the camera yaw from
/// global.pov_cam.
/// </summary>
public class privazka : MonoBehaviour
{
    public Transform main_obj;
    public bool pos_x = true;
    public bool pos_y = true;
    public bool pos_z = true;
    public bool cam_povorot = false;
    public float test;

    void Update()
    {
        test=global.pov_cam;

        // Every enabled axis dereferences main_obj, so it must be assigned unless all three flags
        // are off.
        if (pos_x)
        {
            float p_x = main_obj.transform.position.x;
            Vector3 _vec = transform.position;
            _vec.x = p_x;
            transform.position = _vec;
        }
        if (pos_y)
        {
            float p_y = main_obj.transform.position.y;
            Vector3 _vec = transform.position;
            _vec.y = p_y;
            transform.position = _vec;
        }
        if (pos_z)
        {
            float p_z = main_obj.transform.position.z;
            Vector3 _vec = transform.position;
            _vec.z = p_z;
            transform.position = _vec;
        }
        // Only the Y Euler angle is replaced; X and Z rotation are kept.
        if (cam_povorot)
        {
            float p_y = global.pov_cam;
            Vector3 _vec = transform.eulerAngles;
            _vec.y = p_y;
            transform.eulerAngles = _vec;
        }
    }
}
