/*
 * Sets up the player's view for a given chapter and stage, then starts enemy animations and clears
 * unused mission props. SetPositionAndRange picks a preset by chapter 1 to 3 and stage 1 to 15.
 * Chapter 1 and the early stages of chapter 2 turn FPSmain to a start angle, copy that angle into
 * rotationXtemp and rotationYtemp, and set both look ranges. Chapter 3 stages 1 to 6 set only the
 * ranges. Later stages move this object to a fixed point and limit only X. After the switch,
 * enemies get PlayTerrositAnim and the MissionProps object's DestroyUsedItems gets
 * UnusedItemsdestroyer.
 */
using UnityEngine;

public class SetPlayerPositionAndRange : MonoBehaviour 
{
	/// <summary>
	/// Fetched anew from this GameObject inside each case rather than once. Every case uses it
	/// straight away, so this object must carry an FPSController for any listed chapter and stage.
	/// </summary>
	FPSController _fPSController;
	/// <summary>
	/// Looked up from the MissionProps-tagged object at the end of SetPositionAndRange and used
	/// once there.
	/// </summary>
	DestroyUsedItems _destroyUsedItems;
	/// <summary>
	/// Reassigned for each enemy in SetEnemiesPosition, so afterwards it holds the controller of
	/// the last active enemy that had one.
	/// </summary>
	TerroistAnimController _terroistAnimController;
	
	/// <summary>
	/// Chapter and stage select one preset through nested switches. Values outside chapters 1 to 3
	/// or stages 1 to 15 match no case and leave the FPSController as it was, while the enemy and
	/// prop steps after the switch still run. A second call applies another preset over the first.
	/// </summary>
	public void SetPositionAndRange(int chapter, int stage)
	{
		switch (chapter)
		{
			case 1:
				switch (stage)
				{
					case 1:
						/* FPS Controller*/
						_fPSController = gameObject.GetComponent<FPSController>();	
						// Euler X is the pitch 16 and Y the yaw -7. The start view lies inside the
						// limits set below: -7 is between -40 and 20, and minus 16, that is -16,
						// is between -40 and -10.
						_fPSController.FPSmain.transform.localEulerAngles = new Vector3(16,-7,0);
						_fPSController.rotationXtemp = -7;
						_fPSController.rotationYtemp = 16;
						// minimumX and maximumX bound the value that rotationXtemp holds, and
						// minimumY and maximumY bound minus the value in rotationYtemp.
						_fPSController.minimumX = -40;
						_fPSController.maximumX = 20;
						_fPSController.minimumY = -40;
						_fPSController.maximumY = -10;
					break;
					
					case 2:
						/* FPS Controller*/
						_fPSController = gameObject.GetComponent<FPSController>();	
						_fPSController.FPSmain.transform.localEulerAngles = new Vector3(27,163,0);
						// Here, as in stage 1, the yaw 163 is stored in rotationXtemp and the
						// pitch 27 in rotationYtemp.
						_fPSController.rotationXtemp = 163;
						_fPSController.rotationYtemp = 27;
						_fPSController.minimumX = 145;
						// The X range 145 to 186.2 is 41.2 degrees wide and reaches past 180; the
						// start yaw 163 sits 18 above its lower end, and pitch 27 gives -27,
						// inside -40 to -18.
						_fPSController.maximumX = 186.2f;
						_fPSController.minimumY = -40;
						_fPSController.maximumY = -18;
				   break;
				   
					case 3:
						/* FPS Controller*/
						_fPSController = gameObject.GetComponent<FPSController>();	
						_fPSController.FPSmain.transform.localEulerAngles = new Vector3(9,179,0);
						_fPSController.rotationXtemp = 179;
						_fPSController.rotationYtemp = 9;
						// These X limits are written on the negative side: the yaw 179 names the
						// same heading as 179 - 360 = -181, which lies between -200 and -150.
						// Pitch 9 gives -9, inside -20 to 0.
						_fPSController.minimumX = -200;
						_fPSController.maximumX = -150;
						_fPSController.minimumY = -20;
						_fPSController.maximumY = 0;
					break;
					
					case 4:
						/* FPS Controller*/
						_fPSController = gameObject.GetComponent<FPSController>();	
						_fPSController.FPSmain.transform.localEulerAngles = new Vector3(9,-42,0);
						_fPSController.rotationXtemp = -42;
						_fPSController.rotationYtemp = 9;
						// Start yaw -42 sits inside -70 to -20, and pitch 9 gives -9, inside -40
						// to -5.
						_fPSController.minimumX = -70;
						_fPSController.maximumX = -20;
						_fPSController.minimumY = -40;
						_fPSController.maximumY = -5;
				   	break;
					 
					case 5:
						/* FPS Controller*/
						_fPSController = gameObject.GetComponent<FPSController>();	
						_fPSController.FPSmain.transform.localEulerAngles = new Vector3(8,12,0);
						_fPSController.rotationXtemp = 12;
						_fPSController.rotationYtemp = 8;
						_fPSController.minimumX = -10;
						_fPSController.maximumX = 35;
						_fPSController.minimumY = -40;
						_fPSController.maximumY = -5;
					break;
						
					case 6:
						/* FPS Controller*/
						_fPSController = gameObject.GetComponent<FPSController>();	
						_fPSController.FPSmain.transform.localEulerAngles = new Vector3(16,178,0);
						_fPSController.rotationXtemp = 178;
						_fPSController.rotationYtemp = 16;
						// As in stage 3, the yaw 178 is positive while its range is negative; 178
						// - 360 = -182 falls in -210 to -160.
						_fPSController.minimumX = -210;
						_fPSController.maximumX = -160;
						_fPSController.minimumY = -40;
						_fPSController.maximumY = -5;
				   
				   		break;
						
					case 7:
						/* FPS Controller*/
						_fPSController = gameObject.GetComponent<FPSController>();	
						_fPSController.FPSmain.transform.localEulerAngles = new Vector3(22,18,0);
						_fPSController.rotationXtemp = 18;
						_fPSController.rotationYtemp = 22;
						_fPSController.minimumX = 0;
						_fPSController.maximumX = 35;
						_fPSController.minimumY = -40;
						_fPSController.maximumY = -10;
					break;
					   
					case 8:
						/* FPS Controller*/
						_fPSController = gameObject.GetComponent<FPSController>();	
						_fPSController.FPSmain.transform.localEulerAngles = new Vector3(17,166,0);
						_fPSController.rotationXtemp = 166;
						_fPSController.rotationYtemp = 17;
						// Yaw 166 lies in 142 to 179, and pitch 17 gives -17, inside -40 to -9.
						_fPSController.minimumX = 142;
						_fPSController.maximumX = 179;
						_fPSController.minimumY = -40;
						_fPSController.maximumY = -9;
					break;
					
					case 9:
						/* FPS Controller*/
						_fPSController = gameObject.GetComponent<FPSController>();	
						_fPSController.FPSmain.transform.localEulerAngles = new Vector3(7,-170,0);
						_fPSController.rotationXtemp = -170;
						_fPSController.rotationYtemp = 7;
						// Yaw -170 is already negative and inside -200 to -149. The narrow Y range
						// -20 to -2 still holds -7 from pitch 7.
						_fPSController.minimumX = -200;
						_fPSController.maximumX = -149;
						_fPSController.minimumY = -20;
						_fPSController.maximumY = -2;
					   
					   	break;
					
					case 10:
						/* FPS Controller*/
						_fPSController = gameObject.GetComponent<FPSController>();	
						_fPSController.FPSmain.transform.localEulerAngles = new Vector3(7,-10,0);
						_fPSController.rotationXtemp = -10;
						_fPSController.rotationYtemp = 7;
						// Stages 10 and 11 share the X range -35 to 7 but differ in Y. Stage 10
						// allows -20 to 0 around -7; stage 11 allows -30 to -6 around -20 from its
						// pitch 20.
						_fPSController.minimumX = -35;
						_fPSController.maximumX = 7;
						_fPSController.minimumY = -20;
						_fPSController.maximumY = 0;
				   	break;
					
					case 11:
						/* FPS Controller*/
						_fPSController = gameObject.GetComponent<FPSController>();	
						_fPSController.FPSmain.transform.localEulerAngles = new Vector3(20,-19,0);
						_fPSController.rotationXtemp = -19;
						_fPSController.rotationYtemp = 20;
						_fPSController.minimumX = -35;
						_fPSController.maximumX = 7;
						_fPSController.minimumY = -30;
						_fPSController.maximumY = -6;
				   
				   	break;					 
					
					case 12:
						/* FPS Controller*/
						_fPSController = gameObject.GetComponent<FPSController>();	
						// Yaw 0 leaves FPSmain unturned relative to its parent, with X limits
						// symmetric at -20 and 20.
						_fPSController.FPSmain.transform.localEulerAngles = new Vector3(10,0,0);
						_fPSController.rotationXtemp = 0;
						_fPSController.rotationYtemp = 10;
						_fPSController.minimumX = -20;
						_fPSController.maximumX = 20;
						_fPSController.minimumY = -40;
						_fPSController.maximumY = -5;
					break;
						
					case 13:
						/* FPS Controller*/
						_fPSController = gameObject.GetComponent<FPSController>();	
						_fPSController.FPSmain.transform.localEulerAngles = new Vector3(17,-48,0);
						_fPSController.rotationXtemp = -48;
						_fPSController.rotationYtemp = 17;
						_fPSController.minimumX = -60;
						_fPSController.maximumX = -10;
						_fPSController.minimumY = -40;
						_fPSController.maximumY = -5;
					break;
					
					case 14:
						/* FPS Controller*/
						_fPSController = gameObject.GetComponent<FPSController>();	
						// Stages 14 and 15 differ only in pitch, 17 here against 19 in the next
						// case. Yaw 124 sits in 85 to 140 for both, and chapter 2 stage 9 reuses
						// these limits.
						_fPSController.FPSmain.transform.localEulerAngles = new Vector3(17,124,0);
						_fPSController.rotationXtemp = 124;
						_fPSController.rotationYtemp = 17;
						_fPSController.minimumX = 85;
						_fPSController.maximumX = 140;
						_fPSController.minimumY = -40;
						_fPSController.maximumY = -12;
				   	break;
					
					case 15:
						/* FPS Controller*/
						_fPSController = gameObject.GetComponent<FPSController>();	
						_fPSController.FPSmain.transform.localEulerAngles = new Vector3(19,124,0);
						_fPSController.rotationXtemp = 124;
						_fPSController.rotationYtemp = 19;
						_fPSController.minimumX = 85;
						_fPSController.maximumX = 140;
						_fPSController.minimumY = -40;
						_fPSController.maximumY = -12;
				   
				    break;
				}
			break;
			
			case 2:
				switch (stage)
				{
					case 1:
						/* FPS Controller*/
						_fPSController = gameObject.GetComponent<FPSController>();	
						// Yaw 97 starts inside 40 to 120, the same range stage 3 uses around yaw
						// 85.
						_fPSController.FPSmain.transform.localEulerAngles = new Vector3(27,97,0);
						_fPSController.rotationXtemp = 97;
						_fPSController.rotationYtemp = 27;
						_fPSController.minimumX = 40;
						_fPSController.maximumX = 120;
						_fPSController.minimumY = -40;
						_fPSController.maximumY = -10;
					break;
					
					case 2:
						/* FPS Controller*/
						_fPSController = gameObject.GetComponent<FPSController>();	
						_fPSController.FPSmain.transform.localEulerAngles = new Vector3(25,25,0);
						_fPSController.rotationXtemp = 25;
						_fPSController.rotationYtemp = 25;
						_fPSController.minimumX = 5;
						_fPSController.maximumX = 50;
						_fPSController.minimumY = -40;
						_fPSController.maximumY = -10;
				   break;
				   
					case 3:
						/* FPS Controller*/
						_fPSController = gameObject.GetComponent<FPSController>();	
						_fPSController.FPSmain.transform.localEulerAngles = new Vector3(25,85,0);
						_fPSController.rotationXtemp = 85;
						_fPSController.rotationYtemp = 25;
						_fPSController.minimumX = 40;
						_fPSController.maximumX = 120;
						_fPSController.minimumY = -40;
						_fPSController.maximumY = -10;
					break;
					
					case 4:
						/* FPS Controller*/
						_fPSController = gameObject.GetComponent<FPSController>();	
						// The float -154f here and the int -154 stored below are the same value.
						// Stages 4 and 5 share the -190 to -130 range, around yaws -154 and -166.
						_fPSController.FPSmain.transform.localEulerAngles = new Vector3(22,-154f,0);
						_fPSController.rotationXtemp = -154;
						_fPSController.rotationYtemp = 22;
						_fPSController.minimumX = -190;
						_fPSController.maximumX = -130;
						_fPSController.minimumY = -40;
						_fPSController.maximumY = -10;
				   	break;
					 
					case 5:
						/* FPS Controller*/
						_fPSController = gameObject.GetComponent<FPSController>();	
						_fPSController.FPSmain.transform.localEulerAngles = new Vector3(23,-166,0);
						_fPSController.rotationXtemp = -166;
						_fPSController.rotationYtemp = 23;
						_fPSController.minimumX = -190;
						_fPSController.maximumX = -130;
						_fPSController.minimumY = -40;
						_fPSController.maximumY = -10;
					break;
						
					case 6:
						/* FPS Controller*/
						_fPSController = gameObject.GetComponent<FPSController>();	
						_fPSController.FPSmain.transform.localEulerAngles = new Vector3(12,0,0);
						_fPSController.rotationXtemp = 0;
						_fPSController.rotationYtemp = 12;
						_fPSController.minimumX = -20;
						_fPSController.maximumX = 20;
						_fPSController.minimumY = -40;
						_fPSController.maximumY = -5;
				   
				   		break;
						
					case 7:
						/* FPS Controller*/
						_fPSController = gameObject.GetComponent<FPSController>();	
						// The yaw 132 lies in -270 to -200 only in its negative form, 132 - 360 =
						// -228.
						_fPSController.FPSmain.transform.localEulerAngles = new Vector3(14,132,0);
						_fPSController.rotationXtemp = 132;
						_fPSController.rotationYtemp = 14;
						_fPSController.minimumX = -270;
						_fPSController.maximumX = -200;
						_fPSController.minimumY = -40;
						_fPSController.maximumY = -5;
					break;
					   
					case 8:
						/* FPS Controller*/
						_fPSController = gameObject.GetComponent<FPSController>();	
						_fPSController.FPSmain.transform.localEulerAngles = new Vector3(19,-50,0);
						_fPSController.rotationXtemp = -50;
						_fPSController.rotationYtemp = 19;
						_fPSController.minimumX = -60;
						_fPSController.maximumX = -5;
						_fPSController.minimumY = -40;
						_fPSController.maximumY = -5;
					break;
					
					case 9:
						/* FPS Controller*/
						_fPSController = gameObject.GetComponent<FPSController>();	
						_fPSController.FPSmain.transform.localEulerAngles = new Vector3(27,122,0);
						_fPSController.rotationXtemp = 122;
						_fPSController.rotationYtemp = 27;
						_fPSController.minimumX = 85;
						_fPSController.maximumX = 140;
						_fPSController.minimumY = -40;
						_fPSController.maximumY = -12;
					   
					   	break;
					
					case 10:
						/* FPS Controller*/
						_fPSController = gameObject.GetComponent<FPSController>();	
						// Yaw -155 lies in the wide range -210 to -125, 85 degrees across; chapter
						// 3 stage 3 reuses exactly these limits.
						_fPSController.FPSmain.transform.localEulerAngles = new Vector3(26,-155,0);
						_fPSController.rotationXtemp = -155;
						_fPSController.rotationYtemp = 26;
						_fPSController.minimumX = -210;
						_fPSController.maximumX = -125;
						_fPSController.minimumY = -40;
						_fPSController.maximumY = -10;
				   	break;
					
					// These stages move this object itself to one fixed world point and rotation.
					// They leave FPSmain and the stored rotations untouched and change only the X
					// limits, so the Y limits keep whatever values the FPSController already held.
					case 11:
						/* FPS Controller*/
						transform.position = new Vector3(759.7657f,-59.86667f,-596.4976f);
						transform.rotation = Quaternion.Euler(0.2638245f,-124.4154f,-2.253052f);
						 _fPSController = gameObject.GetComponent<FPSController>();
						_fPSController.minimumX = -55;
						_fPSController.maximumX = 50;
				   	break;					 
					
					// Stages 12 to 15 repeat stage 11 exactly, so each lands on the same spot with
					// the same X range of -55 to 50.
					case 12:
						/* FPS Controller*/
						transform.position = new Vector3(759.7657f,-59.86667f,-596.4976f);
						transform.rotation = Quaternion.Euler(0.2638245f,-124.4154f,-2.253052f);
						 _fPSController = gameObject.GetComponent<FPSController>();
						_fPSController.minimumX = -55;
						_fPSController.maximumX = 50;
					break;
						
					case 13:
						/* FPS Controller*/
						transform.position = new Vector3(759.7657f,-59.86667f,-596.4976f);
						transform.rotation = Quaternion.Euler(0.2638245f,-124.4154f,-2.253052f);
						 _fPSController = gameObject.GetComponent<FPSController>();
						_fPSController.minimumX = -55;
						_fPSController.maximumX = 50;
					break;
					
					case 14:
						/* FPS Controller*/
						transform.position = new Vector3(759.7657f,-59.86667f,-596.4976f);
						transform.rotation = Quaternion.Euler(0.2638245f,-124.4154f,-2.253052f);
						 _fPSController = gameObject.GetComponent<FPSController>();
						_fPSController.minimumX = -55;
						_fPSController.maximumX = 50;
				   	break;
					
					case 15:
						/* FPS Controller*/
						transform.position = new Vector3(759.7657f,-59.86667f,-596.4976f);
						transform.rotation = Quaternion.Euler(0.2638245f,-124.4154f,-2.253052f);
						 _fPSController = gameObject.GetComponent<FPSController>();
						_fPSController.minimumX = -55;
						_fPSController.maximumX = 50;
				   
				    break;
				}
			break;
			
			case 3:
				switch (stage)
				{
					case 1:
						/* FPS Controller*/
						_fPSController = gameObject.GetComponent<FPSController>();	
						// Chapter 3 stages 1 to 6 set only the look limits, and FPSmain keeps
						// whatever angles it already has. The limit sets repeat earlier ones: this
						// one matches chapter 2 stage 8, and stage 4 matches chapter 1 stage 13.
						_fPSController.minimumX = -60;
						_fPSController.maximumX = -5;
						_fPSController.minimumY = -40;
						_fPSController.maximumY = -5;
					break;
					
					case 2:
						/* FPS Controller*/
						_fPSController = gameObject.GetComponent<FPSController>();	
						_fPSController.minimumX = 85;
						_fPSController.maximumX = 140;
						_fPSController.minimumY = -40;
						_fPSController.maximumY = -12;
				   break;
				   
					case 3:
						/* FPS Controller*/
						_fPSController = gameObject.GetComponent<FPSController>();	
						// These are chapter 2 stage 10's limits; the stored yaw -150 set below
						// lies in -210 to -125.
						_fPSController.minimumX = -210;
						_fPSController.maximumX = -125;
						_fPSController.minimumY = -40;
						_fPSController.maximumY = -10;
						// Only stage 3 presets the stored rotations, and minus the pitch 20 lies
						// inside the -40 to -10 range without touching FPSmain.
						_fPSController.rotationXtemp = -150;
						_fPSController.rotationYtemp = 20;
					break;
					
					case 4:
						/* FPS Controller*/
						_fPSController = gameObject.GetComponent<FPSController>();	
						_fPSController.minimumX = -60;
						_fPSController.maximumX = -10;
						_fPSController.minimumY = -40;
						_fPSController.maximumY = -5;
				   	break;
					 
					case 5:
						/* FPS Controller*/
						_fPSController = gameObject.GetComponent<FPSController>();	
						_fPSController.minimumX = 85;
						_fPSController.maximumX = 140;
						_fPSController.minimumY = -40;
						_fPSController.maximumY = -12;
					break;
						
					case 6:
						/* FPS Controller*/
						_fPSController = gameObject.GetComponent<FPSController>();	
						// Stages 5 and 6 are identical and reuse stage 2's limits of 85 to 140 and
						// -40 to -12.
						_fPSController.minimumX = 85;
						_fPSController.maximumX = 140;
						_fPSController.minimumY = -40;
						_fPSController.maximumY = -12;
				   
				   		break;
						
					// From stage 7 through 15, chapter 3 uses the same fixed placement and X range
					// as chapter 2 stages 11 to 15.
					case 7:
						/* FPS Controller*/
						transform.position = new Vector3(759.7657f,-59.86667f,-596.4976f);
						transform.rotation = Quaternion.Euler(0.2638245f,-124.4154f,-2.253052f);
						 _fPSController = gameObject.GetComponent<FPSController>();
						_fPSController.minimumX = -55;
						_fPSController.maximumX = 50;
					break;
					   
					case 8:
						/* FPS Controller*/
						transform.position = new Vector3(759.7657f,-59.86667f,-596.4976f);
						transform.rotation = Quaternion.Euler(0.2638245f,-124.4154f,-2.253052f);
						 _fPSController = gameObject.GetComponent<FPSController>();
						_fPSController.minimumX = -55;
						_fPSController.maximumX = 50;
					break;
					
					case 9:
						/* FPS Controller*/
						transform.position = new Vector3(759.7657f,-59.86667f,-596.4976f);
						transform.rotation = Quaternion.Euler(0.2638245f,-124.4154f,-2.253052f);
						 _fPSController = gameObject.GetComponent<FPSController>();
						_fPSController.minimumX = -55;
						_fPSController.maximumX = 50;
					   
					   	break;
					
					case 10:
						/* FPS Controller*/
						transform.position = new Vector3(759.7657f,-59.86667f,-596.4976f);
						transform.rotation = Quaternion.Euler(0.2638245f,-124.4154f,-2.253052f);
						 _fPSController = gameObject.GetComponent<FPSController>();
						_fPSController.minimumX = -55;
						_fPSController.maximumX = 50;
				   	break;
					
					case 11:
						/* FPS Controller*/
						transform.position = new Vector3(759.7657f,-59.86667f,-596.4976f);
						transform.rotation = Quaternion.Euler(0.2638245f,-124.4154f,-2.253052f);
						 _fPSController = gameObject.GetComponent<FPSController>();
						_fPSController.minimumX = -55;
						_fPSController.maximumX = 50;
				   	break;					 
					
					case 12:
						/* FPS Controller*/
						transform.position = new Vector3(759.7657f,-59.86667f,-596.4976f);
						transform.rotation = Quaternion.Euler(0.2638245f,-124.4154f,-2.253052f);
						 _fPSController = gameObject.GetComponent<FPSController>();
						_fPSController.minimumX = -55;
						_fPSController.maximumX = 50;
					break;
						
					case 13:
						/* FPS Controller*/
						transform.position = new Vector3(759.7657f,-59.86667f,-596.4976f);
						transform.rotation = Quaternion.Euler(0.2638245f,-124.4154f,-2.253052f);
						 _fPSController = gameObject.GetComponent<FPSController>();
						_fPSController.minimumX = -55;
						_fPSController.maximumX = 50;
					break;
					
					case 14:
						/* FPS Controller*/
						transform.position = new Vector3(759.7657f,-59.86667f,-596.4976f);
						transform.rotation = Quaternion.Euler(0.2638245f,-124.4154f,-2.253052f);
						 _fPSController = gameObject.GetComponent<FPSController>();
						_fPSController.minimumX = -55;
						_fPSController.maximumX = 50;
				   	break;
					
					case 15:
						/* FPS Controller*/
						transform.position = new Vector3(759.7657f,-59.86667f,-596.4976f);
						transform.rotation = Quaternion.Euler(0.2638245f,-124.4154f,-2.253052f);
						 _fPSController = gameObject.GetComponent<FPSController>();
						_fPSController.minimumX = -55;
						_fPSController.maximumX = 50;
				   
				    break;
				}
			break;
			
				
		}
		
		
		// Runs after every path through the switch, including chapter or stage values that matched
		// no case.
		SetEnemiesPosition();
		
		/* to find Weapons and unused items*/
		_destroyUsedItems = GameObject.FindGameObjectWithTag("MissionProps").GetComponent<DestroyUsedItems>();
		// A MissionProps-tagged object must exist, because GetComponent is called on it before any
		// check. This test only covers that object lacking DestroyUsedItems.
		if(_destroyUsedItems!=null)
		{
			_destroyUsedItems.UnusedItemsdestroyer();
		}
		
	}
	
	/// <summary>
	/// Moves nothing; it only calls PlayTerrositAnim on each Enemies-tagged object that is active
	/// in the hierarchy and has a TerroistAnimController, skipping any without one.
	/// </summary>
	void SetEnemiesPosition()
	{
		GameObject[] _enemies =  GameObject.FindGameObjectsWithTag("Enemies");
		foreach(GameObject _enemy in _enemies)
		{
			if(_enemy.activeInHierarchy==true)
			{
				_terroistAnimController = _enemy.GetComponent<TerroistAnimController>();
				if(_terroistAnimController !=null)
				{
					// Runs once per matching enemy on every SetPositionAndRange call, so repeated
					// calls start the animation again.
					_terroistAnimController.PlayTerrositAnim();
				}
			}
		}
	}
	
}
