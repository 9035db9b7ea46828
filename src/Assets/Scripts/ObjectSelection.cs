using UnityEngine;

/// <summary>
/// Each frame casts a ray from the mouse, acts on left clicks, sets the HUD's action text and
/// icons, and handles the Exit button and the cigarette. Scene objects are looked up by name, so
/// the scene's names must match.
/// </summary>
public class ObjectSelection : MonoBehaviour {
	public bool objectLock;//records whether player in main zone or secondary interactive zone 
	GameObject player;
	GameObject UI;
	GameObject eventMan;
	EventController eventCtrl;
	HUDUpdate hud;
	public PlayerStatus playStat;
	bool inRange; //used to distinguish between player clicking object in range of action, or for an object thats out of range
	public string objectTag=" ";
	// Use this for initialization
	void Start () {
		player=GameObject.Find("Player");
		playStat=player.GetComponent<PlayerStatus>();
		UI=GameObject.Find("UI");
		hud=UI.GetComponent<HUDUpdate>();
		eventMan=GameObject.Find("EventManager");
		eventCtrl=eventMan.GetComponent<EventController>();
		// Starts seated at the desk with the CharacterController's collider off; ResetAtDesk
		// repeats these steps and the two must stay alike.
		playStat.isAtDesk=true;
		objectLock=true;
		player.transform.position=new Vector3(-0.1f,0.8f,7.5f);
		player.transform.rotation=Quaternion.Euler(0,0,0);
		player.transform.GetComponent(typeof(CharacterController)).collider.enabled=false;
		objectTag="WorkSpace";
	}
	
	// Update is called once per frame
	void Update () {
		// Icons are hidden every frame and shown again only by action1, action2 or exit in that
		// frame, so an icon shows only while its condition holds.
		inRange=false;
		//reset hud display text and icon visibility
		hud.action1Icon.renderer.enabled=false;
		hud.action2Icon.renderer.enabled=false;
		hud.exitIcon.renderer.enabled=false;
		hud.exitIcon2.renderer.enabled=false;
		// While paused only the cursor is freed; no clicks, exit or cigarette steps run.
		if(GameObject.Find("PlayerPCGuiManager").GetComponent<PlayerPCGUI>().paused){
			Screen.lockCursor = false;
			Screen.showCursor = true;
		}
		else{
			if(playStat.screenGuiActive){
				Screen.lockCursor = false;
				Screen.showCursor = true;
			}
			else{
				Screen.lockCursor = true;
				Screen.showCursor = false;
			}
			RaycastHit hit= new RaycastHit();
			// With no hit, none of the click or hover steps run.
			if(Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition),out hit))
			{
				//check distance to object clicked
				if(Mathf.Abs(player.transform.position.x-hit.transform.position.x)<=3){
					if(Mathf.Abs(player.transform.position.z-hit.transform.position.z)<=3){
						inRange=true;
					}
					else{
						inRange=false;
					}
				}
				else{
					inRange=false;
				}
				//object is close enough, and valid object to interact with
				if(inRange){
					//mouse click action must be performed
					if(Input.GetMouseButtonUp(0)&&!objectLock)
					{
						//cigarette currently held, only usable option is to use trash can
						if(playStat.cigActive){
							if(hit.transform.gameObject.tag=="TrashCan"&&playStat.cigActive)
							{
								playStat.cigDegrade=0;
							}
							else{
								action1("Must Dispose of Cig FIRST");
							}
						}
						//check appropriate drawer being opened/closed
						else if(hit.transform.gameObject.name=="workDeskDrawerBottom"||hit.transform.gameObject.name=="workDeskDrawerTop")
						{
							DrawerController drawer=hit.transform.gameObject.GetComponent<DrawerController>();
							if(drawer.isOpen)
							{
								drawer.isOpen=false;
							}
							else
						  	{
								drawer.isOpen=true;
							}
						}
						//dispose of cig by clicking trash can
						else if(hit.transform.gameObject.tag=="TrashCan"&&playStat.cigActive)
						{
							playStat.cigDegrade=0;
						}
						//clicking coffee pot action
						else if(hit.transform.gameObject.name=="coffeePotEmpty"&&!eventCtrl.coffeeTriggered)
						{
							GameObject.Find("Ugh").GetComponent<AudioSource>().Play();
							eventCtrl.coffeeTriggered=true;
							eventCtrl.alertTimer+=5;
							eventCtrl.personAlerted="Sorry";
							eventCtrl.alertMessage="Out of Coffee"; 
						}
						//clicking empty coffee pot after triggering task
						else if(hit.transform.gameObject.name=="coffeePotEmpty"&&eventCtrl.outOfCoffee)
						{
							GameObject.Find("PlayerPCGuiManager").GetComponent<PlayerPCGUI>().coffeeTrig=false;
							eventCtrl.personAlerted="Sorry";
							eventCtrl.alertMessage="Out of Coffee";
						}//end coffee pot
						//clicked on interactive zone, allow to work
						else if(hit.transform.gameObject.tag=="WorkSpace"&&!eventCtrl.ceilingTriggered) 
						{
							playStat.isAtDesk=true;
							objectLock=true;
							objectTag=hit.transform.gameObject.tag;
						}//end clicked on interactive zone
						//clicked on doors
						else if(hit.transform.gameObject.tag=="Door")
						{
							DoorController door;
							// A handle and its door resolve to the same DoorController; the named
							// doors are found by name, the stair door through the handle's parent.
							if(hit.transform.gameObject.name=="HallwayDoor"||hit.transform.gameObject.name=="bossHallwayDoor")
							{
								door=GameObject.Find("HallwayDoor").GetComponent<DoorController>();
							}
							else if(hit.transform.gameObject.name=="ConfDoor"||hit.transform.gameObject.name=="confHallwayDoor")
							{
								door=GameObject.Find("ConfDoor").GetComponent<DoorController>();
							}
							else if(hit.transform.gameObject.name=="SmokeAreaDoor"||hit.transform.gameObject.name=="smokeDoor")
							{
								door=GameObject.Find("SmokeAreaDoor").GetComponent<DoorController>();
							}
							else if(hit.transform.gameObject.name=="BreakRoomDoor"||hit.transform.gameObject.name=="breakHallwayDoor")
							{
								door=GameObject.Find("BreakRoomDoor").GetComponent<DoorController>();
							}
							else if(hit.transform.gameObject.name=="stairHallwayDoor")
							{
								door=hit.transform.parent.gameObject.GetComponent<DoorController>();
							}
							else
							{
								door=hit.transform.gameObject.GetComponent<DoorController>();
							}
							// Boss doors never toggle; with meetReq they start the meeting.
							if(hit.transform.gameObject.name!="BossDoorL"&&hit.transform.gameObject.name!="BossDoorR")
							{
								if(!door.isLocked)
								{
									if(door.isOpen)
									{
										door.isOpen=false;
									}
									else
									{
										door.isOpen=true;
									}
								}
								else 
								{	
									//clicking on locked smoke area door while holding cig initiates task
									if(hit.transform.gameObject.name=="smokeDoor"&&!eventCtrl.smokeAreaTriggered)
									{
										GameObject.Find("Ugh").GetComponent<AudioSource>().Play();
										eventCtrl.smokeAreaTriggered=true;
										eventCtrl.alertTimer+=5;
										eventCtrl.personAlerted="Notice";
										eventCtrl.alertMessage="Closed Temporarily"; 
									}
									//clicking on locked smoke area door after task eval
									else if(hit.transform.gameObject.name=="smokeDoor"&&eventCtrl.smokeAreaClosed)
									{
										GameObject.Find("PlayerPCGuiManager").GetComponent<PlayerPCGUI>().smokeDoorTrig=false;
										eventCtrl.personAlerted="Notice";
										eventCtrl.alertMessage="Closed Temporarily";
									}//end clicking on smoke area door door
									
								}
							}
							//clicking on the boss door
							else if (eventCtrl.meetReq)
							{
								eventCtrl.meetActive=true; //initiates final meeting scene
							}
							
						}
					}//end mouse click
					//mouse click on object when player sitting at desk ie- doing work 
					else if(Input.GetMouseButtonUp(0)&&objectLock)
					{		
						if(playStat.cigActive){
							action1("Must Dispose of Cig FIRST");
						}
						else
						{
							if(hit.transform.gameObject.name=="PlayerPC"||hit.transform.gameObject.name=="PlayerKeyboard"||hit.transform.gameObject.name=="PlayerMouse"){
								playStat.isWorking=true;
								playStat.screenGuiActive=true;
							}
							//drawers always usable
							if(hit.transform.gameObject.name=="workDeskDrawerBottom"||hit.transform.gameObject.name=="workDeskDrawerTop")
							{
								DrawerController drawer=hit.transform.gameObject.GetComponent<DrawerController>();
								if(drawer.isOpen)
								{
									drawer.isOpen=false;
								}
								else
							  	{
									drawer.isOpen=true;
								}
							}
						}
					}//end mouse click on objects when player sitting at desk
					
					//player is close enough to object, and object is interactive. change text/icon to signal action
					if(hit.transform.gameObject.layer==LayerMask.NameToLayer("Interactive")||hit.transform.gameObject.tag=="Door")
					{
						//cigarette currently held, only usable option is to use trash can
						if(playStat.cigActive){
							if(hit.transform.gameObject.tag=="TrashCan"&&playStat.cigActive)
							{
								action1("Dispose of Cig");
							}
							else{
								action1("Must Dispose of Cig FIRST");
							}
						}
						//select the correct drawers
						else if(hit.transform.gameObject.name=="workDeskDrawerBottom"||hit.transform.gameObject.name=="workDeskDrawerTop")
						{
							DrawerController drawer=hit.transform.gameObject.GetComponent<DrawerController>();
							if(!drawer.isLocked)
							{	
								if(drawer.isOpen)
								{
									action1("Close");
								}
								else
								{
									action1("Open");
								}
							}
						}//end correct drawer select
						//dispose of cig by clicking trash can
						else if(hit.transform.gameObject.tag=="TrashCan"&&playStat.cigActive)
						{
							action1("Dispose of Cig");
						}
						//initialize event by clicking empty coffee pot
						else if(hit.transform.gameObject.name=="coffeePotEmpty"&&!eventCtrl.coffeeTriggered)
						{
							action1("Pour Coffee");
						}	
						//case where player is still able to work, workspace is active
						else if(hit.transform.gameObject.tag=="WorkSpace"){
							//check if player has clicked on a component, and is allowed to do work
							if(!playStat.isAtDesk)
							{
								//simple check for desk, since there is no child components for it
								if(hit.transform.gameObject.name=="PlayerDesk"){
									action1("Sit at Desk");
								}
								//next we need to check for the chair of the player, since it has several child objects
								else if(hit.transform.gameObject.name=="PlayerPC"||hit.transform.gameObject.name=="PlayerKeyboard"||hit.transform.gameObject.name=="PlayerMouse"){
									action1("Sit at Desk");
								}
								else{
									action1("Sit at Desk");
								}
							}
							else if(!playStat.isWorking)
							{
								//simple check for desk, since there is no child components for it
								if(hit.transform.gameObject.name=="PlayerDesk"){}
								//next we need to check for the chair of the player, since it has several child objects
								else if(hit.transform.gameObject.name=="PlayerPC"||hit.transform.gameObject.name=="PlayerKeyboard"||hit.transform.gameObject.name=="PlayerMouse"){
									action1("Work");
								}
							}
						}//end if in workspace
						//if checking if cigs are picked up
						else if(hit.transform.gameObject.tag=="Cig"){
							//player is in range and clicks empty area, pick up cigs
							if(hit.transform.gameObject.activeSelf){
								action1("Take Cig");
							}
						}
						//must check for door opening/closing
						else if(hit.transform.gameObject.tag=="Door"&&hit.transform.gameObject.layer!=LayerMask.NameToLayer("BossOffice"))
						{
							DoorController door;
							if(hit.transform.gameObject.name=="bossHallwayDoor"||hit.transform.gameObject.name=="breakHallwayDoor"||hit.transform.gameObject.name=="confHallwayDoor"||
							   hit.transform.gameObject.name=="smokeDoor"||hit.transform.gameObject.name=="stairHallwayDoor")
							{
								door=hit.transform.parent.gameObject.GetComponent<DoorController>();
							}
							else
							{
								door=hit.transform.gameObject.GetComponent<DoorController>();
							}
							//door was clicked, check if opened/ or closed
							if(!door.isLocked)
							{
								if(door.isOpen)
								{
									action1("Close");
								}
								else
								{
									action1("Open");
								}
							}//end door clicked
							//clicking on locked smoke area door while holding cig initiates task
							else if(hit.transform.gameObject.name=="smokeDoor" && !eventCtrl.smokeAreaTriggered)
							{
								action1("Open"); 
							}//end clicking on locked smoke area door door
							
						}//end if door obj
						else if(hit.transform.gameObject.layer==LayerMask.NameToLayer("BossOffice")&&eventCtrl.meetReq)
						{
							action1("Prepare Yourself"); 
						}
						else
						{
							hud.action1Icon.renderer.enabled=false;
							hud.iconFlash=0;
						}
					}//end if interactive layer
					else	
					{
						hud.action1Icon.renderer.enabled=false;
						hud.iconFlash=0;
					}
					//object in question is a cigarette in a pack, mouse click pick up that cig object
					if(hit.transform.gameObject.tag=="Cig"&&Input.GetMouseButtonUp(0))
					{
						if(playStat.cigActive)
						{
							action1("Must Dispose of Cig FIRST");
						}
						//player picks up cig by clicking, deactivate it
						else if(hit.transform.gameObject.activeSelf){
							// Deactivated, the cig drops out of later raycasts and
							// GameObject.Find.
							hit.transform.gameObject.SetActive(false);
							Debug.Log("Cig:"+hit.transform.gameObject.activeSelf);
							playStat.numOfCigs+=1;
						}
					}
					
				}//end if in range
			}//end if raycast object exists
			//all actions only allowed if not in middle of event/task
			if(!eventCtrl.meetActive&&!playStat.isRaging&&!GameObject.Find("FadeToBlack").GetComponent<TransitionController>().gameOver&&
			   !GameObject.Find("FadeToBlack").GetComponent<TransitionController>().reset)
			{
				//if working, cig is picked up, or player is at desk, change icon and text
				if(!playStat.isWorking&&!playStat.isAtDesk&&playStat.numOfCigs>0)
				{
					action2();
				}
				if(!playStat.isWorking&&playStat.isAtDesk)
				{
					exit();
				}
			}
			if(GameObject.Find("FadeToBlack").GetComponent<TransitionController>().gameOver)
			{
				exit();
			}
			//action 3 (exit/escape) is usable when boss or player initiate alert
			if(eventCtrl.textAlert||(eventCtrl.bossAlerted&&!playStat.isWorking))
			{
				exit();
			}
			if(eventCtrl.coffeeTriggered&&!GameObject.Find("PlayerPCGuiManager").GetComponent<PlayerPCGUI>().coffeeTrig){
				exit();
			}
			if(eventCtrl.coffeeTriggered&&!GameObject.Find("PlayerPCGuiManager").GetComponent<PlayerPCGUI>().coffeeTrig){
				exit();
			}
			if(eventCtrl.smokeAreaTriggered&&!GameObject.Find("PlayerPCGuiManager").GetComponent<PlayerPCGUI>().smokeDoorTrig){
				exit();
			}
			// The PC screen's quit flag is consumed here and cleared, so it acts once.
			if(GameObject.Find("PlayerPCGuiManager").GetComponent<PlayerPCGUI>().quit)
			{
				playStat.isWorking=false;
				playStat.screenGuiActive=false;
				eventCtrl.bossAlerted=false;
				GameObject.Find("PlayerPCGuiManager").GetComponent<PlayerPCGUI>().quit=false;
			}
			//check for exit command
			if(Input.GetButtonUp("Exit"))
			{
				//close working interface
				if(playStat.isWorking)
				{
					playStat.isWorking=false;
					playStat.screenGuiActive=false;
					eventCtrl.bossAlerted=false;
				}
				//close text alert approaching from behind
				else if(eventCtrl.textAlert)
				{
					eventCtrl.textAlert=false;
				}
				//exit from desk
				else if(playStat.isAtDesk&&!eventCtrl.textAlert)
				{
					Debug.Log(eventCtrl.textAlert);
					//close all drawers
					Transform[] drawers=GameObject.Find("PlayerDesk").GetComponentsInChildren<Transform>();
					// Index 0 is PlayerDesk itself; every later transform under it must have a
					// DrawerController.
					for(int i=1;i<drawers.Length;i++)
					{
						drawers[i].gameObject.GetComponent<DrawerController>().isOpen=false;
					}
					objectLock=false;
					playStat.isAtDesk=false;
				}
			}//end if exit from desk
			//*******************************
			//cigarette functionality
			//player is lighting a cig
			if(Input.GetMouseButton(1)&&!objectLock)
			{
				//cigarette is being lit for the first stage, with little distress so far
				if(!playStat.cigActive)
				{
					if(playStat.numOfCigs>0)
					{
						playStat.cigActive=true;
						// The cig lasts 75% of the rage maximum: with a maximum of 100 it starts
						// at 75 and burns out after about 8.3 s of drag at 9 a second.
						playStat.cigDegrade=playStat.MaxRageAmnt*0.75f;
					}
				}
				//cigarette is being held and used, decrement rage healing and increment cig degredation
				else if(playStat.rageAmnt>0)
				{
					if(!GameObject.Find("Inhale").GetComponent<AudioSource>().isPlaying)
					{
						GameObject.Find("Inhale").GetComponent<AudioSource>().Play();
					}
					playStat.drag=true;
					playStat.cigDegrade-=9*Time.deltaTime;
					if(playStat.rageAmnt<playStat.MaxRageAmnt)
					{
						// Rage climbs 10 a second while dragging, capped at the maximum.
						playStat.rageAmnt+=10*Time.deltaTime;
					}
					else
					{
						playStat.rageAmnt=playStat.MaxRageAmnt;
					}
					if(playStat.cigDegrade<=0)
					{
						playStat.cigDegrade=0;
					}
				}
			}//end if lighting cig/using cig
			else{
				playStat.drag=false;
				if(GameObject.Find("Inhale").GetComponent<AudioSource>().isPlaying)
				{
					GameObject.Find("Inhale").GetComponent<AudioSource>().Stop();
				}
			}
			//cigarette is completely used up, discard it away from player
			if(playStat.cigDegrade<=0&&playStat.cigActive)
			{
				playStat.activeCig.transform.localPosition=Vector3.Lerp(playStat.activeCig.transform.localPosition,playStat.cigStartPos,1*Time.deltaTime);
				if(playStat.activeCig.transform.localPosition.y<=playStat.cigStartPos.y+0.1f)
				{
					playStat.cigActive=false;
					playStat.numOfCigs-=1;
					playStat.activeCig.transform.localPosition=playStat.cigStartPos;
				}
			}
			//cigarette is being held and used, bring cig near player face
			else if(playStat.cigDegrade>=0&&playStat.cigActive)
			{
				// While burning, the cig eases toward 0.33 above its start position.
				playStat.activeCig.transform.localPosition=Vector3.Lerp(playStat.activeCig.transform.localPosition,playStat.cigStartPos+new Vector3(0,0.33f,0),2*Time.deltaTime);
			}//end cigarette functionality
			// With no rage left the player is released from the desk lock.
			if(playStat.rageAmnt<=0){//stop working in order to regen rage
				objectLock=false;
			}
		}//end if not a command from pause
	}//end update
	//displays icon and text regarding primary action: click to perform
	public void action1(string text)
	{
		hud.action1Icon.renderer.enabled=true;
		
		// The timer runs 0 to 1 s: above 0.5 the right half of the texture shows, below it the
		// left, so 0.3 shows offset 0 and 0.7 offset 0.5; past 1 it wraps to 0.
		hud.iconFlash+=Time.deltaTime;
		
		if(hud.iconFlash>1){
			hud.iconFlash=0;
		}else if(hud.iconFlash>0.5f){
			hud.action1Icon.renderer.material.mainTextureOffset=new Vector2(.5f, 0);
		}else if(hud.iconFlash>0){
			hud.action1Icon.renderer.material.mainTextureOffset=new Vector2(0, 0);
		}
		
		hud.action1Text=text;
	}
	//displays icon and text regarding secondary action: light cigarette/go to work
	public void action2()
	{
		hud.action2Icon.renderer.enabled=true;
		// Flashes only while the right button is held; otherwise it rests on the right half.
		if(Input.GetMouseButton(1)){
			hud.icon2Flash+=Time.deltaTime;
			
			if(hud.icon2Flash>1){
				hud.icon2Flash=0;
			}else if(hud.icon2Flash>0.5f){
				hud.action2Icon.renderer.material.mainTextureOffset=new Vector2(.5f, 0);
			}else if(hud.icon2Flash>0){
				hud.action2Icon.renderer.material.mainTextureOffset=new Vector2(0, 0);
			}
		}else{
			hud.action2Icon.renderer.material.mainTextureOffset=new Vector2(.5f, 0);
		}
	}
	//displays icon and text regarding exit action: exit work screen/ exit desk
	public void exit()
	{
		// exitIcon when standing, exitIcon2 when seated; both share icon3Flash.
		if(!playStat.isAtDesk)
		{
			hud.exitIcon.renderer.enabled=true;
			if(Input.GetButton("Exit"))
			{
				//increment flash timer
				hud.icon3Flash+=Time.deltaTime;
				//reset flash timer
				if(hud.icon3Flash>1){
					hud.icon3Flash=0;
				}else if(hud.icon3Flash>0.5f){
					hud.exitIcon.renderer.material.mainTextureOffset=new Vector2(.5f, 0);
				}else if(hud.icon3Flash>0){
					hud.exitIcon.renderer.material.mainTextureOffset=new Vector2(0, 0);
				}
			}
			else
			{
				hud.exitIcon.renderer.material.mainTextureOffset=new Vector2(.5f, 0);
			}
		}
		else
		{
			hud.exitIcon2.renderer.enabled=true;
			if(Input.GetButton("Exit"))
			{
				//increment flash timer
				hud.icon3Flash+=Time.deltaTime;
				//reset flash timer
				if(hud.icon3Flash>1){
					hud.icon3Flash=0;
				}else if(hud.icon3Flash>0.5f){
					hud.exitIcon2.renderer.material.mainTextureOffset=new Vector2(.5f, 0);
				}else if(hud.icon3Flash>0){
					hud.exitIcon2.renderer.material.mainTextureOffset=new Vector2(0, 0);
				}
			}
			else
			{
				hud.exitIcon2.renderer.material.mainTextureOffset=new Vector2(.5f, 0);
			}
		}
	}
	//method responsible for resetting to player desk and workspace engaged
	public void ResetAtDesk(){
		playStat.isAtDesk=true;
		objectLock=true;
		player.transform.position=new Vector3(-0.1f,0.8f,7.5f);
		player.transform.rotation=Quaternion.Euler(0,0,0);
		player.transform.GetComponent(typeof(CharacterController)).collider.enabled=false;
		objectTag="WorkSpace";
	}//end reset 
}//end class ObjectSelection
