/*
 * Lets the player drag a tool over up to fifteen target sprites, fading each one out the longer
 * the rectSpr tip stays inside it, and locking it once its progress passes totalDecrease.
 * OnMouseDown raises the tool's draw order, records where it started and shows indicator sprites.
 * OnMouseDrag runs every drag frame: it moves the tool, then runs the same box test and fade step
 * for spr1 to spr15 in order. OnMouseUp snaps the tool back, hides indicators and stops feedback.
 * The GameObject's name picks animations, indicators and particle colours, and each completed
 * target is reported by SendMessage to targetObject.
 */
using UnityEngine;

/// <summary>
/// Unity only sends OnMouseDown, OnMouseDrag and OnMouseUp to objects that have a collider, so a
/// BoxCollider is added automatically when missing. Its size decides where the tool can be grabbed,
/// while the separate rectSpr decides where it cleans.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class DragAlphaDECMultiHalf : MonoBehaviour
{
	/// <summary>
	/// Working tip of the tool: only its transform position is tested against each target's box,
	/// never the tool's own position. It must be assigned whenever any spr field is set, because
	/// every box test and exit check reads it without a null check.
	/// </summary>
	public tk2dSprite rectSpr;
	/// <summary>
	/// Method name sent through SendMessage to targetObject when a target completes. Nothing is
	/// sent while it equals string.Empty or while targetObject is absent, so the component also
	/// works as a plain fade tool with no receiver.
	/// </summary>
	public string actionName;
	/// <summary>
	/// Overwritten on every press with the tool's current position and written back on release, so
	/// a value entered in the Inspector is replaced before it is ever used.
	/// </summary>
	public Vector2 setPosOnUP;
	/// <summary>
	/// Targets to clean, checked in order 1 to 15 on each drag frame. Any slot left null is
	/// skipped, so a tool can use just the first few. Slots 1 to 9 get an exit check and
	/// tool-specific particle colours; slots 10 to 15 follow a shorter path.
	/// </summary>
	public tk2dSprite spr1;
	public tk2dSprite spr2;
	public tk2dSprite spr3;
	public tk2dSprite spr4;
	public tk2dSprite spr5;
	public tk2dSprite spr6;
	public tk2dSprite spr7;
	public tk2dSprite spr8;
	public tk2dSprite spr9;
	public tk2dSprite spr10;
	public tk2dSprite spr11;
	public tk2dSprite spr12;
	public tk2dSprite spr13;
	public tk2dSprite spr14;
	public tk2dSprite spr15;

	/// <summary>
	/// Added to a target's progress on each drag frame the tip is inside it. With 0.01 and
	/// totalDecrease 1, a target needs about 100 in-box frames, under two seconds at 60 frames per
	/// second, before it completes.
	/// </summary>
	public float decreasingVal = 0.01f;
	/// <summary>
	/// Progress threshold. A target completes on the first frame its progress is strictly greater
	/// than this, and its progress is then clamped to exactly this value. The target's alpha is 1
	/// minus progress, so a value of 1 lets the sprite fade all the way out.
	/// </summary>
	public float totalDecrease = 1f;
	public bool toolAnimation;
	/// <summary>
	/// Played while a target is being worked on, only when it is not already playing. It is stopped
	/// when a target completes and again on release.
	/// </summary>
	public AudioSource sound;
	/// <summary>
	/// stars and stars2 burst when a target in slots 1 to 9 completes. They are drawn at sorting
	/// order 200 from the moment the tool is pressed.
	/// </summary>
	public ParticleSystem stars;
	public ParticleSystem stars2;
	/// <summary>
	/// Particles shown while a target fades. For toyBrush, mopeTool and duster this reference is
	/// replaced during the drag by a scene object found by colour name, so after the first drag it
	/// points at whichever system was picked last. OnMouseUp reads it without a null check for
	/// those tools and spoung.
	/// </summary>
	public ParticleSystem starsOnAlphaDecrease;
	/// <summary>
	/// Receiver of the completion message. The check uses Unity's object truth test, so a destroyed
	/// object counts as absent and nothing is sent.
	/// </summary>
	public GameObject targetObject;

	/// <summary>
	/// Played only when the object is named pimplePin. It must be assigned for that tool, because
	/// the Play calls have no null check.
	/// </summary>
	public AudioSource redspots;

	/// <summary>
	/// When true, the completed tk2dSprite is passed as the message argument so one receiver can
	/// tell targets apart. Otherwise the message is sent with no argument.
	/// </summary>
	public bool sendObj;
	/// <summary>
	/// Per-target lock flags. Once set, that slot is skipped on every later drag frame, and nothing
	/// in this class clears them, so a completed target stays completed for the component's
	/// lifetime.
	/// </summary>
	private bool chk1;
	private bool chk2;
	private bool chk3;
	private bool chk4;
	private bool chk5;
	private bool chk6;
	private bool chk7;
	private bool chk8;
	private bool chk9;
	private bool chk10;
	private bool chk11;
	private bool chk12;
	private bool chk13;
	private bool chk14;
	private bool chk15;
	/// <summary>
	/// Per-target progress. It starts at 0 and grows by decreasingVal on each in-box drag frame.
	/// OnMouseDown also reads it for the indicator alphas, so progress from earlier drags carries
	/// over into later ones.
	/// </summary>
	private float alphaVar1;
	private float alphaVar2;
	private float alphaVar3;
	private float alphaVar4;
	private float alphaVar5;
	private float alphaVar6;
	private float alphaVar7;
	private float alphaVar8;
	private float alphaVar9;
	private float alphaVar10;
	private float alphaVar11;
	private float alphaVar12;
	private float alphaVar13;
	private float alphaVar14;
	private float alphaVar15;
	
	/// <summary>
	/// Single flag shared by every slot. It records whether starsOnAlphaDecrease has been started
	/// for the target being worked, so a slot starts the particles once rather than every frame,
	/// and the exit checks know there is something to stop.
	/// </summary>
	private bool isStartParticle;
	private float statusBarVar;
	/// <summary>
	/// The three events are raised after the built-in handling of press, each drag frame and
	/// release. Each call is null-checked, so having no subscribers is fine.
	/// </summary>
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;
	
	/// <summary>
	/// Runs once when a press lands on this object's collider. It marks the shared touch state,
	/// lifts the tool and its particles in draw order, and records the grab offset and return
	/// position. It then hides the cursor, starts the tool's animation and shows indicator sprites
	/// whose alpha reflects each target's remaining work.
	/// </summary>
	void OnMouseDown()
    {
        // Shared flag that other scripts can read; it is cleared again near the end of OnMouseUp.
        GameManager.Instance.isTouchDown = true;

        {
            // Sorting order 20 keeps the held tool above the scene, and OnMouseUp drops it back to
            // 10. The particle systems below go to 200 so they draw over the tool.
            gameObject.transform.renderer.sortingOrder = 20;

            if (stars != null)
            {
                stars.transform.renderer.sortingOrder = 200;
            }

            if (stars2 != null)
            {
                stars2.transform.renderer.sortingOrder = 200;
            }

            if (starsOnAlphaDecrease != null)
            {
                starsOnAlphaDecrease.transform.renderer.sortingOrder = 200;
            }
        }


        // Offset from the pointer's world position to the tool's position. OnMouseDrag adds it
        // back, so the tool keeps the same distance from the pointer instead of snapping its pivot
        // under the finger. Example: tool at (2,1) and pointer at (1.5,0.5) give an offset of
        // (0.5,0.5).
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        // Hidden for the length of the drag and shown again at the end of OnMouseUp.
        Screen.showCursor = false;
        // Release moves the tool back to this point, so every drag starts and ends in the same
        // place whatever path it took.
        setPosOnUP = gameObject.transform.position;
        #region Animation
        {
            #region toy brush
            {
				// Brush indicator alpha is 1 minus twice the progress, so it fades twice as fast
				// as its target: progress 0 shows it fully, 0.25 gives 0.5, and 0.5 or more gives
				// zero or below. Each brushIndN looked up here must exist and be active, since
				// GameObject.Find only returns active objects and a miss throws on GetComponent.
				if (gameObject.transform.name == "toyBrush")    //BrushControll
                {
                    // Stopping before Play makes the named brush clip start from its beginning on
                    // each press.
                    gameObject.GetComponent<tk2dSpriteAnimator>().Stop();
                    gameObject.GetComponent<tk2dSpriteAnimator>().Play("brush");
					GameObject.Find("brushInd1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, (1 - (2*alphaVar1)));

					// PlayerPrefsX.GetBool returns the given default when the key is missing. With
					// a default of true, brushInd2 and brushInd3 are refreshed only once this key
					// has been stored as false; otherwise they keep their last colour, which
					// OnMouseUp sets to alpha 0.
					if (!PlayerPrefsX.GetBool("unlockcat", true)) {

					GameObject.Find("brushInd2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, (1 - (2*alphaVar2)));
					GameObject.Find("brushInd3").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, (1 - (2*alphaVar3)));
					
					}

					// Same rule for brushInd4 under its own key.
					if (!PlayerPrefsX.GetBool("unlockHORSE", true)) {

					GameObject.Find("brushInd4").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, (1 - (2*alphaVar4)));

					}

					// Indicators 1, 5, 6 and 7 are refreshed on every brush press regardless of
					// stored keys.
					GameObject.Find("brushInd5").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, (1 - (2*alphaVar5)));
					GameObject.Find("brushInd6").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, (1 - (2*alphaVar6)));
					GameObject.Find("brushInd7").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, (1 - (2*alphaVar7)));
				
					// brushInd8 and brushInd9 each follow the same stored-key rule under their own
					// keys.
					if (!PlayerPrefsX.GetBool("unlocklion", true)) {

						GameObject.Find("brushInd8").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, (1 - (2*alphaVar8)));
					
					}

					if (!PlayerPrefsX.GetBool("unlockrhino", true)) {

						GameObject.Find("brushInd9").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, (1 - (2*alphaVar9)));
					
					}

				}
            }
            #endregion

            #region mopetool
            {
				// Mop indicators are named mopeObj1Ind to mopeObj11Ind and use 1 minus progress,
				// the same fade as the targets themselves. The drag step finds them by the
				// target's own name plus Ind, so the target in slot N must be named mopeObjN for
				// both updates to reach the same indicator.
				if (gameObject.transform.name == "mopeTool") //MopeToolControl
                {
                    // Play with no argument plays the animator's default clip; OnMouseUp resets it
                    // to its first frame.
                    gameObject.GetComponent<tk2dSpriteAnimator>().Play();
					GameObject.Find("mopeObj1Ind").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, (1 - alphaVar1));
					GameObject.Find("mopeObj2Ind").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, (1 - alphaVar2));
					GameObject.Find("mopeObj3Ind").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, (1 - alphaVar3));
					GameObject.Find("mopeObj4Ind").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, (1 - alphaVar4));
					GameObject.Find("mopeObj5Ind").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, (1 - alphaVar5));
					GameObject.Find("mopeObj6Ind").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, (1 - alphaVar6));
					GameObject.Find("mopeObj7Ind").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, (1 - alphaVar7));
					GameObject.Find("mopeObj8Ind").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, (1 - alphaVar8));
					GameObject.Find("mopeObj9Ind").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, (1 - alphaVar9));
					GameObject.Find("mopeObj10Ind").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, (1 - alphaVar10));
					GameObject.Find("mopeObj11Ind").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, (1 - alphaVar11));

				}
            }
            #endregion

            #region duster
            {
				// The duster has five indicators, dusterObj1Ind to dusterObj5Ind, matching targets
				// 1 to 5. The drag step also reaches them through the target's name plus Ind.
				if (gameObject.transform.name == "duster")      //DustureControll
                {
                    gameObject.GetComponent<tk2dSpriteAnimator>().Play();
					GameObject.Find("dusterObj1Ind").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, (1 - alphaVar1));
					GameObject.Find("dusterObj2Ind").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, (1 - alphaVar2));
					GameObject.Find("dusterObj3Ind").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, (1 - alphaVar3));
					GameObject.Find("dusterObj4Ind").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, (1 - alphaVar4));
					GameObject.Find("dusterObj5Ind").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, (1 - alphaVar5));
                }
            }
            #endregion
            #region spoung
			{
				// spoung only starts its animation here; it has no indicator sprites.
				if (gameObject.transform.name == "spoung")
				{
					gameObject.GetComponent<tk2dSpriteAnimator>().Play();
				}
			}
			#endregion
        }
        #endregion

        // Subscribers run after the tool has been lifted, positioned and animated for the drag.
        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }
    }
    /// <summary>
    /// Only its z is read, as the depth passed to ScreenToWorldPoint, so press and drag convert the
    /// pointer at the same depth.
    /// </summary>
    Vector3 screenPoint;
    /// <summary>
    /// Grab offset computed in OnMouseDown and added back on each drag frame.
    /// </summary>
    Vector3 offset;
	/// <summary>
	/// Called by Unity every frame while the press that began on this collider is held. It first
	/// moves the tool, then for each slot in turn tests the tip against the target's box and
	/// advances or completes that target. Slots 1 to 9 also stop the fading particles when the tip
	/// has left a target that was running them. All slots share starsOnAlphaDecrease and
	/// isStartParticle, so when boxes overlap, the slot order within one frame decides which
	/// target's particles end up playing.
	/// </summary>
	void OnMouseDrag()
    {
        {
            // Converts the pointer to world space at the fixed depth and adds the grab offset, so
            // the tool follows the pointer without jumping.
            Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
            Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
			transform.position = curPosition;
        }

        // Box test for target 1: the tip must lie strictly between the target's position plus half
        // of its bounds' min and its position plus half of its bounds' max, on both axes. Example:
        // a target at x 3 with bounds min.x -2 and max.x 2 accepts tip x between 2 and 4, both
        // exclusive. Every slot repeats these four comparisons.
        if (spr1 != null)
        {
            if (rectSpr.transform.position.x > spr1.transform.position.x + spr1.GetBounds().min.x / 2)
            {
                if (rectSpr.transform.position.y > spr1.transform.position.y + spr1.GetBounds().min.y / 2)
                {
                    if (rectSpr.transform.position.x < spr1.transform.position.x + spr1.GetBounds().max.x / 2)
                    {
                        if (rectSpr.transform.position.y < spr1.transform.position.y + spr1.GetBounds().max.y / 2)
                        {
                            // A locked target is skipped entirely, so it no longer fades, plays
                            // sound or sends messages.
                            if (!chk1)
                            {
                                // Completion branch, taken on the first frame progress has gone
                                // past totalDecrease. The previous frame already drew the sprite
                                // at 1 minus a progress no greater than totalDecrease, and this
                                // branch does not repaint it.
                                if (alphaVar1 > totalDecrease)
                                {
                                    // Locking here keeps later frames from entering either branch
                                    // again for this target.
                                    chk1 = true;
                                    if (sound != null)
                                    {
                                        sound.Stop();
                                    }
                                    // Completion bursts, each optional.
                                    if(stars!=null)
                                    {
                                        stars.Play();
                                    }
                                    if (stars2 != null)
                                    {
                                        stars2.Play();

                                    }
                                    // Clearing the shared flag lets the next target start its own
                                    // particles on its first in-box frame.
                                    isStartParticle = false;
                                    if(starsOnAlphaDecrease!=null)
                                    {
                                        starsOnAlphaDecrease.Stop();
                                    }
                                    // For pimplePin, redspots plays again on completion; the
                                    // in-progress branch below has already played it once.
                                    if (gameObject.transform.name == "pimplePin")
                                    {
                                        redspots.Play();
                                    }
                                    // Tag 1 marks a target at rest, and the exit check only acts
                                    // on tag 2, so this target no longer touches the particles.
                                    // Tags "1" and "2" must both exist in the project's tag list,
                                    // because Unity rejects assigning an undefined tag.
                                    spr1.tag = "1";
                                    // Clamps the overshoot so later reads, such as the indicator
                                    // alpha on the next press, see exactly the threshold. Example:
                                    // progress 1.0099 becomes 1.
                                    alphaVar1 = totalDecrease;
                                    // Reports the completed target to the receiver; with sendObj
                                    // set, the tk2dSprite itself is the argument.
                                    if (targetObject && actionName != string.Empty)
                                    {
                                        if (!sendObj)
                                        {
                                            targetObject.SendMessage(actionName);
                                        }
                                        else
                                        {
                                            targetObject.SendMessage(actionName, spr1);
                                        }
                                    }
                                }
                                else
                                {
                                    // In-progress branch. Tag 2 tells the exit check that this
                                    // target may own the running particles.
                                    spr1.tag = "2";
                                    // Progress grows by one step per frame. Example: after 30
                                    // in-box frames at 0.01, progress is about 0.3, so the sprite
                                    // below is drawn at about 0.7 alpha.
                                    alphaVar1 = alphaVar1 + decreasingVal;
                                    // Checking isPlaying keeps the sound from restarting every
                                    // frame.
                                    if (sound != null && !sound.isPlaying)
                                    {
                                        sound.Play();
                                    }
                                    // A particle system is picked and started only while
                                    // isStartParticle is false, so once per contact. The tool's
                                    // name picks the scene object, and any other name keeps the
                                    // current reference. This runs only when a reference is
                                    // already set, so a tool with starsOnAlphaDecrease unassigned
                                    // shows no fading particles.
                                    if (starsOnAlphaDecrease != null)
                                    {
                                        if (!isStartParticle)
                                        {
                                            if (gameObject.transform.name == "toyBrush")
                                            {
                                                // GameObject.Find returns only active objects; if
                                                // the named one is missing, reading particleSystem
                                                // from null throws.
                                                starsOnAlphaDecrease = GameObject.Find("blue").particleSystem;
                                            }
                                            else if (gameObject.transform.name == "mopeTool")
                                            {
                                                starsOnAlphaDecrease = GameObject.Find("red").particleSystem;
                                            }
                                            else if (gameObject.transform.name == "duster")
                                            {
                                                starsOnAlphaDecrease = GameObject.Find("blue").particleSystem;
                                            }
                                            // Set before Play so later frames on the same target
                                            // skip this block.
                                            isStartParticle = true;
                                            starsOnAlphaDecrease.Play();
                                        }
                                    }
                                    // Slot 1 and slots 10 to 15 move the particles onto the tip
                                    // each frame; slots 2 to 9 leave them where they are.
                                    if (starsOnAlphaDecrease != null)
                                    {
                                        starsOnAlphaDecrease.transform.position = rectSpr.transform.position;
                                    }
                                    // Faded alpha for the target itself. Example: progress 0.4
                                    // draws the sprite at 0.6.
                                    spr1.color = new Color(1, 1, 1, (1 - alphaVar1));
									// For duster and mop, the matching indicator is found each
									// frame by the target's name plus Ind and fades at the same
									// rate as the target.
									if( gameObject.transform.name == "duster" || gameObject.transform.name == "mopeTool")
									GameObject.Find(spr1.transform.name+ "Ind").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, (1 - alphaVar1));
									// The brush indicator here adds one step back. Example:
									// progress 0.2 and step 0.01 give 1 minus 0.4 plus 0.01, or
									// 0.61, slightly above the 0.6 OnMouseDown would show for the
									// same progress.
									if( gameObject.transform.name == "toyBrush")
									GameObject.Find("brushInd1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, (1 - (2*alphaVar1)+decreasingVal));
									
									// For pimplePin, one in-box frame finishes the target:
									// redspots plays, the slot locks and the message goes out at
									// once. Progress stays at one step, so the sprite is left at 1
									// minus decreasingVal. This shortcut exists only in slots 1 to
									// 4.
									if (gameObject.transform.name == "pimplePin")
                                    {
                                        redspots.Play();
                                        chk1 = true;
										if (targetObject && actionName != string.Empty)
                                        {
                                            if (!sendObj)
                                            {
                                                targetObject.SendMessage(actionName);
                                            }
                                            else
                                            {
                                                targetObject.SendMessage(actionName, spr1);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }


        // Exit check for target 1, the negation of the box test. When the tip is outside, the
        // target was last marked in progress and particles are flagged as running, it stops them
        // and marks the target at rest. The tag must parse as an integer or int.Parse throws, so
        // every target in slots 1 to 9 needs a numeric tag before the first drag.
        if (spr1 != null && !(rectSpr.transform.position.x > spr1.transform.position.x + spr1.GetBounds().min.x / 2 && rectSpr.transform.position.y > spr1.transform.position.y + spr1.GetBounds().min.y / 2 && rectSpr.transform.position.x < spr1.transform.position.x + spr1.GetBounds().max.x / 2 && rectSpr.transform.position.y < spr1.transform.position.y + spr1.GetBounds().max.y / 2))
        {
            if (int.Parse(spr1.tag) == 2 && isStartParticle)
            {
                spr1.tag = "1";
                isStartParticle = false;
                // isStartParticle is only set to true inside blocks that confirm
                // starsOnAlphaDecrease is non-null, so reaching here implies a reference.
                starsOnAlphaDecrease.Stop();
            }
        }
        #region 2

        // Target 2 repeats target 1's steps with its own progress, lock and tag. Its particle
        // colours differ, and it does not move the particles to the tip.
        if (spr2 != null)
        {
            if (rectSpr.transform.position.x > spr2.transform.position.x + spr2.GetBounds().min.x / 2)
            {
                if (rectSpr.transform.position.y > spr2.transform.position.y + spr2.GetBounds().min.y / 2)
                {
                    if (rectSpr.transform.position.x < spr2.transform.position.x + spr2.GetBounds().max.x / 2)
                    {
                        if (rectSpr.transform.position.y < spr2.transform.position.y + spr2.GetBounds().max.y / 2)
                        {
                            if (!chk2)
                            {
                                if (alphaVar2 > totalDecrease)
                                {
                                    chk2 = true;
                                    if (sound != null)
                                    {
                                        sound.Stop();
                                    }
                                    if (stars != null)
                                    {
                                        stars.Play();
                                    }
                                    if (stars2 != null)
                                    {
                                        stars2.Play();

                                    }
                                    isStartParticle = false;
                                    spr2.tag = "1";
                                    if (starsOnAlphaDecrease != null)
                                    {
                                        starsOnAlphaDecrease.Stop();
                                    }
                                    if (gameObject.transform.name == "pimplePin")
                                    {
                                        redspots.Play();
                                    }
                                    alphaVar2 = totalDecrease;
                                    if (targetObject && actionName != string.Empty)
                                    {
                                        if (!sendObj)
                                        {
                                            targetObject.SendMessage(actionName);
                                        }
                                        else
                                        {
                                            targetObject.SendMessage(actionName, spr2);
                                        }
                                    }
                                }
                                else
                                {
                                    spr2.tag = "2";
                                    alphaVar2 = alphaVar2 + decreasingVal;
                                    if (sound != null && !sound.isPlaying)
                                    {
                                        sound.Play();
                                    }
                                    if (starsOnAlphaDecrease != null)
                                    {
                                        if (!isStartParticle)
                                        {
                                            // Target 2 uses its own colours: darkbrown for the
                                            // brush, red for the mop as in target 1, and red2 for
                                            // the duster.
                                            if (gameObject.transform.name == "toyBrush")
                                            {
                                                starsOnAlphaDecrease = GameObject.Find("darkbrown").particleSystem;
                                            }
                                            else if (gameObject.transform.name == "mopeTool")
                                            {
                                                starsOnAlphaDecrease = GameObject.Find("red").particleSystem;
                                            }
                                            else if (gameObject.transform.name == "duster")
                                            {
                                                starsOnAlphaDecrease = GameObject.Find("red2").particleSystem;
                                            }
                                            isStartParticle = true;
                                            starsOnAlphaDecrease.Play();
                                        }
                                    }
                                    spr2.color = new Color(1, 1, 1, (1 - alphaVar2));
									if( gameObject.transform.name == "duster" || gameObject.transform.name == "mopeTool")
                                    GameObject.Find(spr2.transform.name+ "Ind").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, (1 - alphaVar2));
									if( gameObject.transform.name == "toyBrush")
									GameObject.Find("brushInd2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, (1 - (2*alphaVar2)+decreasingVal));
									
									if (gameObject.transform.name == "pimplePin")
                                    {
                                        redspots.Play();
                                        chk2 = true;
										if (targetObject && actionName != string.Empty)
                                        {
                                            if (!sendObj)
                                            {
                                                targetObject.SendMessage(actionName);
                                            }
                                            else
                                            {
                                                targetObject.SendMessage(actionName, spr2);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        #region if else
        // Exit rule for target 2. Within one frame target 1's checks run first. Moving straight
        // from target 1 into target 2 therefore stops target 1's particles and clears the flag,
        // and target 2 then picks and starts its own colour in that same frame.
        if (spr2 != null && !(rectSpr.transform.position.x > spr2.transform.position.x + spr2.GetBounds().min.x / 2 && rectSpr.transform.position.y > spr2.transform.position.y + spr2.GetBounds().min.y / 2 && rectSpr.transform.position.x < spr2.transform.position.x + spr2.GetBounds().max.x / 2 && rectSpr.transform.position.y < spr2.transform.position.y + spr2.GetBounds().max.y / 2))
        {
            if (int.Parse(spr2.tag) == 2 && isStartParticle)
            {
                spr2.tag = "1";
                isStartParticle = false;
                starsOnAlphaDecrease.Stop();
            }
        }
        #endregion


        #endregion

        #region 3
        // Target 3 follows the same steps. In its completion branch the lock is set after the
        // sounds and bursts rather than first, which makes no difference because nothing in
        // between reads it.
        if (spr3 != null)
        {
            if (rectSpr.transform.position.x > spr3.transform.position.x + spr3.GetBounds().min.x / 2)
            {
                if (rectSpr.transform.position.y > spr3.transform.position.y + spr3.GetBounds().min.y / 2)
                {
                    if (rectSpr.transform.position.x < spr3.transform.position.x + spr3.GetBounds().max.x / 2)
                    {
                        if (rectSpr.transform.position.y < spr3.transform.position.y + spr3.GetBounds().max.y / 2)
                        {
                            if (!chk3)
                            {
                                if (alphaVar3 > totalDecrease)
                                {
                                    if (sound != null)
                                    {
                                        sound.Stop();
                                    }
                                    if (stars != null)
                                    {
                                        stars.Play();
                                    }
                                    if (stars2 != null)
                                    {
                                        stars2.Play();

                                    }
                                    isStartParticle = false;
                                    spr3.tag = "1";
                                    if (starsOnAlphaDecrease != null)
                                    {
                                        starsOnAlphaDecrease.Stop();
                                    }
                                    chk3 = true;
                                    if (gameObject.transform.name == "pimplePin")
                                    {
                                        redspots.Play();
                                    }
                                    alphaVar3 = totalDecrease;
                                    if (targetObject && actionName != string.Empty)
                                    {
                                        if (!sendObj)
                                        {
                                            targetObject.SendMessage(actionName);
                                        }
                                        else
                                        {
                                            targetObject.SendMessage(actionName, spr3);
                                        }
                                    }
                                }
                                else
                                {
                                    spr3.tag = "2";
                                    alphaVar3 = alphaVar3 + decreasingVal;
                                    if (sound != null && !sound.isPlaying)
                                    {
                                        sound.Play();
                                    }
                                    if (starsOnAlphaDecrease != null)
                                    {
                                        if (!isStartParticle)
                                        {
                                            // Targets 3 and 4 share lightbrown for the brush and
                                            // yellow for the mop; only the duster's colour differs
                                            // between them.
                                            if (gameObject.transform.name == "toyBrush")
                                            {
                                                starsOnAlphaDecrease = GameObject.Find("lightbrown").particleSystem;
                                            }
                                            else if (gameObject.transform.name == "mopeTool")
                                            {
                                                starsOnAlphaDecrease = GameObject.Find("yellow").particleSystem;
                                            }
                                            else if (gameObject.transform.name == "duster")
                                            {
                                                starsOnAlphaDecrease = GameObject.Find("orange").particleSystem;
                                            }
                                            isStartParticle = true;
                                            starsOnAlphaDecrease.Play();
                                        }
                                    }
                                    spr3.color = new Color(1, 1, 1, (1 - alphaVar3));
									if( gameObject.transform.name == "duster" || gameObject.transform.name == "mopeTool")
                                    GameObject.Find(spr3.transform.name+ "Ind").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, (1 - alphaVar3));
									if( gameObject.transform.name == "toyBrush")
									GameObject.Find("brushInd3").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, (1 - (2*alphaVar3)+decreasingVal));
									
									if (gameObject.transform.name == "pimplePin")
                                    {
                                        redspots.Play();
                                        chk3 = true;
										if (targetObject && actionName != string.Empty)
                                        {
                                            if (!sendObj)
                                            {
                                                targetObject.SendMessage(actionName);
                                            }
                                            else
                                            {
                                                targetObject.SendMessage(actionName, spr3);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        // Exit rule for target 3, the same as for targets 1 and 2.
        if (spr3 != null && !(rectSpr.transform.position.x > spr3.transform.position.x + spr3.GetBounds().min.x / 2 && rectSpr.transform.position.y > spr3.transform.position.y + spr3.GetBounds().min.y / 2 && rectSpr.transform.position.x < spr3.transform.position.x + spr3.GetBounds().max.x / 2 && rectSpr.transform.position.y < spr3.transform.position.y + spr3.GetBounds().max.y / 2))
        {
            if (int.Parse(spr3.tag) == 2 && isStartParticle)
            {
                spr3.tag = "1";
                isStartParticle = false;
                starsOnAlphaDecrease.Stop();
            }
        }
        #endregion

        #region 4
        // Target 4 repeats the pattern. Its completion branch sets the tag and flag before the
        // second burst, but each call is independent, so the result matches target 1.
        if (spr4 != null)
        {
            if (rectSpr.transform.position.x > spr4.transform.position.x + spr4.GetBounds().min.x / 2)
            {
                if (rectSpr.transform.position.y > spr4.transform.position.y + spr4.GetBounds().min.y / 2)
                {
                    if (rectSpr.transform.position.x < spr4.transform.position.x + spr4.GetBounds().max.x / 2)
                    {
                        if (rectSpr.transform.position.y < spr4.transform.position.y + spr4.GetBounds().max.y / 2)
                        {
                            if (!chk4)
                            {
                                if (alphaVar4 > totalDecrease)
                                {
                                    chk4 = true;
                                    if (sound != null)
                                    {
                                        sound.Stop();
                                    }
                                    if (stars != null)
                                    {
                                        stars.Play();
                                    }
                                    isStartParticle = false;
                                    spr4.tag = "1";
                                    if (stars2 != null)
                                    {
                                        stars2.Play();

                                    }
                                    if (starsOnAlphaDecrease != null)
                                    {
                                        starsOnAlphaDecrease.Stop();
                                    }
                                    if (gameObject.transform.name == "pimplePin")
                                    {
                                        redspots.Play();
                                    }
                                    alphaVar4 = totalDecrease;
                                    if (targetObject && actionName != string.Empty)
                                    {
                                        if (!sendObj)
                                        {
                                            targetObject.SendMessage(actionName);
                                        }
                                        else
                                        {
                                            targetObject.SendMessage(actionName, spr4);
                                        }
                                    }
                                }
                                else
                                {
                                    spr4.tag = "2";
                                    alphaVar4 = alphaVar4 + decreasingVal;
                                    if (sound != null && !sound.isPlaying)
                                    {
                                        sound.Play();
                                    }
                                    if (starsOnAlphaDecrease != null)
                                    {
                                        if (!isStartParticle)
                                        {
                                            if (gameObject.transform.name == "toyBrush")
                                            {
                                                starsOnAlphaDecrease = GameObject.Find("lightbrown").particleSystem;
                                            }
                                            else if (gameObject.transform.name == "mopeTool")
                                            {
                                                starsOnAlphaDecrease = GameObject.Find("yellow").particleSystem;
                                            }
                                            else if (gameObject.transform.name == "duster")
                                            {
                                                starsOnAlphaDecrease = GameObject.Find("darkbrown").particleSystem;
                                            }
                                            isStartParticle = true;
                                            starsOnAlphaDecrease.Play();
                                        }
                                    }
                                    spr4.color = new Color(1, 1, 1, (1 - alphaVar4));
									if( gameObject.transform.name == "duster" || gameObject.transform.name == "mopeTool")
                                    GameObject.Find(spr4.transform.name+ "Ind").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, (1 - alphaVar4));
									if( gameObject.transform.name == "toyBrush")
									GameObject.Find("brushInd4").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, (1 - (2*alphaVar4)+decreasingVal));
									
									// pimplePin's single-frame completion ends with this slot.
									// From target 5 on, a pimplePin target fades over many frames
									// like any other, and slots 5 to 9 do not play redspots on
									// completion.
									if (gameObject.transform.name == "pimplePin")
                                    {
                                        redspots.Play();
                                        chk4 = true;
										if (targetObject && actionName != string.Empty)
                                        {
                                            if (!sendObj)
                                            {
                                                targetObject.SendMessage(actionName);
                                            }
                                            else
                                            {
                                                targetObject.SendMessage(actionName, spr4);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        #region if else
        // Exit rule for target 4.
        if (spr4 != null && !(rectSpr.transform.position.x > spr4.transform.position.x + spr4.GetBounds().min.x / 2 && rectSpr.transform.position.y > spr4.transform.position.y + spr4.GetBounds().min.y / 2 && rectSpr.transform.position.x < spr4.transform.position.x + spr4.GetBounds().max.x / 2 && rectSpr.transform.position.y < spr4.transform.position.y + spr4.GetBounds().max.y / 2))
        {
            if (int.Parse(spr4.tag) == 2 && isStartParticle)
            {
                spr4.tag = "1";
                isStartParticle = false;
                starsOnAlphaDecrease.Stop();
            }
        }
        #endregion

        #endregion

        #region 5
        // Target 5 is the last one with a duster indicator and a duster colour.
        if (spr5 != null)
        {
            if (rectSpr.transform.position.x > spr5.transform.position.x + spr5.GetBounds().min.x / 2)
            {
                if (rectSpr.transform.position.y > spr5.transform.position.y + spr5.GetBounds().min.y / 2)
                {
                    if (rectSpr.transform.position.x < spr5.transform.position.x + spr5.GetBounds().max.x / 2)
                    {
                        if (rectSpr.transform.position.y < spr5.transform.position.y + spr5.GetBounds().max.y / 2)
                        {

                            if (!chk5)
                            {
                                if (alphaVar5 > totalDecrease)
                                {
                                    chk5 = true;
                                    if (sound != null)
                                    {
                                        sound.Stop();
                                    }
                                    if (stars != null)
                                    {
                                        stars.Play();
                                    }
                                    isStartParticle = false;
                                    spr5.tag = "1";
                                    if (stars2 != null)
                                    {
                                        stars2.Play();

                                    }
                                    if (starsOnAlphaDecrease != null)
                                    {
                                        starsOnAlphaDecrease.Stop();
                                    }
                                    alphaVar5 = totalDecrease;
                                    if (targetObject && actionName != string.Empty)
                                    {
                                        if (!sendObj)
                                        {
                                            targetObject.SendMessage(actionName);
                                        }
                                        else
                                        {
                                            targetObject.SendMessage(actionName, spr5);
                                        }
                                    }
                                }
                                else
                                {
                                    spr5.tag = "2";
                                    alphaVar5 = alphaVar5 + decreasingVal;
                                    if (sound != null && !sound.isPlaying)
                                    {
                                        sound.Play();
                                    }
                                    if (starsOnAlphaDecrease != null)
                                    {
                                        // Targets 5 to 9 test the system's own isPlaying state
                                        // instead of isStartParticle. If particles are still
                                        // playing from an earlier target, this whole block is
                                        // skipped: no new colour is picked, nothing is restarted
                                        // and isStartParticle keeps its value.
                                        if (!starsOnAlphaDecrease.isPlaying)
                                        {
                                            if (gameObject.transform.name == "toyBrush")
                                            {
                                                starsOnAlphaDecrease = GameObject.Find("black").particleSystem;
                                            }
                                            else if (gameObject.transform.name == "mopeTool")
                                            {
                                                starsOnAlphaDecrease = GameObject.Find("lightbrown").particleSystem;
                                            }
                                            else if (gameObject.transform.name == "duster")
                                            {
                                                starsOnAlphaDecrease = GameObject.Find("brown").particleSystem;
                                            }
                                            isStartParticle = true;
                                            starsOnAlphaDecrease.Play();
                                        }
                                    }
                                    spr5.color = new Color(1, 1, 1, (1 - alphaVar5));
                                    // Duster indicators end at target 5, so from target 6 on only
                                    // the mop gets the name-based indicator update.
                                    if( gameObject.transform.name == "duster" || gameObject.transform.name == "mopeTool")
                                    GameObject.Find(spr5.transform.name+ "Ind").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, (1 - alphaVar5));
									if( gameObject.transform.name == "toyBrush")
									GameObject.Find("brushInd5").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, (1 - (2*alphaVar5)+decreasingVal));
									
                                }
                            }
                        }
                    }
                }
            }
        }
        #region if else
        // Exit rule for target 5; it acts only when isStartParticle is set, which the isPlaying
        // gate above may have left unchanged.
        if (spr5 != null && !(rectSpr.transform.position.x > spr5.transform.position.x + spr5.GetBounds().min.x / 2 && rectSpr.transform.position.y > spr5.transform.position.y + spr5.GetBounds().min.y / 2 && rectSpr.transform.position.x < spr5.transform.position.x + spr5.GetBounds().max.x / 2 && rectSpr.transform.position.y < spr5.transform.position.y + spr5.GetBounds().max.y / 2))
        {
            if (int.Parse(spr5.tag) == 2 && isStartParticle)
            {
                spr5.tag = "1";
                isStartParticle = false;
                starsOnAlphaDecrease.Stop();
            }
        }
        #endregion

        #endregion

        #region 6
        // Target 6 has no duster colour. For a duster, the current starsOnAlphaDecrease is
        // replayed as it is, and the flag is still set.
        if (spr6 != null)
        {
            if (rectSpr.transform.position.x > spr6.transform.position.x + spr6.GetBounds().min.x / 2)
            {
                if (rectSpr.transform.position.y > spr6.transform.position.y + spr6.GetBounds().min.y / 2)
                {
                    if (rectSpr.transform.position.x < spr6.transform.position.x + spr6.GetBounds().max.x / 2)
                    {
                        if (rectSpr.transform.position.y < spr6.transform.position.y + spr6.GetBounds().max.y / 2)
                        {

                            if (!chk6)
                            {
                                if (alphaVar6 > totalDecrease)
                                {
                                    chk6 = true;
                                    if (sound != null)
                                    {
                                        sound.Stop();
                                    }
                                    if (stars != null)
                                    {
                                        stars.Play();
                                    }
                                    isStartParticle = false;
                                    spr6.tag = "1";
                                    if (stars2 != null)
                                    {
                                        stars2.Play();

                                    }
                                    if (starsOnAlphaDecrease != null)
                                    {
                                        starsOnAlphaDecrease.Stop();
                                    }
                                    alphaVar6 = totalDecrease;
                                    if (targetObject && actionName != string.Empty)
                                    {
                                        if (!sendObj)
                                        {
                                            targetObject.SendMessage(actionName);
                                        }
                                        else
                                        {
                                            targetObject.SendMessage(actionName, spr6);
                                        }
                                    }
                                }
                                else
                                {
                                    spr6.tag = "2";
                                    alphaVar6 = alphaVar6 + decreasingVal;
                                    if (sound != null && !sound.isPlaying)
                                    {
                                        sound.Play();
                                    }
                                    if (starsOnAlphaDecrease != null)
                                    {
                                        if (!starsOnAlphaDecrease.isPlaying)
                                        {
                                            if (gameObject.transform.name == "toyBrush")
                                            {
                                                starsOnAlphaDecrease = GameObject.Find("lightbrown").particleSystem;

                                            }
                                            else if (gameObject.transform.name == "mopeTool")
                                            {
                                                starsOnAlphaDecrease = GameObject.Find("lightbrown").particleSystem;
                                            }
                                            isStartParticle = true;
                                            starsOnAlphaDecrease.Play();
                                        }
                                    }
                                    spr6.color = new Color(1, 1, 1, (1 - alphaVar6));
                                    if( gameObject.transform.name == "mopeTool")
                                    GameObject.Find(spr6.transform.name+ "Ind").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, (1 - alphaVar6));
									// Brush indicators go up to brushInd9, one per target in slots
									// 1 to 9.
									if( gameObject.transform.name == "toyBrush")
									GameObject.Find("brushInd6").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, (1 - (2*alphaVar6)+decreasingVal));
									
                                }
                            }
                        }
                    }
                }
            }
        }

        #region if else
        // Exit rule for target 6.
        if (spr6 != null && !(rectSpr.transform.position.x > spr6.transform.position.x + spr6.GetBounds().min.x / 2 && rectSpr.transform.position.y > spr6.transform.position.y + spr6.GetBounds().min.y / 2 && rectSpr.transform.position.x < spr6.transform.position.x + spr6.GetBounds().max.x / 2 && rectSpr.transform.position.y < spr6.transform.position.y + spr6.GetBounds().max.y / 2))
        {
            if (int.Parse(spr6.tag) == 2 && isStartParticle)
            {
                spr6.tag = "1";
                isStartParticle = false;
                starsOnAlphaDecrease.Stop();
            }
        }
        #endregion
        #endregion

        #region 7
        // Target 7 behaves like target 6, with lightbrown particles for both brush and mop.
        if (spr7 != null)
        {
            if (rectSpr.transform.position.x > spr7.transform.position.x + spr7.GetBounds().min.x / 2)
            {
                if (rectSpr.transform.position.y > spr7.transform.position.y + spr7.GetBounds().min.y / 2)
                {
                    if (rectSpr.transform.position.x < spr7.transform.position.x + spr7.GetBounds().max.x / 2)
                    {
                        if (rectSpr.transform.position.y < spr7.transform.position.y + spr7.GetBounds().max.y / 2)
                        {

                            if (!chk7)
                            {
                                if (alphaVar7 > totalDecrease)
                                {
                                    chk7 = true;
                                    if (sound != null)
                                    {
                                        sound.Stop();
                                    }
                                    if (stars != null)
                                    {
                                        stars.Play();
                                    }
                                    isStartParticle = false;
                                    spr7.tag = "1";
                                    if (stars2 != null)
                                    {
                                        stars2.Play();

                                    }
                                    if (starsOnAlphaDecrease != null)
                                    {
                                        starsOnAlphaDecrease.Stop();
                                    }
                                    alphaVar7 = totalDecrease;
                                    if (targetObject && actionName != string.Empty)
                                    {
                                        if (!sendObj)
                                        {
                                            targetObject.SendMessage(actionName);
                                        }
                                        else
                                        {
                                            targetObject.SendMessage(actionName, spr7);
                                        }
                                    }
                                }
                                else
                                {
                                    spr7.tag = "2";
                                    alphaVar7 = alphaVar7 + decreasingVal;
                                    if (sound != null && !sound.isPlaying)
                                    {
                                        sound.Play();
                                    }
                                    if (starsOnAlphaDecrease != null)
                                    {
                                        if (!starsOnAlphaDecrease.isPlaying)
                                        {
                                            if (gameObject.transform.name == "toyBrush")
                                            {
                                                starsOnAlphaDecrease = GameObject.Find("lightbrown").particleSystem;
                                            }
                                            else if (gameObject.transform.name == "mopeTool")
                                            {
                                                starsOnAlphaDecrease = GameObject.Find("lightbrown").particleSystem;
                                            }
                                            isStartParticle = true;
                                            starsOnAlphaDecrease.Play();
                                        }
                                    }
                                    spr7.color = new Color(1, 1, 1, (1 - alphaVar7));
									if( gameObject.transform.name == "mopeTool")
                                    GameObject.Find(spr7.transform.name+ "Ind").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, (1 - alphaVar7));
									if( gameObject.transform.name == "toyBrush")
									GameObject.Find("brushInd7").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, (1 - (2*alphaVar7)+decreasingVal));
                                }
                            }
                        }
                    }
                }
            }
        }
        #region if else
        // Exit rule for target 7.
        if (spr7 != null && !(rectSpr.transform.position.x > spr7.transform.position.x + spr7.GetBounds().min.x / 2 && rectSpr.transform.position.y > spr7.transform.position.y + spr7.GetBounds().min.y / 2 && rectSpr.transform.position.x < spr7.transform.position.x + spr7.GetBounds().max.x / 2 && rectSpr.transform.position.y < spr7.transform.position.y + spr7.GetBounds().max.y / 2))
        {
            if (int.Parse(spr7.tag) == 2 && isStartParticle)
            {
                spr7.tag = "1";
                isStartParticle = false;
                starsOnAlphaDecrease.Stop();
            }
        }
        #endregion
        #endregion

        #region 8
        // Target 8 matches target 7 apart from the brush picking black particles.
        if (spr8 != null)
        {
            if (rectSpr.transform.position.x > spr8.transform.position.x + spr8.GetBounds().min.x / 2)
            {
                if (rectSpr.transform.position.y > spr8.transform.position.y + spr8.GetBounds().min.y / 2)
                {
                    if (rectSpr.transform.position.x < spr8.transform.position.x + spr8.GetBounds().max.x / 2)
                    {
                        if (rectSpr.transform.position.y < spr8.transform.position.y + spr8.GetBounds().max.y / 2)
                        {

                            if (!chk8)
                            {
                                if (alphaVar8 > totalDecrease)
                                {
                                    chk8 = true;
                                    if (sound != null)
                                    {
                                        sound.Stop();
                                    }
                                    if (stars != null)
                                    {
                                        stars.Play();
                                    }
                                    isStartParticle = false;
                                    spr8.tag = "1";
                                    if (stars2 != null)
                                    {
                                        stars2.Play();

                                    }
                                    if (starsOnAlphaDecrease != null)
                                    {
                                        starsOnAlphaDecrease.Stop();
                                    }
                                    alphaVar8 = totalDecrease;
                                    if (targetObject && actionName != string.Empty)
                                    {
                                        if (!sendObj)
                                        {
                                            targetObject.SendMessage(actionName);
                                        }
                                        else
                                        {
                                            targetObject.SendMessage(actionName, spr8);
                                        }
                                    }
                                }
                                else
                                {
                                    spr8.tag = "2";
                                    alphaVar8 = alphaVar8 + decreasingVal;
                                    if (sound != null && !sound.isPlaying)
                                    {
                                        sound.Play();
                                    }
                                    if (starsOnAlphaDecrease != null)
                                    {
                                        if (!starsOnAlphaDecrease.isPlaying)
                                        {
                                            if (gameObject.transform.name == "toyBrush")
                                            {
                                                starsOnAlphaDecrease = GameObject.Find("black").particleSystem;
                                            }
                                            else if (gameObject.transform.name == "mopeTool")
                                            {
                                                starsOnAlphaDecrease = GameObject.Find("lightbrown").particleSystem;
                                            }
                                            isStartParticle = true;
                                            starsOnAlphaDecrease.Play();
                                        }
                                    }
                                    spr8.color = new Color(1, 1, 1, (1 - alphaVar8));
                                    if (gameObject.transform.name == "mopeTool")
                                    GameObject.Find(spr8.transform.name+ "Ind").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, (1 - alphaVar8));
									if( gameObject.transform.name == "toyBrush")
									GameObject.Find("brushInd8").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, (1 - (2*alphaVar8)+decreasingVal));
                                }
                            }
                        }
                    }
                }
            }
        }

        #region if else
        // Exit rule for target 8.
        if (spr8 != null && !(rectSpr.transform.position.x > spr8.transform.position.x + spr8.GetBounds().min.x / 2 && rectSpr.transform.position.y > spr8.transform.position.y + spr8.GetBounds().min.y / 2 && rectSpr.transform.position.x < spr8.transform.position.x + spr8.GetBounds().max.x / 2 && rectSpr.transform.position.y < spr8.transform.position.y + spr8.GetBounds().max.y / 2))
        {
            if (int.Parse(spr8.tag) == 2 && isStartParticle)
            {
                spr8.tag = "1";
                isStartParticle = false;
                starsOnAlphaDecrease.Stop();
            }
        }
        #endregion
        #endregion

        #region 9
        // Target 9 is the last slot with a brush indicator and an exit check.
        if (spr9 != null)
        {
            if (rectSpr.transform.position.x > spr9.transform.position.x + spr9.GetBounds().min.x / 2)
            {
                if (rectSpr.transform.position.y > spr9.transform.position.y + spr9.GetBounds().min.y / 2)
                {
                    if (rectSpr.transform.position.x < spr9.transform.position.x + spr9.GetBounds().max.x / 2)
                    {
                        if (rectSpr.transform.position.y < spr9.transform.position.y + spr9.GetBounds().max.y / 2)
                        {

                            if (!chk9)
                            {
                                if (alphaVar9 > totalDecrease)
                                {
                                    chk9 = true;
                                    if (sound != null)
                                    {
                                        sound.Stop();
                                    }
                                    if (stars != null)
                                    {
                                        stars.Play();
                                    }
                                    isStartParticle = false;
                                    spr9.tag = "1";
                                    if (starsOnAlphaDecrease != null)
                                    {
                                        starsOnAlphaDecrease.Stop();
                                    }
                                    if (stars2 != null)
                                    {
                                        stars2.Play();

                                    }
                                    alphaVar9 = totalDecrease;
                                    if (targetObject && actionName != string.Empty)
                                    {
                                        if (!sendObj)
                                        {
                                            targetObject.SendMessage(actionName);
                                        }
                                        else
                                        {
                                            targetObject.SendMessage(actionName, spr9);
                                        }
                                    }
                                }
                                else
                                {
                                    spr9.tag = "2";
                                    alphaVar9 = alphaVar9 + decreasingVal;
                                    if (sound != null && !sound.isPlaying)
                                    {
                                        sound.Play();
                                    }
                                    if (starsOnAlphaDecrease != null)
                                    {
                                        if (!starsOnAlphaDecrease.isPlaying)
                                        {
                                            if (gameObject.transform.name == "toyBrush")
                                            {
                                                starsOnAlphaDecrease = GameObject.Find("black").particleSystem;
                                            }
                                            else if (gameObject.transform.name == "mopeTool")
                                            {
                                                starsOnAlphaDecrease = GameObject.Find("lightbrown").particleSystem;
                                            }
                                            isStartParticle = true;
                                            starsOnAlphaDecrease.Play();
                                        }
                                    }
                                    spr9.color = new Color(1, 1, 1, (1 - alphaVar9));
                                    if( gameObject.transform.name == "mopeTool")
                                    GameObject.Find(spr9.transform.name+ "Ind").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, (1 - alphaVar9));
									if( gameObject.transform.name == "toyBrush")
									GameObject.Find("brushInd9").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, (1 - (2*alphaVar9)+decreasingVal));
                                }

                            }


                        }
                    }
                }
            }
        }

        #region if else
        // Exit rule for target 9, the last one. Particles started in slots 10 to 15 are stopped
        // only by a later completion, by an exit check on slots 1 to 9 whose tag is still 2, or by
        // release for the four named tools.
        if (spr9 != null && !(rectSpr.transform.position.x > spr9.transform.position.x + spr9.GetBounds().min.x / 2 && rectSpr.transform.position.y > spr9.transform.position.y + spr9.GetBounds().min.y / 2 && rectSpr.transform.position.x < spr9.transform.position.x + spr9.GetBounds().max.x / 2 && rectSpr.transform.position.y < spr9.transform.position.y + spr9.GetBounds().max.y / 2))
        {
            if (int.Parse(spr9.tag) == 2 && isStartParticle)
            {
                spr9.tag = "1";
                isStartParticle = false;
                starsOnAlphaDecrease.Stop();
            }
        }
        #endregion
        #endregion

        #region 10
        // Targets 10 to 15 take a shorter path: no stars bursts on completion, no tag changes, no
        // colour switch and no exit check. redspots still plays on completion for pimplePin, and
        // the particles follow the tip.
        if (spr10 != null)
        {
            if (rectSpr.transform.position.x > spr10.transform.position.x + spr10.GetBounds().min.x / 2)
            {
                if (rectSpr.transform.position.y > spr10.transform.position.y + spr10.GetBounds().min.y / 2)
                {
                    if (rectSpr.transform.position.x < spr10.transform.position.x + spr10.GetBounds().max.x / 2)
                    {
                        if (rectSpr.transform.position.y < spr10.transform.position.y + spr10.GetBounds().max.y / 2)
                        {

                            if (!chk10)
                            {
                                if (alphaVar10 > totalDecrease)
                                {
                                    chk10 = true;
                                    if (sound != null)
                                    {
                                        sound.Stop();
                                    }
                                    isStartParticle = false;
                                    if (starsOnAlphaDecrease != null)
                                    {
                                        starsOnAlphaDecrease.Stop();
                                    }
                                    if (gameObject.transform.name == "pimplePin")
                                    {
                                        redspots.Play();
                                    }
                                    alphaVar10 = totalDecrease;
                                    if (targetObject && actionName != string.Empty)
                                    {
                                        if (!sendObj)
                                        {
                                            targetObject.SendMessage(actionName);
                                        }
                                        else
                                        {
                                            targetObject.SendMessage(actionName, spr10);
                                        }
                                    }
                                }
                                else
                                {
                                    alphaVar10 = alphaVar10 + decreasingVal;
                                    if (sound != null && !sound.isPlaying)
                                    {
                                        sound.Play();
                                    }
                                    if (starsOnAlphaDecrease != null)
                                    {
                                        // Started once per contact through the shared flag, using
                                        // whichever system the reference holds at that moment.
                                        if (!isStartParticle)
                                        {
                                            isStartParticle = true;
                                            starsOnAlphaDecrease.Play();
                                        }
                                    }
                                    if (starsOnAlphaDecrease != null) { starsOnAlphaDecrease.transform.position = rectSpr.transform.position; }
                                    spr10.color = new Color(1, 1, 1, (1 - alphaVar10));
                                    // Only the mop has indicators for targets 10 and 11,
                                    // mopeObj10Ind and mopeObj11Ind; any other tool leaves them
                                    // alone.
                                    if( gameObject.transform.name == "mopeTool")
                                    GameObject.Find(spr10.transform.name+ "Ind").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, (1 - alphaVar10));
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region 11
        // Target 11 repeats target 10 exactly with its own progress and lock.
        if (spr11 != null)
        {
            if (rectSpr.transform.position.x > spr11.transform.position.x + spr11.GetBounds().min.x / 2)
            {
                if (rectSpr.transform.position.y > spr11.transform.position.y + spr11.GetBounds().min.y / 2)
                {
                    if (rectSpr.transform.position.x < spr11.transform.position.x + spr11.GetBounds().max.x / 2)
                    {
                        if (rectSpr.transform.position.y < spr11.transform.position.y + spr11.GetBounds().max.y / 2)
                        {

                            if (!chk11)
                            {
                                if (alphaVar11 > totalDecrease)
                                {
                                    chk11 = true;
                                    if (sound != null)
                                    {
                                        sound.Stop();
                                    }
                                    isStartParticle = false;
                                    if (starsOnAlphaDecrease != null)
                                    {
                                        starsOnAlphaDecrease.Stop();
                                    }
                                    if (gameObject.transform.name == "pimplePin")
                                    {
                                        redspots.Play();
                                    }
                                    alphaVar11 = totalDecrease;
                                    if (targetObject && actionName != string.Empty)
                                    {
                                        if (!sendObj)
                                        {
                                            targetObject.SendMessage(actionName);
                                        }
                                        else
                                        {
                                            targetObject.SendMessage(actionName, spr11);
                                        }
                                    }
                                }
                                else
                                {
                                    alphaVar11 = alphaVar11 + decreasingVal;
                                    if (sound != null && !sound.isPlaying)
                                    {
                                        sound.Play();
                                    }
                                    if (starsOnAlphaDecrease != null)
                                    {
                                        if (!isStartParticle)
                                        {
                                            isStartParticle = true;
                                            starsOnAlphaDecrease.Play();
                                        }
                                    }
                                    if (starsOnAlphaDecrease != null) { starsOnAlphaDecrease.transform.position = rectSpr.transform.position; }
                                    spr11.color = new Color(1, 1, 1, (1 - alphaVar11));
                                    if( gameObject.transform.name == "mopeTool")
                                    GameObject.Find(spr11.transform.name+ "Ind").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, (1 - alphaVar11));
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region 12
        // Targets 12 to 15 only fade the sprite and report completion; no indicator is updated for
        // them.
        if (spr12 != null)
        {
            if (rectSpr.transform.position.x > spr12.transform.position.x + spr12.GetBounds().min.x / 2)
            {
                if (rectSpr.transform.position.y > spr12.transform.position.y + spr12.GetBounds().min.y / 2)
                {
                    if (rectSpr.transform.position.x < spr12.transform.position.x + spr12.GetBounds().max.x / 2)
                    {
                        if (rectSpr.transform.position.y < spr12.transform.position.y + spr12.GetBounds().max.y / 2)
                        {

                            if (!chk12)
                            {
                                if (alphaVar12 > totalDecrease)
                                {
                                    chk12 = true;
                                    if (sound != null)
                                    {
                                        sound.Stop();
                                    }
                                    isStartParticle = false;
                                    if (starsOnAlphaDecrease != null)
                                    {
                                        starsOnAlphaDecrease.Stop();
                                    }
                                    if (gameObject.transform.name == "pimplePin")
                                    {
                                        redspots.Play();
                                    }
                                    alphaVar12 = totalDecrease;
                                    if (targetObject && actionName != string.Empty)
                                    {
                                        if (!sendObj)
                                        {
                                            targetObject.SendMessage(actionName);
                                        }
                                        else
                                        {
                                            targetObject.SendMessage(actionName, spr12);
                                        }
                                    }
                                }
                                else
                                {
                                    alphaVar12 = alphaVar12 + decreasingVal;
                                    if (sound != null && !sound.isPlaying)
                                    {
                                        sound.Play();
                                    }
                                    if (starsOnAlphaDecrease != null)
                                    {
                                        if (!isStartParticle)
                                        {
                                            isStartParticle = true;
                                            starsOnAlphaDecrease.Play();
                                        }
                                    }
                                    if (starsOnAlphaDecrease != null) { starsOnAlphaDecrease.transform.position = rectSpr.transform.position; }
                                    spr12.color = new Color(1, 1, 1, (1 - alphaVar12));
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region 13
        // Target 13 repeats target 12 with its own progress and lock.
        if (spr13 != null)
        {
            if (rectSpr.transform.position.x > spr13.transform.position.x + spr13.GetBounds().min.x / 2)
            {
                if (rectSpr.transform.position.y > spr13.transform.position.y + spr13.GetBounds().min.y / 2)
                {
                    if (rectSpr.transform.position.x < spr13.transform.position.x + spr13.GetBounds().max.x / 2)
                    {
                        if (rectSpr.transform.position.y < spr13.transform.position.y + spr13.GetBounds().max.y / 2)
                        {

                            if (!chk13)
                            {
                                if (alphaVar13 > totalDecrease)
                                {
                                    chk13 = true;
                                    if (sound != null)
                                    {
                                        sound.Stop();
                                    }
                                    isStartParticle = false;
                                    if (starsOnAlphaDecrease != null)
                                    {
                                        starsOnAlphaDecrease.Stop();
                                    }
                                    if (gameObject.transform.name == "pimplePin")
                                    {
                                        redspots.Play();
                                    }
                                    alphaVar13 = totalDecrease;
                                    if (targetObject && actionName != string.Empty)
                                    {
                                        if (!sendObj)
                                        {
                                            targetObject.SendMessage(actionName);
                                        }
                                        else
                                        {
                                            targetObject.SendMessage(actionName, spr13);
                                        }
                                    }
                                }
                                else
                                {
                                    alphaVar13 = alphaVar13 + decreasingVal;
                                    if (sound != null && !sound.isPlaying)
                                    {
                                        sound.Play();
                                    }
                                    if (starsOnAlphaDecrease != null)
                                    {
                                        if (!isStartParticle)
                                        {
                                            isStartParticle = true;
                                            starsOnAlphaDecrease.Play();
                                        }
                                    }
                                    if (starsOnAlphaDecrease != null) { starsOnAlphaDecrease.transform.position = rectSpr.transform.position; }
                                    spr13.color = new Color(1, 1, 1, (1 - alphaVar13));
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region 14
        // Target 14 repeats target 12 with its own progress and lock.
        if (spr14 != null)
        {
            if (rectSpr.transform.position.x > spr14.transform.position.x + spr14.GetBounds().min.x / 2)
            {
                if (rectSpr.transform.position.y > spr14.transform.position.y + spr14.GetBounds().min.y / 2)
                {
                    if (rectSpr.transform.position.x < spr14.transform.position.x + spr14.GetBounds().max.x / 2)
                    {
                        if (rectSpr.transform.position.y < spr14.transform.position.y + spr14.GetBounds().max.y / 2)
                        {

                            if (!chk14)
                            {
                                if (alphaVar14 > totalDecrease)
                                {
                                    chk14 = true;
                                    if (sound != null)
                                    {
                                        sound.Stop();
                                    }
                                    isStartParticle = false;
                                    if (starsOnAlphaDecrease != null)
                                    {
                                        starsOnAlphaDecrease.Stop();
                                    }
                                    if (gameObject.transform.name == "pimplePin")
                                    {
                                        redspots.Play();
                                    }
                                    alphaVar14 = totalDecrease;
                                    if (targetObject && actionName != string.Empty)
                                    {
                                        if (!sendObj)
                                        {
                                            targetObject.SendMessage(actionName);
                                        }
                                        else
                                        {
                                            targetObject.SendMessage(actionName, spr14);
                                        }
                                    }
                                }
                                else
                                {
                                    alphaVar14 = alphaVar14 + decreasingVal;
                                    if (sound != null && !sound.isPlaying)
                                    {
                                        sound.Play();
                                    }
                                    if (starsOnAlphaDecrease != null)
                                    {
                                        if (!isStartParticle)
                                        {
                                            isStartParticle = true;
                                            starsOnAlphaDecrease.Play();
                                        }
                                    }
                                    if (starsOnAlphaDecrease != null) { starsOnAlphaDecrease.transform.position = rectSpr.transform.position; }
                                    spr14.color = new Color(1, 1, 1, (1 - alphaVar14));
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region 15
        // Target 15, the last slot, repeats target 12 with its own progress and lock.
        if (spr15 != null)
        {
            if (rectSpr.transform.position.x > spr15.transform.position.x + spr15.GetBounds().min.x / 2)
            {
                if (rectSpr.transform.position.y > spr15.transform.position.y + spr15.GetBounds().min.y / 2)
                {
                    if (rectSpr.transform.position.x < spr15.transform.position.x + spr15.GetBounds().max.x / 2)
                    {
                        if (rectSpr.transform.position.y < spr15.transform.position.y + spr15.GetBounds().max.y / 2)
                        {

                            if (!chk15)
                            {
                                if (alphaVar15 > totalDecrease)
                                {
                                    chk15 = true;
                                    if (sound != null)
                                    {
                                        sound.Stop();
                                    }
                                    isStartParticle = false;
                                    if (starsOnAlphaDecrease != null)
                                    {
                                        starsOnAlphaDecrease.Stop();
                                    }
                                    if (gameObject.transform.name == "pimplePin")
                                    {
                                        redspots.Play();
                                    }
                                    alphaVar15 = totalDecrease;
                                    if (targetObject && actionName != string.Empty)
                                    {
                                        if (!sendObj)
                                        {
                                            targetObject.SendMessage(actionName);
                                        }
                                        else
                                        {
                                            targetObject.SendMessage(actionName, spr15);
                                        }
                                    }
                                }
                                else
                                {
                                    alphaVar15 = alphaVar15 + decreasingVal;
                                    if (sound != null && !sound.isPlaying)
                                    {
                                        sound.Play();
                                    }
                                    if (starsOnAlphaDecrease != null)
                                    {
                                        if (!isStartParticle)
                                        {
                                            isStartParticle = true;
                                            starsOnAlphaDecrease.Play();
                                        }
                                    }
                                    if (starsOnAlphaDecrease != null) { starsOnAlphaDecrease.transform.position = rectSpr.transform.position; }
                                    spr15.color = new Color(1, 1, 1, (1 - alphaVar15));
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion
        // Subscribers see the tool's new position and every target's progress for this frame.
        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }
	}
	
	/// <summary>
	/// Called when the press that began on this collider ends, wherever the pointer is. It returns
	/// the tool to where the press started, resets its look by tool name, hides all of its
	/// indicators, stops sound and fading particles, and releases the shared touch flag. Progress
	/// and locks are kept, so the next drag picks up where this one left off.
	/// </summary>
	void OnMouseUp()
    {
        // Back to the resting draw order, below the 20 used while dragging.
        gameObject.transform.renderer.sortingOrder = 10;
        gameObject.transform.position = setPosOnUP;

        #region toyBrush
        {
            // Stopping first lets the release clip or static sprite replace the brushing clip.
            if (gameObject.transform.name == "toyBrush")
            {
                gameObject.GetComponent<tk2dSpriteAnimator>().Stop();
                // Until the game manager reports hand brushing as done, the brush plays its
                // return-to-box clip; after that it shows the static brush sprite chosen by name
                // from its own collection.
                if (!GameManager.Instance.handBrushDone)
                {

                    gameObject.GetComponent<tk2dSpriteAnimator>().Play("brushInBox");


                }
                else
                {
                    gameObject.GetComponent<tk2dSprite>().SetSprite(gameObject.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("screen_1_img_brush"));
                }
                // Read without a null check, so starsOnAlphaDecrease must be set for the brush,
                // mop, duster and spoung before release.
                if (starsOnAlphaDecrease.isPlaying)
                {
                    starsOnAlphaDecrease.Stop();
                }
               
				// Hides brushInd1 to brushInd9 (i runs 1 to 9). All nine must exist and be active,
				// including those OnMouseDown skipped because of stored unlock keys.
				for(int i = 1; i < 10;i++){
				GameObject.Find("brushInd"+i).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
				}
            }
        }
        #endregion
        #region Stopmopetool
        {
            if (gameObject.transform.name == "mopeTool")
            {
                // StopAndResetFrame also shows the clip's first frame, so the mop rests in its
                // idle pose.
                gameObject.GetComponent<tk2dSpriteAnimator>().StopAndResetFrame();
				// Hides mopeObj1Ind to mopeObj11Ind (i runs 1 to 11).
				for(int i = 1; i < 12;i++){
				GameObject.Find("mopeObj"+i+"Ind").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
				}
                if (starsOnAlphaDecrease.isPlaying)
                {
                    starsOnAlphaDecrease.Stop();
                }
            }
        }
        #endregion
        #region Stop duster
        {
            if (gameObject.transform.name == "duster")
            {
                gameObject.GetComponent<tk2dSpriteAnimator>().StopAndResetFrame();
				// Hides the duster's five indicators; each must exist and be active.
				GameObject.Find("dusterObj1Ind").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
				GameObject.Find("dusterObj2Ind").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
				GameObject.Find("dusterObj3Ind").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
				GameObject.Find("dusterObj4Ind").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
				GameObject.Find("dusterObj5Ind").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                if (starsOnAlphaDecrease.isPlaying)
                {
                    starsOnAlphaDecrease.Stop();
                }
            }
        }
        #endregion
        #region spoung
		{
            if (gameObject.transform.name == "spoung")
			{
                // spoung has no indicators, so only its animation and particles are reset.
                gameObject.GetComponent<tk2dSpriteAnimator>().StopAndResetFrame();
				if (starsOnAlphaDecrease.isPlaying)
				{
					starsOnAlphaDecrease.Stop();
				}
			}
        }
        #endregion
        // Cleared before the up event so subscribers already see the touch as ended.
        GameManager.Instance.isTouchDown = false;
        // Stops the work sound for every tool, including pimplePin and any other name without its
        // own branch above.
        if (sound != null)
        {
            if (sound.isPlaying)
            {
                sound.Stop();
            }
        }
       
        
       
        // Restores the cursor hidden on press.
        Screen.showCursor = true;

        // Raised last, after the tool is back in place and all feedback has stopped.
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
    }

	
}
