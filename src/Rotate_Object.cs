using UnityEngine;

public class Rotate_Object : MonoBehaviour
{

    public float Speed;
    Vector3 MyRotation;

	// Use this for initialization
	void Start ()
    {
        MyRotation = transform.eulerAngles;
	}
	
	// Update is called once per frame
	void Update ()
    {
        MyRotation.y += Speed * Time.deltaTime;
        transform.eulerAngles = MyRotation;
	}
}
