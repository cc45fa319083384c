/*
 * Scrolls a shared material's texture down one full tile every four seconds, starting two seconds
 * after Start.
 */
using UnityEngine;

public class Banner_Scroll : MonoBehaviour {

	public GameObject Sample_Obj; 
	float Target_Offset,Current_Offset;
	public float Speed;
	
	// Use this for initialization
	void Start () {
		Current_Offset = 0;
		Target_Offset = 0;
		
		Invoke("Scroll_Now",2);
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// Eases toward the target: with Speed 2 at 60 fps, each frame covers about 3% of the
		// remaining gap.
		Current_Offset = Mathf.Lerp(Current_Offset , Target_Offset ,Speed * Time.deltaTime);
		
		
		// Using sharedMaterial means every renderer with this material scrolls too.
		Sample_Obj.GetComponent<Renderer>().sharedMaterial.mainTextureOffset = new Vector2(0,Current_Offset);
	
	}
	
	void Scroll_Now () {
		Target_Offset = Target_Offset - 1;
		
		Invoke("Scroll_Now", 4);
	}
}
