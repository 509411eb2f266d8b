/*
 * Sets the SpriteRenderer's sprite from the array at random in Start, at once through Show, or on
 * the next frame through SetIndex. After Hidden is called, it fades the sprite out.
 */
using UnityEngine;
public class UseImageControl : MonoBehaviour {
	public Sprite[] sprite;
	SpriteRenderer render;
	public bool random;
	public bool check;
	public int id;
	private bool isHidden;
	// Use this for initialization
	void Start () {
		render=GetComponent<SpriteRenderer>();
		if(random){
			render.sprite=sprite[Random.Range(0,sprite.Length)];
		}
	}
	// Update is called once per frame
	void Update () {
		if(check){
		render.sprite=sprite[id];
			check=false;
		}
		if(isHidden){
			Color color=gameObject.GetComponent<SpriteRenderer>().color;
			// Alpha falls by 0.005 each frame, so an opaque sprite disappears after 200 frames.
			color.a-=0.005f;
			if(color.a<=0){
				color.a=0;
			}
			gameObject.GetComponent<SpriteRenderer>().color=color;
		}
	}
	public void Show(int index){
		render.sprite=sprite[index];
	}
	public void SetIndex(int index){
		id=index;
		check=true;
	}
	void Hidden(){
		isHidden=true;
	}
	void SetStateDefault(){
		print ("acx");
		Animator ani=GetComponent<Animator>();
		ani.SetInteger("state",0);
	}
}
