/*
 * Plays the end-of-task sequence once this component is added to the "dialgoue good work" dialog.
 * It makes the three final buttons opaque and springs the dialog to its local origin. It then
 * bounces the buttons into place with delays of 0.1, 0.2 and 0.3 s. Only after the third arrives
 * are their tk2dButtons enabled, their effects added and the particles and task sound played.
 */
using UnityEngine;
public class finalbtnscript : MonoBehaviour {
	void Start(){
		for(int i=1; i<=3; i++){
			GameObject.Find("finalbtn"+i).GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
		}
		iTween.MoveTo(GameObject.Find("dialgoue good work"), iTween.Hash("x",0,"y",0, "time", 1,"islocal",true,"easetype",iTween.EaseType.spring, "oncomplete","finalbtnmove", "oncompletetarget",gameObject ));
	}
	void finalbtnmove(){
		iTween.MoveTo(GameObject.Find("finalbtn1"), iTween.Hash("x",-2.14,"y",-1.92, "time", 1,"islocal",true,"delay",0.1,"easetype",iTween.EaseType.easeOutBounce, "oncomplete","", "oncompletetarget",gameObject ));
		iTween.MoveTo(GameObject.Find("finalbtn2"), iTween.Hash("x",-0.12,"y",-1.97, "time", 1,"islocal",true,"delay",0.2,"easetype",iTween.EaseType.easeOutBounce, "oncomplete","", "oncompletetarget",gameObject ));
		iTween.MoveTo(GameObject.Find("finalbtn3"), iTween.Hash("x",1.81,"y",-1.92, "time", 1,"islocal",true,"delay",0.3,"easetype",iTween.EaseType.easeOutBounce, "oncomplete","finalbtntrue", "oncompletetarget",gameObject ));
	}
	void finalbtntrue(){
		for(int i=1; i<=3 ;i++){
			GameObject.Find("finalbtn"+i).GetComponent<tk2dButton>().enabled = true;
		}
		GameObject.Find("finalbtn1").AddComponent<LeftArrowEffect>();
		GameObject.Find("finalbtn2").AddComponent<ButtonEffect>();
		GameObject.Find("finalbtn3").AddComponent<rightarrow>();
		for(int i=1 ; i<=2 ;i++){
			GameObject.Find("finaltaskparticles"+i).GetComponent<ParticleSystem>().Play();
		}
		GameObject.Find("tasksound").GetComponent<AudioSource>().Play();
	}
	void finalbtnFun(int num){
		
		if(num==1){
			Scene1.menucheck = false;
			Application.LoadLevel(0);
		}
		if(num==2){
			Scene1.menucheck = true;
			Application.LoadLevel(0);
		}
		if(num==3){
			Application.LoadLevel(1);
		}
		
	}
	// Update is called once per frame
	void Update () {
		
	}
}
