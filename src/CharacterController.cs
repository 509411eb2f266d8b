/*
 * Sets a character to crying, laughing or neutral. Start calls the method named by curentState via
 * SendMessage. Each state method sets up the obKhoc objects and stops the other sound. Khoc and
 * Cuoi do nothing while the "Sound" preference is nonzero; Binhthuong has no sound check.
 */
using UnityEngine;

public class CharacterController : MonoBehaviour {
	public enum State{
		Khoc,Cuoi,Binhthuong
	}
	public State curentState = State.Binhthuong;
	public AudioSource khoc;
	public AudioSource cuoi;
	public GameObject obCuoi;
	public GameObject[] obKhoc;
	// Use this for initialization
	void Start () {
		this.gameObject.SendMessage (curentState.ToString(), SendMessageOptions.DontRequireReceiver);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void Khoc(){
		if (PlayerPrefs.GetInt("Sound")==0) {
			khoc.Play ();
			// A non-empty obKhoc needs at least two entries: index 0 is shown or hidden, and index
			// 1 gets an image and an animator state.
			if(obKhoc.Length>0){
				obKhoc[0].SetActive (true);
				obKhoc[1].GetComponent<UseImageControl> ().Show (1);
				Animator an = obKhoc[1].GetComponent<Animator> ();
				an.SetInteger ("state", 1);
			}
			if(cuoi!=null){
				cuoi.Stop ();			
			}
				}
	}
	public void Cuoi(){
		if (PlayerPrefs.GetInt("Sound")==0) {
			cuoi.Play ();
			if(obKhoc.Length>0){
				obKhoc[0].SetActive (false);
				obKhoc[1].GetComponent<UseImageControl> ().Show (0);
				Animator an = obKhoc[1].GetComponent<Animator> ();
				an.SetInteger ("state", 0);
			}
			if(khoc!=null){
				khoc.Stop ();			
			}
				}
	}
	public void Binhthuong(){
		if(obKhoc.Length>0){
			Animator an = obKhoc[1].GetComponent<Animator> ();
			an.SetInteger ("state", 0);
		}
		if(cuoi!=null){
			cuoi.Stop ();			
		}
		if(khoc!=null){
			khoc.Stop ();			
		}
	}
}
