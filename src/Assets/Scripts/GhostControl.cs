/*
 * Places each ghost in a distinct random starting cell. Then, on a repeating timer, it moves every
 * ghost one step through 27 cells (three floors of nine, indexed 9*floor+slot), following doors
 * that the rooms' isDoorLocked arrays mark unlocked. Each tick first sends GhostMoveTime to the
 * player object, then moves the ghosts and plays footsteps. A ghost reaching cell 13 (floor 1,
 * slot 4) sets the shared game-over flag, which stops further ticks and blocks the clock's win.
 */
using UnityEngine;
using UnityEngine.UI;

public class GhostControl : MonoBehaviour {

	private float myTimer;
	/// <summary>
	/// Shared with ClockScript, which lowers it to 30 and then 20. Start resets it because static
	/// values survive a scene reload.
	/// </summary>
	public static int ghostMoveInterval = 40;
	
	public GameObject[] ghostArr;
	public GameObject[] ghostGeneratePos;
	public GameObject[] roomArr;
	public GameObject playerInfo;
	
	public AudioSource ghostFootstepSound;
	public AudioSource gameOverSound;
    
    public RawImage gameOverImage;
    public static bool isGameOver = false;
	
	public static void SetGhostMoveInterval(int num)
	{
		ghostMoveInterval = num;
	}
	
	
	// Use this for initialization
	void Start () {
		ghostMoveInterval = 40;
		isGameOver = false;
		myTimer = GhostControl.ghostMoveInterval;
		
        gameOverImage.rectTransform.localScale = new Vector2(Screen.width, Screen.height);
        gameOverImage.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);

		// The eight spawn slots map to cells 0, 2, 6, 8, 18, 20, 24 and 26, and each slot is taken
		// at most once. ghostArr must therefore hold no more than eight ghosts, or the retry loop
		// below cannot finish.
		bool[] isRoomAllocated = new bool[8];
		for(int i=0; i<8; i++){
			isRoomAllocated[i] = false;
		}
		
		int k;
		
		foreach(GameObject g in ghostArr){
			// Random.value*10 truncates to 0–10, and mod 8 folds 8, 9 and 10 onto slots 0, 1 and
			// 2, so those three slots come up more often than the rest.
			k = (int)(Random.value * 10);
			k = k % 8;
			while(isRoomAllocated[k]){
				k = (int)(Random.value * 10);
				k = k % 8;
			}
			
			isRoomAllocated[k] = true;
			Debug.Log("ghost:" + k + " located");
			
			if(k == 0){
				g.SendMessage("setCurrentPos", 0, SendMessageOptions.RequireReceiver);
			}
			else if(k == 1){
				g.SendMessage("setCurrentPos", 2);
			}
			else if(k == 2){
				g.SendMessage("setCurrentPos", 6);
			}
			else if(k == 3){
				g.SendMessage("setCurrentPos", 8);
			}
            else if(k == 4){
                g.SendMessage("setCurrentPos", 18);
            }
            else if(k == 5){
                g.SendMessage("setCurrentPos", 20);
            }
            else if(k == 6){
                g.SendMessage("setCurrentPos", 24);
            }
            else if(k==7){
                g.SendMessage("setCurrentPos", 26);
            }
				
			// ghostGeneratePos is indexed by slot k, not by cell number, so it needs eight entries
			// in slot order.
			g.SendMessage("setTransform", ghostGeneratePos[k].transform);
		}
	}
	
	void Update(){
        if (isGameOver == true) return;

		myTimer -= Time.deltaTime;
		
		// The reset reads the interval current at that moment, so a change made by the clock takes
		// effect from the next period.
		if(myTimer < 0){
			myTimer = GhostControl.ghostMoveInterval;
			playerInfo.SendMessage("GhostMoveTime");
			
			foreach(GameObject g in ghostArr){
				GhostScript ghost = g.GetComponent<GhostScript>();
				int pos = ghost.getCurrentPos();
				
				RoomScript now = roomArr[pos].GetComponent<RoomScript>();
				
				bool isJumped = false;
				
				// Fixed routes are tried first. Slots 1, 3, 5 and 7 step toward slot 4 through
				// doors 1, 3, 2 and 0, and slot 4 on floor 0 or 2 steps toward floor 1 through
				// door 4 or 5. For example, cell 19 (floor 2, slot 1) moves to 22 if door 1 is
				// unlocked.
				if(pos % 9 == 1 && now.isTheDoorLocked(1) == false){
					isJumped = true;
					
					g.SendMessage("setCurrentPos", pos+3);
					g.SendMessage("setTransform", playerInfo.GetComponent<PlayerInfo>().getCCTVPos(pos+3).transform);
				}
				else if(pos % 9 == 3 && now.isTheDoorLocked(3) == false){
					isJumped = true;
					
					g.SendMessage("setCurrentPos", pos+1);
					g.SendMessage("setTransform", playerInfo.GetComponent<PlayerInfo>().getCCTVPos(pos+1).transform);
				}
				else if(pos % 9 == 5 && now.isTheDoorLocked(2) == false){
					isJumped = true;
					
					g.SendMessage("setCurrentPos", pos-1);
					g.SendMessage("setTransform", playerInfo.GetComponent<PlayerInfo>().getCCTVPos(pos-1).transform);
				}
				else if(pos % 9 == 7 && now.isTheDoorLocked(0) == false){
					isJumped = true;
					
					g.SendMessage("setCurrentPos", pos-3);
					g.SendMessage("setTransform", playerInfo.GetComponent<PlayerInfo>().getCCTVPos(pos-3).transform);
				}
				
				
				else if(pos % 9 == 4){
					if(pos / 9 == 0 && now.isTheDoorLocked(4) == false){
						isJumped = true;
						
						g.SendMessage("setCurrentPos", pos+9);
						g.SendMessage("setTransform", playerInfo.GetComponent<PlayerInfo>().getCCTVPos(pos+9).transform);
					}
					else if(pos / 9 == 2 && now.isTheDoorLocked(5) == false){
						isJumped = true;
						
						g.SendMessage("setCurrentPos", pos-9);
						g.SendMessage("setTransform", playerInfo.GetComponent<PlayerInfo>().getCCTVPos(pos-9).transform);
					}
				}
				
				// Otherwise the ghost takes the first unlocked door in index order 0 to 5 (−3, +3,
				// −1, +1, +9, −9), or stays put if all six are locked. Each room therefore needs
				// six isDoorLocked entries, and any door index that leads off the grid must stay
				// locked.
				if(isJumped == false){
				    for(int i=0; i<6; i++){
				        if(now.isTheDoorLocked(i) == false){
						    int k = 0;
						    if(i==0){
                                k = pos - 3;
							}
							else if(i==1){
                                k = pos + 3;
							}
							else if(i==2){
                                k = pos - 1;
							}	
							else if(i==3){
                                k = pos + 1;
							}
							else if(i==4){
                                k = pos + 9;
							}
							else if(i==5){
                                k = pos - 9;
							}
							
							g.SendMessage("setCurrentPos", k);
							g.SendMessage("setTransform", playerInfo.GetComponent<PlayerInfo>().getCCTVPos(k).transform);
							
							break;
					    }
				    }
				}
				
				// This is checked after each ghost moves, and the flag only halts ticks from the
				// next frame, so several ghosts can each replay the sound in the same tick.
				if(ghost.getCurrentPos() == 13){
				    gameOverSound.Play();
                    isGameOver = true;
					gameOverImage.color = new Color(255.0f, 255.0f, 255.0f, 255.0f);
				}
				
			}
            ghostFootstepSound.Play();
		
		}
	}
}
