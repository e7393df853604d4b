/*
 * Makes a sprite draggable with the mouse and turns each drag into a step of a scene chore, picked
 * by the dragged object's name. Start records the object's home local position and sorting order.
 * OnMouseDown lifts the sprite, pauses its tweens and shows the hint arrows or preview sprites for
 * its target. OnMouseDrag moves the sprite under the pointer and tests whether it has reached its
 * target rectangle or target object; on success it locks the object in place and calls a method on
 * that scene's controller object. OnMouseUp sends an unfinished item back home, restores its
 * sorting order and hides the hints. Static counters such as Clothiron.counter,
 * WashingDish.platescounter and DinnerScene.platecounter decide which target is live, and
 * GameManager.Instance.dragon turns off press and drag handling.
 */
using UnityEngine;
using System;
using Random = UnityEngine.Random;
/// <summary>
/// OnMouseDown, OnMouseDrag and OnMouseUp reach only an object that has a collider, so a
/// BoxCollider is required. The success paths below destroy that collider, which stops all later
/// mouse events on the object.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class dg: MonoBehaviour
{
	 Vector3 screenPoint;
	 /// <summary>
	 /// The gap between the object's world position and the pointer's world position at press time.
	 /// Adding it back on each drag frame keeps the grab point under the pointer, so the pivot does
	 /// not jump to the cursor.
	 /// </summary>
	 Vector3 offset;
	 /// <summary>
	 /// Home local position captured in Start. OnMouseUp writes it back, so any release that did
	 /// not finish a placement returns the item here. Storing the local position keeps the home
	 /// point correct relative to the parent.
	 /// </summary>
	 public Vector3 myPos;
	 /// <summary>
	 /// Sorting order captured in Start. OnMouseDown raises the sprite to 50 and OnMouseUp puts
	 /// this value back.
	 /// </summary>
	 public int Sortorder;
	/// <summary>
	/// Optional hooks for other scripts, each raised at the end of its mouse handler. The down and
	/// move events fire only while GameManager.Instance.dragon is false; the up event fires on
	/// every release.
	/// </summary>
	public event Action ActionDownEvent;
	
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent ;
	 /// <summary>
	 /// flag1 and flag2 throttle the rubbing tasks (the iron and the dirt cleaner form) in
	 /// OnMouseDrag. flag2 allows one progress step, and it is cleared only when the object has
	 /// moved away from the position stored in Pos.
	 /// </summary>
	 int flag1 = 0;int flag2 = 0;int flagb=0;
	/// <summary>
	/// World position sampled by the flag1 logic in OnMouseDrag and compared with the current
	/// position to detect movement.
	/// </summary>
	public Vector3 Pos;
	void Start()
	{
		myPos = transform.localPosition;
		// The dinner scene keeps its sorting order on tk2dSprite and the other scenes on
		// SpriteRenderer. The same flag picks the component again in OnMouseDown and OnMouseUp.
		if(!GameManager.Instance.dinnerscene)
		Sortorder = gameObject.GetComponent<SpriteRenderer>().sortingOrder;
		else
			Sortorder=gameObject.GetComponent<tk2dSprite>().SortingOrder;
	}
	
	/// <summary>
	/// Starts a drag. It records the grab offset, lifts the sprite to sorting order 50 so it draws
	/// above the scene, and pauses its tweens. In build index 1 it also shows the hint for this
	/// object's target at full or half alpha. OnMouseUp hides the same hints with alpha 0, so each
	/// branch here has a matching branch there.
	/// </summary>
	void OnMouseDown()
	{
		// While GameManager.Instance.dragon is true a press does nothing, and ActionDownEvent is
		// not raised.
		if(!GameManager.Instance.dragon)
		{
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		if(!GameManager.Instance.dinnerscene)
		gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
		else
			gameObject.GetComponent<tk2dSprite>().SortingOrder=50;
		// Pausing the object's iTween animations stops them from overwriting its position during
		// the drag; OnMouseUp resumes them.
		iTween.Pause(gameObject);
			// Names below are matched exactly, spaces included, so a renamed scene object no
			// longer gets its hint.
			if(Application.loadedLevel == 1)
			{
			// Any of the nine objects item 1 to item 9 shows the single shared Arrow.
			for(int i =1 ; i<=9 ; i++)
			{	if(gameObject.transform.name == "item "+i)
					{
						GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);
		
					}
			}
			// The handkerchief shows two arrows at once, Arrow1 and Arrow2.
			if(gameObject.transform.name == "handkerchief")
			{
				GameObject.Find("Arrow1").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);	
				GameObject.Find("Arrow2").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);
			}
			if(gameObject.transform.name == "cloth")
			{
				// RoomClean.counter picks the cloth's arrow: 1 shows Arrow4, 2 shows Arrow5, and
				// any other value shows none.
				if(RoomClean.counter ==1)
				GameObject.Find("Arrow4").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);	
				if(RoomClean.counter ==2)
				GameObject.Find("Arrow5").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);
			}
			if(gameObject.transform.name == "cleaner normal")
			{
				// The cleaner lights three arrows together, Arrow6 through Arrow8.
				for(int i =6 ; i<=8 ; i++)
				{
						GameObject.Find("Arrow"+i).GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);		
				}
			}
				if(gameObject.transform.name == "sack black open")
				{
					GameObject.Find("Arrow9").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);
				}
				// Each basket shirt previews its own target at half alpha; for example, dragging
				// shirt in basket 3 shows shirtiron3.
				for(int i = 1 ; i <= 5 ; i++)
				{
					if(gameObject.transform.name == "shirt in basket "+i)
					{
						GameObject.Find("shirtiron"+i).GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0.5f);
					}
				}
				if(gameObject.transform.name == "iron")
				{
					GameObject.Find("clothArrow1").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);	
				}
				// Only the shirt for the current Clothiron.counter matches. With counter 2 the
				// name must be shirtiron2.3, and presshirt2.3 then appears at half alpha.
				if(gameObject.transform.name == "shirtiron"+Clothiron.counter+".3")
				{
					GameObject.Find("presshirt"+Clothiron.counter+".3").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0.5f);
				}
				for(int i = 1 ; i <= 5 ; i++)
				{
					if(gameObject.transform.name == "presshirt"+i+".3")
					{
						GameObject.Find("hanging shirt "+i).GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0.5f);
					}
				}
				if(gameObject.transform.name == "gel bottle")
				{
					GameObject.Find("washarrow2").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);	
				}
				// The current plate, named from WashingDish.platescounter, has two modes chosen by
				// GameManager.Instance.finalplate. While it is false the plate is being washed,
				// and the parity of WashingDish.counter picks the arrow: even shows washarrow2,
				// odd shows washarrow3.
				if(gameObject.transform.name == "plate clean "+ WashingDish.platescounter && !GameManager.Instance.finalplate)
				{
					if(WashingDish.counter %2==0)
						GameObject.Find("washarrow2").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);	
					else
						GameObject.Find("washarrow3").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);	
					// Children 0 and 1 rise by 50 so they stay above the parent, which is now at
					// 50; a child at order 3 becomes 53. OnMouseUp subtracts the same 50, so the
					// two steps must stay paired or the children shift by 50 on every drag.
					for(int i = 0 ; i <=1 ; i++)
					{
							gameObject.transform.GetChild(i).GetComponent<SpriteRenderer>().sortingOrder = gameObject.transform.GetChild(i).GetComponent<SpriteRenderer>().sortingOrder + 50;
					}
				}
				// When finalplate is set, the slot finalplate<platescounter> appears at half alpha
				// as the drop preview.
				if(gameObject.transform.name == "plate clean "+ WashingDish.platescounter && GameManager.Instance.finalplate)
				{
					GameObject.Find("finalplate"+WashingDish.platescounter).GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0.5f);	
				}
				if(gameObject.transform.name == "dirt cleaner form")
				{
					GameObject.Find("washarrow3").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);	
				}
				for(int i = 1 ; i <= 9 ; i++)
				{
					// The tag of an olditems object picks its arrow: Bin1 shows fridgearrow1 and
					// Bin2 shows fridgearrow2.
					if(gameObject.transform.name == "olditems"+i)
					{
						if(gameObject.tag == "Bin1")
						{
							GameObject.Find("fridgearrow1").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);	

						}
						if(gameObject.tag == "Bin2")
						{
							GameObject.Find("fridgearrow2").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);	
							
						}
					}
				}
				// Starts the bubble particles and moves each of fridgeArrow11 to fridgeArrow19
				// onto its parent's world position. Building a Vector2 sets z to 0. OnMouseUp
				// later pushes these arrows back to local (100, 100).
				if(gameObject.transform.name == "bottle dirt cleaner")
				{
					GameObject.Find("fridgebubblespar").GetComponent<ParticleSystem>().Play();
					for(int i = 11 ; i <= 19 ; i++)
					{

						GameObject dirt = GameObject.Find("fridgeArrow"+i).transform.parent.gameObject ;
			
						GameObject.Find("fridgeArrow"+i).transform.position=new Vector2(dirt.transform.position.x,dirt.transform.position.y);
					}
				}
				// The foam uses the same arrow placement as the dirt cleaner bottle, with its own
				// particle system.
				if(gameObject.transform.name == "fridgefoam")
				{
					GameObject.Find("fridgefoambubblespar").GetComponent<ParticleSystem>().Play();
					for(int i = 11 ; i <= 19 ; i++)
					{

						GameObject dirt = GameObject.Find("fridgeArrow"+i).transform.parent.gameObject ;
						
						GameObject.Find("fridgeArrow"+i).transform.position=new Vector2(dirt.transform.position.x,dirt.transform.position.y);
					}
				}
				for(int i = 1 ; i <= 9 ; i++)
				{
					if(gameObject.transform.name == "newitem"+i)
					{
						GameObject.Find("newitemshint"+i).GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f,0.5f);
					}
				}
				// Dinner previews switch the matching sample slot to the sprite with the same
				// variant number and show it at half alpha. For example, dragging dinnercloth3
				// sets sampletablecloth to sprite tablecloth 3.
				for(int i = 1 ; i <= 5 ; i++)
				{
					if(gameObject.transform.name == "dinnercloth"+i)
					{
						GameObject.Find("sampletablecloth").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("sampletablecloth").GetComponent<tk2dSprite>().GetSpriteIdByName("tablecloth "+i));
						GameObject.Find("sampletablecloth").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0.5f);	
					}
				}
				for(int i = 1 ; i <= 5 ; i++)
				{
					// The plate, spoon, juice, candle, chicken and salad previews target the slot
					// numbered by DinnerScene.platecounter. With platecounter 2, dragging
					// tableplate4 shows sprite plate 4 on sampleplate2.
					if(gameObject.transform.name == "tableplate"+i)
					{
						GameObject.Find("sampleplate"+DinnerScene.platecounter).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("sampleplate"+DinnerScene.platecounter).GetComponent<tk2dSprite>().GetSpriteIdByName("plate "+i));
						GameObject.Find("sampleplate"+DinnerScene.platecounter).GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0.5f);	
					}
				}
				for(int i = 1 ; i <= 5 ; i++)
				{
					if(gameObject.transform.name == "tablespoon"+i)
					{
						GameObject.Find("samplespoon"+DinnerScene.platecounter).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("samplespoon"+DinnerScene.platecounter).GetComponent<tk2dSprite>().GetSpriteIdByName("spoon set "+i));
						GameObject.Find("samplespoon"+DinnerScene.platecounter).GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0.5f);	
					}
				}
				for(int i = 1 ; i <= 5 ; i++)
				{
					if(gameObject.transform.name == "tablejuice"+i)
					{
						GameObject.Find("sampleglass"+DinnerScene.platecounter).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("sampleglass"+DinnerScene.platecounter).GetComponent<tk2dSprite>().GetSpriteIdByName("juice "+i));
						GameObject.Find("sampleglass"+DinnerScene.platecounter).GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0.5f);	
					}
				}
				for(int i = 1 ; i <= 5 ; i++)
				{
					if(gameObject.transform.name == "tablecandle"+i)
					{
						GameObject.Find("samplecandle"+DinnerScene.platecounter).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("samplecandle"+DinnerScene.platecounter).GetComponent<tk2dSprite>().GetSpriteIdByName("candle "+i));
						GameObject.Find("samplecandle"+DinnerScene.platecounter).GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0.5f);	
					}
				}
				// These loops cover two chicken variants and three salad variants, against five
				// for the other dinner items.
				for(int i = 1 ; i <= 2 ; i++)
				{
					if(gameObject.transform.name == "tablechicken"+i)
					{
						GameObject.Find("samplechicken"+DinnerScene.platecounter).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("samplechicken"+DinnerScene.platecounter).GetComponent<tk2dSprite>().GetSpriteIdByName("chicken roast "+i));
						GameObject.Find("samplechicken"+DinnerScene.platecounter).GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0.5f);	
					}
				}
				for(int i = 1 ; i <= 3 ; i++)
				{
					if(gameObject.transform.name == "tablesalad"+i)
					{
						GameObject.Find("saladsample"+DinnerScene.platecounter).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("saladsample"+DinnerScene.platecounter).GetComponent<tk2dSprite>().GetSpriteIdByName("salad"+i));
						GameObject.Find("saladsample"+DinnerScene.platecounter).GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0.5f);	
					}
				}
			}
			// Raised after the hints are shown, so a subscriber sees the object already lifted and
			// paused.
			if(ActionDownEvent!= null)
			 ActionDownEvent() ;
		}}
		
	/// <summary>
	/// Each drag frame moves the object under the pointer, then runs the task checks for its name,
	/// and a passing check finishes the task in that same frame. Each branch that completes a task
	/// destroys this component and the collider. OnMouseUp of this component then never runs, so
	/// the object keeps its placed position.
	/// </summary>
	void OnMouseDrag()
	{
		if(!GameManager.Instance.dragon)
		{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
			// z is forced to 0 so the sprite stays on the scene plane, whatever depth the
			// conversion returned.
			gameObject.transform.position = new Vector3(curPosition.x,curPosition.y ,0);
		// Throttle trace for continuous motion through p1, p2, p3 and p4. Frame 1 stores Pos = p1
		// and allows a step. Frame 2 finds Pos different from p2, clears both flags and allows a
		// step. Frame 3 stores p3, but flag2 is still set, so no step. Frame 4 clears and steps
		// again. Holding still after a step allows no further steps, so rubbing advances only
		// while the pointer moves.
		if(flag1 ==0)
		{
				Pos = transform.position;
				flag1 = 1;
		}
		if(Pos != transform.position)
		{
				flag1 = 0;
				flag2 = 0;
		}
		// The iron works only inside a fixed world rectangle with open bounds: x from 0.41 to 2.89
		// and y from -2.91 to 0.16. At (1.5, -1) it irons; at (3, -1) nothing happens.
		if(gameObject.transform.name == "iron")
		{
			if(gameObject.transform.position.x >0.41f)
			{
				if(gameObject.transform.position.y >-2.91f)
				{
					if(gameObject.transform.position.x <2.89f)
					{
						if(gameObject.transform.position.y <0.16f && flag2 == 0)
						{
								flag2 = 1;
								GameObject.Find("Smoke").GetComponent<ParticleSystem>().Play();
							// Ironing is a two-stage fade on the current shirt. Each step adds
							// 0.01 alpha to shirtiron<counter>.2 while that alpha is at most 1, so
							// starting from 0 takes about a hundred steps. The .3 layer then fades
							// in the same way. The finish branch runs only once both layers read
							// above 1.
							if(GameObject.Find("shirtiron"+Clothiron.counter+".2").GetComponent<SpriteRenderer>().color.a <=1)
							{
								GameObject.Find("shirtiron"+Clothiron.counter+".2").GetComponent<SpriteRenderer>().color = new Color ( 1 ,1,1,GameObject.Find("shirtiron"+Clothiron.counter+".2").GetComponent<SpriteRenderer>().color.a +0.01f);
							}
							else
							{
								if(GameObject.Find("shirtiron"+Clothiron.counter+".2").GetComponent<SpriteRenderer>().color.a >=1 && GameObject.Find("shirtiron"+Clothiron.counter+".3").GetComponent<SpriteRenderer>().color.a <=1)
								{
										GameObject.Find("shirtiron"+Clothiron.counter+".3").GetComponent<SpriteRenderer>().color = new Color ( 1 ,1,1,GameObject.Find("shirtiron"+Clothiron.counter+".3").GetComponent<SpriteRenderer>().color.a +0.01f);
								}
								else
								{
								// Finish: stops the smoke, hides the arrow, locks the iron and
								// hands control to Clothiron.ironmove.
								GameObject.Find("Smoke").GetComponent<ParticleSystem>().Stop();
									GameObject.Find("clothArrow1").GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f,0f);
									Destroy(gameObject.GetComponent<dg>());
									Destroy(gameObject.GetComponent<BoxCollider>());
									GameObject.Find("ClothIron").GetComponent<Clothiron>().ironmove();
								}
							}
						}
						
					}
				}
			}
		}
			// Shirt tasks for build index 1. Each snap test is an open square of half-width 0.5
			// around the target. With shirtiron<i> at (2, 1), a shirt at (2.3, 0.6) snaps and one
			// at (2.6, 1) does not.
			if(Application.loadedLevel == 1)
			{
			for(int i = 1 ; i <= 5 ; i++)
			{
				if(gameObject.transform.name == "shirt in basket "+i)
				{
				if(GameObject.Find("shirt in basket "+i).transform.position.x >GameObject.Find("shirtiron"+i).transform.position.x -0.5f)
				{
					if(GameObject.Find("shirt in basket "+i).transform.position.y > GameObject.Find("shirtiron"+i).transform.position.y -0.5f)
					{
						if(GameObject.Find("shirt in basket "+i).transform.position.x < GameObject.Find("shirtiron"+i).transform.position.x +0.5f)
						{
							if(GameObject.Find("shirt in basket "+i).transform.position.y <GameObject.Find("shirtiron"+i).transform.position.y +0.5f)
							{
								// The dragged shirt is hidden and the target is shown at full
								// alpha, so the placement reads as a swap rather than a move of
								// this object.
								GameObject.Find("shirt in basket "+i).GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f,0f);
								GameObject.Find("shirtiron"+i).GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f,1f);
								Destroy(gameObject.GetComponent<dg>());
									Destroy(gameObject.GetComponent<BoxCollider>());
									GameObject.Find("fixpar").GetComponent<ParticleSystem>().Play();
								GameObject.Find("ClothIron").GetComponent<Clothiron>().ironDg();
								// Random.Range with int arguments excludes the upper bound, so
								// this plays one of randomsound1 through randomsound9.
								GameObject.Find("randomsound"+Random.Range(1,10)).GetComponent<AudioSource>().Play();
							}
						}
					}
				}
			}}
			// Only the current shirt's ironed .3 layer is live. It snaps to presshirt<counter>.3
			// with the same 0.5 tolerance, then hands over to Clothiron.shirtsbasketdg.
			if(gameObject.transform.name == "shirtiron"+Clothiron.counter+".3")
			{
				if(GameObject.Find("shirtiron"+Clothiron.counter+".3").transform.position.x >GameObject.Find("presshirt"+Clothiron.counter+".3").transform.position.x -0.5f)
				{
					if(GameObject.Find("shirtiron"+Clothiron.counter+".3").transform.position.y > GameObject.Find("presshirt"+Clothiron.counter+".3").transform.position.y -0.5f)
					{
						if(GameObject.Find("shirtiron"+Clothiron.counter+".3").transform.position.x < GameObject.Find("presshirt"+Clothiron.counter+".3").transform.position.x +0.5f)
						{
							if(GameObject.Find("shirtiron"+Clothiron.counter+".3").transform.position.y <GameObject.Find("presshirt"+Clothiron.counter+".3").transform.position.y +0.5f)
							{
								GameObject.Find("shirtiron"+Clothiron.counter+".3").GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f,0f);
								GameObject.Find("presshirt"+Clothiron.counter+".3").GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f,1f);
								Destroy(gameObject.GetComponent<dg>());
									Destroy(gameObject.GetComponent<BoxCollider>());
								GameObject.Find("ClothIron").GetComponent<Clothiron>().shirtsbasketdg();
								GameObject.Find("randomsound"+Random.Range(1,10)).GetComponent<AudioSource>().Play();
							}
						}
					}
				}
			}
			// Hanging uses a wider tolerance of 1.4 on each axis around hanging shirt <i>. On
			// success the hanging shirt gets an effect1 component, the fixpar particles are moved
			// 1 unit below it before playing, and Clothiron.hangcheck is called.
			for(int i = 1 ; i <= 5 ; i++)
			{
				if(gameObject.transform.name == "presshirt"+i+".3")
				{
				if(GameObject.Find("presshirt"+i+".3").transform.position.x >GameObject.Find("hanging shirt "+i).transform.position.x -1.4f)
				{
					if(GameObject.Find("presshirt"+i+".3").transform.position.y > GameObject.Find("hanging shirt "+i).transform.position.y -1.4f)
					{
						if(GameObject.Find("presshirt"+i+".3").transform.position.x < GameObject.Find("hanging shirt "+i).transform.position.x +1.4f)
						{
							if(GameObject.Find("presshirt"+i+".3").transform.position.y <GameObject.Find("hanging shirt "+i).transform.position.y +1.4f)
							{
								GameObject.Find("presshirt"+i+".3").GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f,0f);
								 GameObject.Find("hanging shirt "+i).GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f,1f);
								Destroy(gameObject.GetComponent<dg>());
								Destroy(gameObject.GetComponent<BoxCollider>());
								GameObject.Find("hanging shirt "+i).AddComponent<effect1>();
								GameObject.Find("fixpar").transform.position = new Vector2(GameObject.Find("hanging shirt "+i).transform.position.x,GameObject.Find("hanging shirt "+i).transform.position.y-1f);
								GameObject.Find("fixpar").GetComponent<ParticleSystem>().Play();
								GameObject.Find("ClothIron").GetComponent<Clothiron>().hangcheck();
								GameObject.Find("randomsound"+Random.Range(1,10)).GetComponent<AudioSource>().Play();
							}
						}
					}
				}
			}}

			}
			// A second block for build index 1, covering the sack, the washing tasks, the fridge
			// items and the dinner table.
			if(Application.loadedLevel == 1)
			{
			// The sack has a fixed drop rectangle: x from -3.39 to -1.04 and y from -3.99 to
			// -1.46. On entry it is parked at local (-2.2, -1.37) with sorting order 12. Because
			// this component is then gone, OnMouseUp neither puts Sortorder back nor moves the
			// sack home.
			if(gameObject.transform.name == "sack black open")
			{
				if(gameObject.transform.position.x >-3.39f)
				{
					if(gameObject.transform.position.y > -3.99f)
					{
						if(gameObject.transform.position.x < -1.04f)
						{
							if(gameObject.transform.position.y <-1.46f)
							{
								GameObject.Find("Arrow9").GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f,0f);
								gameObject.GetComponent<SpriteRenderer>().sortingOrder = 12;
								Destroy(gameObject.GetComponent<dg>());
									Destroy(gameObject.GetComponent<BoxCollider>());
								gameObject.transform.localPosition = new Vector3(-2.2f,-1.37f);
								GameObject.Find("RoomClean").GetComponent<RoomClean>().moveitem();
							}
						}
					}
				}
			}
				// The gel bottle's drop rectangle is x from -1.86 to 1.02 and y from -2.03 to
				// 0.42. On entry the bottle is parked at local (-1.8, 0.36), and
				// WashingDish.moveitem on the WashindDish object takes over.
				if(gameObject.transform.name == "gel bottle")
				{
					if(gameObject.transform.position.x >-1.86f)
					{
						if(gameObject.transform.position.y > -2.03f)
						{
							if(gameObject.transform.position.x < 1.02f)
							{
								if(gameObject.transform.position.y < 0.42f)
							{
								GameObject.Find("washarrow2").GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f,0f);
								Destroy(gameObject.GetComponent<dg>());
									Destroy(gameObject.GetComponent<BoxCollider>());
								gameObject.transform.localPosition = new Vector3(-1.8f,0.36f);
								GameObject.Find("WashindDish").GetComponent<WashingDish>().moveitem();
							}
						}
					}
				}
			}
				// The sponge rubs inside x from -5.51 to -3.57 and y from -1.47 to 0.3, throttled
				// by flag2 like the iron. Each step raises the alpha of child 1 of the current
				// plate clean object by 0.01 and keeps the sponge sound and bubbles going.
				if(gameObject.transform.name == "dirt cleaner form")
				{
					if(gameObject.transform.position.x >-5.51f)
					{
						if(gameObject.transform.position.y > -1.47f)
						{
							if(gameObject.transform.position.x < -3.57f)
							{
								if(gameObject.transform.position.y < 0.3f && flag2 ==0)
								{
									flag2 = 1;
									// Checking isPlaying stops the sound from restarting at its
									// start on every step.
									if(!GameObject.Find("spongesound").GetComponent<AudioSource>().isPlaying)
									{
										GameObject.Find("spongesound").GetComponent<AudioSource>().Play();
									}
									GameObject.Find("bubblespar").GetComponent<ParticleSystem>().Play();
									if(GameObject.Find("plate clean "+ WashingDish.platescounter).transform.GetChild(1).GetComponent<SpriteRenderer>().color.a <=1)
									{
										GameObject.Find("plate clean "+ WashingDish.platescounter).transform.GetChild(1).GetComponent<SpriteRenderer>().color = new Color (1,1,1,GameObject.Find("plate clean "+ WashingDish.platescounter).transform.GetChild(1).GetComponent<SpriteRenderer>().color.a +0.01f);
									}
									else
									{
										GameObject.Find("bubblespar").GetComponent<ParticleSystem>().Stop();
										GameObject.Find("spongesound").GetComponent<AudioSource>().Stop();
										 GameObject.Find("washarrow3").GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f,0f);
										Destroy(gameObject.GetComponent<dg>());
										Destroy(gameObject.GetComponent<BoxCollider>());
										GameObject.Find("WashindDish").GetComponent<WashingDish>().backfoam();
									}
								}
							}
						}
					}
				}
				// Any of plate clean 1 to 5 snaps onto the finalplate with the same number, using
				// the 0.5 tolerance. This test does not read GameManager.Instance.finalplate, but
				// on success it sets that flag to false before calling WashingDish.platesDg.
				for(int i = 1 ; i <=5 ; i++)
			{
				if(gameObject.transform.name == "plate clean "+i)
				{
				if(GameObject.Find("plate clean "+i).transform.position.x >GameObject.Find("finalplate"+i).transform.position.x -0.5f)
				{
					if(GameObject.Find("plate clean "+i).transform.position.y > GameObject.Find("finalplate"+i).transform.position.y -0.5f)
					{
						if(GameObject.Find("plate clean "+i).transform.position.x < GameObject.Find("finalplate"+i).transform.position.x +0.5f)
						{
							if(GameObject.Find("plate clean "+i).transform.position.y <GameObject.Find("finalplate"+i).transform.position.y +0.5f)
							{
								GameObject.Find("plate clean "+i).GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f,0f);
								 GameObject.Find("finalplate"+i).GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f,1f);
								Destroy(gameObject.GetComponent<dg>());
								Destroy(gameObject.GetComponent<BoxCollider>());
								GameManager.Instance.finalplate = false;
								GameObject.Find("WashindDish").GetComponent<WashingDish>().platesDg();
								GameObject.Find("randomsound"+Random.Range(1,10)).GetComponent<AudioSource>().Play();
							}
						}
					}
				}
			}}
			// Fridge restocking: newitem<i> snaps onto newitemshint<i>. The hint is set to scale
			// 0.8 and tweened back to 1 over one second with an elastic ease, then
			// FridgeClean.newitemsout is called.
			for(int i = 1 ; i <=9 ; i++)
			{
				if(gameObject.transform.name == "newitem"+i)
				{
				if(GameObject.Find("newitem"+i).transform.position.x >GameObject.Find("newitemshint"+i).transform.position.x -0.5f)
				{
					if(GameObject.Find("newitem"+i).transform.position.y > GameObject.Find("newitemshint"+i).transform.position.y -0.5f)
					{
						if(GameObject.Find("newitem"+i).transform.position.x < GameObject.Find("newitemshint"+i).transform.position.x +0.5f)
						{
							if(GameObject.Find("newitem"+i).transform.position.y <GameObject.Find("newitemshint"+i).transform.position.y +0.5f)
							{
								GameObject.Find("newitem"+i).GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f,0f);
								 GameObject.Find("newitemshint"+i).GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f,1f);
								Destroy(gameObject.GetComponent<dg>());
								Destroy(gameObject.GetComponent<BoxCollider>());
								GameObject.Find("newitemshint"+i).transform.localScale=new Vector2(0.8f,0.8f);
								iTween.ScaleTo(GameObject.Find("newitemshint"+i),iTween.Hash("x",1f,"y",1f,"time",1f,"islocal",true,"easetype",iTween.EaseType.easeOutElastic));
								GameObject.Find("FridgeClean").GetComponent<FridgeClean>().newitemsout();
								GameObject.Find("randomsound"+Random.Range(1,10)).GetComponent<AudioSource>().Play();
							}
						}
					}
				}
			}}
			// Dropping any of the five cloths within 0.5 of sampletablecloth shows the preview
			// sprite chosen in OnMouseDown at full alpha. The dragged cloth returns to its
			// parent's world position, with the parent looked up by name. All five cloths then
			// lose their drag, collider and tween and go back to scale 1, so only one cloth can
			// ever be chosen.
			for(int i = 1 ; i <=5 ; i++)
			{
				if(gameObject.transform.name == "dinnercloth"+i)
				{
				if(GameObject.Find("dinnercloth"+i).transform.position.x >GameObject.Find("sampletablecloth").transform.position.x -0.5f)
				{
					if(GameObject.Find("dinnercloth"+i).transform.position.y > GameObject.Find("sampletablecloth").transform.position.y -0.5f)
					{
						if(GameObject.Find("dinnercloth"+i).transform.position.x < GameObject.Find("sampletablecloth").transform.position.x +0.5f)
						{
							if(GameObject.Find("dinnercloth"+i).transform.position.y <GameObject.Find("sampletablecloth").transform.position.y +0.5f)
							{
								GameObject.Find("sampletablecloth").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,1f);
								
								GameObject.Find("sampletablecloth").transform.localScale=new Vector2(0.8f,0.8f);
								iTween.ScaleTo(GameObject.Find("sampletablecloth"),iTween.Hash("x",1f,"y",1f,"time",1f,"islocal",true,"easetype",iTween.EaseType.easeOutElastic));
								string parentname = gameObject.transform.parent.name;
								gameObject.transform.position = new Vector2(GameObject.Find(parentname).transform.position.x,GameObject.Find(parentname).transform.position.y);
									for(int j = 1;j<=5;j++)
									{
									Destroy(GameObject.Find("dinnercloth"+j).GetComponent<dg>());
									Destroy(GameObject.Find("dinnercloth"+j).GetComponent<BoxCollider>());
									Destroy(GameObject.Find("dinnercloth"+j).GetComponent<iTween>());
									iTween.Pause(GameObject.Find("dinnercloth"+j));
									GameObject.Find("dinnercloth"+j).transform.localScale = new Vector2(1f,1f);
									}
								GameObject.Find("randomsound"+Random.Range(1,10)).GetComponent<AudioSource>().Play();
								GameObject.Find("DinnerScene").GetComponent<DinnerScene>().barmoveback();
							}
						}
					}
				}
			}}
			// A plate fills slot sampleplate<platecounter>. Only the dragged item is locked: it
			// returns to its parent's position and loses its drag, collider, jellyeffect and
			// iTween components. Its name goes into DinnerScene.deconame and
			// GameManager.Instance.checkdeco is set. platecounter then advances, so the next item
			// of this kind targets the next slot. When the increment reaches 4, barmoveback is
			// called; starting from 1, that is the third placement.
			for(int i = 1 ; i <=5 ; i++)
			{
				if(gameObject.transform.name == "tableplate"+i)
				{
				if(GameObject.Find("tableplate"+i).transform.position.x >GameObject.Find("sampleplate"+DinnerScene.platecounter).transform.position.x -0.5f)
				{
					if(GameObject.Find("tableplate"+i).transform.position.y > GameObject.Find("sampleplate"+DinnerScene.platecounter).transform.position.y -0.5f)
					{
						if(GameObject.Find("tableplate"+i).transform.position.x < GameObject.Find("sampleplate"+DinnerScene.platecounter).transform.position.x +0.5f)
						{
							if(GameObject.Find("tableplate"+i).transform.position.y <GameObject.Find("sampleplate"+DinnerScene.platecounter).transform.position.y +0.5f)
							{
								GameObject.Find("sampleplate"+DinnerScene.platecounter).GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,1f);
								
								GameObject.Find("sampleplate"+DinnerScene.platecounter).transform.localScale=new Vector2(0.8f,0.8f);
								iTween.ScaleTo(GameObject.Find("sampleplate"+DinnerScene.platecounter),iTween.Hash("x",1f,"y",1f,"time",1f,"islocal",true,"easetype",iTween.EaseType.easeOutElastic));
								string parentname = gameObject.transform.parent.name;
								gameObject.transform.position = new Vector2(GameObject.Find(parentname).transform.position.x,GameObject.Find(parentname).transform.position.y);
							
									Destroy(gameObject.GetComponent<dg>());
										Destroy(gameObject.GetComponent<BoxCollider>());
								Destroy(gameObject.GetComponent<jellyeffect>());
								Destroy(gameObject.GetComponent<iTween>());
								gameObject.transform.localScale = new Vector2(1f,1f);
								DinnerScene.deconame = gameObject.transform.name;
								GameManager.Instance.checkdeco = true;
								DinnerScene.platecounter ++;
								if(DinnerScene.platecounter ==4)
								{
									GameObject.Find("DinnerScene").GetComponent<DinnerScene>().barmoveback();
								}
								GameObject.Find("randomsound"+Random.Range(1,10)).GetComponent<AudioSource>().Play();
							}
						}
					}
				}
			}}
			// Spoons follow the plate pattern against samplespoon<platecounter>, reading the same
			// static DinnerScene.platecounter.
			for(int i = 1 ; i <=5 ; i++)
			{
				if(gameObject.transform.name == "tablespoon"+i)
				{
				if(GameObject.Find("tablespoon"+i).transform.position.x >GameObject.Find("samplespoon"+DinnerScene.platecounter).transform.position.x -0.5f)
				{
					if(GameObject.Find("tablespoon"+i).transform.position.y > GameObject.Find("samplespoon"+DinnerScene.platecounter).transform.position.y -0.5f)
					{
						if(GameObject.Find("tablespoon"+i).transform.position.x < GameObject.Find("samplespoon"+DinnerScene.platecounter).transform.position.x +0.5f)
						{
							if(GameObject.Find("tablespoon"+i).transform.position.y <GameObject.Find("samplespoon"+DinnerScene.platecounter).transform.position.y +0.5f)
							{
								GameObject.Find("samplespoon"+DinnerScene.platecounter).GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,1f);
								
								GameObject.Find("samplespoon"+DinnerScene.platecounter).transform.localScale=new Vector2(0.8f,0.8f);
									iTween.ScaleTo(GameObject.Find("samplespoon"+DinnerScene.platecounter),iTween.Hash("x",1f,"y",1f,"time",1f,"islocal",true,"easetype",iTween.EaseType.easeOutElastic));
								string parentname = gameObject.transform.parent.name;
								gameObject.transform.position = new Vector2(GameObject.Find(parentname).transform.position.x,GameObject.Find(parentname).transform.position.y);
							
									Destroy(gameObject.GetComponent<dg>());
										Destroy(gameObject.GetComponent<BoxCollider>());
								Destroy(gameObject.GetComponent<jellyeffect>());
								Destroy(gameObject.GetComponent<iTween>());
								gameObject.transform.localScale = new Vector2(1f,1f);
								DinnerScene.deconame = gameObject.transform.name;
								GameManager.Instance.checkdeco = true;
								DinnerScene.platecounter ++;
								if(DinnerScene.platecounter ==4)
								{
									GameObject.Find("DinnerScene").GetComponent<DinnerScene>().barmoveback();
								}
								GameObject.Find("randomsound"+Random.Range(1,10)).GetComponent<AudioSource>().Play();
							}
						}
					}
				}
			}}
			// Juice glasses follow the same pattern against sampleglass<platecounter>.
			for(int i = 1 ; i <=5 ; i++)
			{
				if(gameObject.transform.name == "tablejuice"+i)
				{
				if(GameObject.Find("tablejuice"+i).transform.position.x >GameObject.Find("sampleglass"+DinnerScene.platecounter).transform.position.x -0.5f)
				{
					if(GameObject.Find("tablejuice"+i).transform.position.y > GameObject.Find("sampleglass"+DinnerScene.platecounter).transform.position.y -0.5f)
					{
						if(GameObject.Find("tablejuice"+i).transform.position.x < GameObject.Find("sampleglass"+DinnerScene.platecounter).transform.position.x +0.5f)
						{
							if(GameObject.Find("tablejuice"+i).transform.position.y <GameObject.Find("sampleglass"+DinnerScene.platecounter).transform.position.y +0.5f)
							{
								GameObject.Find("sampleglass"+DinnerScene.platecounter).GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,1f);
								
								GameObject.Find("sampleglass"+DinnerScene.platecounter).transform.localScale=new Vector2(0.8f,0.8f);
								iTween.ScaleTo(GameObject.Find("sampleglass"+DinnerScene.platecounter),iTween.Hash("x",1f,"y",1f,"time",1f,"islocal",true,"easetype",iTween.EaseType.easeOutElastic));
								string parentname = gameObject.transform.parent.name;
								gameObject.transform.position = new Vector2(GameObject.Find(parentname).transform.position.x,GameObject.Find(parentname).transform.position.y);
							
									Destroy(gameObject.GetComponent<dg>());
										Destroy(gameObject.GetComponent<BoxCollider>());
								Destroy(gameObject.GetComponent<jellyeffect>());
								Destroy(gameObject.GetComponent<iTween>());
								gameObject.transform.localScale = new Vector2(1f,1f);
								DinnerScene.deconame = gameObject.transform.name;
								GameManager.Instance.checkdeco = true;
								DinnerScene.platecounter ++;
								if(DinnerScene.platecounter ==4)
								{
									GameObject.Find("DinnerScene").GetComponent<DinnerScene>().barmoveback();
								}
								GameObject.Find("randomsound"+Random.Range(1,10)).GetComponent<AudioSource>().Play();
							}
						}
					}
				}
			}}
			// Candles follow the same pattern, but barmoveback fires when platecounter reaches 3
			// rather than 4. Starting from 1, that comes after two candles.
			for(int i = 1 ; i <=5 ; i++)
			{
				if(gameObject.transform.name == "tablecandle"+i)
				{
				if(GameObject.Find("tablecandle"+i).transform.position.x >GameObject.Find("samplecandle"+DinnerScene.platecounter).transform.position.x -0.5f)
				{
					if(GameObject.Find("tablecandle"+i).transform.position.y > GameObject.Find("samplecandle"+DinnerScene.platecounter).transform.position.y -0.5f)
					{
						if(GameObject.Find("tablecandle"+i).transform.position.x < GameObject.Find("samplecandle"+DinnerScene.platecounter).transform.position.x +0.5f)
						{
							if(GameObject.Find("tablecandle"+i).transform.position.y <GameObject.Find("samplecandle"+DinnerScene.platecounter).transform.position.y +0.5f)
							{
								GameObject.Find("samplecandle"+DinnerScene.platecounter).GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,1f);
								
								GameObject.Find("samplecandle"+DinnerScene.platecounter).transform.localScale=new Vector2(0.8f,0.8f);
								iTween.ScaleTo(GameObject.Find("samplecandle"+DinnerScene.platecounter),iTween.Hash("x",1f,"y",1f,"time",1f,"islocal",true,"easetype",iTween.EaseType.easeOutElastic));
								string parentname = gameObject.transform.parent.name;
								gameObject.transform.position = new Vector2(GameObject.Find(parentname).transform.position.x,GameObject.Find(parentname).transform.position.y);
							
									Destroy(gameObject.GetComponent<dg>());
										Destroy(gameObject.GetComponent<BoxCollider>());
								Destroy(gameObject.GetComponent<jellyeffect>());
								Destroy(gameObject.GetComponent<iTween>());
								gameObject.transform.localScale = new Vector2(1f,1f);
								DinnerScene.deconame = gameObject.transform.name;
								GameManager.Instance.checkdeco = true;
								DinnerScene.platecounter ++;
								if(DinnerScene.platecounter ==3)
								{
									GameObject.Find("DinnerScene").GetComponent<DinnerScene>().barmoveback();
								}
								GameObject.Find("randomsound"+Random.Range(1,10)).GetComponent<AudioSource>().Play();
							}
						}
					}
				}
			}}
			// Chicken follows the same pattern against samplechicken<platecounter>.
			for(int i = 1 ; i <=2 ; i++)
			{
				if(gameObject.transform.name == "tablechicken"+i)
				{
				if(GameObject.Find("tablechicken"+i).transform.position.x >GameObject.Find("samplechicken"+DinnerScene.platecounter).transform.position.x -0.5f)
				{
					if(GameObject.Find("tablechicken"+i).transform.position.y > GameObject.Find("samplechicken"+DinnerScene.platecounter).transform.position.y -0.5f)
					{
						if(GameObject.Find("tablechicken"+i).transform.position.x < GameObject.Find("samplechicken"+DinnerScene.platecounter).transform.position.x +0.5f)
						{
							if(GameObject.Find("tablechicken"+i).transform.position.y <GameObject.Find("samplechicken"+DinnerScene.platecounter).transform.position.y +0.5f)
							{
								GameObject.Find("samplechicken"+DinnerScene.platecounter).GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,1f);
								
								GameObject.Find("samplechicken"+DinnerScene.platecounter).transform.localScale=new Vector2(0.8f,0.8f);
								iTween.ScaleTo(GameObject.Find("samplechicken"+DinnerScene.platecounter),iTween.Hash("x",1f,"y",1f,"time",1f,"islocal",true,"easetype",iTween.EaseType.easeOutElastic));
								string parentname = gameObject.transform.parent.name;
								gameObject.transform.position = new Vector2(GameObject.Find(parentname).transform.position.x,GameObject.Find(parentname).transform.position.y);
							
									Destroy(gameObject.GetComponent<dg>());
										Destroy(gameObject.GetComponent<BoxCollider>());
								Destroy(gameObject.GetComponent<jellyeffect>());
								Destroy(gameObject.GetComponent<iTween>());
								gameObject.transform.localScale = new Vector2(1f,1f);
								DinnerScene.deconame = gameObject.transform.name;
								GameManager.Instance.checkdeco = true;
								DinnerScene.platecounter ++;
								if(DinnerScene.platecounter ==4)
								{
									GameObject.Find("DinnerScene").GetComponent<DinnerScene>().barmoveback();
								}
								GameObject.Find("randomsound"+Random.Range(1,10)).GetComponent<AudioSource>().Play();
							}
						}
					}
				}
			}}
			// Salad follows the same pattern against saladsample<platecounter>.
			for(int i = 1 ; i <=3 ; i++)
			{
				if(gameObject.transform.name == "tablesalad"+i)
				{
				if(GameObject.Find("tablesalad"+i).transform.position.x >GameObject.Find("saladsample"+DinnerScene.platecounter).transform.position.x -0.5f)
				{
					if(GameObject.Find("tablesalad"+i).transform.position.y > GameObject.Find("saladsample"+DinnerScene.platecounter).transform.position.y -0.5f)
					{
						if(GameObject.Find("tablesalad"+i).transform.position.x < GameObject.Find("saladsample"+DinnerScene.platecounter).transform.position.x +0.5f)
						{
							if(GameObject.Find("tablesalad"+i).transform.position.y <GameObject.Find("saladsample"+DinnerScene.platecounter).transform.position.y +0.5f)
							{
								GameObject.Find("saladsample"+DinnerScene.platecounter).GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,1f);
								
								GameObject.Find("saladsample"+DinnerScene.platecounter).transform.localScale=new Vector2(0.8f,0.8f);
								iTween.ScaleTo(GameObject.Find("saladsample"+DinnerScene.platecounter),iTween.Hash("x",1f,"y",1f,"time",1f,"islocal",true,"easetype",iTween.EaseType.easeOutElastic));
								string parentname = gameObject.transform.parent.name;
								gameObject.transform.position = new Vector2(GameObject.Find(parentname).transform.position.x,GameObject.Find(parentname).transform.position.y);
							
									Destroy(gameObject.GetComponent<dg>());
										Destroy(gameObject.GetComponent<BoxCollider>());
								Destroy(gameObject.GetComponent<jellyeffect>());
								Destroy(gameObject.GetComponent<iTween>());
								gameObject.transform.localScale = new Vector2(1f,1f);
								DinnerScene.deconame = gameObject.transform.name;
								GameManager.Instance.checkdeco = true;
								DinnerScene.platecounter ++;
								if(DinnerScene.platecounter ==4)
								{
									GameObject.Find("DinnerScene").GetComponent<DinnerScene>().barmoveback();
								}
								GameObject.Find("randomsound"+Random.Range(1,10)).GetComponent<AudioSource>().Play();
							}
						}
					}
				}
			}}

			}
				// Raised on every drag frame while dragging is enabled, after the task checks,
				// including the frame in which a task completes.
				if(ActionMoveEvent!= null)
				ActionMoveEvent();
		}}
		
	/// <summary>
	/// Release runs whether or not GameManager.Instance.dragon is set. It restores the cursor,
	/// sorting order, tweens and home position, then hides every hint that OnMouseDown may have
	/// shown.
	/// </summary>
	void OnMouseUp()
	{
			Cursor.visible = true;
		// The same flag as in Start picks the component, so the cached order goes back onto the
		// component it was read from.
		if(!GameManager.Instance.dinnerscene)
		gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sortorder;
		else
			gameObject.GetComponent<tk2dSprite>().SortingOrder 	= Sortorder ;
		iTween.Resume(gameObject);
		// Snapping back to myPos is what undoes a drop that missed its target.
		gameObject.transform.localPosition = myPos;
		if(Application.loadedLevel == 1)
		{
		for(int i = 1 ; i<=9 ; i++)
		{
			if(gameObject.transform.name == "item "+i)
				{
					GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
		
				}
		}
			if(gameObject.transform.name == "handkerchief")
			{
				GameObject.Find("Arrow1").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);	
				GameObject.Find("Arrow2").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
			}
			if(gameObject.transform.name == "cloth")
			{
				if(RoomClean.counter ==1)
				GameObject.Find("Arrow4").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);	
				if(RoomClean.counter ==2)
				GameObject.Find("Arrow5").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
			}
			if(gameObject.transform.name == "cleaner normal")
			{
				for(int i =6 ; i<=8 ; i++)
				{
						GameObject.Find("Arrow"+i).GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);		
				}
			}
			if(gameObject.transform.name == "sack black open")
				{
					GameObject.Find("Arrow9").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
				}
				for(int i = 1 ; i <= 5 ; i++)
				{
					if(gameObject.transform.name == "shirt in basket "+i)
					{
						GameObject.Find("shirtiron"+i).GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
					}
				}
				// Releasing the iron also stops the smoke started during ironing, so the effect
				// does not outlive the drag.
				if(gameObject.transform.name == "iron")
				{
					GameObject.Find("clothArrow1").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
						GameObject.Find("Smoke").GetComponent<ParticleSystem>().Stop();
				}
				if(gameObject.transform.name == "shirtiron"+Clothiron.counter+".3")
				{
					GameObject.Find("presshirt"+Clothiron.counter+".3").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
				}
				for(int i = 1 ; i <= 5 ; i++)
				{
					if(gameObject.transform.name == "presshirt"+i+".3")
					{
						GameObject.Find("hanging shirt "+i).GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
					}
				}
				if(gameObject.transform.name == "gel bottle")
				{
					GameObject.Find("washarrow2").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);	
				}
				// Mirrors the press logic: the same parity picks the arrow. The children drop by
				// 50 only when dragon is false, which is exactly when OnMouseDown added 50.
				if(gameObject.transform.name == "plate clean "+WashingDish.platescounter && !GameManager.Instance.finalplate)
				{
					if(WashingDish.counter %2==0)
						GameObject.Find("washarrow2").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);	
					else
						GameObject.Find("washarrow3").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);	
					if(!GameManager.Instance.dragon)
					for(int i = 0 ; i <=1 ; i++)
					{
							gameObject.transform.GetChild(i).GetComponent<SpriteRenderer>().sortingOrder = gameObject.transform.GetChild(i).GetComponent<SpriteRenderer>().sortingOrder -50;
					}
				}
				if(gameObject.transform.name == "plate clean "+ WashingDish.platescounter && GameManager.Instance.finalplate)
				{
					GameObject.Find("finalplate"+WashingDish.platescounter).GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);	
				}
				if(gameObject.transform.name == "dirt cleaner form")
				{
					GameObject.Find("washarrow3").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
					GameObject.Find("bubblespar").GetComponent<ParticleSystem>().Stop();
				}
				for(int i = 1 ; i <= 9 ; i++)
				{
					if(gameObject.transform.name == "olditems"+i)
					{
						if(gameObject.tag == "Bin1")
						{
							GameObject.Find("fridgearrow1").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);	

						}
						if(gameObject.tag == "Bin2")
						{
							GameObject.Find("fridgearrow2").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);	
							
						}
					}
				}
				// Moves fridgeArrow11 to fridgeArrow19 to local (100, 100) relative to their
				// parents, undoing their placement from OnMouseDown.
				if(gameObject.transform.name == "bottle dirt cleaner")
				{
					GameObject.Find("fridgebubblespar").GetComponent<ParticleSystem>().Stop();
					for(int i = 11 ; i <= 19 ; i++)
					{

					
			
				GameObject.Find("fridgeArrow"+i).transform.localPosition=new Vector2(100f,100f);
					}
				}
				if(gameObject.transform.name == "fridgefoam")
				{
					GameObject.Find("fridgefoambubblespar").GetComponent<ParticleSystem>().Stop();
					for(int i = 11 ; i <= 19 ; i++)
					{

				
						GameObject.Find("fridgeArrow"+i).transform.localPosition=new Vector2(100f,100f);
					}
				}
				for(int i = 1 ; i <= 9 ; i++)
				{
					if(gameObject.transform.name == "newitem"+i)
					{
						GameObject.Find("newitemshint"+i).GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f,0f);
					}
				}
				// Only the alpha of the dinner previews is reset. The sprite chosen on press stays
				// set until the next press replaces it.
				for(int i = 1 ; i <= 5 ; i++)
				{
					if(gameObject.transform.name == "dinnercloth"+i)
					{
						GameObject.Find("sampletablecloth").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0f);	
					}
				}
				for(int i = 1 ; i <= 5 ; i++)
				{
					if(gameObject.transform.name == "tableplate"+i)
					{
						// platecounter is read as it stands now. A successful placement removes
						// this component during the drag, so when this line runs the counter has
						// not moved, and it hides the same slot that was previewed.
						GameObject.Find("sampleplate"+DinnerScene.platecounter).GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0f);	
					}
				}
				for(int i = 1 ; i <= 5 ; i++)
				{
					if(gameObject.transform.name == "tablespoon"+i)
					{
						GameObject.Find("samplespoon"+DinnerScene.platecounter).GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0f);	
					}
				}
				for(int i = 1 ; i <= 5 ; i++)
				{
					if(gameObject.transform.name == "tablejuice"+i)
					{
						GameObject.Find("sampleglass"+DinnerScene.platecounter).GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0f);	
					}
				}
				for(int i = 1 ; i <= 5 ; i++)
				{
					if(gameObject.transform.name == "tablecandle"+i)
					{
						GameObject.Find("samplecandle"+DinnerScene.platecounter).GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0f);	
					}
				}
				for(int i = 1 ; i <= 2 ; i++)
				{
					if(gameObject.transform.name == "tablechicken"+i)
					{
						GameObject.Find("samplechicken"+DinnerScene.platecounter).GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0f);	
					}
				}
				for(int i = 1 ; i <= 3 ; i++)
				{
					if(gameObject.transform.name == "tablesalad"+i)
					{
						GameObject.Find("saladsample"+DinnerScene.platecounter).GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0f);	
					}
				}
		}
		
		
		// Raised on every release, even while dragon is true.
		if(ActionUpEvent!= null)
			 ActionUpEvent() ;
	}
}
