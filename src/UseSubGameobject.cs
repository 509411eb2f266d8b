/*
 * HiddenSub fades out the sub items. When an item reaches zero, tuongtac[0] is hidden and help is
 * called on the next object. For checkturn 2, that step also turns on tuongtac[1]'s items and then
 * calls help on tuongtac[2]. ActiveWalkmen does anything only while isHelp is true.
 */
using UnityEngine;

public class UseSubGameobject : MonoBehaviour {
	public GameObject[] subItems;
	public GameObject[] tuongtac;
	public bool isHelp;
	bool status;
	public int checkturn;
	// Use this for initialization
	void Start () {
		isHelp=true;
	}
	
	// Update is called once per frame
	void Update () {
		if(status){
			for (int i = 0; i < subItems.Length; i++) {
				Color color=subItems[i].GetComponent<SpriteRenderer>().color;
				// Alpha falls by 0.003 each frame. When any item reaches zero, status is cleared
				// and the other items stop fading from the next frame.
				color.a-=0.003f;
				if(color.a<=0){
					color.a=0;
					tuongtac[0].SetActive(false);
					status=false;
					if(checkturn==2){
						tuongtac[1].GetComponent<UseSubGameobject>().Actives();
						tuongtac[2].GetComponent<ButtonNotUI>().CallHelp();
					}else{
						tuongtac[1].GetComponent<ButtonNotUI>().CallHelp();
					}
				}
				subItems[i].GetComponent<SpriteRenderer>().color=color;
			}
		
		}
	}
	public void Actives(){
		for (int i = 0; i < subItems.Length; i++) {
			subItems[i].SetActive(true);
		}
	}
	public void ActiveWalkmen(){
		if(!isHelp){
			return;
		}
		subItems[0].SetActive(true);
		tuongtac[0].SetActive(false);
		for (int i = 1; i < subItems.Length; i++) {
			subItems[i].collider2D.enabled=false;
		}
	}
	public void HiddenSub(){
		status=true;
	}
	public void IsHelp(){
		// Picks one of the first five items, so subItems needs at least five entries.
		int index=Random.Range(0,5);
		subItems[index].SendMessage("IsHelp",SendMessageOptions.DontRequireReceiver);
	}
}
