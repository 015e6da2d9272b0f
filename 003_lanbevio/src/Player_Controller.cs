/*
 * Drives one networked player in a hide-and-seek round, either a seeker on the red team with a
 * character skin or a hider on the blue team disguised as a map prop. Start reads the Photon
 * instantiation data to choose team, model and name, then starts PlayerThread for humans or
 * AIThread for bots, and both loops tick once per fixed update. Seekers tag by tapping the screen:
 * Update detects the tap, Hit raycasts, and HitRPC runs on every client for the tagged player. The
 * fields time, timef and AIHP are shared between these paths as a death delay, a tag cooldown and
 * a hit counter.
 */
using System;
using System.Collections;
using System.Text;
using System.Globalization;
using UnityEngine;
using lanbevio;

/// <summary>
/// Child index 2 is taken to be the spawned model: its MeshRenderer sizes labels and its colliders
/// are resized for bots.
/// </summary>
public class Player_Controller : MonoBehaviour
{
	/// <summary>
	/// Cleared when tagged or killed; afterwards the running loop counts `time` past 3 and destroys
	/// the object.
	/// </summary>
	public bool Alive = true;

	public string PlayerName = "Player";

	/// <summary>
	/// Red means seeker and blue means hider; Start chooses it from the model id.
	/// </summary>
	public PunTeams.Team PCTeam;

	/// <summary>
	/// The initial value is always overwritten in Start: 0.9 for hiders and 1.05 for seekers.
	/// </summary>
	public float move_speed = 1f;

	public float rote_speed = 2f;

	public Rigidbody rb;

	public Animator ani;

	public PhotonView pv;

	public TextMesh TM;

	public TextMesh TM2;

	public TextMesh LM;

	public Transform ViewPoint;

	/// <summary>
	/// While true, PlayerThread does not attach the follow camera, and CheckLand re-locks the
	/// controller after a teleport.
	/// </summary>
	public bool Lock;

	public bool Low;

	public float addSpeed;

	/// <summary>
	/// For a moving hider this grows by 0.01 per second of fixed time up to a cap of 0.45, about 45
	/// seconds of moving. When the hider is still it drains at 0.03 per second, about 15 seconds
	/// from the cap.
	/// </summary>
	public float lowSpeed;

	public AudioSource ASWalk;

	public Transform AITarget;

	private NavMeshAgent NMA;

	public bool AI;

	private bool targetMoving;

	/// <summary>
	/// Reused timer: the bot's wait before choosing a target, and the death delay, since the object
	/// is removed once this exceeds 3.
	/// </summary>
	private float time;

	/// <summary>
	/// Tag cooldown: Update accepts taps only when this is at or below 0. For bot seekers it also
	/// spaces the rescans for moving hiders.
	/// </summary>
	public float timef;

	/// <summary>
	/// While positive, the local seeker's footstep sound is stopped.
	/// </summary>
	public float timejump;

	/// <summary>
	/// Bots start at 5 and hiders are set to 1. A miss while GameTimes is above 50 costs one, and a
	/// landed hit restores one up to 5.
	/// </summary>
	private int AIHP = 5;

	public MeshRenderer MR;

	/// <summary>
	/// Language key for the hider's prop name, shown in tag messages.
	/// </summary>
	public int SkinItemLang = 1;

	public bool secret;

	/// <summary>
	/// Seconds the hider has spent moving fast; each 4.5 seconds triggers a position report.
	/// </summary>
	private float moving;

	/// <summary>
	/// Tags made by this seeker so far; sent with HitRPC to build streak messages.
	/// </summary>
	private int TagCount;

	/// <summary>
	/// Set to 9 when instantiation slot 5 is true. It is reduced by sectime per tick, and while
	/// positive remote copies keep layer 8.
	/// </summary>
	private float secrettime;

	private Transform ItemSkin;

	/// <summary>
	/// Largest pointer drift in pixels between press and release that still counts as a tap. Local
	/// seekers use Screen.width / 100, so a 1080-pixel width gives 10.8.
	/// </summary>
	private float tapRange = 20f;

	/// <summary>
	/// Serves both as the realtime wait for remote copies and as the step subtracted from
	/// secrettime.
	/// </summary>
	private float sectime = 0.2f;

	public HeadFind Head;

	/// <summary>Set on the Player prefab: the root of the hider's model, whose angles the hide buttons turn from.</summary>
	public GameObject HideRootGameObject;

	/// <summary>
	/// Raised while touching any collider not tagged Player; CheckLand treats it like missing
	/// ground.
	/// </summary>
	public bool center;

	/// <summary>
	/// One-shot permission for HitBoom, cleared when the throw is made.
	/// </summary>
	public bool boom;

	/// <summary>
	/// Count of consecutive failed land checks.
	/// </summary>
	private int checkcount;

	private Vector3 touchStart;

	/// <summary>
	/// Points the seeker at a fixed yaw chosen by map Type; for example Type 5 gives 180°. Unlisted
	/// types leave the rotation unchanged. Start invokes this 0.5 s after spawning a local seeker.
	/// </summary>
	private void RotateType()
	{
		float angle;
		switch (GameManager.GM.MM.Type)
		{
		case 0:
		case 7:
			angle = 90f;
			break;
		case 1:
		case 4:
		case 8:
		case 9:
			angle = 270f;
			break;
		case 2:
		case 5:
		case 10:
		case 11:
			angle = 180f;
			break;
		case 3:
		case 6:
			angle = 0f;
			break;
		default:
			return;
		}
		transform.rotation = Quaternion.Euler(new Vector3(0f, angle, 0f));
	}

	/// <summary>
	/// Keeps the hider's item near ground level, which is y = -5 on map Type 4 and 0 elsewhere.
	/// Example: a model 1.0 tall gives halfHeight 0.59, so on Type 4 an item below -5.59 snaps to
	/// -5. Any item above ground returns to its parent's origin.
	/// </summary>
	private void CheckZero()
	{
		if (ItemSkin == null)
		{
			return;
		}
		float halfHeight = 0.5f;
		if (MR != null)
		{
			halfHeight = MR.bounds.size.y * 0.5f;
		}
		halfHeight += 0.09f;
		float ground = (GameManager.GM.MM.Type == 4) ? -5f : 0f;
		if (ItemSkin.position.y < ground - halfHeight)
		{
			ItemSkin.position = new Vector3(ItemSkin.position.x, ground, ItemSkin.position.z);
		}
		else if (ItemSkin.position.y > ground)
		{
			ItemSkin.localPosition = new Vector3(0f, 0f, 0f);
		}
	}

	/// <summary>
	/// Sets center while overlapping a non-Player collider and clears it for Player colliders or a
	/// null collider.
	/// </summary>
	public void OnTriggerStay(Collider coll)
	{
		if (coll != null)
		{
			if (!coll.transform.tag.Equals("Player"))
			{
				center = true;
			}
			else
			{
				center = false;
			}
		}
		else
		{
			center = false;
		}
	}

	/// <summary>
	/// Only a non-Player collider leaving clears the flag.
	/// </summary>
	public void OnTriggerExit(Collider coll)
	{
		if (!coll.transform.tag.Equals("Player"))
		{
			center = false;
		}
	}

	private void CheckLand()
	{
		RaycastHit hitInfo;
		// Casts from 5 units above, 15 units long, on the Land layer, so ground must lie between 5
		// above and 10 below. A miss, or center being set, counts as out of the map.
		if (!Physics.Raycast(transform.position + Vector3.up * 5f, Vector3.down, out hitInfo, 15f, 1 << LayerMask.NameToLayer("Land")) || center)
		{
			checkcount++;
			GameViewManager.VM.Info.addText(Game.Singleton<LangManager>.singleton.getLang("outmap"), 2.5f);
			// With checks every 2 s, the fourth straight failure, about 8 s, teleports the hider
			// to a random item position for this map at height 2.5.
			if (checkcount >= 4)
			{
				center = false;
				Vector3[] points = GameManager.GM.MM.ItemPostion[GameManager.GM.MM.Type];
				Vector3 point = points[UnityEngine.Random.Range(0, points.Length)];
				transform.position = new Vector3(point.x, 2.5f, point.z);
				checkcount = 0;
				if (Lock)
				{
					GameManager.GM.JC.Lock();
				}
			}
		}
		else
		{
			checkcount = 0;
		}
	}

	/// <summary>
	/// Instantiation data layout: [0] name, [1] model id, [2] AI flag, [3] secret flag, [4] level,
	/// an optional [5] flag and an optional [6] colour as "r:g:b". Non-owners are made kinematic,
	/// so only the owner simulates physics.
	/// </summary>
	private void Start()
	{
		if (!pv.isMine)
		{
			rb.isKinematic = true;
		}
		PlayerName = (string)pv.instantiationData[0];
		int modelId = (int)pv.instantiationData[1];
		AI = (bool)pv.instantiationData[2];
		secret = (bool)pv.instantiationData[3];
		// Model ids above 1000 are hiders, and modelId - 1000 selects the item prefab for this map
		// Type.
		if (modelId > 1000)
		{
			move_speed = 0.9f;
			// Example: model 1003 on Type 2 gives 1003 - (1000 - 200) = 203.
			SkinItemLang = modelId - (1000 - GameManager.GM.MM.Type * 100);
			transform.parent = GameManager.GM.Hider;
			// The item is parented under HideRootGameObject when it is assigned, otherwise under
			// this transform.
			GameObject item = UnityEngine.Object.Instantiate(Resources.Load("Player/Item/" + GameManager.GM.MM.Type + "/Item " + (modelId - 1000)), HideRootGameObject ? HideRootGameObject.transform : transform) as GameObject;
			item.transform.localPosition = new Vector3(0f, 0f, 0f);
			item.transform.localScale = new Vector3(1.25f, 1.25f, 1.25f);
			item.transform.rotation = transform.rotation;
			ItemSkin = item.transform;
			PCTeam = PunTeams.Team.blue;
			if (pv.instantiationData.Length > 5 && (bool)pv.instantiationData[5])
			{
				secrettime = 9f;
				if (pv.isMine && !AI)
				{
					GameViewManager.VM.Count.setCount(8);
				}
			}
			MR = transform.GetChild(2).GetComponent<MeshRenderer>();
			if (pv.isMine && !AI)
			{
				GameManager.GM.JC.setController(2);
				GameManager.GM.HM.setHP(1);
				lanbevio.is_TriggerChecker triggerChecker = item.GetComponent<lanbevio.is_TriggerChecker>();
				// A local hider whose item has no is_TriggerChecker gets a small trigger box at
				// 0.2 of its default size.
				if (MR != null && triggerChecker == null)
				{
					BoxCollider boxCollider = item.AddComponent<BoxCollider>();
					boxCollider.isTrigger = true;
					boxCollider.size *= 0.2f;
				}
				InvokeRepeating("CheckLand", 2f, 2f);
			}
			AIHP = 1;
		}
		else
		{
			move_speed = 1.05f;
			transform.parent = GameManager.GM.Seeker;
			GameObject skin = UnityEngine.Object.Instantiate(Resources.Load("Player/Skin/Skin " + modelId), transform) as GameObject;
			skin.transform.localPosition = new Vector3(0f, 0f, 0f);
			skin.transform.localScale = new Vector3(1f, 1f, 1f);
			// Skin ids above 180 use the second avatar.
			if (modelId > 180)
			{
				ani.avatar = GameManager.GM.avatar2;
			}
			else
			{
				ani.avatar = GameManager.GM.avatar;
			}
			skin.transform.rotation = transform.rotation;
			PCTeam = PunTeams.Team.red;
			if (pv.isMine && !AI)
			{
				GetComponent<BoxCollider>().enabled = true;
				GameManager.GM.JC.setController(ControllerType.Attack);
				GameManager.GM.HM.setHP(5);
				Head = skin.GetComponent<HeadFind>();
				Invoke("RotateType", 0.5f);
				tapRange = Screen.width / 100f;
			}
		}
		// A secret player hides the name tag unless it is a seeker. Otherwise a hider's tag is
		// shown, with the replacement shader and raised above the model, to viewers on its own
		// team or on none when the game is not secret. It is hidden from seekers or in a secret
		// game.
		if (secret)
		{
			if (PCTeam != PunTeams.Team.red)
			{
				TM.gameObject.SetActive(false);
			}
		}
		else if (PCTeam == PunTeams.Team.blue)
		{
			if ((PCTeam == GameManager.GM.Team || GameManager.GM.Team == PunTeams.Team.none) && !GameManager.GM.Secret)
			{
				if (MR != null)
				{
					MR.material.shader = GameManager.GM.shader;
					TM.transform.localPosition = new Vector3(0f, MR.bounds.size.y + 1f, 0f);
				}
			}
			else if (GameManager.GM.Team == PunTeams.Team.red || GameManager.GM.Secret)
			{
				TM.gameObject.SetActive(false);
			}
		}
		TM.text = (string)pv.instantiationData[0];
		// The colour string such as "1:0.5:0" is parsed with the invariant culture. Malformed or
		// missing parts throw, are swallowed, and leave the default colour.
		try
		{
			if (pv.instantiationData.Length >= 7)
			{
				string[] rgb = ((string)pv.instantiationData[6]).Split(':');
				TM.color = new Color(float.Parse(rgb[0], CultureInfo.InvariantCulture), float.Parse(rgb[1], CultureInfo.InvariantCulture), float.Parse(rgb[2], CultureInfo.InvariantCulture));
			}
		}
		catch (Exception ex)
		{
			ex.GetBaseException();
		}
		TM2.text = (string)pv.instantiationData[0];
		LM.text = "Lv." + ((int)pv.instantiationData[4]).ToString();
		// Humans stop here; the rest sets up a bot moved by NavMeshAgent, with a random first wait
		// of 0 to 2.5.
		if (!AI)
		{
			StartCoroutine("PlayerThread");
			return;
		}
		time = UnityEngine.Random.Range(0f, 2.5f);
		rb.isKinematic = true;
		NMA = GetComponent<NavMeshAgent>();
		if (PCTeam == PunTeams.Team.red)
		{
			// The bot seeker's capsule sits on the first or the second grandchild under child 2;
			// its radius becomes 0.29.
			if (transform.GetChild(2).GetChild(0).GetComponent<CapsuleCollider>() != null)
			{
				transform.GetChild(2).GetChild(0).GetComponent<CapsuleCollider>().radius = 0.29f;
			}
			else
			{
				transform.GetChild(2).GetChild(1).GetComponent<CapsuleCollider>().radius = 0.29f;
			}
		}
		else
		{
			// Bot hiders get a small agent with zero stopping distance so they reach the exact
			// hide point.
			NMA.stoppingDistance = 0f;
			NMA.height = 0.5f;
			NMA.radius = 0.15f;
		}
		StartCoroutine("AIThread");
	}

	/// <summary>
	/// Picks a hider 13 times in 100 (0..99 ≤ 12) when any exist, otherwise a random child of the
	/// map's first object group. It calls itself again until it draws an active object, and it
	/// marks the target as not moving.
	/// </summary>
	private GameObject AI_FindHiderTarget()
	{
		GameObject target;
		if (UnityEngine.Random.Range(0, 100) <= 12 && GameManager.GM.Hider.childCount > 0)
		{
			target = GameManager.GM.Hider.GetChild(UnityEngine.Random.Range(0, GameManager.GM.Hider.childCount)).gameObject;
		}
		else
		{
			int index = UnityEngine.Random.Range(0, GameManager.GM.MM.getObject(GameManager.GM.MM.Type)[0].transform.childCount);
			target = GameManager.GM.MM.getObject(GameManager.GM.MM.Type)[0].transform.GetChild(index).gameObject;
		}
		if (target.GetActive())
		{
			targetMoving = false;
			return target;
		}
		return AI_FindHiderTarget();
	}

	/// <summary>
	/// Four times in five (0..4 ≤ 3) it draws a child of the map object group and keeps it only
	/// when inactive, retrying otherwise. Otherwise it takes MM.getHidePoint().
	/// </summary>
	private Transform AI_FindHideTarget()
	{
		Transform target;
		if (UnityEngine.Random.Range(0, 5) <= 3)
		{
			int index = UnityEngine.Random.Range(0, GameManager.GM.MM.getObject(GameManager.GM.MM.Type)[0].transform.childCount);
			target = GameManager.GM.MM.getObject(GameManager.GM.MM.Type)[0].transform.GetChild(index).transform;
			if (!target.gameObject.GetActive())
			{
				return target;
			}
			return AI_FindHideTarget();
		}
		return GameManager.GM.MM.getHidePoint();
	}

	/// <summary>
	/// Any hider moving faster than 1 within 10 units becomes the target; when several match, the
	/// last in child order wins.
	/// </summary>
	private void CheckMoveHider()
	{
		for (int i = 0; i < GameManager.GM.Hider.childCount; i++)
		{
			Transform child = GameManager.GM.Hider.GetChild(i);
			if (child.GetComponent<Rigidbody>().velocity.magnitude > 1f && Vector3.Distance(child.position, transform.position) < 10f)
			{
				AITarget = child;
				targetMoving = true;
			}
		}
	}

	private IEnumerator AIThread()
	{
		while (true)
		{
			// Hider bots switch to layer 8 for a seeker viewer during the ready phase and return
			// to layer 0 otherwise.
			if (GameManager.GM.GameReady != null && GameManager.GM.Team == PunTeams.Team.red && PCTeam == PunTeams.Team.blue)
			{
				if (gameObject.layer != 8)
				{
					gameObject.layer = 8;
					NGUITools.SetChildLayer(transform, 8);
				}
			}
			else if (gameObject.layer != 0)
			{
				gameObject.layer = 0;
				NGUITools.SetChildLayer(transform, 0);
			}
			// Only the master client steers bots, taking ownership of any it does not own.
			if (PhotonNetwork.isMasterClient)
			{
				if (!pv.isMine)
				{
					pv.TransferOwnership(PhotonNetwork.player.ID);
				}
				if (!Alive)
				{
					// HitRPC sets time to 3, so the bot is destroyed on the next tick; Hit sets it
					// to 0, giving about a 3 s delay.
					if (time <= 3f)
					{
						time += Time.fixedDeltaTime;
					}
					else
					{
						PhotonNetwork.Destroy(gameObject);
					}
				}
				else if (GameManager.GM.GameStart != null && PCTeam == PunTeams.Team.red)
				{
					// Once per second of fixed time, moving hiders nearby override the target and
					// the path is refreshed.
					if (timef <= 0f)
					{
						CheckMoveHider();
						if (AITarget != null)
						{
							NMA.SetDestination(AITarget.position);
						}
						timef = 1f;
					}
					else
					{
						timef -= Time.fixedDeltaTime;
					}
					if (AITarget == null)
					{
						// The wait lasts until time passes 3, and time is reset to a value from -2
						// to 2.5, so pauses run 0.5 to 5 s.
						if (time <= 3f)
						{
							time += Time.deltaTime;
						}
						else
						{
							time = UnityEngine.Random.Range(-2f, 2.5f);
							AITarget = AI_FindHiderTarget().transform;
							ani.SetFloat("Speed", 0f);
							NMA.SetDestination(AITarget.position);
						}
					}
					else if (Vector3.Distance(new Vector3(transform.position.x, 0f, transform.position.z), new Vector3(AITarget.position.x, 0f, AITarget.position.z)) < 3f)
					{
						Transform target = AITarget;
						AITarget = null;
						NMA.SetDestination(transform.position);
						ani.SetFloat("Speed", 0f);
						if (GameManager.GM.GameTimes > 50f)
						{
							if (targetMoving)
							{
								if (UnityEngine.Random.Range(0, 10) < 8)
								{
									yield return new WaitForSecondsRealtime(UnityEngine.Random.Range(1f, 2f));
									Hit(target);
								}
							}
							else if (UnityEngine.Random.Range(0, 10) < 3)
							{
								yield return new WaitForSecondsRealtime(UnityEngine.Random.Range(1f, 2f));
								Hit(target);
							}
						}
						else
						{
							Hit(target);
						}
					}
					else
					{
						ani.SetFloat("Speed", NMA.velocity.magnitude);
					}
				}
				else if (GameManager.GM.GameReady != null && PCTeam == PunTeams.Team.blue)
				{
					// During the ready phase a bot hider walks to a hide spot and, once within 1
					// unit, copies the spot's rotation. After the timer passes 3 it halts there.
					if (AITarget == null)
					{
						if (time <= 3f)
						{
							time += Time.deltaTime;
						}
						else
						{
							time = UnityEngine.Random.Range(-2f, 2.5f);
							AITarget = AI_FindHideTarget();
							NMA.SetDestination(AITarget.position);
						}
					}
					else if (Vector3.Distance(transform.position, AITarget.position) < 1f)
					{
						transform.rotation = AITarget.rotation;
						if (time <= 3f)
						{
							time += Time.deltaTime;
						}
						else
						{
							NMA.SetDestination(transform.position);
							transform.rotation = AITarget.rotation;
							NMA.Stop();
						}
					}
					else if (Vector3.Distance(transform.position, AITarget.position) < 4f && AITarget.position.y > 1f)
					{
						NMA.Warp(new Vector3(transform.position.x, 1.7f, transform.position.z));
					}
					if (NMA.velocity.magnitude <= 0f && AITarget != null)
					{
						transform.rotation = AITarget.rotation;
					}
				}
				else if (GameManager.GM.GameStart != null && PCTeam == PunTeams.Team.blue && NMA.velocity.magnitude > 0f)
				{
					NMA.Stop();
					try
					{
						transform.rotation = AITarget.rotation;
					}
					catch (Exception ex)
					{
						ex.GetBaseException();
					}
				}
			}
			else
			{
				// Non-master clients only enforce the 0.8 scale and poll once per second.
				if (transform.localScale.x != 0.8f)
				{
					transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
				}
				yield return new WaitForSecondsRealtime(1f);
			}
			yield return new WaitForFixedUpdate();
		}
	}

	private void Update()
	{
		// Only the local human seeker, after game start and with the cooldown elapsed, can tag. A
		// tap is a press and release within tapRange pixels: the mouse in the Windows editor,
		// otherwise the most recent touch.
		if (pv.isMine && !AI && GameManager.GM.Team == PunTeams.Team.red && timef <= 0f && GameManager.GM.GameStart != null)
		{
			if (Application.platform == RuntimePlatform.WindowsEditor)
			{
				if (Input.GetMouseButtonDown(0))
				{
					touchStart = Input.mousePosition;
				}
				else if (Input.GetMouseButtonUp(0) && Vector2.Distance(touchStart, Input.mousePosition) < tapRange)
				{
					Hit(Input.mousePosition);
				}
			}
			else if (Input.touchCount > 0)
			{
				Touch touch = Input.GetTouch(Input.touchCount - 1);
				if (touch.phase == TouchPhase.Began)
				{
					touchStart = touch.position;
				}
				else if (touch.phase == TouchPhase.Ended && Vector2.Distance(touchStart, touch.position) < tapRange)
				{
					Hit(touch.position);
				}
			}
		}
	}

	private IEnumerator PlayerThread()
	{
		while (true)
		{
			// Layer 8 applies when a seeker viewer sees a hider in the ready phase, or to remote
			// copies during secrettime. Otherwise, once the game starts, layer 0 applies and the
			// owner attaches the camera if none is set.
			if ((GameManager.GM.GameReady != null && GameManager.GM.Team == PunTeams.Team.red && PCTeam == PunTeams.Team.blue) || (secrettime > 0f && !pv.isMine))
			{
				if (secrettime > 0f)
				{
					secrettime -= sectime;
				}
				if (gameObject.layer != 8)
				{
					gameObject.layer = 8;
					NGUITools.SetChildLayer(transform, 8);
				}
			}
			else if (GameManager.GM.GameStart != null)
			{
				if (gameObject.layer != 0)
				{
					gameObject.layer = 0;
					NGUITools.SetChildLayer(transform, 0);
				}
				if (pv.isMine && GameManager.GM.fcamera.Target == null && !Lock)
				{
					GameManager.GM.fcamera.Target = ViewPoint;
					GameManager.GM.JC._PlayerController = this;
				}
			}
			if (pv.isMine)
			{
				// Owners are capped at y 5 on the listed map types and 3.5 elsewhere. Falling
				// below -6 on Type 4, or below -1 elsewhere, respawns them at the map's
				// HiderPoint.
				if (GameManager.GM.MM.Type == 2 || GameManager.GM.MM.Type == 5 || GameManager.GM.MM.Type == 7 || GameManager.GM.MM.Type == 8 || GameManager.GM.MM.Type == 9)
				{
					if (transform.position.y > 5f)
					{
						transform.position = new Vector3(transform.position.x, 5f, transform.position.z);
					}
				}
				else if (transform.position.y > 3.5f)
				{
					transform.position = new Vector3(transform.position.x, 3.5f, transform.position.z);
				}
				if (GameManager.GM.MM.Type == 4)
				{
					if (transform.position.y < -6f)
					{
						transform.position = GameManager.GM.MM.HiderPoint[GameManager.GM.MM.Type];
					}
				}
				else if (transform.position.y < -1f)
				{
					transform.position = GameManager.GM.MM.HiderPoint[GameManager.GM.MM.Type];
				}
				if (ani.GetFloat("Speed") > 0f)
				{
					if (PCTeam == PunTeams.Team.blue)
					{
						if (GameManager.GM.GameStart != null)
						{
							lowSpeed += Time.fixedDeltaTime * 0.01f;
							if (lowSpeed >= 0.45f)
							{
								lowSpeed = 0.45f;
							}
						}
					}
					else
					{
						if (ASWalk.volume != 0.5f)
						{
							ASWalk.volume = 0.5f;
						}
						if (!ASWalk.loop)
						{
							ASWalk.loop = true;
						}
						if (!ASWalk.isPlaying && timejump <= 0f)
						{
							ASWalk.Play();
						}
						else if (ASWalk.isPlaying && timejump > 0f)
						{
							ASWalk.Stop();
						}
					}
					if (rb.velocity.magnitude > 1f)
					{
						if (PCTeam == PunTeams.Team.blue && GameManager.GM.GameStart != null)
						{
							// A hider moving faster than 1 reports its position every 4.5 s,
							// provided GameTimes is above 4.
							if (moving >= 4.5f)
							{
								if (GameManager.GM.GameTimes > 4f)
								{
									GameManager.GM.getPointMoving(transform.position + transform.up);
								}
								moving = 0f;
							}
							else
							{
								moving += Time.fixedDeltaTime;
							}
						}
						// Damping: horizontal velocity loses 2·dt of itself each step, plus 4·dt
						// more above speed 2. With dt 0.02 that is 4%, then an extra 8%.
						rb.AddForce(new Vector3(rb.velocity.x, 0f, rb.velocity.z) * -2f * Time.fixedDeltaTime, ForceMode.VelocityChange);
						if (rb.velocity.magnitude > 2f)
						{
							rb.AddForce(new Vector3(rb.velocity.x, 0f, rb.velocity.z) * -4f * Time.fixedDeltaTime, ForceMode.VelocityChange);
						}
					}
					else
					{
						moving = 0f;
					}
				}
				else if (PCTeam == PunTeams.Team.blue)
				{
					if (GameManager.GM.GameStart != null && lowSpeed > 0f)
					{
						lowSpeed -= Time.fixedDeltaTime * 0.03f;
						if (lowSpeed < 0f)
						{
							lowSpeed = 0f;
						}
					}
					moving = 0f;
				}
				else if (ASWalk.isPlaying)
				{
					ASWalk.Stop();
				}
				if (timef >= 0f)
				{
					timef -= Time.fixedDeltaTime;
				}
				if (timejump >= 0f)
				{
					timejump -= Time.fixedDeltaTime;
				}
				if (addSpeed > 0f)
				{
					addSpeed -= Time.fixedDeltaTime;
				}
				// Dead owners restore the head scale, wait until time passes 3, become spectators
				// and reveal every non-secret hider's tag with the replacement shader before being
				// destroyed.
				if (!Alive)
				{
					if (Head != null && Head.Head.localScale.x <= 0f)
					{
						Head.Head.localScale = new Vector3(1f, 1f, 1f);
					}
					if (time <= 3f)
					{
						time += Time.fixedDeltaTime;
					}
					else
					{
						GameManager.GM.JC.setController(ControllerType.Spec);
						GameManager.GM.Team = PunTeams.Team.none;
						for (int i = 0; i < GameManager.GM.Hider.childCount; i++)
						{
							Transform child = GameManager.GM.Hider.GetChild(i);
							Player_Controller hider = child.GetComponent<Player_Controller>();
							if (!hider.secret)
							{
								hider.TM.gameObject.SetActive(true);
								if (child.GetChild(2).GetComponent<MeshRenderer>() != null)
								{
									Material material = child.GetChild(2).GetComponent<MeshRenderer>().material;
									material.shader = GameManager.GM.shader;
									hider.TM.transform.localPosition = new Vector3(0f, hider.transform.GetChild(2).GetComponent<MeshRenderer>().bounds.size.y + 1f, 0f);
								}
							}
						}
						GameViewManager.VM.Info.addDontVisibleText(Game.Singleton<LangManager>.singleton.getLang("opserver"), 1f);
						GameManager.GM.Gamein = false;
						PhotonNetwork.Destroy(gameObject);
					}
				}
				else if (GameManager.GM.GameStart != null && Head != null && Head.Head.localScale.x > 0f)
				{
					Head.Head.localScale = new Vector3(0f, 0f, 0f);
				}
			}
			else
			{
				// Remote copies tick every sectime of real time. Dead ones lose their children and
				// move under MM.Temp, and a seeker's footsteps play at 0.7 for non-seeker viewers.
				if (transform.localScale.x != 0.8f)
				{
					transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
				}
				if (!Alive)
				{
					NGUITools.DestroyChildren(transform);
					transform.parent = GameManager.GM.MM.Temp;
				}
				if (ASWalk.volume != 0.7f)
				{
					ASWalk.volume = 0.7f;
				}
				if (!ASWalk.isPlaying && ani.GetFloat("Speed") > 0f && GameManager.GM.Team != PunTeams.Team.red && PCTeam == PunTeams.Team.red)
				{
					if (!ASWalk.loop)
					{
						ASWalk.loop = true;
					}
					ASWalk.Play();
				}
				else if (ASWalk.isPlaying && ani.GetFloat("Speed") <= 0f)
				{
					ASWalk.Stop();
				}
				yield return new WaitForSecondsRealtime(sectime);
			}
			yield return new WaitForFixedUpdate();
		}
	}

	[PunRPC]
	public void HitEffRPC(Vector3 o)
	{
		EffManager.EM.EffLoad(0, 0, o);
	}

	[PunRPC]
	public void HitRPC(object[] o)
	{
		EffManager.EM.EffLoad(1, 0, (Vector3)o[0]);
		if (!AI)
		{
			Alive = false;
			if (pv.isMine)
			{
				GameViewManager.VM.Alert.addText((string)o[1] + Game.Singleton<LangManager>.singleton.getLang("findyou"), 5f);
				GameViewManager.VM.Info.addText(Game.Singleton<LangManager>.singleton.getLang("rank1") + GameManager.GM.Hider.childCount + Game.Singleton<LangManager>.singleton.getLang("rank2"), 10f);
				if (GameManager.GM.HM.HPHit(-1))
				{
					time = 3f;
					ViewPoint.localPosition = new Vector3(0f, 9f, -4f);
					ViewPoint.localRotation = Quaternion.Euler(new Vector3(45f, 0f, 0f));
					if (GameManager.GM.fcamera.Target != null)
					{
						GameManager.GM.getPointPlay(GameManager.GM.fcamera.Target.parent.position);
					}
					else
					{
						GameManager.GM.getPointPlay(GameManager.GM.fcamera.AL.transform.position);
					}
					GameManager.GM.Team = PunTeams.Team.none;
				}
			}
			else if (!((string)o[1]).Equals(GameManager.GM.NickName))
			{
				// Other clients see a streak message for counts above 3 and a found message naming
				// the prop.
				if (o.Length > 2 && (int)o[2] > 3)
				{
					GameViewManager.VM.Info.addText((string)o[1] + " " + Game.Singleton<LangManager>.singleton.getTag((int)o[2]) + Game.Singleton<LangManager>.singleton.getLang("tag"), 4f);
				}
				GameViewManager.VM.Info2.addText(string.Format(Game.Singleton<LangManager>.singleton.getLang("found"), "-" + (string)o[1] + "-") + string.Format(Game.Singleton<LangManager>.singleton.getLang("found2"), PlayerName + " (" + Game.Singleton<LangManager>.singleton.getLang(SkinItemLang.ToString()) + ")"), 5f);
			}
			return;
		}
		// Bots read o[2] without a length check, so senders must supply three elements. Hider bots
		// start with AIHP 1, so one hit kills, and time 3 lets the master destroy them on its next
		// tick.
		if (!((string)o[1]).Equals(GameManager.GM.NickName))
		{
			if ((int)o[2] > 3)
			{
				GameViewManager.VM.Info.addText((string)o[1] + " " + Game.Singleton<LangManager>.singleton.getTag((int)o[2]) + Game.Singleton<LangManager>.singleton.getLang("tag"), 4f);
			}
			GameViewManager.VM.Info2.addText(string.Format(Game.Singleton<LangManager>.singleton.getLang("found"), "-" + (string)o[1] + "-") + string.Format(Game.Singleton<LangManager>.singleton.getLang("found2"), PlayerName + " (" + Game.Singleton<LangManager>.singleton.getLang(SkinItemLang.ToString()) + ")"), 5f);
		}
		AIHP--;
		if (AIHP <= 0)
		{
			Alive = false;
			time = 3f;
		}
	}

	/// <summary>
	/// Used by bot seekers. A non-Player target is a miss that shows the effect and, while
	/// GameTimes is above 50, costs AIHP. A Player target receives HitRPC with tag count 0 and
	/// restores AIHP up to 5.
	/// </summary>
	public void Hit(Transform target)
	{
		if (target == null)
		{
			return;
		}
		if (!target.CompareTag("Player"))
		{
			ani.SetBool("Hit", true);
			pv.RPC("HitEffRPC", PhotonTargets.All, new object[1] { target.transform.position });
			if (GameManager.GM.GameTimes > 50f)
			{
				AIHP--;
				if (AIHP <= 0)
				{
					Alive = false;
					ani.SetBool("Alive", false);
					time = 0f;
				}
			}
			return;
		}
		ani.SetBool("Hit", true);
		target.GetComponent<PhotonView>().RPC("HitRPC", PhotonTargets.All, new object[3] { target.position, PlayerName, 0 });
		if (AIHP < 5)
		{
			AIHP++;
		}
	}

	[PunRPC]
	public void HitBoomRPC(object[] o)
	{
		GameObject bomb = UnityEngine.Object.Instantiate(Resources.Load("Object/Boom"), (Vector3)o[0], (Quaternion)o[1]) as GameObject;
		Rigidbody body = bomb.GetComponent<Rigidbody>();
		body.AddForce((Vector3)o[2], ForceMode.VelocityChange);
		body.AddTorque(new Vector3(0f, 15f, 0f));
		bomb.GetComponent<lanbevio.Object_Boom>().Setting(this);
	}

	/// <summary>
	/// Only the local seeker holding boom can throw, which consumes the flag and sets a 1 s
	/// cooldown. The bomb starts 1.5 up and 1 forward with velocity 20 forward plus 1 up.
	/// </summary>
	public void HitBoom()
	{
		if (PCTeam == PunTeams.Team.red && pv.isMine && boom)
		{
			boom = false;
			timef = 1f;
			object[] array = new object[3]
			{
				new Vector3(transform.position.x, transform.position.y + 1.5f, transform.position.z) + transform.forward,
				transform.rotation,
				transform.forward * 20f + transform.up * 1f
			};
			pv.RPC("HitBoomRPC", PhotonTargets.All, array);
			GameManager.GM.JC.jBoomb(false);
		}
	}

	public void Hit(Vector3 screenPoint)
	{
		RaycastHit hitInfo;
		Ray ray = Camera.main.ScreenPointToRay(screenPoint);
		// Taps count only inside the middle band of the screen; at 800 pixels wide that is x from
		// 195 to 605, with a ray length of 20.
		if (!(screenPoint.x > Screen.width / 800f * 195f) || !(screenPoint.x < Screen.width / 800f * 605f) || !Physics.Raycast(ray, out hitInfo, 20f))
		{
			return;
		}
		// The hit point sits 0.1 short of the surface and must lie within 4.7 of ViewPoint;
		// otherwise only a 0.1 s cooldown and a message follow.
		Vector3 hitPoint = ray.origin + ray.direction * (hitInfo.distance - 0.1f);
		if (!(Vector3.Distance(hitPoint, ViewPoint.position) < 4.7f))
		{
			timef = 0.1f;
			GameViewManager.VM.Info.addText(Game.Singleton<LangManager>.singleton.getLang("farrange"), 2f);
			return;
		}
		if (GameManager.GM.GameTimes > 50f)
		{
			timef = 1f;
		}
		else
		{
			timef = 0.6f;
		}
		if (hitInfo.collider.CompareTag("Player"))
		{
			Player_Controller target = hitInfo.transform.GetComponent<Player_Controller>();
			// Only live hiders can be tagged; other players are ignored without the swing.
			if (!(target.Alive && target.PCTeam == PunTeams.Team.blue))
			{
				return;
			}
			ani.SetBool("Hit", true);
			object[] array = new object[3];
			// TagCount rises before sending, so the first tag sends 1 and streak text starts at
			// the second.
			TagCount++;
			array[0] = hitPoint;
			array[1] = PlayerName;
			array[2] = TagCount;
			target.pv.RPC("HitRPC", PhotonTargets.All, array);
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(target.PlayerName);
			stringBuilder.Append(" (");
			stringBuilder.Append(Game.Singleton<LangManager>.singleton.getLang(target.SkinItemLang.ToString()));
			stringBuilder.Append(")");
			stringBuilder.Append(Game.Singleton<LangManager>.singleton.getLang("hasfound"));
			if (TagCount >= 2)
			{
				stringBuilder.Append("\n");
				stringBuilder.Append(Game.Singleton<LangManager>.singleton.getTag(TagCount));
				stringBuilder.Append(Game.Singleton<LangManager>.singleton.getLang("tag"));
			}
			GameViewManager.VM.Info.addText(stringBuilder.ToString(), 4f);
			GameManager.GM.HM.healHP(1);
			// When at most one hider remains, the last-tag alert is shown and getPointPlay runs
			// here as well as below.
			if (GameManager.GM.Hider.childCount <= 1)
			{
				GameViewManager.VM.Alert.addText(Game.Singleton<LangManager>.singleton.getLang("lasttag"), 4f);
				GameManager.GM.getPointPlay(hitPoint);
			}
			GameManager.GM.getPointPlay(hitPoint);
		}
		else
		{
			ani.SetBool("Hit", true);
			pv.RPC("HitEffRPC", PhotonTargets.All, new object[1] { hitPoint });
			// A miss while GameTimes is above 50 costs 1 HP; if HPHit reports true, the seeker
			// dies and time starts from 0 for the 3 s delay.
			if (GameManager.GM.GameTimes > 50f && GameManager.GM.HM.HPHit(-1))
			{
				Alive = false;
				time = 0f;
				ani.SetBool("Alive", false);
				GameViewManager.VM.Alert.addText(Game.Singleton<LangManager>.singleton.getLang("dead"), 4f);
				ViewPoint.localPosition = new Vector3(0f, 9f, -4f);
				ViewPoint.localRotation = Quaternion.Euler(new Vector3(45f, 0f, 0f));
				GameManager.GM.Team = PunTeams.Team.none;
			}
		}
	}
}
